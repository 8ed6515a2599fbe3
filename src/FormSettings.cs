using System.Configuration;
using System.Drawing;

namespace Garvevia
{
	/// <summary>
	/// Window placement stored per form; the form's Name is the SettingsKey.
	/// </summary>
	[SettingsProvider(typeof(FormSettingsProvider))]
	public sealed class FormSettings : ApplicationSettingsBase
	{
		/// <summary> The form's Name; the provider reads it from the context, where Mono does not put it. </summary>
		public new string SettingsKey
		{
			get { return base.SettingsKey; }
			set { base.SettingsKey = value; Context["SettingsKey"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0, 0")]
		public Point Location
		{
			get { return (Point)this["Location"]; }
			set { this["Location"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0, 0")]
		public Size Size
		{
			get { return (Size)this["Size"]; }
			set { this["Size"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool TopMost
		{
			get { return (bool)this["TopMost"]; }
			set { this["TopMost"] = value; }
		}

		/// <summary>
		/// Null until a table window has stored it.
		/// </summary>
		[UserScopedSetting]
		public bool? HideTimeOffset
		{
			get { return (bool?)this["HideTimeOffset"]; }
			set { this["HideTimeOffset"] = value; }
		}
	}

	/// <summary>
	/// The settings file provider with the form's key added to each setting's name: Mono's provider ignores
	/// SettingsKey and keeps one set per settings class, so every form would share one stored placement.
	/// </summary>
	public sealed class FormSettingsProvider : LocalFileSettingsProvider
	{
		private static SettingsProperty Keyed(SettingsContext context, SettingsProperty p) =>
			new SettingsProperty(p) { Name = p.Name + "." + context["SettingsKey"] };

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
		{
			var keyed = new SettingsPropertyCollection();
			foreach (SettingsProperty p in collection)
				keyed.Add(Keyed(context, p));
			// Mono gives back every setting stored for the class, those of the other forms too.
			SettingsPropertyValueCollection stored = base.GetPropertyValues(context, keyed);
			var values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty p in collection)
			{
				var v = new SettingsPropertyValue(p);
				SettingsPropertyValue s = stored[Keyed(context, p).Name];
				if (s != null)
					v.SerializedValue = s.SerializedValue;
				values.Add(v);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			var keyed = new SettingsPropertyValueCollection();
			foreach (SettingsPropertyValue v in collection)
				keyed.Add(new SettingsPropertyValue(Keyed(context, v.Property)) { PropertyValue = v.PropertyValue });
			base.SetPropertyValues(context, keyed);
		}
	}
}

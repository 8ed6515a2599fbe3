using System.Configuration;
using System.Drawing;

namespace Garvevia
{
	/// <summary>
	/// Window placement stored per form; the form's Name is the SettingsKey.
	/// </summary>
	public sealed class FormSettings : ApplicationSettingsBase
	{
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
}

using System;
using System.ComponentModel;

namespace Garvevia
{
	/// <summary>
	/// Text box for an angle, run by DegreeBehavior: degrees, minutes and optional seconds, with a
	/// zodiac sign, a compass letter or a plus/minus sign as EditMode chooses.
	/// </summary>
	public class DegreeTextBox : AMS.TextBox.TextBox
	{
		public DegreeTextBox()
		{
			m_behavior = new DegreeBehavior(this);
		}

		private DegreeBehavior DegreeBehavior
		{
			get { return (DegreeBehavior)m_behavior; }
		}

		public DegreeEditMode EditMode
		{
			get { return DegreeBehavior.EditMode; }
			set { DegreeBehavior.EditMode = value; }
		}

		public bool ShowSeconds
		{
			get { return DegreeBehavior.ShowSeconds; }
			set { DegreeBehavior.ShowSeconds = value; }
		}

		/// <summary>
		/// The angle: a Degree (a double in the SignedFree mode), null when the text can't be read.
		/// Takes a Degree, a double or an int.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return DegreeBehavior.Value; }
			set { DegreeBehavior.Value = value; }
		}
	}
}

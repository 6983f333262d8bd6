// Stand-in for the host platform's property-grid helpers (NinjaTrader.Gui.Design): attributes, and the
// font and pen forms that settings are saved in. The platform itself is not part of this project;
// this is a plain working replacement written from what the project's code calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace NinjaTrader.Gui.Design
{
	public class DisplayNameAttribute : Attribute
	{
		public DisplayNameAttribute(string displayName) { DisplayName = displayName; }
		public string DisplayName { get; private set; }
	}

	public class VisualizationOnlyAttribute : Attribute { }

	public class WizardConditionAttribute : Attribute
	{
		public WizardConditionAttribute(string condition) { Condition = condition; }
		public string Condition { get; private set; }
	}

	/// <summary>A font in a form that XmlSerializer can write and read.</summary>
	public class SerializableFont
	{
		public string Name;
		public float Size;
		public FontStyle Style;

		public static SerializableFont FromFont(Font font)
		{
			return font == null ? null : new SerializableFont { Name = font.FontFamily.Name, Size = font.Size, Style = font.Style };
		}

		public Font ToFont() { return new Font(Name, Size, Style); }
	}

	/// <summary>A pen in a form that XmlSerializer can write and read.</summary>
	public class SerializablePen
	{
		public int Argb;
		public float Width;
		public DashStyle DashStyle;

		public static SerializablePen FromPen(Pen pen)
		{
			return pen == null ? null : new SerializablePen { Argb = pen.Color.ToArgb(), Width = pen.Width, DashStyle = pen.DashStyle };
		}

		public Pen ToPen() { return new Pen(Color.FromArgb(Argb), Width) { DashStyle = DashStyle }; }
	}

	/// <summary>The property grid's pen editor; the stand-in edits nothing.</summary>
	public class PenEditor : UITypeEditor { }

	public class PenConverter : TypeConverter { }
}

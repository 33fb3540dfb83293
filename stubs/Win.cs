// Stand-in for Infragistics.Win (served by no registry): the appearance objects and enums that
// FindInMidi sets, on Windows Forms. Appearances only keep their values; UltraButton and the grid
// print document read the few that change what is shown.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientStyle { None, Vertical, Horizontal, ForwardDiagonal }
    public enum GradientAlignment { Element }
    public enum Alpha { Transparent }
    public enum HAlign { Default, Left, Center }
    public enum VAlign { Default, Middle }
    public enum UIElementBorderStyle { Solid, Dotted }
    public enum UIElementButtonStyle { Flat }
    public enum HeaderStyle { WindowsXPCommand }
    public enum ImageBackgroundStyle { Stretched }

    public class FontData
    {
        private DefaultableBoolean bold;
        internal event EventHandler Changed;

        public DefaultableBoolean Bold
        {
            get { return bold; }
            set { bold = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }

        public string BoldAsString
        {
            get { return bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        public float SizeInPoints { get; set; }
    }

    public class Appearance
    {
        private Color backColor = Color.Empty;
        private readonly FontData fontData = new FontData();
        internal event EventHandler Changed;

        public Appearance()
        {
            fontData.Changed += delegate { OnChanged(); };
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public FontData FontData { get { return fontData; } }

        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>The text box that an embedded editor shows; a plain Windows Forms text box here.</summary>
    public class EmbeddableTextBoxWithUIPermissions : TextBox
    {
    }
}

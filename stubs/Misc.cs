// Stand-in for Infragistics.Win.Misc (served by no registry): UltraButton on a Windows Forms
// button that shows its Appearance's back colour and bold font.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance appearance = new Appearance();

        public UltraButton()
        {
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
            appearance.Changed += Appearance_Changed;
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance.Changed -= Appearance_Changed;
                appearance = value ?? new Appearance();
                appearance.Changed += Appearance_Changed;
                Appearance_Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ButtonStyle and ShowOutline are kept but never read in this stub, unlike the library's
        /// button, where they change how it is drawn.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowOutline { get; set; }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            BackColor = appearance.BackColor.IsEmpty ? SystemColors.Control : appearance.BackColor;
            FontStyle style = appearance.FontData.Bold == DefaultableBoolean.True ? FontStyle.Bold : FontStyle.Regular;
            if (Font.Style != style)
                Font = new Font(Font, style);
        }
    }
}

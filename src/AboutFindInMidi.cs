/*
 * Builds a fixed-size modal About box in code, with its text taken from csLanguage for the
 * language read from the ini file. The OK button carries DialogResult.OK and is the AcceptButton,
 * so Enter or a click closes the dialog when it is shown with ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace FindInMidi
{
    /// <summary>
    /// About-Dialog mit dem Text in der gespeicherten Sprache.
    /// </summary>
    public class AboutFindInMidi : Form
    {
        public AboutFindInMidi()
        {
            IniDatei iniFile = new IniDatei();
            csLanguage Sprache = new csLanguage(iniFile.getLanguageAsString());

            Label lbText = new Label();
            lbText.SetBounds(12, 12, 380, 150);
            lbText.Text = Sprache.getAboutText();
            Button btOK = new Button();
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(160, 170, 80, 26);
            Controls.Add(lbText);
            Controls.Add(btOK);
            AcceptButton = btOK;
            ClientSize = new System.Drawing.Size(404, 206);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // CenterParent only takes effect when the form is shown modally with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "About Find in Midi";
        }
    }
}

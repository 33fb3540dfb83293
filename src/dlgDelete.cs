/*
 * Builds a modal confirmation box in code: a read-only text box holds the translated warning
 * followed by the given lines, with the three caller-labelled buttons underneath. Anzeigen shows
 * the box with ShowDialog and returns the chosen button's DialogResult unchanged for the caller to
 * act on.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace FindInMidi
{
    /// <summary>
    /// Fragt, wie die gewählten Zeilen gelöscht werden: Button 1 gibt OK (nur aus der Liste),
    /// Button 2 gibt Yes (auch von der Festplatte), der dritte Button bricht ab (Cancel).
    /// </summary>
    public class dlgDelete : Form
    {
        private TextBox tbZeilen;

        public dlgDelete(ArrayList alZeilen, string sButton1, string sButton2, string sAbbrechen)
        {
            IniDatei iniFile = new IniDatei();
            csLanguage Sprache = new csLanguage(iniFile.getLanguageAsString());

            Text = Sprache.getLoeschHinweis_Caption();
            tbZeilen = new TextBox();
            tbZeilen.Multiline = true;
            tbZeilen.ReadOnly = true;
            tbZeilen.ScrollBars = ScrollBars.Vertical;
            tbZeilen.SetBounds(10, 10, 560, 200);
            tbZeilen.Text = Sprache.getLoeschHinweis();
            // The lines are joined with \r\n, the break a multiline TextBox shows; the first line
            // follows the warning text directly.
            foreach (string sZeile in alZeilen)
            {
                tbZeilen.Text += sZeile + "\r\n";
            }
            Controls.Add(tbZeilen);
            Controls.Add(NeuerButton(sButton1, DialogResult.OK, 10));
            Controls.Add(NeuerButton(sButton2, DialogResult.Yes, 200));
            Button btAbbrechen = NeuerButton(sAbbrechen, DialogResult.Cancel, 390);
            Controls.Add(btAbbrechen);
            // Escape then clicks the third button, so it gives Cancel just as closing the window
            // does.
            CancelButton = btAbbrechen;
            ClientSize = new System.Drawing.Size(580, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>
        /// All buttons share the row at y 222 with width 180, so the left edges 10, 200 and 390
        /// leave 10 pixels between them (10 + 180 = 190).
        /// </summary>
        private Button NeuerButton(string sText, DialogResult result, int nLinks)
        {
            Button bt = new Button();
            bt.Text = sText;
            bt.DialogResult = result;
            bt.SetBounds(nLinks, 222, 180, 26);
            return bt;
        }

        public DialogResult Anzeigen()
        {
            return ShowDialog();
        }
    }
}

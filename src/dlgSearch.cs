/*
 * A modeless search box. Anzeigen creates the dialog around the caller's delegate and shows it
 * with Show, so the caller carries on at once and never gets the instance back. Each click, or
 * Enter, wraps the current text of the box in NewSearchEventArgs and hands it to that delegate,
 * which does the actual search.
 */
using System;
using System.Windows.Forms;

namespace FindInMidi
{
    /// <summary>
    /// Kleiner Suchdialog: sein Button gibt den Suchbegriff an den Delegaten weiter, der im Grid
    /// die nächste passende Zeile sucht. Der Dialog bleibt offen, so findet jeder Klick die nächste.
    /// </summary>
    public class dlgSearch : Form
    {
        public delegate void NewSearchDelegate(NewSearchEventArgs e);

        public class NewSearchEventArgs : EventArgs
        {
            private string m_sSearchString;

            public NewSearchEventArgs(string sSearchString)
            {
                m_sSearchString = sSearchString;
            }

            public string SearchString
            {
                get { return m_sSearchString; }
            }
        }

        private NewSearchDelegate m_OnSearch;
        private TextBox tbSuchbegriff;
        private Button btSuchen;

        private dlgSearch(NewSearchDelegate onSearch)
        {
            m_OnSearch = onSearch;
            tbSuchbegriff = new TextBox();
            tbSuchbegriff.SetBounds(10, 12, 200, 20);
            btSuchen = new Button();
            btSuchen.SetBounds(220, 10, 90, 24);
            btSuchen.Text = "Suchen";
            btSuchen.Click += new EventHandler(btSuchen_Click);
            Controls.Add(tbSuchbegriff);
            Controls.Add(btSuchen);
            // With this, Enter in the text box runs the same search as a click.
            AcceptButton = btSuchen;
            ClientSize = new System.Drawing.Size(320, 44);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Find in Midi Suchen";
        }

        /// <summary>
        /// No reference is kept: the form lives until the user closes it, and each call opens
        /// another, independent dialog.
        /// </summary>
        public static void Anzeigen(NewSearchDelegate onSearch)
        {
            dlgSearch aDialog = new dlgSearch(onSearch);
            aDialog.Show();
        }

        private void btSuchen_Click(object sender, EventArgs e)
        {
            // The text is passed on as typed, even when empty; any check is left to the delegate.
            m_OnSearch(new NewSearchEventArgs(tbSuchbegriff.Text));
        }
    }
}

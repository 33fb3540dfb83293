/*
 * Wraps the Windows Forms FolderBrowserDialog behind public Title and Flags fields. Each
 * ShowDialog call builds a fresh dialog, turns the BIF_NEWDIALOGSTYLE flag into the New Folder
 * button, and keeps the chosen path in DirectoryPath only when the user confirms with OK.
 */
using System;
using System.Windows.Forms;

namespace FindInMidi
{
    [Flags]
    public enum BrowseFlags
    {
        BIF_RETURNONLYFSDIRS = 0x0001,
        BIF_STATUSTEXT = 0x0004,
        BIF_EDITBOX = 0x0010,
        BIF_NEWDIALOGSTYLE = 0x0040,
        BIF_UAHINT = 0x0100
    }

    /// <summary>
    /// Verzeichnisauswahl auf dem FolderBrowserDialog von Windows Forms.
    /// </summary>
    public class FolderBrowser
    {
        public string Title;
        public BrowseFlags Flags;
        private string m_sDirectoryPath = "";

        public string DirectoryPath
        {
            get { return m_sDirectoryPath; }
        }

        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.ShowNewFolderButton = (Flags & BrowseFlags.BIF_NEWDIALOGSTYLE) != 0;
                DialogResult result = dialog.ShowDialog();
                // On Cancel the previous path stays, so DirectoryPath is empty until the first OK.
                if (result == DialogResult.OK)
                {
                    m_sDirectoryPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}

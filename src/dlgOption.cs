/*
 * Shows and edits the program's stored options. The constructor reads each setting from an
 * IniDatei into the dialog's controls, the browse buttons fill path boxes through folder and file
 * pickers, and OK writes the controls back. Texts and tooltips come from a csLanguage chosen by
 * the stored language number: 1 gives German and anything else gives English. Boolean settings
 * travel as strings. Loading tests for a "true" prefix and saving writes "true" or "false" through
 * getCheckStateAsString, so the two directions match. Settings are written only after OK passes
 * validation; Standard and Cancel only change controls or close the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FindInMidi
{
    public partial class dlgOption : Form
    {
        #region "attribute"
        /// <summary>
        /// Settings store, read once in the constructor and written only by btUebernehmen_Click
        /// when validation passes.
        /// </summary>
        private IniDatei fileOptionen;
        /// <summary>
        /// Source of every translated label, caption and tooltip that UpdateLabel applies.
        /// </summary>
        private csLanguage Sprache;
        #endregion

        #region "constructor"
        public dlgOption()
        {
            // The controls must exist before UpdateLabel and the loading code below assign to
            // them.
            InitializeComponent();
            fileOptionen = new IniDatei();
            // The stored language number also drives the radio buttons further down, with the same
            // rule: 1 means German and any other value means English.
            if (  fileOptionen.getLanguage() == 1 )
            {
                Sprache = new csLanguage( "Deutsch" );
            }
            else
            {
                Sprache = new csLanguage( "English" );
            }

            // Runs after Sprache is set, because every text comes from it.
            UpdateLabel();

            tbStandardVerzeichnis.Text = fileOptionen.getStandardPfad();
            tbStandardSuchpfad.Text = fileOptionen.getSuchPfad();
            // Each check box starts unchecked from the designer and is only ever switched on here.
            // A stored value such as "true" or "trueX" ticks the box, while "True" or "false"
            // leaves it unticked, because the comparison is case-sensitive on the first four
            // characters. Substring(0, 4) needs each stored string to hold at least four
            // characters.
            if ( fileOptionen.getSearchInGridDateiname().Substring( 0, 4 ) == "true" )
            {
                cbSearchInDateiname.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getSearchInGridTexte().Substring( 0, 4 ) == "true" )
            {
                cbSearchInTexte.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getSearchInGridTrack1().Substring( 0, 4 ) == "true" )
            {
                cbSearchInTrack1.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getSearchInGridVerzeichnis().Substring( 0, 4 ) == "true" )
            {
                cbSearchInVerzeichnis.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getShowTextWithCopyright().Substring( 0, 4 ) == "true" )
            {
                cbShowCopyright.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getShowTextWithLyrics().Substring( 0, 4 ) == "true" )
            {
                cbShowLyrics.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getShowTextWithMarkierungen().Substring( 0, 4 ) == "true" )
            {
                cbShowMarkierungen.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getShowTextWithMitwirkende().Substring( 0, 4 ) == "true" )
            {
                cbShowMitwirkende.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getShowTextWithSpurnamen().Substring( 0, 4 ) == "true" )
            {
                cbShowSpurnamen.CheckState = CheckState.Checked;
            }
            // This setting is numeric rather than a string: 1 ticks the box and any other number
            // leaves it clear.
            if ( fileOptionen.getSaveUsedFilters() == 1 )
            {
                cbFilterSpeichern.CheckState = CheckState.Checked;
            }
            if ( fileOptionen.getLanguage() == 1 )
            {
                // Both buttons are set explicitly, so the result does not depend on the designer
                // default, which checks Deutsch.
                rbDeutsch.Checked = true;
                rbEnglish.Checked = false;
            }
            else
            {
                rbDeutsch.Checked = false;
                rbEnglish.Checked = true;
            }

            tbExternalPlayer.Text = fileOptionen.getExternalPlayer();
            tbEditor.Text = fileOptionen.getEditorPfad();
            tbSequenzer.Text = fileOptionen.getSequenzerPfad();
            tbUserButtons.Text = fileOptionen.getUserButtons();
            tbSavedFilters.Text = fileOptionen.getUsedFilters();
        }
        #endregion

        #region "private methods"
        /// <summary>
        /// Overwrites the designer texts with those from Sprache. Labels label4 to label6,
        /// cbSearchInTrack1, cbShowCopyright and the buttons are not touched and keep their
        /// designer text. Tooltips are attached only to the text boxes.
        /// </summary>
        private void UpdateLabel()
        {
            // ermitteln der Label der Form
            label1.Text = Sprache.getdlgOptionen_Label1_Text();
            label2.Text = Sprache.getdlgOptionen_Label2_Text();
            tbAllgemein.Text = Sprache.getdlgOptionen_tbAllgemein_Text();
            labelLanguage.Text = Sprache.getdlgOptionen_labelLanguage_Text();
            rbEnglish.Text = Sprache.getdlgOptionen_rbEnglish_Text();
            rbDeutsch.Text = Sprache.getdlgOptionen_rbDeutsch_Text();
            tpSuchen.Text = Sprache.getdlgOptionen_tpSuchen_Text();
            label13.Text = Sprache.getdlgOptionen_label13_Text();
            label12.Text = Sprache.getdlgOptionen_label12_Text();
            label11.Text = Sprache.getdlgOptionen_label11_Text();
            cbSearchInTexte.Text = Sprache.getdlgOptionen_cbSearchInTexte_Text();
            cbSearchInVerzeichnis.Text = Sprache.getdlgOptionen_cbSearchInVerzeichnis_Text();
            cbSearchInDateiname.Text = Sprache.getdlgOptionen_cbSearchInDateiname_Text();
            label9.Text = Sprache.getdlgOptionen_label9_Text();
            tpTextfenster.Text = Sprache.getdlgOptionen_tpTextfenster_Text();
            cbShowMarkierungen.Text = Sprache.getdlgOptionen_cbShowMarkierungen_Text();
            cbShowLyrics.Text = Sprache.getdlgOptionen_cbShowLyrics_Text();
            cbShowSpurnamen.Text = Sprache.getdlgOptionen_cbShowSpurnamen_Text();
            cbShowMitwirkende.Text = Sprache.getdlgOptionen_cbShowMitwirkende_Text();
            label10.Text = Sprache.getdlgOptionen_label10_Text();
            this.Text = Sprache.getdlgOptionen_Caption_Text();
            // ermittel der Tool-Tips
            toolTipDlgOptions.SetToolTip( tbStandardVerzeichnis, Sprache.getdlgOptionen_tbStandardVerzeichnis_ToolTip() );
            toolTipDlgOptions.SetToolTip( tbStandardSuchpfad, Sprache.getdlgOptionen_tbStandardSuchpfad_ToolTip() );
            toolTipDlgOptions.SetToolTip( tbExternalPlayer, Sprache.getdlgOptionen_tbExternalPlayer_ToolTip() );
            toolTipDlgOptions.SetToolTip( tbEditor, Sprache.getdlgOptionen_tbEditor_ToolTip() );
            toolTipDlgOptions.SetToolTip( tbSequenzer, Sprache.getdlgOptionen_tbSequenzer_ToolTip() );
            toolTipDlgOptions.SetToolTip( tbSavedFilters, Sprache.getdlgOptionen_tbSavedFilters_ToolTip() );
            toolTipDlgOptions.SetToolTip( tbUserButtons, Sprache.getdlgOptionen_tbUserButtons_ToolTip() );
        }

        /// <summary>
        /// Fills the standard directory box from a folder picker. Cancelling leaves the box
        /// unchanged. The picker title is fixed text and does not come from Sprache.
        /// </summary>
        private void btOpenFileBrowser_Click( object sender, EventArgs e )
        {
            FolderBrowser myFolder = new FolderBrowser();
            myFolder.Title = "Find Midi Dateiverzeichnis";
            // set the feature you need
            myFolder.Flags = BrowseFlags.BIF_EDITBOX |
                             BrowseFlags.BIF_NEWDIALOGSTYLE |
                             BrowseFlags.BIF_RETURNONLYFSDIRS |
                             BrowseFlags.BIF_STATUSTEXT |
                             BrowseFlags.BIF_UAHINT;
            // show the dialog
            DialogResult result = myFolder.ShowDialog();
            // only if OK button clicked
            if ( result == DialogResult.OK )
            {
                tbStandardVerzeichnis.Text = myFolder.DirectoryPath;
            }
        }

        /// <summary>
        /// Same flow as btOpenFileBrowser_Click, but it fills the default search path box.
        /// </summary>
        private void btStandardSuchpfad_Click( object sender, EventArgs e )
        {
            FolderBrowser myFolder = new FolderBrowser();
            myFolder.Title = "Standard Suchpfad";
            // set the feature you need
            myFolder.Flags = BrowseFlags.BIF_EDITBOX |
                             BrowseFlags.BIF_NEWDIALOGSTYLE |
                             BrowseFlags.BIF_RETURNONLYFSDIRS |
                             BrowseFlags.BIF_STATUSTEXT |
                             BrowseFlags.BIF_UAHINT;
            // show the dialog
            DialogResult result = myFolder.ShowDialog();
            // only if OK button clicked
            if ( result == DialogResult.OK )
            {
                tbStandardSuchpfad.Text = myFolder.DirectoryPath;
            }
        }

        /// <summary>
        /// The current box text is passed as the starting point, so cancelling hands it back and
        /// the box keeps its value.
        /// </summary>
        private void btExternalPlayer_Click( object sender, EventArgs e )
        {
            tbExternalPlayer.Text = openFileBrowser( "Midiplayer auswählen", "ausführbare Dateien (*.exe)|*.exe|Alle Dateien (*.*)|*.*", 1, tbExternalPlayer.Text );
        }

        /// <summary>
        /// Ventilfunktion für den OpenFileBrowser
        /// </summary>
        private string openFileBrowser( string Title, string Filter, int FilterIndex, string InitialDirectory )
        {
            string InitPath;

            // A fresh dialog replaces the designer's instance on every call. The designer's
            // DefaultExt "exe" therefore does not apply here; only the properties set below do.
            openFileDialog1 = new OpenFileDialog();

            // Callers pass the text box content, which may be a full file path rather than a
            // directory.
            openFileDialog1.InitialDirectory = InitialDirectory;
            openFileDialog1.Title = Title;
            openFileDialog1.Filter = Filter;
            openFileDialog1.FilterIndex = FilterIndex;
            // Opening the Dialog
            DialogResult result = openFileDialog1.ShowDialog();
            // is user has pressed the button, getting the filename
            if ( result == DialogResult.OK )
            {
                // Example: starting from "C:\Tools\ed.exe", picking "D:\Seq\s.exe" returns that
                // new path, while cancelling returns "C:\Tools\ed.exe" unchanged.
                InitPath = openFileDialog1.FileName;
            }
            else
            {
                // if not leave it the way it is
                InitPath = InitialDirectory;
            }

            return InitPath;
        }

        /// <summary>
        /// Validates and saves. It has no event wiring of its own and is reached only through
        /// btFertig_Click. The checks run in order and stop at the first failure, so only one
        /// message is shown. A missing standard directory or player blocks saving, while an empty
        /// search path is quietly replaced with C:\.
        /// </summary>
        private void btUebernehmen_Click( object sender, EventArgs e )
        {
            bool bStatus = true;

            if ( ( string.IsNullOrEmpty( tbStandardVerzeichnis.Text ) ) )
            {
                MessageBox.Show( "Bitte ein Standard Verzeichnis eintragen!", " Fehlende Eingabe!", MessageBoxButtons.OK );
                tbStandardVerzeichnis.Focus();
                bStatus = false;
            }
            // The bStatus guard skips this defaulting after an earlier failure, so a rejected
            // dialog leaves the box as the user typed it.
            if ( bStatus && ( string.IsNullOrEmpty( tbStandardSuchpfad.Text ) ) )
            {
                tbStandardSuchpfad.Text = @"C:\";
            }
            if ( bStatus && ( string.IsNullOrEmpty( tbExternalPlayer.Text ) ) )
            {
                MessageBox.Show( "Bitte einen Player eintragen!", " Fehlende Eingabe!", MessageBoxButtons.OK );
                tbExternalPlayer.Focus();
                bStatus = false;
            }
            if ( bStatus )
            {
                // Reached only when every check passed. Every setting is written, including those
                // the user did not change.
                fileOptionen.setStandardPfad( tbStandardVerzeichnis.Text );
                fileOptionen.setSuchPfad( tbStandardSuchpfad.Text );
                fileOptionen.setShowTextWithCopyright( getCheckStateAsString( cbShowCopyright ) );
                fileOptionen.setShowTextWithLyrics( getCheckStateAsString( cbShowLyrics ) );
                fileOptionen.setShowTextWithMarkierungen( getCheckStateAsString( cbShowMarkierungen ) );
                fileOptionen.setShowTextWithMitwirkende( getCheckStateAsString( cbShowMitwirkende ) );
                fileOptionen.setShowTextWithSpurnamen( getCheckStateAsString( cbShowSpurnamen ) );
                fileOptionen.setSearchInGridDateiname( getCheckStateAsString( cbSearchInDateiname ) );
                fileOptionen.setSearchInGridTexte( getCheckStateAsString( cbSearchInTexte ) );
                fileOptionen.setSearchInGridTrack1( getCheckStateAsString( cbSearchInTrack1 ) );
                fileOptionen.setSearchInGridVerzeichnis( getCheckStateAsString( cbSearchInVerzeichnis ) );

                // The player type is always stored as "External"; the dialog has no control for
                // it.
                fileOptionen.setPlayerType( "External" );
                fileOptionen.setExternalPlayer( tbExternalPlayer.Text );
                fileOptionen.setEditorPfad( tbEditor.Text );
                fileOptionen.setSequenzerPfad( tbSequenzer.Text );

                if ( cbFilterSpeichern.Checked )
                {
                    fileOptionen.setSaveUsedFilters( 1 );
                }
                else
                {
                    fileOptionen.setSaveUsedFilters( 0 );
                }

                fileOptionen.setUserButtons( tbUserButtons.Text );
                fileOptionen.setUsedFilters( tbSavedFilters.Text );

                // Stores 1 for German and 0 for English, matching the test in the constructor. The
                // open dialog's own texts are not refreshed here.
                if ( rbDeutsch.Checked )
                {
                    fileOptionen.setLanguage( 1 );
                }
                else
                {
                    fileOptionen.setLanguage( 0 );
                }
                // Setting DialogResult on a modal form also ends its modal loop.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// Only Checked counts as "true"; Unchecked and Indeterminate both give "false". These
        /// strings are what the constructor's "true" prefix test reads back.
        /// </summary>
        private static string getCheckStateAsString( CheckBox cb )
        {
            return cb.CheckState == CheckState.Checked ? "true" : "false";
        }

        private void tbStandardSuchpfad_TextChanged( object sender, EventArgs e )
        {

        }

        private void btFertig_Click( object sender, EventArgs e )
        {
            // Saving runs first, then the form is closed.
            btUebernehmen_Click( sender, e );
            this.Close();
        }

        /// <summary>
        /// Resets only the path boxes and the language in the controls. Check boxes, user buttons
        /// and saved filters keep their current values. Nothing is stored until OK. Because the
        /// player box becomes empty, a following OK asks for a player.
        /// </summary>
        private void btStandard_Click( object sender, EventArgs e )
        {
            // Defaultwerte laden
            tbStandardVerzeichnis.Text = @"C:\";
            tbStandardSuchpfad.Text = @"C:\";
            tbExternalPlayer.Text = "";
            tbEditor.Text = "";
            tbSequenzer.Text = "";
            rbDeutsch.Checked = true;
        }

        /// <summary>
        /// Same picker flow as btExternalPlayer_Click, applied to the editor path.
        /// </summary>
        private void btEditor_Click( object sender, EventArgs e )
        {
            tbEditor.Text = openFileBrowser( "Editor auswählen", "ausführbare Dateien (*.exe)|*.exe|Alle Dateien (*.*)|*.*", 1, tbEditor.Text );
        }

        /// <summary>
        /// Same picker flow, applied to the sequencer path.
        /// </summary>
        private void btSequenzer_Click( object sender, EventArgs e )
        {
            tbSequenzer.Text = openFileBrowser( "Sequenzer auswählen", "ausführbare Dateien (*.exe)|*.exe|Alle Dateien (*.*)|*.*", 1, tbSequenzer.Text );
        }

        private void tbStandardVerzeichnis_TextChanged( object sender, EventArgs e )
        {

        }

        private void tbSavedFilters_TextChanged( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Closes without calling any fileOptionen setter, so edits made in the dialog are not
        /// stored.
        /// </summary>
        private void btCancel_Click( object sender, EventArgs e )
        {
            // Cancel
            this.Close();
        }
        #endregion
    }

}

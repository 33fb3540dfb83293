/*
 * Holds the main window's behaviour for finding MIDI files, listing them in Infragistics grids and
 * acting on them. A scan walks the search path for "*.mid" files, reads each into the list in slot
 * 0 and shows it in the first tab's grid. Further tabs come from opened XML lists, duplicates,
 * filters or a copy of the current view. The arrays of lists, grids, pages, filter texts and
 * checked tools share one index, and nIndexOfCurrentTab picks the slot that nearly every handler
 * works on. Filtering, toolbar buttons and the grid search change only the selected grid's
 * DataSource, so each tab keeps its own view. Settings are read afresh through a new IniDatei
 * wherever they are needed.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace FindInMidi
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        #region Designer 相关
        //使用数组，用于操作界面中的Grid、TabPage
        private csMidiDateiListe[]                      aMidiDateiListe = new csMidiDateiListe[20];
        /// <summary>
        /// One grid per tab. Slot 0 is made in the constructor and is not the designer's
        /// ultraGrid1; all handlers work on these grids.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid[]               aDataGrid = new Infragistics.Win.UltraWinGrid.UltraGrid[20];
        /// <summary>
        /// The page that holds each tab's grid. Slot 0 is set to ultraTabPageControl_Main so that
        /// slot 0 matches tab index 0.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl[] uTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl[20];
        /// <summary>
        /// An entry stays null until a filter is applied to that tab. The Filter and "Tab erzeugen"
        /// paths set the new tab's entry to "".
        /// </summary>
        private string[]                                sCurrentFilter = new string[20];       //Filter des aktuelle ausgegebenen dataSets
        /// <summary>
        /// Index in ultraToolbarsManagerTab.Tools of the state button last checked on each tab,
        /// with 0 meaning none. Index 0 can never be a state button, because the label tool is the
        /// first one added to Tools.
        /// </summary>
        private int[]                                   nActiveTool = new int[20];
		#endregion

        /// <summary>
        /// Language number that InitLabel last applied. It starts at 1, so captions are rewritten
        /// at start-up only when the stored language is not 1.
        /// </summary>
        private int m_CurrentLanguage = 1;
        /// <summary>
        /// Set by the two search buttons just before OnButtonFileSearch, and handed to FileSearch
        /// by FindMidis.
        /// </summary>
        private bool m_bSearchFilesInSubDir = true;
        Utilities utils = new Utilities();
        csLanguage Sprache = new csLanguage("Deutsch");

        public System.Windows.Forms.DataGridView dataGridView1;
    	//Suchen-Variablen
        private  clsSearchInfo m_searchInfo = new clsSearchInfo();
        private Infragistics.Win.UltraWinGrid.UltraGridColumn m_oColumn;
        /// <summary>
        /// The grid that SearchInGrid walks. OnSearch points it at the selected tab's grid before
        /// every search.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSearch;
        /// <summary>
        /// Last text typed or picked in the filter combo. The Filter button stores it among the
        /// used filters and uses it in the new tab's name.
        /// </summary>
        private string sWorkingFilter = "";
        /// <summary>
        /// Index of the selected tab, and the slot that handlers use in the parallel arrays.
        /// TabControl_SelectedTabChanged sets it, and a file scan resets it to 0.
        /// </summary>
        private int nIndexOfCurrentTab = 0;
        /// <summary>
        /// Set by the cancel button. The scan loop reads it after each file and clears it again
        /// when it stops.
        /// </summary>
        private bool m_Abbrechen;
        /// <summary>
        /// Log file created in UpdateOptionsOnForm, which runs first in the constructor. Every
        /// catch block below writes to it, so it must exist before any grid work.
        /// </summary>
        public Logger Protokoll;
		/***********Konstruktor**************/
		public Form1()
		{
            // Must come first, since every later step uses the designer's controls.
            InitializeComponent();    
            // Loads the language, search path and log before grid 0 is built.
            // addFunctionsAndToolsToDataGrid reads the group-by prompt from Sprache, and
            // aktualisiereTextWindow logs through Protokoll.
            UpdateOptionsOnForm();
            //MidiDateiListe-Array(alle Dateien im Initverzeichnis) initializieren (In nullter-Stelle des Arrays steht immer der aktuell im Initverzeichnis verfügbaren Dateien)
            aMidiDateiListe[0] = new csMidiDateiListe();
            //DataGrid-Array initializieren
            aDataGrid[0] = new Infragistics.Win.UltraWinGrid.UltraGrid();
            // Grid 0 shows the slot-0 list's table. A scan later clears and refills that list and
            // binds the grid to it again.
            aDataGrid[0].DataSource = aMidiDateiListe[0].dtMidiDatei;
            utils.InitUltraGridView(ref aDataGrid[0], "ultraGrid1");
              
            // Wires the shared context menu, mouse, double-click, drag-and-drop and delete
            // handlers. Every tab's grid gets the same handlers, and they act on the selected
            // tab's slot.
            addFunctionsAndToolsToDataGrid(0);
            //interaktionen am datagrid
            aDataGrid[0].Leave += new System.EventHandler(this.ultraGrid1_Leave);
            // Gives the five text-window buttons their on or off look from the stored settings.
            InitButtonsTextBox();
            // Builds the user filter buttons from the stored list. The third toolbar is hidden
            // when there are none.
            InitUserButtons();
            // With no active row yet, this changes neither text box.
            aktualisiereTextWindow();
            // Saving depends on this Enter handler to label the save button for the tab that gains
            // focus.
            ultraTabPageControl_Main.Enter += new System.EventHandler(this.UltraTabPageControl_Enter);                      
            //dgView in die Seite einfügen
            ultraTabPageControl_Main.Controls.Add(aDataGrid[0]);
            // Slot 0 must point at the main page so that tab index 0 and the array slots agree.
            uTabPageControl[0] = ultraTabPageControl_Main;
            // Applies the stored column widths to the active grid, which is grid 0 here because
            // the index is still 0.
            updateUserSettingsGrid();
            // The designer docks the three toolbars in rows 1, 0 and 2. Setting all three to row 0
            // puts them side by side in one row.
            ultraToolbarsManagerTab.Toolbars[0].DockedRow = 0;
            ultraToolbarsManagerTab.Toolbars[1].DockedRow = 0;
            ultraToolbarsManagerTab.Toolbars[2].DockedRow = 0;
        }

        /// <summary>
        /// Stores the widths of grid 0's columns whichever grid is left, in the "w1;w2;...;" form
        /// that updateUserSettingsGridInternal reads back. For example, widths 40 and 200 give
        /// "40;200;".
        /// </summary>
        private void ultraGrid1_Leave(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            string sUserSettingsGrid = null;
            foreach (UltraGridColumn oCol in aDataGrid[0].DisplayLayout.Bands[0].Columns)
            {
                // Appending to a null string starts the text, so the first column gives "40" and
                // not a leading separator.
                sUserSettingsGrid += oCol.Width.ToString();
                sUserSettingsGrid += ";";
            }
            // With no columns the loop never runs, and null is stored.
            iniFile.setUserSettingsGrid(sUserSettingsGrid);
        }
        /// <summary>
        /// Re-reads the ini settings and applies them to the window. It runs at construction and
        /// again after the options dialog closes with OK.
        /// </summary>
        private void UpdateOptionsOnForm()
        {
            IniDatei iniFile = new IniDatei();
            // Must come before the captions below, since they all read from Sprache.
            Sprache.setLanguage(iniFile.getLanguageAsString());
            tSMainTextBoxSuchPfad.Text = iniFile.getSuchPfad();
            InitButtonsTextBox();
            // The filter combo is filled from stored filters only when the saving of used filters
            // is switched on, which the ini gives as 1.
            if (iniFile.getSaveUsedFilters() == 1)
            {
                InitCbFilter(iniFile.getUsedFilters());
            }
            // For a standard path of C:\Midi the caption becomes the localized "save as" text,
            // then " C:\Midi\FindInMidi.xml". UltraTabPageControl_Enter later replaces it per tab.
            tSMainButton_Save.Text = Sprache.getSaveAs_Text() + " "
                                  + iniFile.getStandardPfad() + @"\"
                                  + "FindInMidi.xml";
            toolStripFunktionenButton_Filter.Text = Sprache.gettoolStripFunktionenButton_Filter_Text();
            InitLabel();
            // A new logger is made on each call, pointing at FindInMidi.log in the program
            // directory from the ini.
            Protokoll = new Logger(iniFile.getFindMidiDir() + @"\" + "FindInMidi.log");
        }

        /// <summary>
        /// Rewrites the menu captions and tool tips in the current language, but only when the
        /// stored language number differs from the one last applied. That skips the long block of
        /// assignments when the language is unchanged.
        /// </summary>
        private void InitLabel()
        {
            IniDatei iniFile = new IniDatei();
            if (m_CurrentLanguage != iniFile.getLanguage())
            {
                this.DateiToolStrip.Text = Sprache.getDateiToolStrip_Text();
                this.tSMPlay.Text = Sprache.gettSMPlay_Text();
                this.öffnenToolStripMenuItem.Text = Sprache.getOeffnenToolStripMenuItem_Text();
                this.bearbeitenToolStripMenuItem.Text = Sprache.getbearbeitenToolStripMenuItem_Text();
                this.beendenToolStripMenuItem.Text = Sprache.getbeendenToolStripMenuItem_Text();
                this.exportToolStripMenuItem.Text = Sprache.getexportToolStripMenuItem_Text();
                this.optionenToolStripMenuItem.Text = Sprache.getoptionenToolStripMenuItem_Text();
                this.speichernToolStripMenuItem.Text = Sprache.getspeichernToolStripMenuItem_Text();
                this.speichernunterToolStripMenuItem.Text = Sprache.getspeichernunterToolStripMenuItem_Text();
                this.tSMSequenzer.Text = Sprache.gettSMSequenzer_Text();
                this.suchenToolStripMenuItem.Text = Sprache.getsuchenToolStripMenuItem_Text();
                this.toolStripFunktionenButton_CreateUserButton.ToolTipText = Sprache.gettoolStripFunktionenButton_CreateUserButton_Text();
                this.toolStripFunktionenButton_Doppelte.ToolTipText = Sprache.gettoolStripFunktionenButton_Doppelte_Text();
                this.toolStripFunktionenButton_Filter.ToolTipText = Sprache.gettoolStripFunktionenButton_Filter_Text();
                this.toolStripFunktionenCB_Filter.ToolTipText = Sprache.gettoolStripFunktionenCB_Filter_ToolTipText();
                this.toolStripLabelDatei.Text = Sprache.gettoolStripLabelAktuelleDatei_Text();
                this.toolStripLabelAnzahl.Text = Sprache.gettoolStripLabelAnzahl_Text();
                this.ttSuchPfad.SetToolTip(this.tbTracks2,Sprache.getToolTip_tbTracks2());
                this.ttSuchPfad.SetToolTip(this.uBtCopyright, Sprache.getToolTip_uBtCopyright());
                this.ttSuchPfad.SetToolTip(this.uBtLyrics, Sprache.getToolTip_uBtLyrics());
                this.ttSuchPfad.SetToolTip(this.uBtMarker, Sprache.getToolTip_uBtMarker());
                this.ttSuchPfad.SetToolTip(this.uBtMitwirkende, Sprache.getToolTip_uBtMitwirkende());
                this.ttSuchPfad.SetToolTip(this.uBtSpurnamen, Sprache.getToolTip_uBtSpurnamen());
                this.tSMain_ButtonSuchPfad.ToolTipText = Sprache.gettSMain_ButtonSuchPfad_Text();
                this.tSMainButton_Drucken.ToolTipText = Sprache.gettSMainButton_Drucken_Text();
                this.tSMainButton_FileSearchMuliplePaths.ToolTipText = Sprache.gettSMainButton_FileSearchMuliplePaths_Text();
                this.tSMainButton_FileSearchSinglePath.ToolTipText = Sprache.gettSMainButton_FileSearchSinglePath_Text();
                this.tSMainButton_Oeffnen.ToolTipText = Sprache.gettSMainButton_Oeffnen_Text();
                this.tSMainButton_Save.ToolTipText = Sprache.gettSMainButton_Save_Text();
                this.tSMainButtonHilfe.ToolTipText = Sprache.gettSMainButtonHilfe_Text();
                this.tSMainButtonOptions.ToolTipText = Sprache.gettSMainButtonOptions_Text();
                this.tSMEdit.Text = Sprache.gettSMEdit_Text();
                this.tSPlayButtonEdit.ToolTipText = Sprache.gettSPlayButtonEdit_Text();
                this.tSPlayButtonExplorer.ToolTipText = Sprache.gettSPlayButtonExplorer_Text();
                this.tSPlayButtonPlay.ToolTipText = Sprache.gettSPlayButtonPlay_Text();
                this.tSPlayButtonSequenzer.ToolTipText = Sprache.gettSPlayButtonSequenzer_Text();
                this.OptionenToolStripMenuEntry.Text = Sprache.getoptionenToolStripMenuItem_Text();
                // Toolbar tools are found by the keys the designer gave them. Renaming a key there
                // breaks these lookups and the switch in ultraToolbarsManagerTab_ToolClick.
                this.ultraToolbarsManagerTab.Tools["TextBoxToolSearchInGrid"].SharedProps.ToolTipText = Sprache.getTextBoxTool2_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["ButtonToolSearchInGrid"].SharedProps.Caption = Sprache.getButtonTool4_SharedProps_Caption();
                this.ultraToolbarsManagerTab.Tools["NoMidi"].SharedProps.ToolTipText = Sprache.getStateButtonTool6_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["Format1"].SharedProps.ToolTipText = Sprache.getStateButtonTool7_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["Format0"].SharedProps.ToolTipText = Sprache.getStateButtonTool8_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["Lyrics"].SharedProps.ToolTipText = Sprache.getStateButtonTool9_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["Alle"].SharedProps.Caption = Sprache.getStateButtonTool10_SharedProps_Caption();
                this.ultraToolbarsManagerTab.Tools["Alle"].SharedProps.ToolTipText = Sprache.getStateButtonTool10_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["Gruppieren"].SharedProps.Caption = Sprache.getStateButtonTool5_SharedProps_Caption();
                this.ultraToolbarsManagerTab.Tools["Gruppieren"].SharedProps.ToolTipText = Sprache.getStateButtonTool5_SharedProps_ToolTipText();
                this.ultraToolbarsManagerTab.Tools["Tab erzeugen"].SharedProps.Caption = Sprache.getStateButtonTool62_SharedProps_Caption();
                this.ultraToolbarsManagerTab.Tools["Tab erzeugen"].SharedProps.ToolTipText = Sprache.getStateButtonTool62_SharedProps_ToolTipText();
                this.kopierenToolStripMenuItem.Text = Sprache.getKopierenToolStripMenuItem_Text();
                this.einfuegenToolStripMenuItem.Text = Sprache.getEinfuegenToolStripMenuItem_Text();
                this.tSMCopy.Text = Sprache.getKopierenToolStripMenuItem_Text();
                this.tSMPaste.Text = Sprache.getEinfuegenToolStripMenuItem_Text();
            }
            // Remembers the applied language so that the next call skips unchanged text.
            m_CurrentLanguage = iniFile.getLanguage();
        }
        /// <summary>
        /// Builds one state button per stored user filter on the third toolbar. The key is "User"
        /// plus the text, for example "rock;pop" gives "Userrock" and "Userpop".
        /// ultraToolbarsManagerTab_ToolClick recognises that prefix and cuts it off again with
        /// Substring(4).
        /// </summary>
        private void InitUserButtons()
        {
            IniDatei iniFile = new IniDatei();
            ArrayList userButtons = new ArrayList();
            // Splits the stored string at ';', giving one entry per filter text.
            userButtons = utils.SeparateString(iniFile.getUserButtons(), ';');
            if (userButtons.Count > 0)
            {
                foreach (string userButton in userButtons)
                {
                    // The tool must be in the manager's Tools before the toolbar can add it by
                    // key.
                    Infragistics.Win.UltraWinToolbars.StateButtonTool userButtonTool = utils.CreateStateButtonTool("User" + userButton, userButton);
                    this.ultraToolbarsManagerTab.Tools.Add(userButtonTool);
                    this.ultraToolbarsManagerTab.Toolbars[2].Tools.AddTool("User" + userButton);
                }
                // The toolbar is shown only when at least one user button exists.
                this.ultraToolbarsManagerTab.Toolbars[2].Visible = true;
            }
            else
            {
                this.ultraToolbarsManagerTab.Toolbars[2].Visible = false;
            }
        }
        /// <summary>
        /// Adds a single user button for a text from the filter combo; a null or empty text adds
        /// nothing.
        /// </summary>
        private void InitUserButtons(string sText)
        {
            if ((sText != null) && (sText != ""))
            {
                Infragistics.Win.UltraWinToolbars.StateButtonTool userButtonTool = utils.CreateStateButtonTool("User" + sText, sText);
                this.ultraToolbarsManagerTab.Tools.Add(userButtonTool);
                this.ultraToolbarsManagerTab.Toolbars[2].Tools.AddTool("user" + sText);
                // Places the user toolbar in column 2 of its docked row, after the other two
                // toolbars.
                ultraToolbarsManagerTab.Toolbars[2].DockedColumn = 2;
                this.ultraToolbarsManagerTab.Toolbars[2].Visible = true;
            }
        }
        /// <summary>
        /// Searches the path in the search box for "*.mid" files, into subfolders when
        /// m_bSearchFilesInSubDir is set, and returns their full paths.
        /// </summary>
        StringCollection FindMidis()
        {
            // The search runs on the calling thread, so the window stays busy until Search
            // returns.
            FileSearch fs = new FileSearch(tSMainTextBoxSuchPfad.Text, m_bSearchFilesInSubDir);
            
            fs.DirectoryChanged += new FileSearch.DirectoryChangedDelegate(fs_DirectoryChanged);
            
            // The pattern must be set before Search runs.
            fs.SearchPattern = "*.mid";
            return (fs.Search());
        }
        /// <summary>
        /// Reports each folder entered during the file search. The per-file counters are hidden
        /// because no file count is known yet.
        /// </summary>
        public void fs_DirectoryChanged(object sender, FileSearch.DirectoryChangedEventArgs e)
        {
            this.toolStripLabelAktuelleDatei.Visible = false;
            this.toolStripLabelAnzahl.Visible = false;
            this.toolStripTextBoxAnzahl.Visible = false;
            this.toolStripTextBoxAktuelleDatei.Visible = false;
            this.toolStripTextBoxDatei.Text = e.CurrentDirectory;
            // Update paints the strip at once. The search runs inside the button handler, so no
            // normal paint message is handled until it ends.
            this.toolStrip_InfoOnSearch.Update();
        }
        /// <summary>
        /// Shows scan progress from event arguments. It uses the fixed label "Scan: " where the
        /// other overload uses Sprache.
        /// </summary>
        public void MidiDatei_FileChanged(csMidiDateiListe.FileChangedEventArgs e)
        {
            this.toolStripLabelAktuelleDatei.Visible = true;
            this.toolStripLabelAnzahl.Visible = true;
            this.toolStripTextBoxAnzahl.Visible = true;
            this.toolStripTextBoxAktuelleDatei.Visible = true;
            this.toolStripTextBoxAnzahl.Text = e.NumberOfFiles.ToString();
            this.toolStripTextBoxAktuelleDatei.Text = e.CurrentFileNumber.ToString();
            // Replaces the "current folder" label set during the file search with the scan label.
            this.toolStripLabelDatei.Text = "Scan: ";
            this.toolStripTextBoxDatei.Text = e.CurrentFile;
            this.toolStripProgressBar1.PerformStep();
            this.toolStrip_InfoOnSearch.Update();             
        }
        /// <summary>
        /// The scan loop sees the flag only after the current file. The click itself is handled
        /// only while the loop calls Application.DoEvents.
        /// </summary>
        private void btSucheAbbrechen_Click(object sender, EventArgs e)
        {
            this.m_Abbrechen = true;
        }

        /// <summary>
        /// Called by OnButtonFileSearch with the zero-based loop index, so the first of 3 files
        /// shows 0 and the last shows 2 of 3.
        /// </summary>
        public void MidiDatei_FileChanged(int CurrentFileNumber, string currentFile ,int NumberOfFiles)
        {
            this.toolStripLabelAktuelleDatei.Visible = true;
            this.toolStripLabelAnzahl.Visible = true;
            this.toolStripTextBoxAnzahl.Visible = true;
            this.toolStripTextBoxAktuelleDatei.Visible = true;
            // The counts are shown as plain text in read-only strip boxes.
            this.toolStripTextBoxAnzahl.Text = NumberOfFiles.ToString();
            this.toolStripTextBoxAktuelleDatei.Text = CurrentFileNumber.ToString();
            this.toolStripLabelDatei.Text = Sprache.gettoolStripLabelDatei_Text();
            this.toolStripTextBoxDatei.Text = currentFile;
            // Each call moves the bar one step. With 3 files the bar starts at 1 and steps to 2,
            // then 3, and then stays at the maximum of 3.
            this.toolStripProgressBar1.PerformStep();
            this.toolStrip_InfoOnSearch.Update();
        }
        /// <summary>
        /// Prepares the bar for one step per file. OnButtonFileSearch calls it only when at least
        /// one file was found, so the maximum is never below the minimum of 1.
        /// </summary>
        private void initProgressbar(int AnzahlDateien)
        {
            this.toolStripProgressBar1.Visible = true;
            // The minimum of 1 lines up with the file numbers, which start at 1.
            this.toolStripProgressBar1.Minimum = 1;
            this.toolStripProgressBar1.Maximum = AnzahlDateien;
            this.toolStripProgressBar1.Value = 1;
            this.toolStripProgressBar1.Step = 1;
        }
        /// <summary>
        /// Puts a loaded list into the next free slot and makes a tab for it. The grid name, tab
        /// key and tab text come from the caller.
        /// </summary>
        private void CreateTabPage(csMidiDateiListe mMidiDateiListe, string sGridName, string sTabName, string sTabPraefix)
        {
            // The new tab's slot in the parallel arrays is the current tab count, so tabs, grids,
            // lists and filters share one index. All these arrays hold 20 entries, so at most
            // twenty tabs fit here in total.
            int nCount = ultraTabControl.Tabs.Count;
            aMidiDateiListe[nCount] = mMidiDateiListe;
            aDataGrid[nCount] = new Infragistics.Win.UltraWinGrid.UltraGrid();
            // Here the grid is set up before it is given data; the constructor binds first and
            // sets up after.
            utils.InitUltraGridView(ref aDataGrid[nCount], sGridName);
            addFunctionsAndToolsToDataGrid(nCount);
            
            // Unlike the duplicate and filter paths, this path applies no stored column widths.
            aDataGrid[nCount].DataSource = aMidiDateiListe[nCount].dtMidiDatei;
            // The tab key is sTabName and the shown text is the prefix plus that name. Opening a
            // file passes "" as the prefix, so the tab shows only the file name.
            CreateTabPage(nCount, sTabName, sTabPraefix + sTabName);
        }
        /// <summary>
        /// Beim Wechsel des TabPage generierts diesen Mehthode
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Only this tab control raises the event, so the cast holds.
            Infragistics.Win.UltraWinTabControl.UltraTabControl tab = (Infragistics.Win.UltraWinTabControl.UltraTabControl)sender; 
            // Every later handler uses this index to reach the tab's grid, list, filter and
            // remembered tool.
            nIndexOfCurrentTab = tab.ActiveTab.Index;
            // A tab that never had a filter has a null entry, which clears the combo box. The box
            // is set only when its text differs, since Mono raises TextChanged on every setting
            // and the tab would be filtered again onto a copy of its list. Mono raises it with the
            // old text, and not again for a list entry, so the box's text is taken up here.
            string sFilter = sCurrentFilter[nIndexOfCurrentTab] ?? "";
            if (toolStripFunktionenCB_Filter.Text != sFilter)
            {
                toolStripFunktionenCB_Filter.Text = sFilter;
                sWorkingFilter = sFilter;
                Filter_Changed(sFilter);
            }
            // Restores the check mark of the state button remembered for this tab. The grid itself
            // keeps its own DataSource, so only the toolbar needs restoring.
            updateToolSettingsOnForm();
        }
        /// <summary>
        ///  Enter-Ereignis für alle TabPages generiern...nützlich für Codeerfassung, wenn auf dem Page fokusiert wird
        /// </summary>
        private void UltraTabPageControl_Enter(object sender, EventArgs e)
        {
            // Labels the save button with the file that speichernToolStripMenuItem_Click will
            // write for the entered page.
            Infragistics.Win.UltraWinTabControl.UltraTabPageControl curTbPg = (Infragistics.Win.UltraWinTabControl.UltraTabPageControl)sender;
            IniDatei iniFile = new IniDatei();

            // A negative index is treated as the first tab.
            if (nIndexOfCurrentTab < 0) nIndexOfCurrentTab = 0;
            tSMainButton_Save.Text = null;
            // Tab 0 always saves to FindInMidi.xml. The other tabs save to their page's text plus
            // ".xml".
            if (nIndexOfCurrentTab == 0)
            {
                this.tSMainButton_Save.Text = "Speichern als " + iniFile.getStandardPfad() + @"\" + "FindInMidi.xml";
            }
            else
            {
                this.tSMainButton_Save.Text = "Speichern als " + iniFile.getStandardPfad() + @"\" + curTbPg.Text + ".xml";
            }
        }
        /// <summary>
        /// Wenn der Tabwechsel vollzogen wird
        /// </summary>
        private void UltraTabPage_Leave(object sender, EventArgs e)
        {
            // Stores the state button that is active as the page loses focus, so that it can be
            // checked again when the tab comes back.
            merkeToolSettings();
           
        }
        /// <summary>
        /// Aufgerufen, wenn sich der Filter durch die Suche ändert
        /// </summary>
        private void Filter_Changed(string sFilter)
        {
            // The slot-0 list does the filtering and is given the current tab's own table as well,
            // so later tabs filter their own rows. The columns searched come from getSearchFields,
            // and the result replaces the grid's source.
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[0].getGefilterte(sFilter, getSearchFields(), aMidiDateiListe[nIndexOfCurrentTab].dtMidiDatei);
            aDataGrid[nIndexOfCurrentTab].Update();
            // Keeps the filter per tab, so TabControl_SelectedTabChanged can put it back into the
            // combo.
            sCurrentFilter[nIndexOfCurrentTab] = sFilter;
        }
        /// <summary>
        /// Returns the grid column names to filter on, chosen by the four ini search flags. It also
        /// writes the chosen fields into the search button's tool tip. For example, Name and
        /// Verzeichnis set to "true" give ["Name", "Verzeichnis"] and the tool tip text plus "Name
        /// Verzeichnis".
        /// </summary>
        private ArrayList getSearchFields()
        {
            ArrayList sReturn = new ArrayList();
            IniDatei iniFile = new IniDatei();

            string sToolTip = Sprache.getToolTip_btSearch();

            // Tools.All[2] is the "suchen" button: in the designer's Tools list the label is
            // first, the search text box second and that button third.
            Infragistics.Win.UltraWinToolbars.ButtonTool btSuchenTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)ultraToolbarsManagerTab.Tools.All[2];
            // The flags are compared with lowercase "true" exactly, so "True" in the ini turns a
            // field off here.
            if (iniFile.getSearchInGridDateiname() == "true")
            {
                sReturn.Add("Name");
                sToolTip += "Name";
            }
            if (iniFile.getSearchInGridTrack1()== "true")
            {
                sReturn.Add("Track1");
                sToolTip += " Track1";
            }
            if (iniFile.getSearchInGridVerzeichnis() == "true")
            {
                sReturn.Add("Verzeichnis");
                sToolTip += " Verzeichnis";
            }
            // Texte only adds to the tool tip and adds no column. Text matching is done by
            // FindInGrid and MatchText, not by this filter.
            if (iniFile.getSearchInGridTexte() == "true")
            {
                sToolTip += " Texte";
            }
            btSuchenTool.SharedProps.ToolTipText = sToolTip;
           
            return (sReturn);
        }
        /// <summary>
        /// Play-Button
        /// </summary>
        private void btPlayMidi_Click(object sender, System.EventArgs e)
        {
            PlaySelectedMidi();
        }
        /// <summary>
        /// Hands the selected file to the player set in the options. Without an active row nothing
        /// happens.
        /// </summary>
        private void PlaySelectedMidi()
        {
            IniDatei iniFile = new IniDatei();
            // GewählteDatei reads the active row, so this check must stay before it.
            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                utils.processFile(iniFile.getExternalPlayer(), GewählteDatei(aDataGrid[nIndexOfCurrentTab]));
            }
        }
        /// <summary>
        /// Methode die bie einem Dobbleclick im DataGrid aufgerufen wird
        /// </summary>
        private void dgView_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            PlaySelectedMidi();
        }
        /// <summary>
        /// Double-clicking a cell plays the file, as the Space key does.
        /// </summary>
        private void ultraGrid1_DoubleClickCell(object sender, EventArgs e)
        {
            PlaySelectedMidi();
        }
        #region Dateimenü

        /// <summary>
        /// Closes whichever form is active, which is this one when its menu is used.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form.ActiveForm.Close();
        }
        /// <summary>
        /// Saves the current tab's list into the standard folder under a name taken from the tab.
        /// Tab 0 always gives FindInMidi.xml; any other tab gives its text with any ".xml" cut off,
        /// plus ".xml". For example, a tab "rock.xml" saves to "&lt;standard path&gt;\rock.xml" and
        /// a tab "Filter_pop" to "&lt;standard path&gt;\Filter_pop.xml".
        /// </summary>
        private void speichernToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            IniDatei iniFile = new IniDatei();

            string sFileName = null;
            UltraTab ultratab = ultraTabControl.SelectedTab;
            // The test is "> 0", so a text that begins with ".xml" is used whole.
            if (ultratab.Text.IndexOf(".xml") > 0)
            {
                sFileName = ultratab.Text.Substring(0, ultratab.Text.IndexOf(".xml"));
            }
            else
            {
                sFileName = ultratab.Text;
            }
            // The tab-text name worked out above is not used for tab 0.
            if (nIndexOfCurrentTab == 0)
            {
                sFileName = iniFile.getStandardPfad() + @"\FindInMidi.xml";
            }
            else
            {
                sFileName = iniFile.getStandardPfad() + @"\" + sFileName + ".xml";
            }
            aMidiDateiListe[nIndexOfCurrentTab].SpeichernUnter(sFileName);
        }
        /// <summary>
        /// Lets the user pick a saved XML list and opens it in a new tab, with the full path as the
        /// grid's name.
        /// </summary>
        private void oeffnenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            IniDatei iniFile = new IniDatei();

            string filename = null;
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.InitialDirectory = iniFile.getStandardPfad();
            // The XML filter is offered first, and FilterIndex 1 selects it.
            openFileDialog1.Filter = "xml Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            // Only OK loads a file. The text window below is refreshed after Cancel too.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((filename=openFileDialog1.FileName) != null)
                {
                    // The tab text is the file name after the last backslash or path separator.
                    // For "C:\Lists\rock.xml" it is "rock.xml".
                    CreateTabPage(new csMidiDateiListe(filename), filename, filename.Substring(filename.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar }) + 1), "");
                }
            }
            // Shows the texts for the active row of the selected tab, which is not necessarily the
            // new one.
            aktualisiereTextWindow();
        }
        /// <summary>
        /// Writes the current tab's list to any path the user picks, without changing the name that
        /// the Save button uses.
        /// </summary>
        private void speichernunterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            
            string sFilename = null;
            
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            
            saveFileDialog1.InitialDirectory = iniFile.getStandardPfad();
            saveFileDialog1.Filter = "XML Dateien (*.xml)|*.xml";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((sFilename = saveFileDialog1.FileName) != null)
                {
                    // SpeichernUnter takes the full path chosen in the dialog.
                    aMidiDateiListe[nIndexOfCurrentTab].SpeichernUnter(sFilename);
                }
            }
        }
        #endregion Dateimenü

        #region Optionen
        /// <summary>
        /// Shows the options dialog once and reapplies the settings only on OK.
        /// </summary>
        private void verzeichnisseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            dlgOption aDlgOption = new dlgOption();
            if (aDlgOption.ShowDialog() == DialogResult.OK)
            {
                UpdateOptionsOnForm();
            }
        }
        /// <summary>
        /// Shows the options dialog until it closes with something other than No, then reapplies
        /// the settings only on OK.
        /// </summary>
        private void callOptionsDialog(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            IniDatei iniFile = new IniDatei();
            dlgOption aDlgOption = new dlgOption();
            // Starting at No makes the loop show the dialog at least once.
            result = System.Windows.Forms.DialogResult.No;
            while (result == System.Windows.Forms.DialogResult.No)
            {
                // Each showing starts from None, as on .NET; Mono keeps the last No, so Cancel
                // and the close box would return No again.
                aDlgOption.DialogResult = System.Windows.Forms.DialogResult.None;
                result = aDlgOption.ShowDialog();
            }
            // Cancel and the close box leave the window's settings as they were.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                UpdateOptionsOnForm();
            }
        }
        #endregion Optionen
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutFindInMidi dlgAbout = new AboutFindInMidi();
            dlgAbout.ShowDialog();
        }
        /// <summary>
        /// Fills the two text boxes for the selected tab's active row: tbTracks2 gets the file's
        /// track texts and tbDateiname its name. Selecting more than one row empties both boxes,
        /// and with no active row both keep their old text.
        /// </summary>
        private void aktualisiereTextWindow()
        {
            int nAktuelleZeile = 0 ;
            Infragistics.Win.UltraWinGrid.UltraGrid dgView1 = null;
            ArrayList sMidiTexte = null;

            dgView1 = aDataGrid[nIndexOfCurrentTab];
            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                nAktuelleZeile = aDataGrid[nIndexOfCurrentTab].ActiveRow.Index;
            }
            // With several rows selected there is no single file to show.
            if (dgView1.Selected.Rows.Count > 1)
            {
                this.tbTracks2.Text =   null;
                this.tbDateiname.Text = null;
            }
            else
            {
                // nAktuelleZeile stays 0 when there is no active row, so the ActiveRow test is the
                // one that decides.
                if ((nAktuelleZeile != -1) && (dgView1.ActiveRow != null)) 
                {
                    if (dgView1.ActiveRow.Cells != null)
                    {
                        // Empties the box first, so an exception below leaves it empty and not
                        // showing the last file.
                        this.tbTracks2.Clear();

                        try
                        {
                            // The track texts are read from the current tab's list by the row's "Nr"
                            // value. Convert.ToInt16 allows numbers up to 32767.
                            sMidiTexte = aMidiDateiListe[nIndexOfCurrentTab].getTracks(Convert.ToInt16(dgView1.ActiveRow.Cells["Nr"].Value));
                            // A null result from getTracks leaves the box empty.
                            this.tbTracks2.Text =  null;
                            if (sMidiTexte != null)
                            {
                                string sMidiTexte2 = null;
                                for (int i = 0; i < (sMidiTexte.Count); i++)
                                {
                                    // Each text ends in a Windows line break, so ["Title",
                                    // "Lyric"] becomes "Title\r\nLyric\r\n".
                                    sMidiTexte2 += (sMidiTexte[i].ToString() + "\r\n");
                                }
                                this.tbTracks2.Text = sMidiTexte2;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A missing "Nr" value or a failed read is only logged, and the box
                            // stays empty.
                            Protokoll.Add(ex.Message);
                        }
                    }
                    try
                    {
                        // The name is read separately, so it is still shown when reading the
                        // tracks failed.
                        this.tbDateiname.Text = (string)(dgView1.ActiveRow.Cells["Name"].Value);
                    }
                    catch (System.Exception ex)
                    {
                        Protokoll.Add(ex.Message);
                    }                    
                }
            }            
        }

        /// <summary>
        /// Keeps the file name box just above the text window as the form resizes: it shares the
        /// left edge of tbTracks2 and sits 6 pixels above it.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // For example, tbTracks2 at top 72 and a name box 13 high give a top of 72 - 13 - 6 =
            // 53.
            Point ptC = new Point(tbTracks2.Left, tbTracks2.Top - tbDateiname.Height - 6);
            this.tbDateiname.Location = ptC;
        }

        private void tSMPlay_Click(object sender, EventArgs e)
        {
            btPlayMidi_Click(sender,e);
        }

        /// <summary>
        /// Builds the quoted full path that is passed to external programs. With folder C:\Midi and
        /// name song.mid it returns "\"C:\Midi\song.mid\"". The caller must make sure that
        /// ActiveRow is not null.
        /// </summary>
        private string GewählteDatei(UltraGrid dgv)
        {
            string name = null;
            // The quotes keep a path with spaces together as one argument.
            name = "\"";
            name += (string)(dgv.ActiveRow.Cells["Verzeichnis"].Value);
            name += System.IO.Path.DirectorySeparatorChar;
            name += (string)(dgv.ActiveRow.Cells["Name"].Value);
            name += "\"";
            return (name);
        }

        private void tSMEdit_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                utils.processFile(iniFile.getEditorPfad(), GewählteDatei(aDataGrid[nIndexOfCurrentTab]));
            }
        }

        /// <summary>
        /// Opens a file dialog in the selected file's folder with the file already chosen, so the
        /// user can browse there. Its result is not used.
        /// </summary>
        private void tSMExplorer_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                // The folder and name are read from the row at the active row's index in the
                // grid's row list.
                openFileDialog1.InitialDirectory = (string)(aDataGrid[nIndexOfCurrentTab].Rows[aDataGrid[nIndexOfCurrentTab].ActiveRow.Index].Cells["Verzeichnis"].Value);
                openFileDialog1.FileName = (string)(aDataGrid[nIndexOfCurrentTab].Rows[aDataGrid[nIndexOfCurrentTab].ActiveRow.Index].Cells["Name"].Value);
                openFileDialog1.Title = "Explorer";
                // What the user picks in the dialog is discarded.
                openFileDialog1.ShowDialog();
            }
        }

        private void tSMSequenzer_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                utils.processFile(iniFile.getSequenzerPfad(), GewählteDatei(aDataGrid[nIndexOfCurrentTab]));
            }
        }

        /// <summary>
        /// Callback shared by the search dialog and the toolbar search. It stores the search text
        /// and searches the selected tab's grid.
        /// </summary>
        private void OnSearch(dlgSearch.NewSearchEventArgs e)
        {
            this.m_searchInfo.searchString = e.SearchString;
            // Taken on every search, so a search after a tab change uses the new tab's grid.
            gridSearch = this.getActiveDataGrid();
            this.SearchInGrid();
        }
        /// <summary>
        /// The form sees keys before its controls because KeyPreview is set in the designer, so
        /// these shortcuts work while the grid has focus.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // The whole KeyData is compared, so Ctrl+E matches only when Control and E are pressed
            // with no other modifier.
            switch (e.KeyData)
            {
                case Keys.F1:
                    toolStripFunktionenButton_Hilfe_Click(sender, e);
                    break;
                case Keys.F3:
                    searchInGrid();
                    break;
                // Space does not play while the filter combo has focus, so spaces can be typed
                // into a filter.
                case Keys.Space:
                    if (toolStripFunktionenCB_Filter.Focused == false)
                    {
                        PlaySelectedMidi();
                    }
                    break;
                //edit
                case Keys.Control | Keys.E:
                    tSPlayButtonEdit_Click(sender, e);
                    break;
                //Sequenzer
                case Keys.Control | Keys.Q:
                    tSPlayButtonSequenzer_Click(sender, e);
                    break;
                //Explorer
                case Keys.Control | Keys.L:
                    tSPlayButtonExplorer_Click(sender, e);
                    break;
                case Keys.Control | Keys.O:
                    oeffnenToolStripMenuItem_Click(sender, e);
                    break;
                // Ctrl+S calls Speichern on the list directly. The Save menu item instead works
                // out a path from the tab and calls SpeichernUnter.
                case Keys.Control | Keys.S:
                    aMidiDateiListe[nIndexOfCurrentTab].Speichern();
                    break;
            }
        }
        /// <summary>
        /// Opens the search dialog, which reports each search through OnSearch.
        /// </summary>
        private void suchenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dlgSearch.Anzeigen(new dlgSearch.NewSearchDelegate(OnSearch));
        }
        #region Toolbar-Buttons
        //Funktion Gruppieren / Gruppierung aufheben
        private void tSBtGruppierenEinAus_Click(object sender, System.EventArgs e)
        {
            // Switches the active grid between the plain list and the view grouped by the columns
            // dragged into the group-by box.
            UltraGridLayout gridLayout = getActiveDataGrid().DisplayLayout;

            if (gridLayout.ViewStyleBand == ViewStyleBand.Horizontal)
            {
                gridLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            }
            else
            {
                gridLayout.ViewStyleBand = ViewStyleBand.Horizontal;
            }
        }

        //Button Alle anzeigen
        private void tSbtAlle_Click(object sender, System.EventArgs e)
        {
            // Shows the tab's full table again, undoing any filter.
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].dtMidiDatei;
            aDataGrid[nIndexOfCurrentTab].Update();
        }
        //Button Lyrics anzeigen
        private void tSbtLyrics_Click(object sender, System.EventArgs e)
        {
            ArrayList sFeldnamen = new ArrayList();
            sFeldnamen.Add("Lyrics");
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("True", sFeldnamen);
            aDataGrid[nIndexOfCurrentTab].Update();
        }
        //Button Midi-Format 1
        private void tSbtNoMidi_Click(object sender, System.EventArgs e)
        {
            // The NoMidi filter matches rows whose Format column holds "-1".
            ArrayList sFeldnamen = new ArrayList();
            sFeldnamen.Add("Format");
            // This handler and the two format handlers below do not call Update, unlike the Lyrics
            // and "Alle" handlers.
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("-1",sFeldnamen);
        }

        private void tSbtFormat1_Click(object sender, System.EventArgs e)
        {
            ArrayList sFeldnamen = new ArrayList();
            sFeldnamen.Add("Format");
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("1", sFeldnamen);
        }
        //Button Midi-Format 0
        private void tSbtFormat0_Click(object sender, System.EventArgs e)
        {
            ArrayList sFeldnamen = new ArrayList();
            sFeldnamen.Add("Format");
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("0", sFeldnamen);
        }
        /// <summary>
        /// Filters the Name and Track1 columns by the clicked button's text.
        /// </summary>
        private void tSbtUserButton_Click(object sender, System.EventArgs e)
        {
            ArrayList sFeldnamen = new ArrayList();
            System.Windows.Forms.ToolStripButton but = (System.Windows.Forms.ToolStripButton)sender;
            sFeldnamen.Add("Name");
            sFeldnamen.Add("Track1");

            // The sender must be a ToolStripButton, since its text is the filter.
            aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte(but.Text, sFeldnamen);
            aDataGrid[nIndexOfCurrentTab].Update();

        }
        #endregion Toolbar-Buttons

        /// <summary>
        /// Gives the grid's columns the widths that ultraGrid1_Leave stored. A null grid or an
        /// empty stored string leaves the widths as they are.
        /// </summary>
        private void updateUserSettingsGridInternal(ref UltraGrid dgView)
        {
            if (dgView != null)
            {
                IniDatei iniFile = new IniDatei();

                int nFrom = 0;
                int nTo = 0;
                int nWidth = 0;
                // The same stored widths are applied to every grid, whatever tab it belongs to.
                string sUserSettingsGrid = iniFile.getUserSettingsGrid();
                if (sUserSettingsGrid != "")
                {
                    // Widths are given to the grid's columns, in column order. The stored string is
                    // "w1;w2;...;", one entry per column, as written by ultraGrid1_Leave.
                    foreach (UltraGridColumn column in dgView.DisplayLayout.Bands[0].Columns)
                    {
                        // The stored string must hold at least one ';'-ended entry per column.
                        nTo = sUserSettingsGrid.IndexOf(';', nFrom);
                        // For "40;200;" the first column reads Substring(0, 2) = "40".
                        // Convert.ToInt16 limits a width to 32767.
                        nWidth = Convert.ToInt16(sUserSettingsGrid.Substring(nFrom, (nTo - nFrom)));
                        column.Width = (nWidth);
                        // Moves past the ';', so the second column reads "200" starting at
                        // position 3.
                        nFrom = nTo + 1;
                    }
                }
            }
        }
        /// <summary>
        /// Applies the stored widths to the given grid, such as a tab's new grid before its page
        /// exists.
        /// </summary>
        private void updateUserSettingsGrid(ref UltraGrid dgView)
        {
            updateUserSettingsGridInternal(ref dgView);
        }
        /// <summary>
        /// Applies the stored widths to the selected tab's grid.
        /// </summary>
        private void updateUserSettingsGrid()
        {
            // The local copy is needed because a ref argument must be a variable.
            UltraGrid dgView = getActiveDataGrid();
            updateUserSettingsGridInternal(ref dgView);
        }

        /// <summary>
        /// Refreshes the text window on a mouse press in any tab's grid.
        /// </summary>
        private void ultraGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            aktualisiereTextWindow();
        }
        private void UnSelectZeilenInGrid(UltraGrid dgView)
        {
            // Die Zeilen in der aktuellen Ansicht deselektieren
            for (int i = 0; i < dgView.Selected.Rows.Count; i++)
            {
                dgView.Rows[i].Selected = false;
            }
        }
        /// <summary>
        /// Every search and grouping action goes through this to reach the selected tab's grid.
        /// </summary>
        private UltraGrid getActiveDataGrid()
        {
            return aDataGrid[nIndexOfCurrentTab];
        }

        /// <summary>
        /// Returns the indexes of the rows that contain sSearch, ignoring case, in Name, Track1,
        /// Verzeichnis or the track texts, as the ini flags allow. The array has one slot per row;
        /// hits fill it from the front and the rest stay 0. For example, rows "Pop.mid" and
        /// "Rock.mid" searched for "rock" on Name give [1, 0].
        /// </summary>
        int[] FindInGrid(object sender, string sSearch)
        {
            IniDatei iniFile = new IniDatei();
            UltraGrid dgViewMidiDatei = (UltraGrid)sender;
            // A row can be counted at most once, so the array never needs more than one slot per
            // row.
            int[] aiTreffer = new int[dgViewMidiDatei.Rows.Count];
            int akt_index = 0;
            // Ends in an if/else chain, so the first field that matches decides and the later
            // fields are not tested.
            for (int i = 0; i < dgViewMidiDatei.Rows.Count; i++)
            {
                if (iniFile.getSearchInGridDateiname() == "true" && ((dgViewMidiDatei.Rows[i].Cells["Name"].Value).ToString().ToUpper().Contains(sSearch.ToUpper())))
                {
                    aiTreffer[akt_index++] = i;
                }
                else if (iniFile.getSearchInGridTrack1() == "true" && dgViewMidiDatei.Rows[i].Cells["Track1"].Value.ToString().ToUpper().Contains(sSearch.ToUpper()))
                {
                    aiTreffer[akt_index++] = i;
                }
                else if (iniFile.getSearchInGridVerzeichnis() == "true" && dgViewMidiDatei.Rows[i].Cells["Verzeichnis"].Value.ToString().ToUpper().Contains(sSearch.ToUpper()))
                {
                    aiTreffer[akt_index++] = i;
                }
                else
                {
                    // Column 0 holds the file number, which is the key for reading the tracks.
                    string s1 = dgViewMidiDatei.Rows[i].Cells[0].Value.ToString();
                    int nFileNumber = Convert.ToInt32(s1);
                    // Unlike the other flags, this one is compared after ToUpper, so "True" counts
                    // as well.
                    if (iniFile.getSearchInGridTexte().ToUpper() == "TRUE")
                    {
                        try
                        {
                            // Stops at the first matching text line, so a file adds one hit
                            // however many lines match.
                            foreach (string sTextZeile in aMidiDateiListe[nIndexOfCurrentTab].getTracks(nFileNumber))
                            {
                                if (sTextZeile.ToUpper().Contains(sSearch.ToUpper()))
                                {
                                    aiTreffer[akt_index++] = i;
                                    // Leaves only the inner loop; the outer loop goes on with the
                                    // next row.
                                    break;
                                }
                            }                                
                        }
                        catch(System.Exception ex)
                        {
                            Protokoll.AddWithWrite("form1 findingrid() aktuelleDateinummer = " + nFileNumber);
                            Protokoll.AddWithWrite(ex.Message);
                        }
                    }
                }
            }
            // The caller sees both unused slots and a hit in row 0 as 0.
            return (aiTreffer);
        }
        /// <summary>
        /// Gives a tab's grid the same menu, handlers and drag-and-drop as grid 0. The handlers act
        /// on the selected tab, so they fit any grid that is shown.
        /// </summary>
        void addFunctionsAndToolsToDataGrid(int nIndexOfDataGrid)
        {
            // One context menu is shared by all grids.
            this.aDataGrid[nIndexOfDataGrid].ContextMenuStrip = contextMenuStrip1;
            //interaktionen am datagrid 
            this.aDataGrid[nIndexOfDataGrid].MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
            this.aDataGrid[nIndexOfDataGrid].DoubleClickCell += new DoubleClickCellEventHandler(ultraGrid1_DoubleClickCell);
            this.aDataGrid[nIndexOfDataGrid].AfterSelectChange += new AfterSelectChangeEventHandler(dgView_AfterSelectChange);
            //Gruppierte Ansicht
            this.aDataGrid[nIndexOfDataGrid].DisplayLayout.GroupByBox.Prompt = Sprache.getGroupByBoxPrompt();
            //DragDrop-Funktion
            this.aDataGrid[nIndexOfDataGrid].DragEnter += new System.Windows.Forms.DragEventHandler(this.Grid_DragEnter);
            this.aDataGrid[nIndexOfDataGrid].DragDrop += new System.Windows.Forms.DragEventHandler(this.Grid_DragDrop);
            // The delete handlers decide what happens to the list and disk when the grid removes
            // rows.
            this.aDataGrid[nIndexOfDataGrid].BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.Grid_BeforeRowsDeleted);
            this.aDataGrid[nIndexOfDataGrid].AfterRowsDeleted += new System.EventHandler(this.Grid_AfterRowsDeleted);
        }

        /// <summary>
        /// Saves the current tab's list once the grid has removed the rows, so the file matches the
        /// list.
        /// </summary>
        private void Grid_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            aMidiDateiListe[nIndexOfCurrentTab].Speichern();
        }

        /// <summary>
        /// Replaces the grid's delete prompt with a dialog offering removal from the list, removal
        /// from the list plus deletion from disk, or cancel. The paths of all selected rows are
        /// gathered first.
        /// </summary>
        private void Grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {

            ArrayList sDateiname = new ArrayList();
            ArrayList sDateinamemitpfad = new ArrayList();
            // Holds each selected row's "Nr" text, the key that RemoveFileFromTexte uses.
            string[] numbers = new string[aDataGrid[nIndexOfCurrentTab].Selected.Rows.Count];

            //Dateinamen in Array speichern, damit auch nach dem löschen einzelner
            //Einträge die weiteren Dateinamen noch vorhanden sind.
            for (int i = 0; i < aDataGrid[nIndexOfCurrentTab].Selected.Rows.Count; i++)
            {
                string sDateinamelang = null;
                int nPfadAnfang = 0;
                Infragistics.Win.UltraWinGrid.UltraGridRow firstRow = aDataGrid[nIndexOfCurrentTab].Selected.Rows[i];
                // Each row gives a line "Nr, folder\name" for the dialog, for example "7,
                // C:\Midi\song.mid".
                numbers[i] = firstRow.Cells["Nr"].Value.ToString();
                
                sDateinamelang += firstRow.Cells["Nr"].Value.ToString();
                sDateinamelang += ", ";
                // Notes where the path starts, after "7, " in the example.
                nPfadAnfang = sDateinamelang.Length;
                sDateinamelang += firstRow.Cells["Verzeichnis"].Value.ToString();
                sDateinamelang += @"\";
                sDateinamelang += firstRow.Cells["Name"].Value.ToString();

                sDateiname.Add(sDateinamelang);
                // Cuts off the number, giving "C:\Midi\song.mid" for deleting from disk.
                sDateinamemitpfad.Add(sDateinamelang.Substring(nPfadAnfang ));
                sDateinamelang = null;

            }

            // Switches off the grid's own prompt so that only dlgDelete asks.
            e.DisplayPromptMsg = false;
            // The three button captions come from Sprache, so the dialog follows the chosen
            // language.
            dlgDelete aDialog = new dlgDelete(sDateiname,
                                              Sprache.getbtAusListeLoeschen()
                                            , Sprache.getbtAusListeUndVonPlatteLoeschen()
                                            , Sprache.getAbbrechen());
            DialogResult result = aDialog.Anzeigen();
            switch (result)
            {
                // OK removes the files from the list only.
                case DialogResult.OK:
                    aMidiDateiListe[nIndexOfCurrentTab].RemoveFileFromTexte(numbers);
                    break;
                // Yes deletes from disk first. The rows are removed from the list even when some
                // files could not be deleted.
                case DialogResult.Yes:
                    ArrayList FailedFileDeletes = utils.DeleteFilesFromHardDrive(sDateinamemitpfad);
                    if (FailedFileDeletes.Count > 0)
                    {
                        Protokoll.AddWithWrite("Fehler beim Löschen von Dateien! Folgende Dateien konnten nicht gelöscht werden:");
                        Protokoll.AddWithWrite(FailedFileDeletes);
                    }
                    aMidiDateiListe[nIndexOfCurrentTab].RemoveFileFromTexte(numbers);
                    break;
                // Any other result cancels, so the grid keeps its rows.
                default:
                    e.Cancel = true;
                    break;
            }
        }

        #region DragDrop
        /// <summary>
        /// Allows copying only for file drops. Any other drag keeps the default effect of no drop.
        /// </summary>
        private void Grid_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// Adds dropped files to the selected tab's list through addMidiFilesFromList, which keeps
        /// only new ".mid" paths.
        /// </summary>
        private void Grid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] MeineDropDateien =null;
            StringCollection MeineDropDateienList = new StringCollection();
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    // The Grid_DragEnter check allows only file drops. Errors during the drop are
                    // caught and written to the log, so a bad drop adds nothing or only part.
                    MeineDropDateien = (string[])(e.Data.GetData(DataFormats.FileDrop, true));
                    foreach (string Datei in MeineDropDateien)
                    {
                        MeineDropDateienList.Add(Datei);
                    }
                    addMidiFilesFromList(MeineDropDateienList);
                }
                catch(System.Exception ex)
                {
                    Protokoll.AddWithWrite(ex.Message);
                }
            }
        }
        /// <summary>
        /// Shows a file drag over the form itself as not droppable, so files are dropped only on a
        /// grid.
        /// </summary>
        private void Form1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion DragDrop

        private void dgView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
        }
     
        #region SearchInGrid
        //SearchInGrid-Methode, die einzelne Zellen (nicht mehr ganze Zeile) markiert
        //und die Zeile scrollt 
        public void SearchInGrid()
        {
            // Moves to the next row that MatchText accepts, in the direction stored in
            // m_searchInfo, makes it the active row and returns. If nothing matches it offers to
            // start again at the first row.
            UltraGridRow row;
            bool bErsteZeilePruefen;

            // The search starts at the first row when no row is active or the last row is active.
            // Otherwise it starts at the active row.
            if ((row = gridSearch.ActiveRow) == null)
                row = gridSearch.GetRow(ChildRow.First);
            else
                if (row == gridSearch.GetRow(ChildRow.Last))
                row = gridSearch.GetRow(ChildRow.First);
            // A search that starts over at the first row tests that row itself too.
            bErsteZeilePruefen = (gridSearch.ActiveRow == null || gridSearch.ActiveRow == gridSearch.GetRow(ChildRow.Last));
            // For example, with rows A, B, C, B active and C matching, row goes from B to C, C is
            // tested and becomes the active row.
            if (m_searchInfo.searchDirection == SearchDirectionEnum.Down)
            {
                while (row != null)
                {
                    // The step to the next row comes before the match test, so the starting row
                    // itself is never checked again, unless the search starts over at the first row.
                    if (!bErsteZeilePruefen)
                        row = row.GetSibling(SiblingRow.Next);
                    bErsteZeilePruefen = false;
                    // MatchText gets the tab's list as well as the grid.
                    if (this.utils.MatchText(row, m_searchInfo, ref gridSearch, ref aMidiDateiListe[nIndexOfCurrentTab]))
                    {
                        // Unselects the old row first, so only the found row is highlighted.
                        if (gridSearch.ActiveRow != null)
                            gridSearch.ActiveRow.Selected = false;
                        gridSearch.ActiveRow = row;
                        if (m_oColumn != null)
                        {
                            gridSearch.ActiveCell = row.Cells[m_oColumn.Key];
                            gridSearch.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        // Only the Down direction refreshes the text window for the found row.
                        aktualisiereTextWindow();
                        return;
                    }
                }
            }
            else if (m_searchInfo.searchDirection == SearchDirectionEnum.Up)
            {
                // The Up search always steps back before testing, so the starting row is never
                // tested.
                while (row != null)
                {
                    // From the first row there is no previous row, so the step gives null.
                    row = row.GetSibling(SiblingRow.Previous);
                    if (this.utils.MatchText(row, m_searchInfo, ref gridSearch, ref aMidiDateiListe[nIndexOfCurrentTab]))
                    {
                        gridSearch.ActiveRow = row;
                        if (m_oColumn != null)
                        {
                            gridSearch.ActiveCell = row.Cells[m_oColumn.Key];
                            gridSearch.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        return;
                    }
                }
            }
            else if (m_searchInfo.searchDirection == SearchDirectionEnum.All)
            {
                //search the next one
                while (row != null)
                {
                    // All first searches forward from the active row and then, below, once more
                    // from the top.
                    if (!bErsteZeilePruefen)
                        row = row.GetSibling(SiblingRow.Next);
                    bErsteZeilePruefen = false;
                    if (this.utils.MatchText(row, m_searchInfo, ref gridSearch, ref aMidiDateiListe[nIndexOfCurrentTab]))
                    {
                        gridSearch.ActiveRow = row;
                        if (m_oColumn != null)
                        {
                            gridSearch.ActiveCell = row.Cells[m_oColumn.Key];
                            gridSearch.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        return;
                    }
                }
                //none found, search from the top
                for (row = gridSearch.GetRow(ChildRow.First); row != null; row = row.GetSibling(SiblingRow.Next))
                {
                    // This second pass starts at the first row and goes to the end.
                    if (this.utils.MatchText(row, m_searchInfo, ref gridSearch, ref aMidiDateiListe[nIndexOfCurrentTab]))
                    {
                        gridSearch.ActiveRow = row;
                        if (m_oColumn != null)
                        {
                            gridSearch.ActiveCell = row.Cells[m_oColumn.Key];
                            gridSearch.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        return;
                    }
                }
            }
            // When nothing is found, the user can restart from the first row. Yes makes the last
            // row active, so the call again starts over at the first row and tests it.
            DialogResult response = MessageBox.Show("Die letzte Zeile wurde erreicht. Am anfang weitersuchen?", "Find in Midi Schnellsuche",
                System.Windows.Forms.MessageBoxButtons.YesNo,
                MessageBoxIcon.None);     //use defaults
            // Yes makes the last row active, so the repeated call starts over at the first row and
            // tests it as well.
            if (response == DialogResult.Yes)
            {
                row = gridSearch.GetRow(ChildRow.Last);
                gridSearch.ActiveRow = row;
                // Each further Yes after another miss calls the search once more.
                SearchInGrid();
            }
        }

        #endregion
       
        private void btSpeichern_Click(object sender, System.EventArgs e)
        {
            this.speichernToolStripMenuItem_Click(sender, e);
        }
        private void uBtMitwirkende_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            // The setting is checked with Contains, so any stored value holding "true" counts as
            // on.
            if (iniFile.getShowTextWithMitwirkende().Contains("true"))
            {
                iniFile.setShowTextWithMitwirkende("false");
                SetzeButtonAnAus("false",ref uBtMitwirkende);
            }
            else
            {
                iniFile.setShowTextWithMitwirkende("true");
                SetzeButtonAnAus("true",ref uBtMitwirkende);
            }
            // Refilled at once, so the window shows the texts under the changed setting.
            aktualisiereTextWindow();
        }
        private void uBtLyrics_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (iniFile.getShowTextWithLyrics().Contains("true"))
            {
                iniFile.setShowTextWithLyrics("false");
                SetzeButtonAnAus("false",ref uBtLyrics);
            }
            else
            {
                iniFile.setShowTextWithLyrics("true");
                SetzeButtonAnAus("true",ref uBtLyrics);
            }
            aktualisiereTextWindow();
        }
        private void uBtCopyright_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (iniFile.getShowTextWithCopyright().Contains("true"))
            {
                iniFile.setShowTextWithCopyright("false");
                SetzeButtonAnAus("false",ref uBtCopyright);
            }
            else
            {
                iniFile.setShowTextWithCopyright("true");
                SetzeButtonAnAus("true",ref uBtCopyright);
            }
            aktualisiereTextWindow();
        }
        private void uBtSpurnamen_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (iniFile.getShowTextWithSpurnamen().Contains("true"))
            {
                iniFile.setShowTextWithSpurnamen("false");
                SetzeButtonAnAus("false",ref uBtSpurnamen);
            }
            else
            {
                iniFile.setShowTextWithSpurnamen("true");
                SetzeButtonAnAus("true",ref uBtSpurnamen);
            }
            aktualisiereTextWindow();
        }
        private void uBtMarker_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (iniFile.getShowTextWithMarkierungen().Contains("true"))
            {
                iniFile.setShowTextWithMarkierungen("false");
                SetzeButtonAnAus("false",ref uBtMarker);
            }
            else
            {
                iniFile.setShowTextWithMarkierungen("true");
                SetzeButtonAnAus("true",ref uBtMarker);
            }
            aktualisiereTextWindow();
        }
        /// <summary>
        /// Gives each of the five text buttons the look that matches its stored setting. It runs in
        /// the constructor and after the options dialog.
        /// </summary>
        private void InitButtonsTextBox()
        {
            IniDatei iniFile = new IniDatei();
            SetzeButtonAnAus(iniFile.getShowTextWithCopyright(),ref uBtCopyright);
            SetzeButtonAnAus(iniFile.getShowTextWithLyrics(),ref uBtLyrics);
            SetzeButtonAnAus(iniFile.getShowTextWithMarkierungen(),ref uBtMarker);
            SetzeButtonAnAus(iniFile.getShowTextWithMitwirkende(),ref uBtMitwirkende);
            SetzeButtonAnAus(iniFile.getShowTextWithSpurnamen(),ref uBtSpurnamen);
        }
        /// <summary>
        /// A value containing "true" gives a bold button on gray for on; any other value gives a
        /// plain button on cornflower blue for off.
        /// </summary>
        private void SetzeButtonAnAus(string sWert, ref UltraButton bButton)
        {
            // The value must not be null, since Contains is called on it.
            if (sWert.Contains("true"))
            {
                bButton.Appearance.FontData.Bold = DefaultableBoolean.True;
                bButton.Appearance.BackColor = Color.Gray;
            }
            else
            {
                bButton.Appearance.FontData.Bold = DefaultableBoolean.False;
                bButton.Appearance.BackColor = Color.CornflowerBlue;
            }
        }
        /// <summary>
        /// Filters the current tab as the text in an Infragistics embedded text box changes, and
        /// keeps the text as the working filter.
        /// </summary>
        private void Textbox_TextChanged(object sender, EventArgs e)
        {
            Infragistics.Win.EmbeddableTextBoxWithUIPermissions tb = (Infragistics.Win.EmbeddableTextBoxWithUIPermissions)sender;
            this.sWorkingFilter = tb.Text;
            Filter_Changed(sWorkingFilter);
        }
        /// <summary>
        /// Only records the picked text; the filtering comes from the TextChanged handler below.
        /// </summary>
        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox cb = (ToolStripComboBox)sender;
            this.sWorkingFilter = cb.Text;
        }
        /// <summary>
        /// Filters the current tab on every change of the combo's text, so typing filters as you
        /// go.
        /// </summary>
        private void cbFilter_TextChanged(object sender, EventArgs e)
        {
            ToolStripComboBox cb = (ToolStripComboBox)sender;
            this.sWorkingFilter = cb.Text;
            Filter_Changed(sWorkingFilter);
        }
        /// <summary>
        /// Hilfsmethode um einen gefilterten Text den verwendeten Filtern
        /// hinzufügen zu können
        /// </summary>
        private void AddFilterToOptions(string sFilter)
        {
            // Stored filters have the form "a;b;".
            IniDatei iniFile = new IniDatei();
            string sUsedFilters = iniFile.getUsedFilters();
            // The text is added only when the stored string does not already contain it.
            if (!sUsedFilters.Contains(sFilter))
            {
                sUsedFilters += sFilter;
                sUsedFilters += ";";
                iniFile.setUsedFilters(sUsedFilters);
            }
        }
        /// <summary>
        /// Fills the filter combo from the stored "a;b;" string, one entry per text between the
        /// separators.
        /// </summary>
        private void InitCbFilter(string sUsedFilters)
        {
            int a = 0;
            int sIndex = 0;

            toolStripFunktionenCB_Filter.Items.Clear();

            // For "rock;pop;": a=0 finds ';' at 4 and gives "rock", a=5 finds ';' at 8 and gives
            // "pop", then a=9 equals the length and the loop ends.
            while (a < sUsedFilters.Length)
            {
                // IndexOf returns -1 when no ';' is left, which means the last entry has no
                // closing ';'.
                sIndex = sUsedFilters.IndexOf(';', a);
                if (sIndex < sUsedFilters.Length)
                {
                    string sText = null;
                    if (sIndex == -1)
                        sText = sUsedFilters.Substring(a);
                    else
                        sText = sUsedFilters.Substring(a, sIndex - a);

                    // Empty pieces, as from ";;", are added as empty entries.
                    toolStripFunktionenCB_Filter.Items.Add(sText);
                    // For "rock;pop" the last piece "pop" is taken to the end of the string, and
                    // the loop stops.
                    if (sIndex == -1)
                        break;
                    a = sIndex + 1;
                }
                else
                {
                    a = sUsedFilters.Length;
                }
            }
            // Sorting is turned on after filling, so the entries are shown in alphabetical order.
            toolStripFunktionenCB_Filter.Sorted = true;       

        }
        private void tSMainButton_Save_Click(object sender, EventArgs e)
        {
            speichernToolStripMenuItem_Click(sender,e);
        }

        /// <summary>
        /// Lets the user pick the search folder, starting from the current one. The chosen path
        /// goes only into the text box and is not stored here.
        /// </summary>
        private void toolStripMain_ButtonSuchPfad_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.SelectedPath = this.tSMainTextBoxSuchPfad.Text;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                tSMainTextBoxSuchPfad.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Searches only the given folder, without its subfolders.
        /// </summary>
        private void tSMainButton_FileSearchSinglePath_Click(object sender, EventArgs e)
        {
            this.m_bSearchFilesInSubDir = false;
            this.OnButtonFileSearch(sender,e);
        }

        /// <summary>
        /// Rebuilds the list in slot 0 from a fresh file scan. The search runs first, then each
        /// file is read into the list with progress shown in the info strip; the list is saved, and
        /// tab 0 is selected and shown again. All of it runs on the UI thread.
        /// </summary>
        private void OnButtonFileSearch(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            StringCollection sFileNames;
            // Mono's tool strip keeps the mouse while its button's handler runs; released, the
            // "Suche abbrechen" button can be clicked during the scan.
            toolStripMain.Capture = false;
            // The wait cursor stays until the end of the method, whether files were found or not.
            this.Cursor = Cursors.WaitCursor;
            toolStripProgressBar1.Visible = true;
            toolStripButton1.Visible = false;
            toolStrip_InfoOnSearch.Visible = true;
            this.toolStripLabelDatei.Text = "Aktuelles Verzeichnis: ";
            // The scan always fills slot 0, so the first tab becomes the current one even when
            // another tab was selected.
            nIndexOfCurrentTab = 0;
            // Unchecks the tool remembered for tab 0, since the new list is shown unfiltered.
            resetToolSettings();
            // Clears the old contents first, so files found by earlier scans do not stay in the
            // list.
            aMidiDateiListe[0].ClearData();
            this.toolStripLabelIncludeTracks.Text = "Aktion: Dateien suchen";
            // The whole folder search finishes before any file is read.
            sFileNames =  FindMidis();    //Liste der MidiFiles 
            // With no files found, the list stays empty and a message is shown instead.
            if (sFileNames.Count > 0)
            {
                initProgressbar(sFileNames.Count);
                // The stored value must be "true" or "false" in any case, or the conversion
                // throws.
                bool bIncludeTracks = Convert.ToBoolean(iniFile.getTracksAtOnce());
                if (bIncludeTracks)
                {
                    this.toolStripLabelIncludeTracks.Text = Sprache.getAktion_TracksEinlesen();
                }
                else
                {
                    this.toolStripLabelIncludeTracks.Text = this.Sprache.getAktion_DateienEinlesen();
                }   
                this.toolStripButton1.Visible = true;
                int nCounter = 0;
                // Files are numbered from 1, in the order the search returned them.
                for (int j = 0; j < sFileNames.Count; j++)
                {
                    // Reports progress before the file is read, so the file being read is the one
                    // shown.
                    MidiDatei_FileChanged(j, sFileNames[j].ToString(), sFileNames.Count);
                    // With bIncludeTracks set, each file's track texts are read during the scan.
                    aMidiDateiListe[0].addFile(sFileNames[j], j+1, bIncludeTracks);
                    // Setting j to the count ends the loop after the current file. Files read so
                    // far stay in the list and are saved below.
                    if (this.m_Abbrechen == true)
                    {
                        j = sFileNames.Count;
                        this.m_Abbrechen = false;
                    }
                    if (bIncludeTracks)
                    {
                        // Messages, such as a click on the cancel button, are handled every 202
                        // files and only when tracks are read. nCounter counts from 0 up to 201
                        // before DoEvents runs and it is reset.
                        if (nCounter > 200)
                        {
                            Application.DoEvents();
                            nCounter = 0;
                        }
                        else
                        {
                            nCounter++;
                        }
                    }
                }
                // Saves the new list at once, so the scan result survives a restart.
                aMidiDateiListe[0].Speichern();
                this.toolStrip_InfoOnSearch.Visible = false;
                this.toolStripProgressBar1.Visible = false;
                // The index is 0 here, so grid 0 is bound to the refilled table.
                aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].dtMidiDatei;
                // Brings the first tab to the front to show the result.
                ultraTabControl.SelectedTab = this.uTabPageControl[0].Tab;
                aktualisiereTextWindow();
            }
            else
            {
                // The info strip is left showing when nothing was found.
                MessageBox.Show(Sprache.getNoFilesFound());
            }
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        /// <summary>
        /// Hands the current tab's grid to PrintFrm. Creating the object is the whole action, and
        /// it is not kept.
        /// </summary>
        private void tSMainButton_Drucken_Click(object sender, EventArgs e)
        {
            // Prints what the grid shows, including any filter.
            PrintFrm PrintFrm = new PrintFrm(aDataGrid[nIndexOfCurrentTab]);
        }

        private void toolStripFunktionenButton_Play_Click(object sender, EventArgs e)
        {
            PlaySelectedMidi();
        }

        /// <summary>
        /// Opens a new tab listing the duplicate files that getDoppelte finds in the current tab's
        /// list. The tab uses the next free slot, with the key "Doppelte" and localized text.
        /// </summary>
        private void toolStripFunktionenButton_Doppelte_Click(object sender, EventArgs e)
        {
            //TabPage erzeugen
            int nCount = ultraTabControl.Tabs.Count;
            // The cursor is reset at the end.
            this.Cursor = Cursors.WaitCursor;
            // The list is built from the current tab's list, not from slot 0.
            aMidiDateiListe[nCount] = new csMidiDateiListe(aMidiDateiListe[nIndexOfCurrentTab].getDoppelte());
            aDataGrid[nCount] = new Infragistics.Win.UltraWinGrid.UltraGrid();
            aDataGrid[nCount].DataSource = aMidiDateiListe[nCount].dtMidiDatei;
            utils.InitUltraGridView(ref aDataGrid[nCount], "dgViewDoppelte");
            addFunctionsAndToolsToDataGrid(nCount);
            // Column widths are applied before the page is made.
            updateUserSettingsGrid(ref aDataGrid[nCount]);
            // The key is "Doppelte" and the shown text comes from Sprache.
            CreateTabPage(nCount,"Doppelte", this.Sprache.getDoppelteDateien() );
            aktualisiereTextWindow();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens a new tab with the slot-0 list filtered by the current tab's stored filter. When
        /// saving used filters is on, the working filter is stored first and the combo is reloaded.
        /// </summary>
        private void toolStripFunktionenButton_Filter_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            string sCbFilter = iniFile.getUsedFilters();

            // The flag is read once, before AddFilterToOptions changes the stored filters.
            if (iniFile.getSaveUsedFilters() == 1)
            {
                AddFilterToOptions(sWorkingFilter);
                InitCbFilter(iniFile.getUsedFilters());
            }
            // The next free slot is the current tab count, as in the other tab-making paths.
            int nCount = ultraTabControl.Tabs.Count;
            // The new tab starts without a filter of its own, so switching to it clears the combo.
            this.sCurrentFilter[nCount] = "";
            // Always filters the full slot-0 list, whichever tab is current, on the columns set in
            // the options.
            aMidiDateiListe[nCount] = new csMidiDateiListe(aMidiDateiListe[0].getGefilterte(this.sCurrentFilter[nIndexOfCurrentTab],getSearchFields()));
            aDataGrid[nCount] = new Infragistics.Win.UltraWinGrid.UltraGrid();
            aDataGrid[nCount].DataSource = aMidiDateiListe[nCount].dtMidiDatei;
            utils.InitUltraGridView(ref aDataGrid[nCount], "dgViewFilter");
            addFunctionsAndToolsToDataGrid(nCount);
            updateUserSettingsGrid(ref aDataGrid[nCount]);
            // The tab is named "Filter_" plus the working filter, for example "Filter_rock".
            CreateTabPage(nCount, "Filter", "Filter_" + this.sWorkingFilter);
            aktualisiereTextWindow();
        }

        /// <summary>
        /// Erzeugt einen neuen TabPage-Inhalt
        /// und fügt diesen auf dem Formularr hinzu.
        /// </summary>
        private void CreateTabPage(int nIndexNewTab, string sTabKey, string sTabText)
        {
            /* Tab-Page initialisieren*/
            this.uTabPageControl[nIndexNewTab] = utils.CreateTabPageControl(sTabKey, sTabKey);
            // The grid in this slot must already exist, so callers fill aDataGrid first.
            this.uTabPageControl[nIndexNewTab].Controls.Add(aDataGrid[nIndexNewTab]);
            // The page is added to the tab control here and again below.
            this.ultraTabControl.Controls.Add(uTabPageControl[nIndexNewTab]);
            // Enter labels the save button for this page, and Leave remembers its checked tool.
            this.uTabPageControl[nIndexNewTab].Enter += new System.EventHandler(this.UltraTabPageControl_Enter);
            this.uTabPageControl[nIndexNewTab].Leave += new System.EventHandler(this.UltraTabPage_Leave);
            // The key may differ from the shown text, as with "Doppelte" and its localized text.
            this.uTabPageControl[nIndexNewTab].Tab.Text = sTabText;
            this.ultraTabControl.Controls.Add(uTabPageControl[nIndexNewTab]);
        }
        /// <summary>
        /// Opens a new tab holding a copy of what the current grid shows, named from the current
        /// tab's text plus the checked button or the filter. For example, tab "FindInMidi" with
        /// Lyrics checked gives "FindInMidi Lyrics"; with user button "Userrock" it gives
        /// "FindInMidi rock"; with filter "pop" it gives "FindInMidi pop".
        /// </summary>
        private void CreateTabPageFromCurrentPageView(object sender, EventArgs e)
        {
            int nIndexNewTab = ultraTabControl.Tabs.Count;
            string sTabText = "";
            // The new tab starts without a filter of its own.
            this.sCurrentFilter[nIndexNewTab] = "";
            // The grid's source must be a DataTable. Both a tab's table and the filtered results
            // are used that way.
            aMidiDateiListe[nIndexNewTab] = new csMidiDateiListe((System.Data.DataTable)(this.aDataGrid[nIndexOfCurrentTab].DataSource));
            aDataGrid[nIndexNewTab] = new Infragistics.Win.UltraWinGrid.UltraGrid();
            aDataGrid[nIndexNewTab].DataSource = aMidiDateiListe[nIndexNewTab].dtMidiDatei;
            utils.InitUltraGridView(ref aDataGrid[nIndexNewTab], "dgViewTab" + nIndexNewTab);
            addFunctionsAndToolsToDataGrid(nIndexNewTab);
            updateUserSettingsGrid(ref aDataGrid[nIndexNewTab]);
            // The new name starts from the shown text of the current tab.
            sTabText = this.uTabPageControl[nIndexOfCurrentTab].Tab.Text;
            // The remembered button wins over a text filter when both are set.
            if (nActiveTool[nIndexOfCurrentTab] > 0)
            {
                string sButtonText = null;
                // For a user button, the "User" prefix is cut off so that only its filter text is
                // shown.
                if (ultraToolbarsManagerTab.Tools[nActiveTool[nIndexOfCurrentTab]].Key.Contains("User"))
                {
                    sButtonText = this.ultraToolbarsManagerTab.Tools[nActiveTool[nIndexOfCurrentTab]].Key.Substring(4);
                }
                else
                {
                    sButtonText = this.ultraToolbarsManagerTab.Tools[nActiveTool[nIndexOfCurrentTab]].Key;
                }
                sTabText += " ";
                sTabText += sButtonText;
            }
            else if(sCurrentFilter[nIndexOfCurrentTab] != "")
            {
                sTabText += " ";
                sTabText += sCurrentFilter[nIndexOfCurrentTab];
            }
            // The name is used both as the page key and as the shown text.
            CreateTabPage(nIndexNewTab, sTabText, sTabText);
           
            aktualisiereTextWindow();
        }

        /// <summary>
        /// Searches the given folder and all its subfolders.
        /// </summary>
        private void toolStripMainButton_FileSearchMuliplePaths_Click(object sender, EventArgs e)
        {
            this.m_bSearchFilesInSubDir = true;
            this.OnButtonFileSearch(sender,e);
        }

        private void toolStripMainButton_Oeffnen_Click(object sender, EventArgs e)
        {
            this.oeffnenToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Clears the form's default button, so Enter in the grid search box does not press it.
        /// </summary>
        private void toolStripGrid_Search_tb_Click(object sender, EventArgs e)
        {
            AcceptButton = null;
        }

        /// <summary>
        /// Adds a user filter button for the combo's current text and stores it among the user
        /// buttons in the ini.
        /// </summary>
        private void toolStripFunktionenButton_CreateUserButton_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();

            // An empty text adds no button in InitUserButtons but is still passed to
            // addUserButton.
            if (toolStripFunktionenCB_Filter.Text != null)
            {
                InitUserButtons(toolStripFunktionenCB_Filter.Text);
                iniFile.addUserButton(toolStripFunktionenCB_Filter.Text);
            }

        }

        /// <summary>
        /// Applies the clicked toolbar tool to the current tab: a filter button replaces the grid's
        /// source, and the search tools start a search. "Gruppieren" switches grouping and "Tab
        /// erzeugen" copies the view into a new tab. Afterwards the previous check mark is cleared
        /// and the active state button is remembered for the tab.
        /// </summary>
        private void ultraToolbarsManagerTab_ToolClick(object sender, ToolClickEventArgs e)
        {
            ArrayList sFeldnamen = new ArrayList();
            bool FormularInitialisieren = true;

            // Only the state buttons have a check state to test.
            if (e.Tool is StateButtonTool)
            {
                StateButtonTool w = (StateButtonTool)e.Tool;
                // A click that unchecks a state button does nothing, so the grid keeps the filter
                // it shows.
                if (w.Checked == false)
                {
                    return;
                }
            }
            // User buttons are recognised by "User" in their key, before the fixed keys are
            // checked.
            if (e.Tool.Key.Contains("User"))
            {
                sFeldnamen.Add("Name");
                sFeldnamen.Add("Track1");
                // Substring(4) cuts off "User", so "Userrock" filters Name and Track1 for "rock".
                aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte(e.Tool.Key.Substring(4), sFeldnamen);
            }
            else switch (e.Tool.Key)
                {
                    case ("Alle"):
                        aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].dtMidiDatei;
                        break;

                    // The five filter buttons share one option set, so only one of them is checked
                    // at a time.
                    case ("NoMidi"):
                        sFeldnamen.Add("Format");
                        // NoMidi shows the rows whose Format is "-1".
                        aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("-1", sFeldnamen);
                        break;

                    // The Lyrics column holds "True" for files with lyrics.
                    case ("Lyrics"):
                        sFeldnamen.Add("Lyrics");
                        aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("True", sFeldnamen);
                        break;

                    case ("Format1"):
                        sFeldnamen.Add("Format");
                        aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("1", sFeldnamen);
                        break;

                    case ("Format0"):
                        sFeldnamen.Add("Format");
                        aDataGrid[nIndexOfCurrentTab].DataSource = aMidiDateiListe[nIndexOfCurrentTab].getGefilterte("0", sFeldnamen);
                        break;

                    case ("ButtonToolSearchInGrid"):
                        this.searchInGrid();
                        break;

                    case ("TextBoxToolSearchInGrid"):
                        this.searchInGrid();
                        break;
                    case ("Gruppieren"):
                        {
                            UltraGridLayout gridLayout = getActiveDataGrid().DisplayLayout;

                            if (gridLayout.ViewStyleBand == ViewStyleBand.Horizontal)
                            {
                                gridLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                            }
                            else
                            {
                                gridLayout.ViewStyleBand = ViewStyleBand.Horizontal;
                            }
                        }
                        break;
                    // Skips the reset below, so the tool checked on the current tab stays
                    // remembered for it.
                    case ("Tab erzeugen"):
                        this.CreateTabPageFromCurrentPageView(sender, e);
                        FormularInitialisieren = false;
                        break;
                    default:
                        break;
                }
            // Clears the check of the tool remembered for this tab, then records the manager's
            // active tool if it is a state button.
            if (FormularInitialisieren)
            {
                resetToolSettings();
                merkeToolSettings();
            }
        }
        /// <summary>
        /// Unchecks the state button remembered for the current tab. An index of 0 means none.
        /// </summary>
        private void resetToolSettings()
        {
            // Tools index 0 is the label tool, so 0 safely means that nothing is remembered.
            if (nActiveTool[nIndexOfCurrentTab] > 0)
            {
                // merkeToolSettings stores only state buttons, so the cast holds.
                StateButtonTool w = (StateButtonTool)ultraToolbarsManagerTab.Tools[nActiveTool[nIndexOfCurrentTab]];
                w.Checked = false;
            }
        }
        /// <summary>
        /// Stores the manager's active tool for the current tab, but only when it is a state
        /// button.
        /// </summary>
        private void merkeToolSettings()
        {
            if (ultraToolbarsManagerTab.ActiveTool != null)
            {
                if (ultraToolbarsManagerTab.ActiveTool is StateButtonTool)
                {
                    StateButtonTool aButtonTool = (StateButtonTool)ultraToolbarsManagerTab.ActiveTool;
                    // The index is the tool's place in Tools, as resetToolSettings and
                    // updateToolSettingsOnForm read it.
                    nActiveTool[nIndexOfCurrentTab] = ultraToolbarsManagerTab.Tools.IndexOf(aButtonTool.Key);
                }
            }
        }

        /// <summary>
        /// Shows the check marks of the selected tab: all state buttons are unchecked, then the one
        /// remembered for this tab is checked again.
        /// </summary>
        private void updateToolSettingsOnForm()
        {
            // Unchecks the user buttons as well, since they are state buttons too.
            foreach (object aTool in ultraToolbarsManagerTab.Tools.All)
            {
                if (aTool is StateButtonTool)
                {
                    StateButtonTool aButtonTool = (StateButtonTool)aTool;
                    aButtonTool.Checked = false;
                }
            }
            // Only the check mark changes; the grid already shows that filter, because each grid
            // keeps its own source.
            if (nActiveTool[nIndexOfCurrentTab] > 0)
            {
                StateButtonTool w = (StateButtonTool)ultraToolbarsManagerTab.Tools[nActiveTool[nIndexOfCurrentTab]];
                w.Checked = true;
            }
        }

        /// <summary>
        /// Typing in the grid search box changes the search button's caption to the "start search"
        /// text, while searchInGrid sets it to "continue search".
        /// </summary>
        private void ultraToolbarsManagerTab_ToolValueChanged(object sender, ToolEventArgs e)
        {
            if (e.Tool.Key == "TextBoxToolSearchInGrid")
            {
                // Tools.All[2] is the search button, the third tool added in the designer.
                Infragistics.Win.UltraWinToolbars.ButtonTool btSuchenTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)ultraToolbarsManagerTab.Tools.All[2];
                btSuchenTool.SharedProps.Caption = Sprache.getSucheStarten();
            }

        }
        /// <summary>
        /// Searches the current grid for the text in the toolbar search box, through the same path
        /// as the search dialog.
        /// </summary>
        private void searchInGrid()
        {
            // Toolbar 0 is the search toolbar. Its manager's tool list holds the search tools.
            UltraToolbar uToolbar = (UltraToolbar)ultraToolbarsManagerTab.Toolbars.GetItem(0);
            // After a search the button reads "continue"; ultraToolbarsManagerTab_ToolValueChanged
            // switches it back when the text changes.
            Infragistics.Win.UltraWinToolbars.ButtonTool btSuchenTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)uToolbar.ToolbarsManager.Tools.All[2];
            btSuchenTool.SharedProps.Caption = Sprache.getWeitersuchen();
            // Tools.All[1] is the search text box, the second tool added in the designer.
            Infragistics.Win.UltraWinToolbars.TextBoxTool tbSuchenTool = (Infragistics.Win.UltraWinToolbars.TextBoxTool)uToolbar.ToolbarsManager.Tools.All[1];
            this.Cursor = Cursors.WaitCursor;

            // Only the search text is set here; the direction is whatever m_searchInfo already
            // holds.
            dlgSearch.NewSearchEventArgs e2 = new dlgSearch.NewSearchEventArgs(tbSuchenTool.Text);

            OnSearch(e2);

            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }
        /// <summary>
        /// Opens the help PDF from the program folder, with an empty program path given to
        /// processFile.
        /// </summary>
        private void toolStripFunktionenButton_Hilfe_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            // The file is named "Find In Midi.PDF" and lies in the program folder from the ini.
            utils.processFile("", iniFile.getFindMidiDir() + System.IO.Path.DirectorySeparatorChar + "Find In Midi.PDF");

        }
        #region PlayBar

        /// <summary>
        /// Plays the selected file, as the Space key does.
        /// </summary>
        private void tSPlayButtonPlay_Click(object sender, EventArgs e)
        {
            PlaySelectedMidi();
        }

        /// <summary>
        /// Opens the selected file in the editor set in the options. Without an active row nothing
        /// happens.
        /// </summary>
        private void tSPlayButtonEdit_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();

            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                utils.processFile(iniFile.getEditorPfad(), GewählteDatei(aDataGrid[nIndexOfCurrentTab]));
            }
        }

        private void tSPlayButtonSequenzer_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();

            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                utils.processFile(iniFile.getSequenzerPfad(), GewählteDatei(aDataGrid[nIndexOfCurrentTab]));
            }
        }
        #endregion


        /// <summary>
        /// Opens the same help PDF as F1.
        /// </summary>
        private void tSMainButtonHilfe_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            utils.processFile("", iniFile.getFindMidiDir() + System.IO.Path.DirectorySeparatorChar + "Find In Midi.PDF");
        }

        private void tSMainButtonOptions_Click(object sender, EventArgs e)
        {
            this.callOptionsDialog(sender, e);
        }

        /// <summary>
        /// Opens a file dialog in the selected file's folder with the file chosen, for browsing
        /// only; its result is not used.
        /// </summary>
        private void tSPlayButtonExplorer_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            if (aDataGrid[nIndexOfCurrentTab].ActiveRow != null)
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.InitialDirectory = (string)(aDataGrid[nIndexOfCurrentTab].Rows[aDataGrid[nIndexOfCurrentTab].ActiveRow.Index].Cells["Verzeichnis"].Value);
                openFileDialog1.FileName = (string)(aDataGrid[nIndexOfCurrentTab].Rows[aDataGrid[nIndexOfCurrentTab].ActiveRow.Index].Cells["Name"].Value);
                openFileDialog1.Title = "Explorer";
                openFileDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Enables Copy only when rows are selected, and Paste only when the clipboard holds a MIDI
        /// file. It runs each time the edit menu opens.
        /// </summary>
        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.aDataGrid[nIndexOfCurrentTab].Selected.Rows.Count > 0)
            {
                this.kopierenToolStripMenuItem.Enabled = true; 
            }
            else
            {
                this.kopierenToolStripMenuItem.Enabled = false;
            }

            // isMidiFileInClipboard decides whether Paste can be used.
            if (utils.isMidiFileInClipboard())
            {
                this.einfuegenToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.einfuegenToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the item states before the menu shows.
        /// </summary>
        private void bearbeitenToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            this.bearbeitenToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Puts the full paths of all selected rows of the current tab on the clipboard.
        /// </summary>
        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringCollection filepaths = new StringCollection();
            foreach (UltraGridRow selRow in this.aDataGrid[nIndexOfCurrentTab].Selected.Rows)
            {
                string sFilePath=null;
                sFilePath = (string)(selRow.Cells["Verzeichnis"].Value);
                // Copied paths are built as folder plus path separator plus name, one per selected row.
                sFilePath += System.IO.Path.DirectorySeparatorChar;
                sFilePath += (string)(selRow.Cells["Name"].Value);
                filepaths.Add(sFilePath);
            }
            // With no rows selected the clipboard is left as it is.
            if (filepaths.Count > 0)
            {
                this.utils.CopyToClipboard(filepaths);
            }
        }

        /// <summary>
        /// Adds the file paths from the clipboard to the current tab's list. addMidiFilesFromList
        /// keeps only new ".mid" paths.
        /// </summary>
        private void einfuegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringCollection filepaths = new StringCollection();
            // The empty collection made above is replaced by the one PasteFromClipboard returns.
            filepaths = this.utils.PasteFromClipboard();
            this.addMidiFilesFromList(filepaths);
        }
        /// <summary>
        /// Hilfsmethode
        /// </summary>
        /// <param name="sFileNames"></param>
        private void addMidiFilesFromList(StringCollection sFileNames)
        {
            // An empty collection changes neither the list nor the grid.
            if (sFileNames.Count > 0)
            {
                foreach (string filepath in sFileNames)
                {
                    // Only paths containing ".mid", in any case, are taken, and paths already in
                    // the list are skipped. New files get the next free number and have their
                    // tracks read at once.
                    if(filepath.ToLower().Contains(".mid"))
                    {
                        // A path already in the list is skipped, so pasting the same file twice
                        // adds it once.
                        if (this.aMidiDateiListe[nIndexOfCurrentTab].getIsFileNew(filepath))
                        {
                            // getFreeNumber gives the file a number not yet used, which keeps "Nr"
                            // unique within the list.
                            this.aMidiDateiListe[nIndexOfCurrentTab].addFile(filepath, this.aMidiDateiListe[nIndexOfCurrentTab].getFreeNumber(), true);
                        }
                    }
                }
                // Binds the grid to the full table again, so the new rows appear and any filter on
                // the tab is dropped.
                this.aDataGrid[nIndexOfCurrentTab].DataSource = this.aMidiDateiListe[nIndexOfCurrentTab].dtMidiDatei;
            }
        }

        private void tSMCopy_Click(object sender, EventArgs e)
        {
            kopierenToolStripMenuItem_Click(sender, e);
        }

        private void tSMPaste_Click(object sender, EventArgs e)
        {
            einfuegenToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Enables the context menu's Copy and Paste by the same rules as the edit menu, each time
        /// the menu opens.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.aDataGrid[nIndexOfCurrentTab].Selected.Rows.Count > 0)
            {
                this.tSMCopy.Enabled = true;
            }
            else
            {
                this.tSMCopy.Enabled = false;
            }

            if (utils.isMidiFileInClipboard())
            {
                this.tSMPaste.Enabled = true;
            }
            else
            {
                this.tSMPaste.Enabled = false;
            }
        }

        /// <summary>
        /// false turns off the grid's own prompt. Grid_BeforeRowsDeleted still asks with its own
        /// dialog, and its answer decides.
        /// </summary>
        private void loeschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the selected rows of the current tab are removed.
            aDataGrid[nIndexOfCurrentTab].DeleteSelectedRows(false);
        }

        /// <summary>
        /// Opens the project web page through processFile with an empty program path.
        /// </summary>
        private void findInMidideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.utils.processFile("", "http://www.midisearch.example");
        }

        /// <summary>
        /// Writes the current tab's list as a CSV file into the standard folder, named after the
        /// tab. A message is shown only when SaveAsCSVFile reports success.
        /// </summary>
        private void gridToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IniDatei iniFile = new IniDatei();
            // For tab "Filter_rock" the path is "<standard path>\Filter_rock.CSV".
            string sCSVPath = iniFile.getStandardPfad() + @"\" + this.uTabPageControl[nIndexOfCurrentTab].Tab.Text + ".CSV";
            // The list is written, not the grid, so a filter shown on the tab does not change the
            // output.
            if (this.aMidiDateiListe[nIndexOfCurrentTab].SaveAsCSVFile(sCSVPath))
            {
                MessageBox.Show(sCSVPath + Sprache.getSchreibenMessage(), sCSVPath, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the texts of every row with lyrics in the current grid's view into a text file
        /// named after the tab. Each file gets its path, its text lines and a blank line, and
        /// everything is written at the end.
        /// </summary>
        private void Export_LyricsToTXTToolStripMenuItem_Click(object sender, EventArgs e)
        {

            IniDatei iniFile = new IniDatei();
            // For tab "FindInMidi" the path is "<standard path>\FindInMidi.TXT".
            string sTXTPath = iniFile.getStandardPfad() + @"\" + this.uTabPageControl[nIndexOfCurrentTab].Tab.Text + ".TXT";
            // The logger collects the lines in memory, and Schreiben writes them all at the end.
            Logger LogTXT = new Logger(sTXTPath);
            ArrayList sTextList = new ArrayList();

            this.Cursor = Cursors.WaitCursor;
            toolStripProgressBar1.Visible = false;
            toolStripButton1.Visible = false;
            toolStrip_InfoOnSearch.Visible = true;
            toolStripLabelAktuelleDatei.Visible = false;
            toolStripLabelAnzahl.Visible = false;
            toolStripLabelDatei.Visible = true;
            toolStripTextBoxAktuelleDatei.Visible = false;
            toolStripTextBoxAnzahl.Visible = false;
            toolStripLabelIncludeTracks.Visible = false;
            toolStripLabelDatei.Text = "Exportiere: ";

            try
            {
                foreach (UltraGridRow aGridRow in this.aDataGrid[nIndexOfCurrentTab].Rows)
                {
                    // The grid's rows are walked, so only files the current view shows are
                    // exported.
                    if ((string)(aGridRow.Cells["Lyrics"].Value) == "True")
                    {
                        this.toolStripTextBoxDatei.Text = aGridRow.Cells["Verzeichnis"].Value + @"\" + aGridRow.Cells["Name"].Value;
                        this.toolStrip_InfoOnSearch.Update();
                        LogTXT.Add(this.toolStripTextBoxDatei.Text);
                        // The texts are read by the row's "Nr", which Convert.ToInt16 limits to
                        // 32767.
                        sTextList = aMidiDateiListe[nIndexOfCurrentTab].getTracks(Convert.ToInt16(aGridRow.Cells["Nr"].Value));
                        if (sTextList != null)
                        {
                            for (int i = 0; i < (sTextList.Count); i++)
                            {
                                LogTXT.Add(sTextList[i].ToString());
                            }
                        }
                        // Empties the list before the next row.
                        sTextList.Clear();
                        LogTXT.AddBlancLine();
                        // Lets the window repaint the path shown for each exported file.
                        Application.DoEvents();
                    }
                }
                // Any exception before this point leaves the file unwritten.
                LogTXT.Schreiben();
            }
            catch (System.Exception ex)
            {
                // A failure is only logged, and the window is reset below either way.
                Protokoll.Add("Fehler beim Schreiben in die Textdatei! " + ex.Message);
            }
            this.toolStrip_InfoOnSearch.Visible = false;
            this.toolStripProgressBar1.Visible = false;
            this.Cursor = Cursors.Default;

        }
    }
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

namespace FindInMidi
{
	public partial class Form1 : Form
	{
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar menuToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarSearchInGrid");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("TextBoxToolSearchInGrid");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSearchInGrid");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gruppieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool newTabButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tab erzeugen");
            Infragistics.Win.UltraWinToolbars.UltraToolbar menuToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarFilterGrid");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NoMidi", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Format1", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Format0", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Lyrics", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Alle", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.UltraToolbar menuToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarUserFilter");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("TextBoxToolSearchInGrid");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSearchInGrid");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NoMidi", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Format1", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Format0", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Lyrics", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Alle", "TooltipStandardPfad");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gruppieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tab erzeugen");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl_Main = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabSharedControlsPage1_Fill_Panel_1 = new System.Windows.Forms.Panel();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManagerTab = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabSharedControlsPage1_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMSequenzer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.DateiToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernunterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Export_gridCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Export_LyricsToTXTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfuegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loeschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionenToolStripMenuEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findInMidideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ttSuchPfad = new System.Windows.Forms.ToolTip(this.components);
            this.uBtMitwirkende = new Infragistics.Win.Misc.UltraButton();
            this.uBtLyrics = new Infragistics.Win.Misc.UltraButton();
            this.uBtCopyright = new Infragistics.Win.Misc.UltraButton();
            this.uBtSpurnamen = new Infragistics.Win.Misc.UltraButton();
            this.uBtMarker = new Infragistics.Win.Misc.UltraButton();
            this.tbDateiname = new System.Windows.Forms.TextBox();
            this.toolStrip_InfoOnSearch = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelDatei = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxDatei = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelAnzahl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxAnzahl = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelAktuelleDatei = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxAktuelleDatei = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelIncludeTracks = new System.Windows.Forms.ToolStripLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tbTracks2 = new System.Windows.Forms.TextBox();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tSMainButton_Oeffnen = new System.Windows.Forms.ToolStripButton();
            this.tSMainButton_Save = new System.Windows.Forms.ToolStripButton();
            this.tSMain_ButtonSuchPfad = new System.Windows.Forms.ToolStripButton();
            this.tSMainButton_FileSearchSinglePath = new System.Windows.Forms.ToolStripButton();
            this.tSMainButton_FileSearchMuliplePaths = new System.Windows.Forms.ToolStripButton();
            this.tSMainTextBoxSuchPfad = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tSMainButton_Drucken = new System.Windows.Forms.ToolStripButton();
            this.tSMainButtonOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMainButtonHilfe = new System.Windows.Forms.ToolStripButton();
            this.toolStripFilter = new System.Windows.Forms.ToolStrip();
            this.toolStripFunktionenButton_Doppelte = new System.Windows.Forms.ToolStripButton();
            this.toolStripFunktionenButton_CreateUserButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripFunktionenButton_Filter = new System.Windows.Forms.ToolStripButton();
            this.toolStripFunktionenCB_Filter = new System.Windows.Forms.ToolStripComboBox();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.toolStripPlay = new System.Windows.Forms.ToolStrip();
            this.tSPlayButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.tSPlayButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.tSPlayButtonExplorer = new System.Windows.Forms.ToolStripButton();
            this.tSPlayButtonSequenzer = new System.Windows.Forms.ToolStripButton();
            this.processPlayMidi = new System.Diagnostics.Process();
            this.ultraTabPageControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerTab)).BeginInit();
            this.ultraTabSharedControlsPage1_Fill_Panel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip_InfoOnSearch.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.toolStripFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            this.toolStripPlay.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl_Main
            // 
            this.ultraTabPageControl_Main.AutoSize = true;
            this.ultraTabPageControl_Main.Controls.Add(this.ultraTabSharedControlsPage1_Fill_Panel_1);
            this.ultraTabPageControl_Main.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left);
            this.ultraTabPageControl_Main.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right);
            this.ultraTabPageControl_Main.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top);
            this.ultraTabPageControl_Main.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControl_Main.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl_Main.Name = "ultraTabPageControl_Main";
            this.ultraTabPageControl_Main.Size = new System.Drawing.Size(775, 506);
            this.ultraTabPageControl_Main.Enter += new System.EventHandler(this.UltraTabPageControl_Enter);
            // 
            // ultraTabSharedControlsPage1_Fill_Panel_1
            // 
            this.ultraTabSharedControlsPage1_Fill_Panel_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraTabSharedControlsPage1_Fill_Panel_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabSharedControlsPage1_Fill_Panel_1.Location = new System.Drawing.Point(0, 79);
            this.ultraTabSharedControlsPage1_Fill_Panel_1.Name = "ultraTabSharedControlsPage1_Fill_Panel_1";
            this.ultraTabSharedControlsPage1_Fill_Panel_1.Size = new System.Drawing.Size(775, 427);
            this.ultraTabSharedControlsPage1_Fill_Panel_1.TabIndex = 0;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 79);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 427);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManagerTab;
            // 
            // ultraToolbarsManagerTab
            // 
            this.ultraToolbarsManagerTab.DesignerFlags = 1;
            this.ultraToolbarsManagerTab.DockWithinContainer = this.ultraTabSharedControlsPage1;
            this.ultraToolbarsManagerTab.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Random;
            this.ultraToolbarsManagerTab.SettingsKey = "Form1.ultraToolbarsManager1";
            this.ultraToolbarsManagerTab.ShowFullMenusDelay = 500;
            this.ultraToolbarsManagerTab.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            menuToolbar1.DockedColumn = 0;
            menuToolbar1.DockedRow = 1;
            menuToolbar1.FloatingLocation = new System.Drawing.Point(476, 325);
            menuToolbar1.FloatingSize = new System.Drawing.Size(102, 66);
            menuToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            menuToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            textBoxTool2,
            buttonTool3,
            buttonTool4,
            newTabButtonTool1});
            menuToolbar2.AccessibleName = "UltraToolbarFunktionen";
            menuToolbar2.DockedColumn = 0;
            menuToolbar2.DockedRow = 0;
            menuToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            menuToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10});
            menuToolbar3.DockedColumn = 0;
            menuToolbar3.DockedRow = 2;
            this.ultraToolbarsManagerTab.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            menuToolbar1,
            menuToolbar2,
            menuToolbar3});
            this.ultraToolbarsManagerTab.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraToolbarsManagerTab.ToolbarSettings.DockedAppearance = appearance2;
            this.ultraToolbarsManagerTab.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManagerTab.ToolbarSettings.PaddingTop = 3;
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            textBoxTool1.EditAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Black;
            textBoxTool1.SharedProps.AppearancesLarge.Appearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Gray;
            textBoxTool1.SharedProps.AppearancesLarge.AppearanceOnToolbar = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Gray;
            textBoxTool1.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance7;
            textBoxTool1.SharedProps.Caption = "TextBoxToolSearchInGrid";
            textBoxTool1.SharedProps.ToolTipText = "Eingabe des Suchbegriffes";
            buttonTool1.SharedProps.Caption = "suchen";
            buttonTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool1.OptionSetKey = "TooltipStandardPfad";
            stateButtonTool1.SharedProps.Caption = "NoMidi";
            stateButtonTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool2.OptionSetKey = "TooltipStandardPfad";
            stateButtonTool2.SharedProps.Caption = "Format 1";
            stateButtonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool2.SharedProps.ToolTipText = "Filtert im aktuellen Tab Midi-Dateien mit Midi-Format 1";
            stateButtonTool3.OptionSetKey = "TooltipStandardPfad";
            stateButtonTool3.SharedProps.Caption = "Format 0";
            stateButtonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool3.SharedProps.ToolTipText = "Filtert im aktuellen Tab Midi-Dateien mit Midi-Format 0";
            stateButtonTool4.OptionSetKey = "TooltipStandardPfad";
            stateButtonTool4.SharedProps.Caption = "Lyrics";
            stateButtonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool4.SharedProps.ToolTipText = "Filtert im aktuellen Tab Midi-Dateien mit Lyrics";
            stateButtonTool5.OptionSetKey = "TooltipStandardPfad";
            stateButtonTool5.SharedProps.Caption = "Alle";
            stateButtonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool5.SharedProps.ToolTipText = "Zeigt alle Dateien des aktuellen Tabs an";
            buttonTool2.SharedProps.Caption = "Gruppieren";
            buttonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool2.SharedProps.ToolTipText = "Schaltet die Gruppierfunktion an/aus";
            buttonTool5.SharedProps.Caption = "In Tab öffnen";
            buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool5.SharedProps.ToolTipText = "Öffnet die aktuelle Ansicht in einem neuen Tab";
            this.ultraToolbarsManagerTab.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            textBoxTool1,
            buttonTool1,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            buttonTool2,
            buttonTool5});
            this.ultraToolbarsManagerTab.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManagerTab_ToolValueChanged);
            this.ultraToolbarsManagerTab.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManagerTab_ToolClick);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(775, 506);
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(775, 79);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 427);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManagerTab;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(775, 79);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManagerTab;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 506);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(775, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManagerTab;
            // 
            // ultraTabSharedControlsPage1_Fill_Panel
            // 
            this.ultraTabSharedControlsPage1_Fill_Panel.BackColor = System.Drawing.SystemColors.Control;
            this.ultraTabSharedControlsPage1_Fill_Panel.Controls.Add(this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel);
            this.ultraTabSharedControlsPage1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraTabSharedControlsPage1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabSharedControlsPage1_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage1_Fill_Panel.Name = "ultraTabSharedControlsPage1_Fill_Panel";
            this.ultraTabSharedControlsPage1_Fill_Panel.Size = new System.Drawing.Size(938, 614);
            this.ultraTabSharedControlsPage1_Fill_Panel.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel
            // 
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel.Name = "ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel";
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(938, 614);
            this.ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMPlay,
            this.tSMEdit,
            this.tSMExplorer,
            this.tSMSequenzer,
            this.toolStripSeparator2,
            this.tSMCopy,
            this.tSMPaste});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(202, 142);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tSMPlay
            // 
            this.tSMPlay.Image = ((System.Drawing.Image)(resources.GetObject("tSMPlay.Image")));
            this.tSMPlay.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.tSMPlay.Name = "tSMPlay";
            this.tSMPlay.ShortcutKeyDisplayString = "Space";
            this.tSMPlay.Size = new System.Drawing.Size(201, 22);
            this.tSMPlay.Text = "Im Player öffnen";
            this.tSMPlay.Click += new System.EventHandler(this.tSMPlay_Click);
            // 
            // tSMEdit
            // 
            this.tSMEdit.Image = ((System.Drawing.Image)(resources.GetObject("tSMEdit.Image")));
            this.tSMEdit.Name = "tSMEdit";
            this.tSMEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tSMEdit.Size = new System.Drawing.Size(201, 22);
            this.tSMEdit.Text = "Editieren";
            this.tSMEdit.Click += new System.EventHandler(this.tSMEdit_Click);
            // 
            // tSMExplorer
            // 
            this.tSMExplorer.Image = ((System.Drawing.Image)(resources.GetObject("tSMExplorer.Image")));
            this.tSMExplorer.Name = "tSMExplorer";
            this.tSMExplorer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tSMExplorer.Size = new System.Drawing.Size(201, 22);
            this.tSMExplorer.Text = "Explorer";
            this.tSMExplorer.Click += new System.EventHandler(this.tSMExplorer_Click);
            // 
            // tSMSequenzer
            // 
            this.tSMSequenzer.Image = ((System.Drawing.Image)(resources.GetObject("tSMSequenzer.Image")));
            this.tSMSequenzer.Name = "tSMSequenzer";
            this.tSMSequenzer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.tSMSequenzer.Size = new System.Drawing.Size(201, 22);
            this.tSMSequenzer.Text = "Sequenzer";
            this.tSMSequenzer.Click += new System.EventHandler(this.tSMSequenzer_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(198, 6);
            // 
            // tSMCopy
            // 
            this.tSMCopy.Image = ((System.Drawing.Image)(resources.GetObject("tSMCopy.Image")));
            this.tSMCopy.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.tSMCopy.Name = "tSMCopy";
            this.tSMCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tSMCopy.Size = new System.Drawing.Size(201, 22);
            this.tSMCopy.Text = "Kopieren";
            this.tSMCopy.Click += new System.EventHandler(this.tSMCopy_Click);
            // 
            // tSMPaste
            // 
            this.tSMPaste.Image = ((System.Drawing.Image)(resources.GetObject("tSMPaste.Image")));
            this.tSMPaste.ImageTransparentColor = System.Drawing.Color.Red;
            this.tSMPaste.Name = "tSMPaste";
            this.tSMPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tSMPaste.Size = new System.Drawing.Size(201, 22);
            this.tSMPaste.Text = "Einfügen";
            this.tSMPaste.Click += new System.EventHandler(this.tSMPaste_Click);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.ContextMenuStrip = this.contextMenuStrip1;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance90.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance90;
            appearance95.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance95;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance96.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance96.BackColor2 = System.Drawing.SystemColors.Control;
            appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance96;
            this.ultraGrid1.DisplayLayout.InterBandSpacing = 10;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance97.BackColor = System.Drawing.SystemColors.ActiveCaption;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance97.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            appearance97.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance97.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance97;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance98.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance98;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance99.BackColor = System.Drawing.SystemColors.Control;
            appearance99.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance99.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance99.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Control;
            appearance100.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance100.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance100.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance100;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance101.BackColor = System.Drawing.Color.LightGray;
            appearance101.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance101.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance101.BorderColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.RowAlternateAppearance = appearance101;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance102.BorderColor = System.Drawing.Color.Black;
            appearance102.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance102.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance102;
            appearance103.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance103;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance104.BackColor = System.Drawing.SystemColors.InactiveCaption;
            appearance104.BackColor2 = System.Drawing.SystemColors.ActiveCaption;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance104;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance169.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance169;
            this.ultraGrid1.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraGrid1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dashed;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGrid1.Location = new System.Drawing.Point(0, 31);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(648, 477);
            this.ultraGrid1.TabIndex = 3;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ultraGrid1_DoubleClickCell);
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgView_AfterSelectChange);
            this.ultraGrid1.Leave += new System.EventHandler(this.ultraGrid1_Leave);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DateiToolStrip,
            this.bearbeitenToolStripMenuItem,
            this.optionenToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1060, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // DateiToolStrip
            // 
            this.DateiToolStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem,
            this.speichernToolStripMenuItem,
            this.speichernunterToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.beendenToolStripMenuItem});
            this.DateiToolStrip.Name = "DateiToolStrip";
            this.DateiToolStrip.Size = new System.Drawing.Size(44, 20);
            this.DateiToolStrip.Text = "&Datei";
            // 
            // öffnenToolStripMenuItem
            // 
            this.öffnenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("öffnenToolStripMenuItem.Image")));
            this.öffnenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Teal;
            this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
            this.öffnenToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.öffnenToolStripMenuItem.Text = "Ö&ffnen                  Strg+O";
            this.öffnenToolStripMenuItem.Click += new System.EventHandler(this.oeffnenToolStripMenuItem_Click);
            // 
            // speichernToolStripMenuItem
            // 
            this.speichernToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("speichernToolStripMenuItem.Image")));
            this.speichernToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.speichernToolStripMenuItem.Text = "&Speichern              Strg+S";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.speichernToolStripMenuItem_Click);
            // 
            // speichernunterToolStripMenuItem
            // 
            this.speichernunterToolStripMenuItem.Name = "speichernunterToolStripMenuItem";
            this.speichernunterToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.speichernunterToolStripMenuItem.Text = "Speichern &unter";
            this.speichernunterToolStripMenuItem.Click += new System.EventHandler(this.speichernunterToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Export_gridCSVToolStripMenuItem,
            this.Export_LyricsToTXTToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.exportToolStripMenuItem.Text = "&Export";
            // 
            // Export_gridCSVToolStripMenuItem
            // 
            this.Export_gridCSVToolStripMenuItem.Name = "Export_gridCSVToolStripMenuItem";
            this.Export_gridCSVToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.Export_gridCSVToolStripMenuItem.Text = "Grid -> CSV";
            this.Export_gridCSVToolStripMenuItem.Click += new System.EventHandler(this.gridToCSVToolStripMenuItem_Click);
            // 
            // Export_LyricsToTXTToolStripMenuItem
            // 
            this.Export_LyricsToTXTToolStripMenuItem.Name = "Export_LyricsToTXTToolStripMenuItem";
            this.Export_LyricsToTXTToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.Export_LyricsToTXTToolStripMenuItem.Text = "Lyrics -> TXT";
            this.Export_LyricsToTXTToolStripMenuItem.Click += new System.EventHandler(this.Export_LyricsToTXTToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.beendenToolStripMenuItem.Text = "&Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suchenToolStripMenuItem,
            this.kopierenToolStripMenuItem,
            this.einfuegenToolStripMenuItem,
            this.loeschenToolStripMenuItem});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem_Click);
            this.bearbeitenToolStripMenuItem.DropDownOpened += new System.EventHandler(this.bearbeitenToolStripMenuItem_DropDownOpened);
            // 
            // suchenToolStripMenuItem
            // 
            this.suchenToolStripMenuItem.Name = "suchenToolStripMenuItem";
            this.suchenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.suchenToolStripMenuItem.Text = "Suchen";
            this.suchenToolStripMenuItem.Click += new System.EventHandler(this.suchenToolStripMenuItem_Click);
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kopierenToolStripMenuItem.Image")));
            this.kopierenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.kopierenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.kopierenToolStripMenuItem.Text = "Kopieren";
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
            // 
            // einfuegenToolStripMenuItem
            // 
            this.einfuegenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("einfuegenToolStripMenuItem.Image")));
            this.einfuegenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Red;
            this.einfuegenToolStripMenuItem.Name = "einfuegenToolStripMenuItem";
            this.einfuegenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.einfuegenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.einfuegenToolStripMenuItem.Text = "Einfügen";
            this.einfuegenToolStripMenuItem.Click += new System.EventHandler(this.einfuegenToolStripMenuItem_Click);
            // 
            // loeschenToolStripMenuItem
            // 
            this.loeschenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loeschenToolStripMenuItem.Image")));
            this.loeschenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Red;
            this.loeschenToolStripMenuItem.Name = "loeschenToolStripMenuItem";
            this.loeschenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.loeschenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.loeschenToolStripMenuItem.Text = "Löschen";
            this.loeschenToolStripMenuItem.Click += new System.EventHandler(this.loeschenToolStripMenuItem_Click);
            // 
            // optionenToolStripMenuItem
            // 
            this.optionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OptionenToolStripMenuEntry,
            this.aboutToolStripMenuItem,
            this.findInMidideToolStripMenuItem});
            this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
            this.optionenToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.optionenToolStripMenuItem.Text = "&Optionen";
            // 
            // OptionenToolStripMenuEntry
            // 
            this.OptionenToolStripMenuEntry.Image = ((System.Drawing.Image)(resources.GetObject("OptionenToolStripMenuEntry.Image")));
            this.OptionenToolStripMenuEntry.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.OptionenToolStripMenuEntry.Name = "OptionenToolStripMenuEntry";
            this.OptionenToolStripMenuEntry.Size = new System.Drawing.Size(149, 22);
            this.OptionenToolStripMenuEntry.Text = "&Optionen";
            this.OptionenToolStripMenuEntry.Click += new System.EventHandler(this.callOptionsDialog);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // findInMidideToolStripMenuItem
            // 
            this.findInMidideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("findInMidideToolStripMenuItem.Image")));
            this.findInMidideToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.findInMidideToolStripMenuItem.Name = "findInMidideToolStripMenuItem";
            this.findInMidideToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.findInMidideToolStripMenuItem.Text = "MidiSearch.example";
            this.findInMidideToolStripMenuItem.Click += new System.EventHandler(this.findInMidideToolStripMenuItem_Click);
            // 
            // uBtMitwirkende
            // 
            this.uBtMitwirkende.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            appearance105.FontData.BoldAsString = "True";
            this.uBtMitwirkende.Appearance = appearance105;
            this.uBtMitwirkende.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.uBtMitwirkende.Location = new System.Drawing.Point(798, 556);
            this.uBtMitwirkende.Name = "uBtMitwirkende";
            this.uBtMitwirkende.ShowOutline = false;
            this.uBtMitwirkende.Size = new System.Drawing.Size(45, 23);
            this.uBtMitwirkende.TabIndex = 19;
            this.uBtMitwirkende.Text = "M";
            this.ttSuchPfad.SetToolTip(this.uBtMitwirkende, "Mitwirkende im Textfenster anzeigen");
            this.uBtMitwirkende.Click += new System.EventHandler(this.uBtMitwirkende_Click);
            // 
            // uBtLyrics
            // 
            this.uBtLyrics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            appearance106.FontData.BoldAsString = "True";
            this.uBtLyrics.Appearance = appearance106;
            this.uBtLyrics.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.uBtLyrics.Location = new System.Drawing.Point(849, 556);
            this.uBtLyrics.Name = "uBtLyrics";
            this.uBtLyrics.Size = new System.Drawing.Size(45, 23);
            this.uBtLyrics.TabIndex = 20;
            this.uBtLyrics.Text = "L";
            this.ttSuchPfad.SetToolTip(this.uBtLyrics, "Lyrics im Textfenster anzeigen");
            this.uBtLyrics.Click += new System.EventHandler(this.uBtLyrics_Click);
            // 
            // uBtCopyright
            // 
            this.uBtCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            appearance107.FontData.BoldAsString = "True";
            this.uBtCopyright.Appearance = appearance107;
            this.uBtCopyright.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.uBtCopyright.Location = new System.Drawing.Point(900, 556);
            this.uBtCopyright.Name = "uBtCopyright";
            this.uBtCopyright.Size = new System.Drawing.Size(45, 23);
            this.uBtCopyright.TabIndex = 21;
            this.uBtCopyright.Text = "C";
            this.ttSuchPfad.SetToolTip(this.uBtCopyright, "Copyright Informationen im Textfenster anzeigen");
            this.uBtCopyright.Click += new System.EventHandler(this.uBtCopyright_Click);
            // 
            // uBtSpurnamen
            // 
            this.uBtSpurnamen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            appearance108.FontData.BoldAsString = "True";
            this.uBtSpurnamen.Appearance = appearance108;
            this.uBtSpurnamen.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.uBtSpurnamen.Location = new System.Drawing.Point(951, 556);
            this.uBtSpurnamen.Name = "uBtSpurnamen";
            this.uBtSpurnamen.Size = new System.Drawing.Size(45, 23);
            this.uBtSpurnamen.TabIndex = 22;
            this.uBtSpurnamen.Text = "S";
            this.ttSuchPfad.SetToolTip(this.uBtSpurnamen, "Spurnamen im Textfenster anzeigen");
            this.uBtSpurnamen.Click += new System.EventHandler(this.uBtSpurnamen_Click);
            // 
            // uBtMarker
            // 
            this.uBtMarker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            appearance109.FontData.BoldAsString = "True";
            this.uBtMarker.Appearance = appearance109;
            this.uBtMarker.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.uBtMarker.Location = new System.Drawing.Point(1002, 556);
            this.uBtMarker.Name = "uBtMarker";
            this.uBtMarker.Size = new System.Drawing.Size(45, 23);
            this.uBtMarker.TabIndex = 23;
            this.uBtMarker.Text = "M";
            this.ttSuchPfad.SetToolTip(this.uBtMarker, "Markierungen im Textfenster anzeigen");
            this.uBtMarker.Click += new System.EventHandler(this.uBtMarker_Click);
            // 
            // tbDateiname
            // 
            this.tbDateiname.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tbDateiname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDateiname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbDateiname.Location = new System.Drawing.Point(673, 55);
            this.tbDateiname.Name = "tbDateiname";
            this.tbDateiname.ReadOnly = true;
            this.tbDateiname.Size = new System.Drawing.Size(300, 13);
            this.tbDateiname.TabIndex = 13;
            // 
            // toolStrip_InfoOnSearch
            // 
            this.toolStrip_InfoOnSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_InfoOnSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelDatei,
            this.toolStripTextBoxDatei,
            this.toolStripLabelAnzahl,
            this.toolStripTextBoxAnzahl,
            this.toolStripLabelAktuelleDatei,
            this.toolStripTextBoxAktuelleDatei,
            this.toolStripLabelIncludeTracks,
            this.toolStripProgressBar1,
            this.toolStripButton1});
            this.toolStrip_InfoOnSearch.Location = new System.Drawing.Point(0, 587);
            this.toolStrip_InfoOnSearch.Name = "toolStrip_InfoOnSearch";
            this.toolStrip_InfoOnSearch.Size = new System.Drawing.Size(1060, 25);
            this.toolStrip_InfoOnSearch.TabIndex = 18;
            this.toolStrip_InfoOnSearch.Visible = false;
            // 
            // toolStripLabelDatei
            // 
            this.toolStripLabelDatei.Name = "toolStripLabelDatei";
            this.toolStripLabelDatei.Size = new System.Drawing.Size(97, 22);
            this.toolStripLabelDatei.Text = "toolStripLabelDatei";
            // 
            // toolStripTextBoxDatei
            // 
            this.toolStripTextBoxDatei.Name = "toolStripTextBoxDatei";
            this.toolStripTextBoxDatei.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripTextBoxDatei.ReadOnly = true;
            this.toolStripTextBoxDatei.Size = new System.Drawing.Size(262, 25);
            this.toolStripTextBoxDatei.TextBox.MinimumSize = new System.Drawing.Size(262, 0);
            this.toolStripTextBoxDatei.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toolStripLabelAnzahl
            // 
            this.toolStripLabelAnzahl.Name = "toolStripLabelAnzahl";
            this.toolStripLabelAnzahl.Size = new System.Drawing.Size(107, 22);
            this.toolStripLabelAnzahl.Text = "Gefundene Dateien: ";
            // 
            // toolStripTextBoxAnzahl
            // 
            this.toolStripTextBoxAnzahl.Name = "toolStripTextBoxAnzahl";
            this.toolStripTextBoxAnzahl.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBoxAnzahl.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // toolStripLabelAktuelleDatei
            // 
            this.toolStripLabelAktuelleDatei.Name = "toolStripLabelAktuelleDatei";
            this.toolStripLabelAktuelleDatei.Size = new System.Drawing.Size(77, 22);
            this.toolStripLabelAktuelleDatei.Text = "Aktuelle Datei:";
            // 
            // toolStripTextBoxAktuelleDatei
            // 
            this.toolStripTextBoxAktuelleDatei.Name = "toolStripTextBoxAktuelleDatei";
            this.toolStripTextBoxAktuelleDatei.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBoxAktuelleDatei.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // toolStripLabelIncludeTracks
            // 
            this.toolStripLabelIncludeTracks.Name = "toolStripLabelIncludeTracks";
            this.toolStripLabelIncludeTracks.Size = new System.Drawing.Size(78, 22);
            this.toolStripLabelIncludeTracks.Text = "toolStripLabel1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 22);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.CheckOnClick = true;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(94, 22);
            this.toolStripButton1.Text = "Suche abbrechen";
            this.toolStripButton1.ToolTipText = "Beendet den aktuellen Suchvorgang";
            this.toolStripButton1.Click += new System.EventHandler(this.btSucheAbbrechen_Click);
            // 
            // tbTracks2
            // 
            this.tbTracks2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.tbTracks2.BackColor = System.Drawing.Color.White;
            this.tbTracks2.Location = new System.Drawing.Point(795, 72);
            this.tbTracks2.Multiline = true;
            this.tbTracks2.Name = "tbTracks2";
            this.tbTracks2.ReadOnly = true;
            this.tbTracks2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTracks2.Size = new System.Drawing.Size(253, 478);
            this.tbTracks2.TabIndex = 16;
            this.ttSuchPfad.SetToolTip(this.tbTracks2, "Text-Tracks der ausgewählten Datei.");
            // 
            // toolStripMain
            // 
            this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMainButton_Oeffnen,
            this.tSMainButton_Save,
            this.tSMain_ButtonSuchPfad,
            this.tSMainButton_FileSearchSinglePath,
            this.tSMainButton_FileSearchMuliplePaths,
            this.tSMainTextBoxSuchPfad,
            this.toolStripSeparator,
            this.tSMainButton_Drucken,
            this.tSMainButtonOptions,
            this.toolStripSeparator1,
            this.tSMainButtonHilfe});
            this.toolStripMain.Location = new System.Drawing.Point(13, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(510, 25);
            this.toolStripMain.TabIndex = 27;
            // 
            // tSMainButton_Oeffnen
            // 
            this.tSMainButton_Oeffnen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButton_Oeffnen.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButton_Oeffnen.Image")));
            this.tSMainButton_Oeffnen.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tSMainButton_Oeffnen.Name = "tSMainButton_Oeffnen";
            this.tSMainButton_Oeffnen.Size = new System.Drawing.Size(23, 22);
            this.tSMainButton_Oeffnen.Text = "Datei öffnen";
            this.tSMainButton_Oeffnen.Click += new System.EventHandler(this.toolStripMainButton_Oeffnen_Click);
            // 
            // tSMainButton_Save
            // 
            this.tSMainButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButton_Save.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButton_Save.Image")));
            this.tSMainButton_Save.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tSMainButton_Save.Name = "tSMainButton_Save";
            this.tSMainButton_Save.Size = new System.Drawing.Size(23, 22);
            this.tSMainButton_Save.Text = "Speichern";
            this.tSMainButton_Save.Click += new System.EventHandler(this.tSMainButton_Save_Click);
            // 
            // tSMain_ButtonSuchPfad
            // 
            this.tSMain_ButtonSuchPfad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMain_ButtonSuchPfad.Image = ((System.Drawing.Image)(resources.GetObject("tSMain_ButtonSuchPfad.Image")));
            this.tSMain_ButtonSuchPfad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSMain_ButtonSuchPfad.Name = "tSMain_ButtonSuchPfad";
            this.tSMain_ButtonSuchPfad.Size = new System.Drawing.Size(23, 22);
            this.tSMain_ButtonSuchPfad.Text = "Suchpfad einstellen";
            this.tSMain_ButtonSuchPfad.Click += new System.EventHandler(this.toolStripMain_ButtonSuchPfad_Click);
            // 
            // tSMainButton_FileSearchSinglePath
            // 
            this.tSMainButton_FileSearchSinglePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButton_FileSearchSinglePath.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButton_FileSearchSinglePath.Image")));
            this.tSMainButton_FileSearchSinglePath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSMainButton_FileSearchSinglePath.Name = "tSMainButton_FileSearchSinglePath";
            this.tSMainButton_FileSearchSinglePath.Size = new System.Drawing.Size(23, 22);
            this.tSMainButton_FileSearchSinglePath.Text = "Dateien im Verzeichnis suchen";
            this.tSMainButton_FileSearchSinglePath.Click += new System.EventHandler(this.tSMainButton_FileSearchSinglePath_Click);
            // 
            // tSMainButton_FileSearchMuliplePaths
            // 
            this.tSMainButton_FileSearchMuliplePaths.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButton_FileSearchMuliplePaths.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButton_FileSearchMuliplePaths.Image")));
            this.tSMainButton_FileSearchMuliplePaths.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSMainButton_FileSearchMuliplePaths.Name = "tSMainButton_FileSearchMuliplePaths";
            this.tSMainButton_FileSearchMuliplePaths.Size = new System.Drawing.Size(23, 22);
            this.tSMainButton_FileSearchMuliplePaths.Text = "Dateien auch in Unterverzeichnissen suchen";
            this.tSMainButton_FileSearchMuliplePaths.Click += new System.EventHandler(this.toolStripMainButton_FileSearchMuliplePaths_Click);
            // 
            // tSMainTextBoxSuchPfad
            // 
            this.tSMainTextBoxSuchPfad.Name = "tSMainTextBoxSuchPfad";
            this.tSMainTextBoxSuchPfad.Size = new System.Drawing.Size(300, 25);
            // Mono sizes a tool strip text box by its text; the minimum keeps the box 300 wide.
            this.tSMainTextBoxSuchPfad.TextBox.MinimumSize = new System.Drawing.Size(300, 0);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // tSMainButton_Drucken
            // 
            this.tSMainButton_Drucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButton_Drucken.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButton_Drucken.Image")));
            this.tSMainButton_Drucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSMainButton_Drucken.Name = "tSMainButton_Drucken";
            this.tSMainButton_Drucken.Size = new System.Drawing.Size(23, 22);
            this.tSMainButton_Drucken.Text = "Drucken";
            this.tSMainButton_Drucken.Click += new System.EventHandler(this.tSMainButton_Drucken_Click);
            // 
            // tSMainButtonOptions
            // 
            this.tSMainButtonOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButtonOptions.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButtonOptions.Image")));
            this.tSMainButtonOptions.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.tSMainButtonOptions.Name = "tSMainButtonOptions";
            this.tSMainButtonOptions.Size = new System.Drawing.Size(23, 22);
            this.tSMainButtonOptions.Text = "Ruft den Dialog Optionen auf";
            this.tSMainButtonOptions.Click += new System.EventHandler(this.tSMainButtonOptions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tSMainButtonHilfe
            // 
            this.tSMainButtonHilfe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSMainButtonHilfe.Image = ((System.Drawing.Image)(resources.GetObject("tSMainButtonHilfe.Image")));
            this.tSMainButtonHilfe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSMainButtonHilfe.Name = "tSMainButtonHilfe";
            this.tSMainButtonHilfe.Size = new System.Drawing.Size(23, 22);
            this.tSMainButtonHilfe.Text = "Hi&lfe";
            this.tSMainButtonHilfe.Click += new System.EventHandler(this.tSMainButtonHilfe_Click);
            // 
            // toolStripFilter
            // 
            this.toolStripFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStripFilter.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripFunktionenButton_Doppelte,
            this.toolStripFunktionenButton_CreateUserButton,
            this.toolStripFunktionenButton_Filter,
            this.toolStripFunktionenCB_Filter});
            this.toolStripFilter.Location = new System.Drawing.Point(716, 24);
            this.toolStripFilter.Name = "toolStripFilter";
            this.toolStripFilter.Size = new System.Drawing.Size(332, 25);
            this.toolStripFilter.TabIndex = 28;
            // 
            // toolStripFunktionenButton_Doppelte
            // 
            this.toolStripFunktionenButton_Doppelte.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripFunktionenButton_Doppelte.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFunktionenButton_Doppelte.Image")));
            this.toolStripFunktionenButton_Doppelte.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.toolStripFunktionenButton_Doppelte.Name = "toolStripFunktionenButton_Doppelte";
            this.toolStripFunktionenButton_Doppelte.Size = new System.Drawing.Size(23, 22);
            this.toolStripFunktionenButton_Doppelte.Text = "Doppelte Dateien suchen";
            this.toolStripFunktionenButton_Doppelte.Click += new System.EventHandler(this.toolStripFunktionenButton_Doppelte_Click);
            // 
            // toolStripFunktionenButton_CreateUserButton
            // 
            this.toolStripFunktionenButton_CreateUserButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripFunktionenButton_CreateUserButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFunktionenButton_CreateUserButton.Image")));
            this.toolStripFunktionenButton_CreateUserButton.ImageTransparentColor = System.Drawing.Color.Teal;
            this.toolStripFunktionenButton_CreateUserButton.Name = "toolStripFunktionenButton_CreateUserButton";
            this.toolStripFunktionenButton_CreateUserButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripFunktionenButton_CreateUserButton.Text = "toolStripButton2";
            this.toolStripFunktionenButton_CreateUserButton.ToolTipText = "Erzeugt einen Button mit dem aktuellen Filter";
            this.toolStripFunktionenButton_CreateUserButton.Click += new System.EventHandler(this.toolStripFunktionenButton_CreateUserButton_Click);
            // 
            // toolStripFunktionenButton_Filter
            // 
            this.toolStripFunktionenButton_Filter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripFunktionenButton_Filter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFunktionenButton_Filter.Image")));
            this.toolStripFunktionenButton_Filter.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.toolStripFunktionenButton_Filter.Name = "toolStripFunktionenButton_Filter";
            this.toolStripFunktionenButton_Filter.Size = new System.Drawing.Size(23, 22);
            this.toolStripFunktionenButton_Filter.Text = "Filter in neuem Tab anwenden";
            this.toolStripFunktionenButton_Filter.Click += new System.EventHandler(this.toolStripFunktionenButton_Filter_Click);
            // 
            // toolStripFunktionenCB_Filter
            // 
            this.toolStripFunktionenCB_Filter.AutoToolTip = true;
            this.toolStripFunktionenCB_Filter.MaxDropDownItems = 50;
            this.toolStripFunktionenCB_Filter.Name = "toolStripFunktionenCB_Filter";
            this.toolStripFunktionenCB_Filter.Size = new System.Drawing.Size(249, 25);
            this.toolStripFunktionenCB_Filter.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            this.toolStripFunktionenCB_Filter.TextChanged += new System.EventHandler(this.cbFilter_TextChanged);
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl_Main);
            this.ultraTabControl.Location = new System.Drawing.Point(12, 52);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraTabSharedControlsPage1_Fill_Panel_1,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom});
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabControl.Size = new System.Drawing.Size(777, 527);
            this.ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.OneNote;
            this.ultraTabControl.TabIndex = 29;
            ultraTab1.TabPage = this.ultraTabPageControl_Main;
            ultraTab1.Text = "FindInMidi";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            this.ultraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            // 
            // toolStripPlay
            // 
            this.toolStripPlay.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripPlay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPlayButtonPlay,
            this.tSPlayButtonEdit,
            this.tSPlayButtonExplorer,
            this.tSPlayButtonSequenzer});
            this.toolStripPlay.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripPlay.Location = new System.Drawing.Point(523, 24);
            this.toolStripPlay.Name = "toolStripPlay";
            this.toolStripPlay.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toolStripPlay.Size = new System.Drawing.Size(107, 25);
            this.toolStripPlay.TabIndex = 30;
            // 
            // tSPlayButtonPlay
            // 
            this.tSPlayButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSPlayButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("tSPlayButtonPlay.Image")));
            this.tSPlayButtonPlay.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.tSPlayButtonPlay.Name = "tSPlayButtonPlay";
            this.tSPlayButtonPlay.Size = new System.Drawing.Size(23, 22);
            this.tSPlayButtonPlay.Text = "Gibt die selektierte Datei wieder (Leertaste)";
            this.tSPlayButtonPlay.Click += new System.EventHandler(this.tSPlayButtonPlay_Click);
            // 
            // tSPlayButtonEdit
            // 
            this.tSPlayButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSPlayButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("tSPlayButtonEdit.Image")));
            this.tSPlayButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSPlayButtonEdit.Name = "tSPlayButtonEdit";
            this.tSPlayButtonEdit.Size = new System.Drawing.Size(23, 22);
            this.tSPlayButtonEdit.Text = "Öffnet die selektierte Datei im Editor (Strg + E)";
            this.tSPlayButtonEdit.Click += new System.EventHandler(this.tSPlayButtonEdit_Click);
            // 
            // tSPlayButtonExplorer
            // 
            this.tSPlayButtonExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSPlayButtonExplorer.Image = ((System.Drawing.Image)(resources.GetObject("tSPlayButtonExplorer.Image")));
            this.tSPlayButtonExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSPlayButtonExplorer.Name = "tSPlayButtonExplorer";
            this.tSPlayButtonExplorer.Size = new System.Drawing.Size(23, 22);
            this.tSPlayButtonExplorer.Text = "Öffnet den Explorer (Strg + L)";
            this.tSPlayButtonExplorer.Click += new System.EventHandler(this.tSPlayButtonExplorer_Click);
            // 
            // tSPlayButtonSequenzer
            // 
            this.tSPlayButtonSequenzer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSPlayButtonSequenzer.Image = ((System.Drawing.Image)(resources.GetObject("tSPlayButtonSequenzer.Image")));
            this.tSPlayButtonSequenzer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSPlayButtonSequenzer.Name = "tSPlayButtonSequenzer";
            this.tSPlayButtonSequenzer.Size = new System.Drawing.Size(23, 22);
            this.tSPlayButtonSequenzer.Text = "Öffnet die lektierte Datei im Sequenzer (Strg + Q)";
            this.tSPlayButtonSequenzer.Click += new System.EventHandler(this.tSPlayButtonSequenzer_Click);
            // 
            // processPlayMidi
            // 
            this.processPlayMidi.StartInfo.Domain = "";
            this.processPlayMidi.StartInfo.LoadUserProfile = false;
            this.processPlayMidi.StartInfo.Password = null;
            this.processPlayMidi.StartInfo.StandardErrorEncoding = null;
            this.processPlayMidi.StartInfo.StandardOutputEncoding = null;
            this.processPlayMidi.StartInfo.UserName = "";
            this.processPlayMidi.SynchronizingObject = this;
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1060, 612);
            this.Controls.Add(this.toolStrip_InfoOnSearch);
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.uBtSpurnamen);
            this.Controls.Add(this.toolStripPlay);
            this.Controls.Add(this.tbDateiname);
            this.Controls.Add(this.uBtCopyright);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.tbTracks2);
            this.Controls.Add(this.toolStripFilter);
            this.Controls.Add(this.uBtMarker);
            this.Controls.Add(this.uBtLyrics);
            this.Controls.Add(this.uBtMitwirkende);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(870, 630);
            this.Name = "Form1";
            this.Text = "Find in Midi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ultraTabPageControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerTab)).EndInit();
            this.ultraTabSharedControlsPage1_Fill_Panel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip_InfoOnSearch.ResumeLayout(false);
            this.toolStrip_InfoOnSearch.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.toolStripFilter.ResumeLayout(false);
            this.toolStripFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ultraTabControl.PerformLayout();
            this.toolStripPlay.ResumeLayout(false);
            this.toolStripPlay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components=null;
        //Menu
        private System.Windows.Forms.MenuStrip       menuStrip1 = null;
        private System.Windows.Forms.ToolStrip       toolStripFilter;

        private System.Windows.Forms.ToolStripMenuItem DateiToolStrip = null;
        private System.Windows.Forms.ToolStripMenuItem öffnenToolStripMenuItem = null;
        private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem = null;
        private System.Windows.Forms.ToolStripMenuItem optionenToolStripMenuItem = null;
        private System.Windows.Forms.ToolTip ttSuchPfad;

        private System.Windows.Forms.ToolStripMenuItem OptionenToolStripMenuEntry=null;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem = null;
        private System.Windows.Forms.ToolStripMenuItem speichernunterToolStripMenuItem=null;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem=null;
        private System.Diagnostics.Process processPlayMidi = null;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem=null;
        private System.Windows.Forms.TextBox tbDateiname=null;
        private System.Windows.Forms.TextBox tbTracks2 = null;

        private System.Windows.Forms.ToolStrip    toolStrip_InfoOnSearch = null;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxDatei = null;
        private System.Windows.Forms.ToolStripLabel toolStripLabelDatei = null;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAnzahl = null;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxAnzahl = null;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAktuelleDatei = null;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxAktuelleDatei = null;
        private System.Windows.Forms.ToolStripLabel toolStripLabelIncludeTracks = null;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1 = null;
        private System.Windows.Forms.ToolStripButton toolStripButton1 = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1 = null;
        private System.Windows.Forms.ToolStripMenuItem tSMPlay = null;
        private System.Windows.Forms.ToolStripMenuItem tSMEdit = null;
        private System.Windows.Forms.ToolStripMenuItem tSMExplorer = null;
        private System.Windows.Forms.ToolStripMenuItem tSMSequenzer = null;
        private System.Windows.Forms.ToolStripMenuItem suchenToolStripMenuItem = null;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem = null;

        private System.Windows.Forms.ToolStrip toolStripMain = null;
        private System.Windows.Forms.ToolStripButton tSMainButton_Save = null;
        private System.Windows.Forms.ToolStripButton tSMain_ButtonSuchPfad = null;
        private System.Windows.Forms.ToolStripButton tSMainButton_FileSearchSinglePath = null;
        private System.Windows.Forms.ToolStripButton tSMainButton_Drucken = null;
        private System.Windows.Forms.ToolStripButton tSMainButton_FileSearchMuliplePaths = null;

        private System.Windows.Forms.ToolStripButton toolStripFunktionenButton_Doppelte;
        private System.Windows.Forms.ToolStripButton toolStripFunktionenButton_Filter;
        private System.Windows.Forms.ToolStripComboBox toolStripFunktionenCB_Filter;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1= null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_Main =null;
        private System.Windows.Forms.ToolStripButton tSMainButton_Oeffnen= null;
        private System.Windows.Forms.ToolStripButton toolStripFunktionenButton_CreateUserButton= null;
        private System.Windows.Forms.Panel ultraTabSharedControlsPage1_Fill_Panel=null;
        private UltraToolbarsManager ultraToolbarsManagerTab = null;
        private System.Windows.Forms.Panel ultraTabSharedControlsPage1_Fill_Panel_Fill_Panel=null;
        private System.Windows.Forms.Panel ultraTabSharedControlsPage1_Fill_Panel_1=null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom =null;
        private System.Windows.Forms.ToolStrip toolStripPlay = null;
        private System.Windows.Forms.ToolStripButton tSPlayButtonPlay = null;
        private System.Windows.Forms.ToolStripButton tSPlayButtonEdit = null;
        private System.Windows.Forms.ToolStripButton tSPlayButtonExplorer;
        private System.Windows.Forms.ToolStripButton tSPlayButtonSequenzer;
        private System.Windows.Forms.ToolStripTextBox tSMainTextBoxSuchPfad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tSMainButtonHilfe;
        private System.Windows.Forms.ToolStripButton tSMainButtonOptions;
        private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einfuegenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tSMCopy;
        private System.Windows.Forms.ToolStripMenuItem tSMPaste;
        private System.Windows.Forms.ToolStripMenuItem loeschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findInMidideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Export_gridCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Export_LyricsToTXTToolStripMenuItem;

        #region Buttons etc.
        private Infragistics.Win.Misc.UltraButton uBtMitwirkende = null;
        private Infragistics.Win.Misc.UltraButton uBtLyrics = null;
        private Infragistics.Win.Misc.UltraButton uBtCopyright = null;
        private Infragistics.Win.Misc.UltraButton uBtSpurnamen = null;
        private Infragistics.Win.Misc.UltraButton uBtMarker = null;
    
        #endregion
        #region ultraGrid1 Felder
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1 = null;
        #endregion
    }
}

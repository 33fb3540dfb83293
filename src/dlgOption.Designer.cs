namespace FindInMidi
{
    partial class dlgOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbStandardVerzeichnis;
        private System.Windows.Forms.Button btOpenFileBrowser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbStandardSuchpfad;
        private System.Windows.Forms.Button btStandardSuchpfad;
        private System.Windows.Forms.Button btStandard;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btFertig;
        private System.Windows.Forms.ToolTip toolTipDlgOptions;
        private System.Windows.Forms.TextBox tbExternalPlayer;
        private System.Windows.Forms.Button btExternalPlayer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbEditor;
        private System.Windows.Forms.TextBox tbSequenzer;
        private System.Windows.Forms.Button btEditor;
        private System.Windows.Forms.Button btSequenzer;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbAllgemein;
        private System.Windows.Forms.TabPage tpSuchen;
        private System.Windows.Forms.CheckBox cbSearchInDateiname;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbSearchInTexte;
        private System.Windows.Forms.CheckBox cbSearchInVerzeichnis;
        private System.Windows.Forms.CheckBox cbSearchInTrack1;
        private System.Windows.Forms.TabPage tpTextfenster;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbShowMarkierungen;
        private System.Windows.Forms.CheckBox cbShowLyrics;
        private System.Windows.Forms.CheckBox cbShowSpurnamen;
        private System.Windows.Forms.CheckBox cbShowMitwirkende;
        private System.Windows.Forms.CheckBox cbShowCopyright;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox cbFilterSpeichern;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbUserButtons;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbSavedFilters;
        private System.Windows.Forms.RadioButton rbEnglish;
        private System.Windows.Forms.RadioButton rbDeutsch;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( dlgOption ) );
            this.label1 = new System.Windows.Forms.Label();
            this.tbStandardVerzeichnis = new System.Windows.Forms.TextBox();
            this.btOpenFileBrowser = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbStandardSuchpfad = new System.Windows.Forms.TextBox();
            this.btStandardSuchpfad = new System.Windows.Forms.Button();
            this.btStandard = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btFertig = new System.Windows.Forms.Button();
            this.toolTipDlgOptions = new System.Windows.Forms.ToolTip( this.components );
            this.tbExternalPlayer = new System.Windows.Forms.TextBox();
            this.btExternalPlayer = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbEditor = new System.Windows.Forms.TextBox();
            this.tbSequenzer = new System.Windows.Forms.TextBox();
            this.btEditor = new System.Windows.Forms.Button();
            this.btSequenzer = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbAllgemein = new System.Windows.Forms.TabPage();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.rbEnglish = new System.Windows.Forms.RadioButton();
            this.rbDeutsch = new System.Windows.Forms.RadioButton();
            this.tpSuchen = new System.Windows.Forms.TabPage();
            this.tbSavedFilters = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbUserButtons = new System.Windows.Forms.TextBox();
            this.cbFilterSpeichern = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbSearchInTexte = new System.Windows.Forms.CheckBox();
            this.cbSearchInVerzeichnis = new System.Windows.Forms.CheckBox();
            this.cbSearchInTrack1 = new System.Windows.Forms.CheckBox();
            this.cbSearchInDateiname = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tpTextfenster = new System.Windows.Forms.TabPage();
            this.cbShowMarkierungen = new System.Windows.Forms.CheckBox();
            this.cbShowLyrics = new System.Windows.Forms.CheckBox();
            this.cbShowSpurnamen = new System.Windows.Forms.CheckBox();
            this.cbShowMitwirkende = new System.Windows.Forms.CheckBox();
            this.cbShowCopyright = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbAllgemein.SuspendLayout();
            this.tpSuchen.SuspendLayout();
            this.tpTextfenster.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 3, 13 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 101, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "FindInMidi - Dateien";
            // 
            // tbStandardVerzeichnis
            // 
            this.tbStandardVerzeichnis.Location = new System.Drawing.Point( 113, 10 );
            this.tbStandardVerzeichnis.Name = "tbStandardVerzeichnis";
            this.tbStandardVerzeichnis.Size = new System.Drawing.Size( 363, 20 );
            this.tbStandardVerzeichnis.TabIndex = 1;
            this.tbStandardVerzeichnis.TextChanged += new System.EventHandler( this.tbStandardVerzeichnis_TextChanged );
            // 
            // btOpenFileBrowser
            // 
            this.btOpenFileBrowser.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btOpenFileBrowser.Image = ( (System.Drawing.Image)( resources.GetObject( "btOpenFileBrowser.Image" ) ) );
            this.btOpenFileBrowser.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btOpenFileBrowser.Location = new System.Drawing.Point( 482, 10 );
            this.btOpenFileBrowser.Name = "btOpenFileBrowser";
            this.btOpenFileBrowser.Size = new System.Drawing.Size( 20, 20 );
            this.btOpenFileBrowser.TabIndex = 2;
            this.btOpenFileBrowser.UseVisualStyleBackColor = true;
            this.btOpenFileBrowser.Click += new System.EventHandler( this.btOpenFileBrowser_Click );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 3, 38 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 99, 13 );
            this.label2.TabIndex = 3;
            this.label2.Text = "Standard Suchpfad";
            // 
            // tbStandardSuchpfad
            // 
            this.tbStandardSuchpfad.Location = new System.Drawing.Point( 113, 34 );
            this.tbStandardSuchpfad.Name = "tbStandardSuchpfad";
            this.tbStandardSuchpfad.Size = new System.Drawing.Size( 363, 20 );
            this.tbStandardSuchpfad.TabIndex = 4;
            this.tbStandardSuchpfad.TextChanged += new System.EventHandler( this.tbStandardSuchpfad_TextChanged );
            // 
            // btStandardSuchpfad
            // 
            this.btStandardSuchpfad.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btStandardSuchpfad.Image = ( (System.Drawing.Image)( resources.GetObject( "btStandardSuchpfad.Image" ) ) );
            this.btStandardSuchpfad.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btStandardSuchpfad.Location = new System.Drawing.Point( 482, 35 );
            this.btStandardSuchpfad.Name = "btStandardSuchpfad";
            this.btStandardSuchpfad.Size = new System.Drawing.Size( 20, 20 );
            this.btStandardSuchpfad.TabIndex = 5;
            this.btStandardSuchpfad.Text = "...";
            this.btStandardSuchpfad.UseVisualStyleBackColor = true;
            this.btStandardSuchpfad.Click += new System.EventHandler( this.btStandardSuchpfad_Click );
            // 
            // btStandard
            // 
            this.btStandard.Location = new System.Drawing.Point( 5, 275);
            this.btStandard.Name = "btStandard";
            this.btStandard.Size = new System.Drawing.Size( 75, 23 );
            this.btStandard.TabIndex = 11;
            this.btStandard.Text = "Standard";
            this.btStandard.UseVisualStyleBackColor = true;
            this.btStandard.Click += new System.EventHandler( this.btStandard_Click );
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "exe";
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btFertig
            // 
            this.btFertig.Location = new System.Drawing.Point( 95, 275 );
            this.btFertig.Name = "btFertig";
            this.btFertig.Size = new System.Drawing.Size( 68, 23 );
            this.btFertig.TabIndex = 14;
            this.btFertig.Text = "OK";
            this.btFertig.UseVisualStyleBackColor = true;
            this.btFertig.Click += new System.EventHandler( this.btFertig_Click );
            // 
            // tbExternalPlayer
            // 
            this.tbExternalPlayer.Location = new System.Drawing.Point( 113, 58 );
            this.tbExternalPlayer.Name = "tbExternalPlayer";
            this.tbExternalPlayer.Size = new System.Drawing.Size( 363, 20 );
            this.tbExternalPlayer.TabIndex = 5;
            // 
            // btExternalPlayer
            // 
            this.btExternalPlayer.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btExternalPlayer.Image = ( (System.Drawing.Image)( resources.GetObject( "btExternalPlayer.Image" ) ) );
            this.btExternalPlayer.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btExternalPlayer.Location = new System.Drawing.Point( 482, 59 );
            this.btExternalPlayer.Name = "btExternalPlayer";
            this.btExternalPlayer.Size = new System.Drawing.Size( 20, 20 );
            this.btExternalPlayer.TabIndex = 7;
            this.btExternalPlayer.Text = "...";
            this.btExternalPlayer.UseVisualStyleBackColor = true;
            this.btExternalPlayer.Click += new System.EventHandler( this.btExternalPlayer_Click );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 3, 63 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 58, 13 );
            this.label4.TabIndex = 17;
            this.label4.Text = "Midi Player";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 3, 87 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 34, 13 );
            this.label5.TabIndex = 18;
            this.label5.Text = "Editor";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 3, 110 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 58, 13 );
            this.label6.TabIndex = 19;
            this.label6.Text = "Sequenzer";
            // 
            // tbEditor
            // 
            this.tbEditor.Location = new System.Drawing.Point( 113, 82 );
            this.tbEditor.Name = "tbEditor";
            this.tbEditor.Size = new System.Drawing.Size( 363, 20 );
            this.tbEditor.TabIndex = 20;
            // 
            // tbSequenzer
            // 
            this.tbSequenzer.Location = new System.Drawing.Point( 113, 106 );
            this.tbSequenzer.Name = "tbSequenzer";
            this.tbSequenzer.Size = new System.Drawing.Size( 363, 20 );
            this.tbSequenzer.TabIndex = 21;
            // 
            // btEditor
            // 
            this.btEditor.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btEditor.Image = ( (System.Drawing.Image)( resources.GetObject( "btEditor.Image" ) ) );
            this.btEditor.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btEditor.Location = new System.Drawing.Point( 482, 83 );
            this.btEditor.Name = "btEditor";
            this.btEditor.Size = new System.Drawing.Size( 20, 20 );
            this.btEditor.TabIndex = 22;
            this.btEditor.Text = "...";
            this.btEditor.UseVisualStyleBackColor = true;
            this.btEditor.Click += new System.EventHandler( this.btEditor_Click );
            // 
            // btSequenzer
            // 
            this.btSequenzer.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btSequenzer.Image = ( (System.Drawing.Image)( resources.GetObject( "btSequenzer.Image" ) ) );
            this.btSequenzer.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btSequenzer.Location = new System.Drawing.Point( 483, 107 );
            this.btSequenzer.Name = "btSequenzer";
            this.btSequenzer.Size = new System.Drawing.Size( 20, 20 );
            this.btSequenzer.TabIndex = 23;
            this.btSequenzer.Text = "...";
            this.btSequenzer.UseVisualStyleBackColor = true;
            this.btSequenzer.Click += new System.EventHandler( this.btSequenzer_Click );
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add( this.tbAllgemein );
            this.tabControl1.Controls.Add( this.tpSuchen );
            this.tabControl1.Controls.Add( this.tpTextfenster );
            this.tabControl1.Location = new System.Drawing.Point( 1, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size( 569, 243 );
            this.tabControl1.TabIndex = 24;
            // 
            // tbAllgemein
            // 
            this.tbAllgemein.Controls.Add( this.labelLanguage );
            this.tbAllgemein.Controls.Add( this.rbEnglish );
            this.tbAllgemein.Controls.Add( this.rbDeutsch );
            this.tbAllgemein.Controls.Add( this.label1 );
            this.tbAllgemein.Controls.Add( this.btSequenzer );
            this.tbAllgemein.Controls.Add( this.tbStandardVerzeichnis );
            this.tbAllgemein.Controls.Add( this.btEditor );
            this.tbAllgemein.Controls.Add( this.btOpenFileBrowser );
            this.tbAllgemein.Controls.Add( this.tbSequenzer );
            this.tbAllgemein.Controls.Add( this.label2 );
            this.tbAllgemein.Controls.Add( this.tbEditor );
            this.tbAllgemein.Controls.Add( this.tbStandardSuchpfad );
            this.tbAllgemein.Controls.Add( this.label6 );
            this.tbAllgemein.Controls.Add( this.btStandardSuchpfad );
            this.tbAllgemein.Controls.Add( this.label5 );
            this.tbAllgemein.Controls.Add( this.label4 );
            this.tbAllgemein.Controls.Add( this.btExternalPlayer );
            this.tbAllgemein.Controls.Add( this.tbExternalPlayer );
            this.tbAllgemein.Location = new System.Drawing.Point( 4, 22 );
            this.tbAllgemein.Name = "tbAllgemein";
            this.tbAllgemein.Padding = new System.Windows.Forms.Padding( 3 );
            this.tbAllgemein.Size = new System.Drawing.Size( 561, 217 );
            this.tbAllgemein.TabIndex = 0;
            this.tbAllgemein.Text = "Allgemein";
            this.tbAllgemein.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point( 3, 138 );
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size( 50, 13 );
            this.labelLanguage.TabIndex = 26;
            this.labelLanguage.Text = "Sprache:";
            // 
            // rbEnglish
            // 
            this.rbEnglish.AutoSize = true;
            this.rbEnglish.Location = new System.Drawing.Point( 200, 138);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.Size = new System.Drawing.Size( 65, 17 );
            this.rbEnglish.TabIndex = 25;
            this.rbEnglish.Text = "Englisch";
            this.rbEnglish.UseVisualStyleBackColor = true;
            // 
            // rbDeutsch
            // 
            this.rbDeutsch.AutoSize = true;
            this.rbDeutsch.Checked = true;
            this.rbDeutsch.Location = new System.Drawing.Point( 113, 138);
            this.rbDeutsch.Name = "rbDeutsch";
            this.rbDeutsch.Size = new System.Drawing.Size( 65, 17 );
            this.rbDeutsch.TabIndex = 24;
            this.rbDeutsch.TabStop = true;
            this.rbDeutsch.Text = "Deutsch";
            this.rbDeutsch.UseVisualStyleBackColor = true;
            // 
            // tpSuchen
            // 
            this.tpSuchen.Controls.Add( this.tbSavedFilters );
            this.tpSuchen.Controls.Add( this.label13 );
            this.tpSuchen.Controls.Add( this.label12 );
            this.tpSuchen.Controls.Add( this.tbUserButtons );
            this.tpSuchen.Controls.Add( this.cbFilterSpeichern );
            this.tpSuchen.Controls.Add( this.label11 );
            this.tpSuchen.Controls.Add( this.cbSearchInTexte );
            this.tpSuchen.Controls.Add( this.cbSearchInVerzeichnis );
            this.tpSuchen.Controls.Add( this.cbSearchInTrack1 );
            this.tpSuchen.Controls.Add( this.cbSearchInDateiname );
            this.tpSuchen.Controls.Add( this.label9 );
            this.tpSuchen.Location = new System.Drawing.Point( 4, 22 );
            this.tpSuchen.Name = "tpSuchen";
            this.tpSuchen.Padding = new System.Windows.Forms.Padding( 3 );
            this.tpSuchen.Size = new System.Drawing.Size( 561, 217 );
            this.tpSuchen.TabIndex = 1;
            this.tpSuchen.Text = "Suchen";
            this.tpSuchen.UseVisualStyleBackColor = true;
            // 
            // tbSavedFilters
            // 
            this.tbSavedFilters.Location = new System.Drawing.Point( 8, 187 );
            this.tbSavedFilters.Name = "tbSavedFilters";
            this.tbSavedFilters.Size = new System.Drawing.Size( 319, 20 );
            this.tbSavedFilters.TabIndex = 10;
            this.tbSavedFilters.TextChanged += new System.EventHandler( this.tbSavedFilters_TextChanged );
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 6, 170 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 98, 13 );
            this.label13.TabIndex = 9;
            this.label13.Text = "Gespeicherte Filter:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 4, 121 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 157, 13 );
            this.label12.TabIndex = 8;
            this.label12.Text = "Folgende Filter Button erzeugen";
            // 
            // tbUserButtons
            // 
            this.tbUserButtons.Location = new System.Drawing.Point( 7, 137 );
            this.tbUserButtons.Name = "tbUserButtons";
            this.tbUserButtons.Size = new System.Drawing.Size( 320, 20 );
            this.tbUserButtons.TabIndex = 7;
            // 
            // cbFilterSpeichern
            // 
            this.cbFilterSpeichern.AutoSize = true;
            this.cbFilterSpeichern.Location = new System.Drawing.Point( 116, 95 );
            this.cbFilterSpeichern.Name = "cbFilterSpeichern";
            this.cbFilterSpeichern.Size = new System.Drawing.Size( 15, 14 );
            this.cbFilterSpeichern.TabIndex = 6;
            this.cbFilterSpeichern.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 7, 95 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 78, 13 );
            this.label11.TabIndex = 5;
            this.label11.Text = "Filter speichern";
            // 
            // cbSearchInTexte
            // 
            this.cbSearchInTexte.AutoSize = true;
            this.cbSearchInTexte.Location = new System.Drawing.Point( 116, 64 );
            this.cbSearchInTexte.Name = "cbSearchInTexte";
            this.cbSearchInTexte.Size = new System.Drawing.Size( 91, 17 );
            this.cbSearchInTexte.TabIndex = 4;
            this.cbSearchInTexte.Text = "Texte-Fenster";
            this.cbSearchInTexte.UseVisualStyleBackColor = true;
            // 
            // cbSearchInVerzeichnis
            // 
            this.cbSearchInVerzeichnis.AutoSize = true;
            this.cbSearchInVerzeichnis.Location = new System.Drawing.Point( 116, 40 );
            this.cbSearchInVerzeichnis.Name = "cbSearchInVerzeichnis";
            this.cbSearchInVerzeichnis.Size = new System.Drawing.Size( 80, 17 );
            this.cbSearchInVerzeichnis.TabIndex = 3;
            this.cbSearchInVerzeichnis.Text = "Verzeichnis";
            this.cbSearchInVerzeichnis.UseVisualStyleBackColor = true;
            // 
            // cbSearchInTrack1
            // 
            this.cbSearchInTrack1.AutoSize = true;
            this.cbSearchInTrack1.Location = new System.Drawing.Point( 10, 64 );
            this.cbSearchInTrack1.Name = "cbSearchInTrack1";
            this.cbSearchInTrack1.Size = new System.Drawing.Size( 60, 17 );
            this.cbSearchInTrack1.TabIndex = 2;
            this.cbSearchInTrack1.Text = "Track1";
            this.cbSearchInTrack1.UseVisualStyleBackColor = true;
            // 
            // cbSearchInDateiname
            // 
            this.cbSearchInDateiname.AutoSize = true;
            this.cbSearchInDateiname.Location = new System.Drawing.Point( 10, 40 );
            this.cbSearchInDateiname.Name = "cbSearchInDateiname";
            this.cbSearchInDateiname.Size = new System.Drawing.Size( 77, 17 );
            this.cbSearchInDateiname.TabIndex = 1;
            this.cbSearchInDateiname.Text = "Dateiname";
            this.cbSearchInDateiname.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 6, 12 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 250, 13 );
            this.label9.TabIndex = 0;
            this.label9.Text = "Folgende Spalten in die Suche im Grid einbeziehen:";
            // 
            // tpTextfenster
            // 
            this.tpTextfenster.Controls.Add( this.cbShowMarkierungen );
            this.tpTextfenster.Controls.Add( this.cbShowLyrics );
            this.tpTextfenster.Controls.Add( this.cbShowSpurnamen );
            this.tpTextfenster.Controls.Add( this.cbShowMitwirkende );
            this.tpTextfenster.Controls.Add( this.cbShowCopyright );
            this.tpTextfenster.Controls.Add( this.label10 );
            this.tpTextfenster.Location = new System.Drawing.Point( 4, 22 );
            this.tpTextfenster.Name = "tpTextfenster";
            this.tpTextfenster.Padding = new System.Windows.Forms.Padding( 3 );
            this.tpTextfenster.Size = new System.Drawing.Size( 561, 217 );
            this.tpTextfenster.TabIndex = 2;
            this.tpTextfenster.Text = "Textfenster";
            this.tpTextfenster.UseVisualStyleBackColor = true;
            // 
            // cbShowMarkierungen
            // 
            this.cbShowMarkierungen.AutoSize = true;
            this.cbShowMarkierungen.Location = new System.Drawing.Point( 13, 120 );
            this.cbShowMarkierungen.Name = "cbShowMarkierungen";
            this.cbShowMarkierungen.Size = new System.Drawing.Size( 91, 17 );
            this.cbShowMarkierungen.TabIndex = 5;
            this.cbShowMarkierungen.Text = "Markierungen";
            this.cbShowMarkierungen.UseVisualStyleBackColor = true;
            // 
            // cbShowLyrics
            // 
            this.cbShowLyrics.AutoSize = true;
            this.cbShowLyrics.Location = new System.Drawing.Point( 13, 96 );
            this.cbShowLyrics.Name = "cbShowLyrics";
            this.cbShowLyrics.Size = new System.Drawing.Size( 53, 17 );
            this.cbShowLyrics.TabIndex = 4;
            this.cbShowLyrics.Text = "Lyrics";
            this.cbShowLyrics.UseVisualStyleBackColor = true;
            // 
            // cbShowSpurnamen
            // 
            this.cbShowSpurnamen.AutoSize = true;
            this.cbShowSpurnamen.Location = new System.Drawing.Point( 13, 72 );
            this.cbShowSpurnamen.Name = "cbShowSpurnamen";
            this.cbShowSpurnamen.Size = new System.Drawing.Size( 140, 17 );
            this.cbShowSpurnamen.TabIndex = 3;
            this.cbShowSpurnamen.Text = "Spurnamen/Instrumente";
            this.cbShowSpurnamen.UseVisualStyleBackColor = true;
            // 
            // cbShowMitwirkende
            // 
            this.cbShowMitwirkende.AutoSize = true;
            this.cbShowMitwirkende.Location = new System.Drawing.Point( 13, 48 );
            this.cbShowMitwirkende.Name = "cbShowMitwirkende";
            this.cbShowMitwirkende.Size = new System.Drawing.Size( 83, 17 );
            this.cbShowMitwirkende.TabIndex = 2;
            this.cbShowMitwirkende.Text = "Mitwirkende";
            this.cbShowMitwirkende.UseVisualStyleBackColor = true;
            // 
            // cbShowCopyright
            // 
            this.cbShowCopyright.AutoSize = true;
            this.cbShowCopyright.Location = new System.Drawing.Point( 13, 24 );
            this.cbShowCopyright.Name = "cbShowCopyright";
            this.cbShowCopyright.Size = new System.Drawing.Size( 70, 17 );
            this.cbShowCopyright.TabIndex = 1;
            this.cbShowCopyright.Text = "Copyright";
            this.cbShowCopyright.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 10, 7 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 213, 13 );
            this.label10.TabIndex = 0;
            this.label10.Text = "Folgende Texte aus der Mididatei anzeigen:";
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point( 179, 275);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btCancel.TabIndex = 25;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler( this.btCancel_Click );
            // 
            // dlgOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size( 582, 319 );
            this.Controls.Add( this.btCancel );
            this.Controls.Add( this.tabControl1 );
            this.Controls.Add( this.btFertig );
            this.Controls.Add( this.btStandard );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgOption";
            this.ShowInTaskbar = false;
            this.Text = "Find in Midi Optionen";
            this.TransparencyKey = System.Drawing.Color.Teal;
            this.tabControl1.ResumeLayout( false );
            this.tbAllgemein.ResumeLayout( false );
            this.tbAllgemein.PerformLayout();
            this.tpSuchen.ResumeLayout( false );
            this.tpSuchen.PerformLayout();
            this.tpTextfenster.ResumeLayout( false );
            this.tpTextfenster.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion
    }
}

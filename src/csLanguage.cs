/*
 * Supplies the user-visible strings for menus, toolbars, tooltips, the options dialog and
 * messages, each in German or English according to one boolean flag. The constructor or
 * setLanguage sets that flag by comparing a language name with "Deutsch". Every getter then reads
 * the flag at the moment it is called and returns the matching literal; no other state affects the
 * result. Text fetched before a language switch keeps its old language, so callers must fetch it
 * again to update a control. Menu strings use & to mark access keys, and some messages carry
 * leading or trailing spaces or line breaks so callers can join them with other text.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace FindInMidi
{
    /// <summary>
    /// Holds no static state; each instance keeps its own flag, so two instances can return
    /// different languages at the same time.
    /// </summary>
    class csLanguage
    {
        /// <summary>
        /// Last name passed to the constructor or setLanguage, stored as given, including null;
        /// none of the getters below reads it, they go by m_bIsGerman alone.
        /// </summary>
        private string m_sLanguage = null;
        /// <summary>
        /// True selects the German literals; it starts false, so a new instance returns English
        /// unless its name matches exactly.
        /// </summary>
        private bool m_bIsGerman = false;

        /// <summary>
        /// Sets the flag only when sLanguage is exactly "Deutsch". The == comparison is ordinal and
        /// case-sensitive, so "deutsch", "German" or null leave the default English. No else branch
        /// is needed here because the field already starts false.
        /// </summary>
        public csLanguage(string sLanguage)
        {
            this.m_sLanguage = sLanguage;
            if (sLanguage == "Deutsch")
            {
                this.m_bIsGerman = true;
            }
        }

        /// <summary>
        /// Unlike the constructor, this sets the flag in both directions, so a switch back to
        /// English works: setLanguage("Deutsch") makes it true, and a later setLanguage("English")
        /// or setLanguage(null) makes it false. Strings fetched before the call do not change.
        /// </summary>
        public void setLanguage(string sLanguage)
        {
            this.m_sLanguage = sLanguage;
            if (sLanguage == "Deutsch")
            {
                this.m_bIsGerman = true;
            }
            else
            {
                this.m_bIsGerman = false;
            }
        }

        /// <summary>
        /// Exposes the flag to code outside this class that must branch on the language itself
        /// instead of asking for a ready-made string.
        /// </summary>
        public bool getIsGerman()
        {
            return this.m_bIsGerman;
        }

        /// <summary>
        /// Like most getters below, tests the flag once and returns a literal: in German mode the
        /// first branch returns, otherwise control falls through to the English text.
        /// </summary>
        public string getultraToolbar1_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Suche im Grid";
            }
            return "Search in Grid";
        }

        /// <summary>
        /// Returns the same word in both languages, so no flag test is made; the explorer and
        /// sequencer labels below work the same way.
        /// </summary>
        public string getultraToolbar2_Text()
        {
            return "Filter";
        }

        /// <summary>
        /// Short toolbar label; the longer tooltip for the same action comes from
        /// gettSPlayButtonPlay_Text.
        /// </summary>
        public string gettSMPlay_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Abspielen";
            }
            return "Play";
        }

        public string gettSMEdit_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Editieren";
            }
            return "Edit";
        }

        public string gettSMExplorer_Text()
        {
            return "Explorer";
        }

        public string gettSMSequenzer_Text()
        {
            return "Sequenzer";
        }

        /// <summary>
        /// In Windows Forms menu text the &amp; marks the next character as the access key, so D
        /// becomes the Alt letter in German and F in English; that letter is shown underlined and
        /// the ampersand itself is not displayed.
        /// </summary>
        public string gettoolStripMenuItem1_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Datei";
            }
            return "&File";
        }

        /// <summary>
        /// The label, a run of spaces and the shortcut text all sit in one string, so the shortcut
        /// appears to the right of the label without a separate shortcut property. Both language
        /// versions carry the same shortcut text.
        /// </summary>
        public string getOeffnenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Ö&ffnen                  Strg+O";
            }
            return "&Open                    Strg+O";
        }

        /// <summary>
        /// Built like the open entry: access-key letter, padding spaces, then the shortcut text in
        /// one string.
        /// </summary>
        public string getspeichernToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Speichern               Strg+S";
            }
            return "&Save                    Strg+S";
        }

        public string getspeichernunterToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Speichern &unter";
            }
            return "Save &as";
        }

        /// <summary>
        /// Both branches return "&amp;Export", so the result does not depend on the language.
        /// </summary>
        public string getexportToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Export";
            }
            return "&Export";
        }

        /// <summary>
        /// The access key is B in German and C in English, because each &amp; sits before a
        /// different first letter.
        /// </summary>
        public string getbeendenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Beenden";
            }
            return "&Close";
        }

        public string getbearbeitenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Bearbeiten";
            }
            return "Edit";
        }

        public string getsuchenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Suchen";
            }
            return "Search";
        }

        public string getoptionenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Optionen";
            }
            return "&Options";
        }

        /// <summary>
        /// The access key is O in German and F in English.
        /// </summary>
        public string getverzeichnisseToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Ordner";
            }
            return "&Folder";
        }

        /// <summary>
        /// Ends with a colon and a space, so a value appended directly to it is separated from the
        /// label.
        /// </summary>
        public string gettoolStripLabelDatei_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Dateianalyse: ";
            }
            return "Analyse Files: ";
        }

        public string gettoolStripLabelAnzahl_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Gefundene Dateien: ";
            }
            return "Number of Files: ";
        }

        /// <summary>
        /// Unlike the two labels above, this one ends with a colon and no space, so a value joined
        /// to it follows without a gap unless the caller adds one.
        /// </summary>
        public string gettoolStripLabelAktuelleDatei_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Aktuelle Datei:";
            }
            return "Current File:";
        }

        /// <summary>
        /// Label for the button that stops a running file search.
        /// </summary>
        public string gettoolStripButton1_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Suche abbrechen";
            }
            return "Cancel Search";
        }

        public string gettSMainButton_Oeffnen_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Datei öffnen";
            }
            return "Open File";
        }

        public string gettSMainButton_Save_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Speichern";
            }
            return "Save";
        }

        public string gettSMain_ButtonSuchPfad_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Suchpfad einstellen";
            }
            return "Set Searchpath";
        }

        /// <summary>
        /// This text and the next one label the two search modes: the chosen folder only, or the
        /// folder together with its subdirectories.
        /// </summary>
        public string gettSMainButton_FileSearchSinglePath_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Dateien im Verzeichnis suchen";
            }
            return "Search Files in Folder";
        }

        public string gettSMainButton_FileSearchMuliplePaths_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Dateien auch in Unterverzeichnissen suchen";
            }
            return "Search Files in Subdirectories";
        }

        public string gettSMainButton_Drucken_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Drucken";
            }
            return "Print";
        }

        /// <summary>
        /// Tooltip text, not a caption: it describes what the button opens.
        /// </summary>
        public string gettSMainButtonOptions_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Ruft den Dialog Optionen auf";
            }
            return "Start Options-Dialog";
        }

        /// <summary>
        /// Both versions name the help file FindInMidi.PDF; this method only returns text and does
        /// not open the file.
        /// </summary>
        public string gettSMainButtonHilfe_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Zeige FindInMidi.PDF an";
            }
            return "Launch FindInMidi.PDF";
        }

        public string gettoolStripFunktionenButton_CreateUserButton_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Einen Button mit dem aktuellen Filter erzeugen";
            }
            return "Create Button with current Filter";
        }

        public string gettoolStripFunktionenButton_Doppelte_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Doppelte Dateien suchen";
            }
            return "Search Duplicates";
        }

        /// <summary>
        /// Short button text; the longer description of the same filter comes from
        /// toolStripFunktionenButton_Filter_Text.
        /// </summary>
        public string gettoolStripFunktionenButton_Filter_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Filter in neuem Tab anwenden";
            }
            return "Open Filter in new Tab";
        }

        /// <summary>
        /// The key hint in parentheses is only part of the text; returning it does not register the
        /// Space shortcut.
        /// </summary>
        public string gettSPlayButtonPlay_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Gibt die selektierte Datei wieder (Leertaste)";
            }
            return "Play selected File (Space)";
        }

        public string gettSPlayButtonEdit_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Öffnet die selektierte Datei im Editor (Strg + E)";
            }
            return "Edit selected file  (Strg + E)";
        }

        public string gettSPlayButtonExplorer_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Öffnet den Explorer (Strg + L)";
            }
            return "Start Explorer (Strg + L)";
        }

        public string gettSPlayButtonSequenzer_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Öffnet die selektierte Datei im Sequenzer (Strg + Q)";
            }
            return "Open selected file in Sequenzer (Strg + Q)";
        }

        /// <summary>
        /// The tooltips from here to getToolTip_uBtMarker describe the buttons that choose which
        /// kind of MIDI text the text window shows.
        /// </summary>
        public string getToolTip_uBtMitwirkende()
        {
            if (this.m_bIsGerman)
            {
                return "Mitwirkende im Textfenster anzeigen";
            }
            return "Show Actors";
        }

        public string getToolTip_uBtLyrics()
        {
            if (this.m_bIsGerman)
            {
                return "Lyrics im Textfenster anzeigen";
            }
            return "Show Lyrics";
        }

        public string getToolTip_uBtCopyright()
        {
            if (this.m_bIsGerman)
            {
                return "Copyright Informationen im Textfenster anzeigen";
            }
            return "Show Copyright";
        }

        public string getToolTip_uBtSpurnamen()
        {
            if (this.m_bIsGerman)
            {
                return "Spurnamen im Textfenster anzeigen";
            }
            return "Show Tracknames";
        }

        public string getToolTip_uBtMarker()
        {
            if (this.m_bIsGerman)
            {
                return "Markierungen im Textfenster anzeigen";
            }
            return "Show Marker";
        }

        public string getToolTip_tbTracks2()
        {
            if (this.m_bIsGerman)
            {
                return "Text-Tracks der ausgewählten Datei.";
            }
            return "Show Text-Tracks";
        }

        /// <summary>
        /// Ends with ": " in both languages so that column names can be appended directly after the
        /// prompt.
        /// </summary>
        public string getToolTip_btSearch()
        {
            if (this.m_bIsGerman)
            {
                return "Startet die Suche in folgenden Spalten: ";
            }
            return "Start Search in following columns: ";
        }

        public string getSaveAs_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Speichern unter";
            }
            return "Save as: ";
        }

        /// <summary>
        /// Lacks the get prefix of its neighbours, so callers must use this exact name; it returns
        /// a full sentence naming the two filtered columns.
        /// </summary>
        public string toolStripFunktionenButton_Filter_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Filtert die Information in Spalte Name und Track1";
            }
            return "Filters Information in Column Name and Track1";
        }

        /// <summary>
        /// The methods with SharedProps in their names supply caption or tooltip text for toolbar
        /// tools; each returns a plain string and changes no control.
        /// </summary>
        public string getTextBoxTool2_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Eingabe des Suchbegriffes";
            }
            return "Enter Search-Text";
        }

        /// <summary>
        /// Lowercase in both languages, unlike most captions here.
        /// </summary>
        public string getButtonTool4_SharedProps_Caption()
        {
            if (this.m_bIsGerman)
            {
                return "suchen";
            }
            return "search";
        }

        /// <summary>
        /// The state-button tooltips from here to Tool10 describe the filters of the current tab,
        /// from non-MIDI files to MIDI format 0 or 1, lyrics, or all files.
        /// </summary>
        public string getStateButtonTool6_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Filtert im aktuellen Tab Dateien, die nicht Midi-Dateien sind";
            }
            return "Show only non-midi-files";
        }

        public string getStateButtonTool7_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Zeige Dateien mit Midi-Format 1";
            }
            return "Show Midi-Files Format 1";
        }

        public string getStateButtonTool8_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Zeige Dateien mit Midi-Format 0";
            }
            return "Show Midi-Files Format 0";
        }

        public string getStateButtonTool9_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Zeige Dateien mit Lyrik";
            }
            return "Show Midi-Files with Lyrics";
        }

        public string getStateButtonTool10_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Zeige alle Dateien des aktuellen Tabs";
            }
            return "Show all";
        }

        /// <summary>
        /// Caption and tooltip of the same tool come from separate methods, so a caller that
        /// switches the language must fetch both again.
        /// </summary>
        public string getStateButtonTool10_SharedProps_Caption()
        {
            if (this.m_bIsGerman)
            {
                return "Alle";
            }
            return "All";
        }

        public string getStateButtonTool5_SharedProps_Caption()
        {
            if (this.m_bIsGerman)
            {
                return "Gruppieren";
            }
            return "Group";
        }

        public string getStateButtonTool5_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Schaltet die Gruppierfunktion an/aus";
            }
            return "Turns on/off group-function";
        }

        /// <summary>
        /// Caption and tooltip for the tool that copies the current view into a new tab.
        /// </summary>
        public string getStateButtonTool62_SharedProps_Caption()
        {
            if (this.m_bIsGerman)
            {
                return "In Tab öffnen";
            }
            return "Open in Tab";
        }

        public string getStateButtonTool62_SharedProps_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Öffnet die aktuelle Ansicht in einem neuen Tab";
            }
            return "Open current view in new tab";
        }

        /// <summary>
        /// Tooltip for the filter box; it names the same two columns as
        /// toolStripFunktionenButton_Filter_Text.
        /// </summary>
        public string gettoolStripFunktionenCB_Filter_ToolTipText()
        {
            if (this.m_bIsGerman)
            {
                return "Filter der Spalten Track1 und Name";
            }
            return "Filter for columns Track1 and Name";
        }

        /// <summary>
        /// Returns the same strings as gettoolStripMenuItem1_Text, with D or F as the access key.
        /// </summary>
        public string getDateiToolStrip_Text()
        {
            if (this.m_bIsGerman)
            {
                return "&Datei";
            }
            return "&File";
        }

        /// <summary>
        /// German returns a full sentence while English returns a short prompt, so the German text
        /// needs much more room where it is shown.
        /// </summary>
        public string getGroupByBoxPrompt()
        {
            if (this.m_bIsGerman)
            {
                return "Ziehen Sie den Spaltenkopf der Spalte hierher, nach der Sie gruppieren möchten.";
            }
            return "Drag Column header";
        }

        public string getKopierenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Kopieren";
            }
            return "Copy";
        }

        public string getEinfuegenToolStripMenuItem_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Einfügen";
            }
            return "Paste";
        }


        /// <summary>
        /// Ends with \r\n, so text the caller appends, such as the rows to be removed, starts on a
        /// new line: appending "a.mid" gives the header on one line and "a.mid" on the next.
        /// </summary>
        public string getLoeschHinweis()
        {
            if (this.m_bIsGerman)
            {
                return "Folgende Zeilen werden aus der Liste gelöscht: \r\n";
            }
            return "Follwing Lines will be deleted from list: \r\n";
        }

        /// <summary>
        /// Title text paired with getLoeschHinweis; both parts vary with the same flag.
        /// </summary>
        public string getLoeschHinweis_Caption()
        {
            if (this.m_bIsGerman)
            {
                return "Find in Midi - Zeilen Löschen";
            }
            return "Find in Midi - Delete Lines";
        }

        /// <summary>
        /// Starts with a space and has no subject, so it reads correctly after a name: "list.txt" +
        /// this gives "list.txt was successfully created!".
        /// </summary>
        public string getSchreibenMessage()
        {
            if (this.m_bIsGerman)
            {
                return " wurde erfolgreich erzeugt!";
            }
            return " was successfully created!";
        }

        /// <summary>
        /// The two action texts share the prefix "Aktion:" or "Action:" and differ only in the step
        /// they name, tracks or files.
        /// </summary>
        public string getAktion_TracksEinlesen()
        {
            if (this.m_bIsGerman)
            {
                return "Aktion: Tracks einlesen!";
            }
            return "Action: Scan Tracks!";
        }

        public string getAktion_DateienEinlesen()
        {
            if (this.m_bIsGerman)
            {
                return "Aktion: Dateien einlesen!";
            }
            return "Action: Search Files!";
        }

        /// <summary>
        /// Message for a search that returned no files.
        /// </summary>
        public string getNoFilesFound()
        {
            if (this.m_bIsGerman)
            {
                return "Keine Dateien gefunden!";
            }
            return "No Files found!";
        }

        /// <summary>
        /// Title used for the list of duplicate files.
        /// </summary>
        public string getDoppelteDateien()
        {
            if (this.m_bIsGerman)
            {
                return "Doppelte Dateien";
            }
            return "Duplicates";
        }

        public string getSucheStarten()
        {
            if (this.m_bIsGerman)
            {
                return "Suche starten";
            }
            return "Start search";
        }

        /// <summary>
        /// The F3 key is only named in the text; returning it binds no key.
        /// </summary>
        public string getWeitersuchen()
        {
            if (this.m_bIsGerman)
            {
                return "Weitersuchen (F3)";
            }
            return "Continue search (F3)";
        }

        /// <summary>
        /// The getdlgOptionen_ methods supply the texts of the options dialog: labels, tab titles,
        /// check boxes, radio buttons and tooltips.
        /// </summary>
        public string getdlgOptionen_Label1_Text()
        {
            if (this.m_bIsGerman)
            {
                return "FindInMidi - Dateien";
            }
            return "FindInMidi - Files";
        }

        public string getdlgOptionen_Label2_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Standard Suchpfad";
            }
            return "Search Path";
        }

        public string getdlgOptionen_Label3_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Unterverzeichnisse einbeziehen";
            }
            return "Include Subdirectories";
        }

        public string getdlgOptionen_Label7_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Filtern bei Eingabe";
            }
            return "Filter immediate";
        }

        public string getdlgOptionen_Label8_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Tracks in die Suche einbeziehen";
            }
            return "Include Tracks into search";
        }

        /// <summary>
        /// Tab titles of the options dialog come from this method, getdlgOptionen_tpSuchen_Text and
        /// getdlgOptionen_tpTextfenster_Text.
        /// </summary>
        public string getdlgOptionen_tbAllgemein_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Allgemein";
            }
            return "General";
        }

        public string getdlgOptionen_labelLanguage_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Sprache:";
            }
            return "Language:";
        }

        /// <summary>
        /// Each radio label is given in the current language. In German mode the German option
        /// reads "Deutsch", the same word the constructor and setLanguage test for; in English mode
        /// it reads "German", which those methods would treat as English.
        /// </summary>
        public string getdlgOptionen_rbEnglish_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Englisch";
            }
            return "English";
        }

        public string getdlgOptionen_rbDeutsch_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Deutsch";
            }
            return "German";
        }

        public string getdlgOptionen_tpSuchen_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Suchen";
            }
            return "Search";
        }

        public string getdlgOptionen_label13_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Gespeicherte Filter:";
            }
            return "Saved Filter:";
        }

        public string getdlgOptionen_label12_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Folgende Filter Button erzeugen:";
            }
            return "Create following Filter Button:";
        }

        public string getdlgOptionen_label11_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Filter speichern:";
            }
            return "Save Filter:";
        }

        public string getdlgOptionen_cbSearchInTexte_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Texte-Fenster:";
            }
            return "Text-Window:";
        }

        public string getdlgOptionen_cbSearchInVerzeichnis_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Verzeichnis";
            }
            return "Folder";
        }

        public string getdlgOptionen_cbSearchInDateiname_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Dateiname";
            }
            return "Filename";
        }

        public string getdlgOptionen_label9_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Folgende Spalten in die Suche im Grid einbeziehen:";
            }
            // The escaped quotes put literal double quotes around search in grid in the English
            // text, and the backslashes do not appear in the result.
            return "Include following columns into \"search in grid\":";
        }

        public string getdlgOptionen_tpTextfenster_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Textfenster";
            }
            return "Text-Window";
        }

        public string getdlgOptionen_cbShowMarkierungen_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Markierungen";
            }
            return "Marker";
        }

        public string getdlgOptionen_cbShowLyrics_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Lyrik";
            }
            return "Lyrics";
        }

        public string getdlgOptionen_cbShowSpurnamen_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Spurnamen/Instrumente";
            }
            return "Tracknames/Instruments";
        }

        public string getdlgOptionen_cbShowMitwirkende_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Mitwirkende";
            }
            return "Actors";
        }

        public string getdlgOptionen_label10_Text()
        {
            if (this.m_bIsGerman)
            {
                return "Folgende Texte aus der Mididatei anzeigen:";
            }
            return "Show following Text from Midi-File";
        }

        /// <summary>
        /// Window title of the options dialog.
        /// </summary>
        public string getdlgOptionen_Caption_Text()
        {
            if (this.m_bIsGerman)
            {
                return "FindInMidi - Optionen";
            }
            return "FindInMidi - Options";
        }

        public string getdlgOptionen_tbStandardVerzeichnis_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie hier das Verzeichnis an, in dem die Suchergebnisse gespeichert werden.";
            }
            return "Enter the folder, where FindInMidi-Files can be stored";
        }

        /// <summary>
        /// Tooltip for the field that holds the search path used as the default.
        /// </summary>
        public string getdlgOptionen_tbStandardSuchpfad_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Tragen Sie hier ein, mit welchem Verzeichnis das Feld in der Hauptmaske für die Suche vorbelegt werden soll.";
            }
            return "Enter the standard-search-path as default, when starting FindInMidi";
        }

        /// <summary>
        /// The doubled backslashes are C# escapes, so each pair in the shown path yields one
        /// backslash in the returned text.
        /// </summary>
        public string getdlgOptionen_tbExternalPlayer_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie hier den vollständigen Pfad zu einem Midi-Player an (z.B. C:\\Programme\\Windows Media Player\\WMPlayer.exe).";
            }
            return "Enter complete path for a Midi-Player (eg.: C:\\Program files\\Windows Media Player\\WMPlayer.exe).";
        }

        public string getdlgOptionen_cbFilter_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie an, ob der Filter direkt bei der Eingabe ausgeführt werden soll.";
            }
            return "Check, if the filter shall run immediate on Enter.";
        }

        /// <summary>
        /// The two texts are not word-for-word translations: English says tracks are then scanned
        /// on double-click, German advises unchecking the box if performance suffers.
        /// </summary>
        public string getdlgOptionen_cbIncludeTracks_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie an, ob die Tracks schon beim Suchlauf eingelesen werden sollen. Wenn es Performance-Probleme gibt, nehmen Sie hier den Haken weg.";
            }
            return "Scan Tracks on file search. If not, Tracks are scanned on double-click on a row in the grid.";
        }

        public string getdlgOptionen_checkBox1_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie an, ob die Suche nur im eingetragenen Pfad durchgeführt werden soll, oder auch in den entsprechenden Unterverzeichnissen.";
            }
            return "Check, if the search shall include the subdirectories of the entered path.";
        }

        public string getdlgOptionen_tbEditor_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie hier den vollständigen Pfad zu einem Texteditor an.";
            }
            return "Enter complete path for a Text-Editor.";
        }

        public string getdlgOptionen_tbSequenzer_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Geben Sie hier den vollständigen Pfad zu einem Sequenzer an.";
            }
            return "Enter complete path for a Sequenzer.";
        }

        /// <summary>
        /// Tooltip for the list of saved filters that the user can edit.
        /// </summary>
        public string getdlgOptionen_tbSavedFilters_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Die von Ihnen verwendeten Filter werden gespeichert. Hier können Sie die Einträge bearbeiten.";
            }
            return "Edit Your saved filters.";
        }

        public string getdlgOptionen_tbUserButtons_ToolTip()
        {
            if (this.m_bIsGerman)
            {
                return "Sie können hier Filter für den schnelleren Zugriff auf einen Button legen.";
            }
            return "Edit Your User Buttons (Function as filter).";
        }

        /// <summary>
        /// This label and the next one name the two ways of deleting: from the grid only, or from
        /// the grid and the disk.
        /// </summary>
        public string getbtAusListeLoeschen()
        {
            if (this.m_bIsGerman)
            {
                return "Aus Grid löschen";
            }
            return "Delete from Grid";
        }

        public string getbtAusListeUndVonPlatteLoeschen()
        {
            if (this.m_bIsGerman)
            {
                return "Aus Grid und von HD löschen";
            }
            return "Delete from Grid and Harddrive";
        }

        /// <summary>
        /// Uses \n for line breaks, unlike getLoeschHinweis with \r\n, and doubled \n for blank
        /// lines; both versions carry the same contact lines.
        /// </summary>
        public string getAboutText()
        {
            if (this.m_bIsGerman)
            {
                return "FindInMidi\n\nBesuchen Sie meine Website: http://www.product.example\n\nBei Fragen, Anregungen oder gerne auch Feedback \nwenden Sie sich bitte per mail an:\n\nsupport@product.example";
            }
            return "FindInMidi\n\nPlease visit my Website: http://www.product.example\n\nQuestions, Suggestions or Feedback \nsend to:\n\nsupport@product.example";
        }

        /// <summary>
        /// Generic cancel label; like every getter here it is evaluated when called, so the word
        /// follows the flag at that moment.
        /// </summary>
        public string getAbbrechen()
        {
            if (this.m_bIsGerman)
            {
                return "Abbrechen";
            }
            return "Cancel";
        }
    }
}

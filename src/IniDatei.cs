/*
 * Keeps the program's settings as named values under HKEY_CURRENT_USER\Software\FindinMidi.
 * Creating an instance runs InitRegistry, which writes a full set of defaults only when that key
 * does not exist yet, so an instance must be created before getters or setters can rely on the
 * key. Getters and setters hold no state: each call reopens Software and FindinMidi, reads or
 * writes one value and returns. Most settings are texts, with flags stored as "true" or "false";
 * SaveUsedFilters and Sprache are DWORD numbers. The ArrayList overloads and addUserButton turn
 * lists into ';'-joined texts and store them through the string setters.
 */
#region Using-Direktiven

using System;
using Microsoft.Win32;
using System.Collections;

#endregion

namespace FindInMidi
{
    /// <summary>
    /// Holds no fields, so instances share nothing but the registry itself; a value written through
    /// one instance is read by another on its next call.
    /// </summary>
    class IniDatei
    {
        #region Konstruktoren/Destruktoren

        /// <summary>
        /// The setters below open FindinMidi with OpenSubKey, which returns null for a missing key,
        /// so without this seeding their SetValue call would throw NullReferenceException.
        /// </summary>
        public IniDatei()
        {
            this.InitRegistry();
        }

        private void InitRegistry()
        {
            RegistryKey rkSoftware;
            RegistryKey rkFindInMidi;

            // Software is opened writable because creating FindinMidi under it needs write access;
            // the read-only open the getters use would not allow CreateSubKey.
            rkSoftware = Registry.CurrentUser.OpenSubKey("Software", true);
            // Defaults are written only when the whole key is missing; an existing key with some
            // values deleted keeps those gaps, and the getters for them then return null or throw
            // on the int casts.
            if ((rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi")) == null)
            {
                // CreateSubKey returns the new key already open for writing, so the SetValue calls
                // below need no second open.
                rkFindInMidi = rkSoftware.CreateSubKey("FindinMidi");
                // Application.StartupPath is taken at first start only; if the program later runs
                // from another folder, the first folder stays stored.
                rkFindInMidi.SetValue("FindMidiDir", System.Windows.Forms.Application.StartupPath);
                rkFindInMidi.SetValue("StandardPfad", "");
                rkFindInMidi.SetValue("SuchPfad", "");
                // Flags are stored as the texts "true" and "false", not as booleans or DWORDs, and
                // the matching getters hand these texts back unparsed.
                rkFindInMidi.SetValue("IncludeSubDirs", "false");
                // Written under Player, the value name that getPlayerType and setPlayerType use.
                rkFindInMidi.SetValue("Player", "Internal");
                rkFindInMidi.SetValue("ExternalPlayer", "");
                rkFindInMidi.SetValue("FilterDirect", "false");
                rkFindInMidi.SetValue("TracksAtOnce", "true");
                rkFindInMidi.SetValue("EditorPfad", "");
                rkFindInMidi.SetValue("SequenzerPfad", "");
                rkFindInMidi.SetValue("SearchDateiname", "true");
                rkFindInMidi.SetValue("SearchTrack1", "true");
                rkFindInMidi.SetValue("SearchVerzeichnis", "false");
                rkFindInMidi.SetValue("SearchInGridDateiname", "true");
                rkFindInMidi.SetValue("SearchInGridTrack1", "true");
                rkFindInMidi.SetValue("SearchInGridVerzeichnis", "true");
                rkFindInMidi.SetValue("SearchInGridTexte", "false");
                rkFindInMidi.SetValue("ShowTextWithMitwirkende", "true");
                rkFindInMidi.SetValue("ShowTextWithLyrics", "true");
                rkFindInMidi.SetValue("ShowTextWithCopyright", "true");
                rkFindInMidi.SetValue("ShowTextWithSpurnamen", "true");
                rkFindInMidi.SetValue("ShowTextWithMarkierungen", "true");
                // UsedFilters and UserButtons hold ';'-joined lists and start as empty texts.
                rkFindInMidi.SetValue("UsedFilters", "");
                rkFindInMidi.SetValue("UserButtons", "");
                // The DWORD kind matters: getSaveUsedFilters unboxes with (int), which works only
                // for a DWORD value; a text value here would make that cast throw
                // InvalidCastException.
                rkFindInMidi.SetValue("SaveUsedFilters", 1, RegistryValueKind.DWord);
                rkFindInMidi.SetValue("UserSettingsGrid", "");
                // The seeded 1 is what getLanguageAsString turns into "Deutsch"; any other number
                // gives "Englisch".
                rkFindInMidi.SetValue("Sprache", 1, RegistryValueKind.DWord);
            }
        }

        #endregion

        #region get-Methoden

        /// <summary>
        /// The program's folder, written by InitRegistry with the other defaults.
        /// </summary>
        public string getFindMidiDir()
        {
            // Each getter opens Software and FindinMidi read-only on every call and reads one
            // value; GetValue returns null for a missing name, and the string casts pass that null
            // through.
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("FindMidiDir");
        }

        /// <summary>
        /// Seeded as an empty text, so callers get "" rather than null until setStandardPfad stores
        /// a path.
        /// </summary>
        public string getStandardPfad()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("StandardPfad");
        }

        public string getSuchPfad()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SuchPfad");
        }

        /// <summary>
        /// Returns the flag as text, "false" on a fresh key; comparing it with "true" is up to the
        /// caller.
        /// </summary>
        public string getIncludeSubDirs()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("IncludeSubDirs");
        }

        /// <summary>
        /// Reads the value named Player, which InitRegistry seeds with "Internal".
        /// </summary>
        public string getPlayerType()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("Player");
        }

        /// <summary>
        /// Returns "" on a fresh key until setExternalPlayer writes a value.
        /// </summary>
        public string getExternalPlayer()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("ExternalPlayer");
        }

        public string getFilterDirect()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("FilterDirect");
        }

        public string getTracksAtOnce()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("TracksAtOnce");
        }

        public string getEditorPfad()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("EditorPfad");
        }

        public string getSequenzerPfad()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SequenzerPfad");
        }

        /// <summary>
        /// On a fresh key the three Search... flags read "true", "true", "false", and the four
        /// SearchInGrid... flags read "true" three times and "false" for Texte.
        /// </summary>
        public string getSearchDateiname()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchDateiname");
        }

        public string getSearchTrack1()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchTrack1");
        }

        public string getSearchVerzeichnis()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchVerzeichnis");
        }

        public string getSearchInGridDateiname()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchInGridDateiname");
        }

        public string getSearchInGridTrack1()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchInGridTrack1");
        }

        public string getSearchInGridVerzeichnis()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchInGridVerzeichnis");
        }

        public string getSearchInGridTexte()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("SearchInGridTexte");
        }

        /// <summary>
        /// All five ShowTextWith... getters return "true" on a fresh key.
        /// </summary>
        public string getShowTextWithMitwirkende()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("ShowTextWithMitwirkende");
        }

        public string getShowTextWithCopyright()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("ShowTextWithCopyright");
        }

        public string getShowTextWithSpurnamen()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("ShowTextWithSpurnamen");
        }

        public string getShowTextWithMarkierungen()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("ShowTextWithMarkierungen");
        }

        public string getShowTextWithLyrics()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("ShowTextWithLyrics");
        }

        /// <summary>
        /// Reads the same UsedFilters value as getUsedFilters and returns it unchanged.
        /// </summary>
        private string getUsedFiltersInternal()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("UsedFilters");
        }

        /// <summary>
        /// Returns the raw joined text; a list written by setUsedFilters(ArrayList) ends with ';',
        /// so a plain split on ';' gives an empty last item.
        /// </summary>
        public string getUsedFilters()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("UsedFilters");
        }

        public string getUserButtons()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("UserButtons");
        }

        /// <summary>
        /// Unboxes the DWORD with (int); if the value is missing, GetValue yields null and the cast
        /// throws NullReferenceException.
        /// </summary>
        public int getSaveUsedFilters()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (int)rkFindInMidi.GetValue("SaveUsedFilters");
        }

        /// <summary>
        /// Returns the raw language number, 1 on a fresh key, under the same unboxing rule as
        /// getSaveUsedFilters.
        /// </summary>
        public int getLanguage()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (int)rkFindInMidi.GetValue("Sprache");
        }

        public string getLanguageAsString()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");

            // Only 1 maps to "Deutsch": 1 gives "Deutsch", while 0 or 2 give "Englisch".
            if ((int)rkFindInMidi.GetValue("Sprache")==1)
                return "Deutsch";
            else
                return "Englisch";
        }

        /// <summary>
        /// Seeded as an empty text and returned as stored, with no parsing here.
        /// </summary>
        public string getUserSettingsGrid()
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = rkSoftware.OpenSubKey("FindinMidi");
            return (string)rkFindInMidi.GetValue("UserSettingsGrid");
        }

        #endregion
        #region set-Methoden

        /// <summary>
        /// Each setter opens Software read-only but FindinMidi writable, which is enough because
        /// SetValue writes only into FindinMidi; a string argument is stored as a REG_SZ value, and
        /// a null argument makes SetValue throw ArgumentNullException.
        /// </summary>
        public void setStandardPfad (string sPfad)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = 
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("StandardPfad", sPfad);
        }

        public void setSuchPfad(string sPfad)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = 
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SuchPfad", sPfad);
        }

        /// <summary>
        /// Stores the text as given; passing "true" or "false" keeps the format the defaults and
        /// the getter use.
        /// </summary>
        public void setIncludeSubDirs(string sValue)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("IncludeSubDirs", sValue);
        }

        public void setPlayerType(string sValue)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("Player", sValue);
        }

        public void setFilterDirect(string sValue)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("FilterDirect", sValue);
        }

        public void setTracksAtOnce(string sValue)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("TracksAtOnce", sValue);
        }

        public void setExternalPlayer(string sExternalPlayer)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("ExternalPlayer", sExternalPlayer);
        }

        /// <summary>
        /// Stores the path text without checking that anything exists at that path.
        /// </summary>
        public void setEditorPfad(string sPfad)
        {

            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = 
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("EditorPfad", sPfad);
        }

        public void setSequenzerPfad(string sPfad)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi = 
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SequenzerPfad", sPfad);
        }


        public void setSearchDateiname(string sDateiname)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchDateiname", sDateiname);
        }

        public void setSearchTrack1(string sTrack1)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchTrack1", sTrack1);
        }

        public void setSearchVerzeichnis(string sVerzeichnis)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchVerzeichnis", sVerzeichnis);
        }

        public void setSearchInGridDateiname(string sSearchInGridDateiname)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchInGridDateiname", sSearchInGridDateiname);
        }

        public void setSearchInGridTrack1(string sSearchInGridTrack1)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchInGridTrack1", sSearchInGridTrack1);
        }

        public void setSearchInGridVerzeichnis(string sSearchInGridVerzeichnis)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchInGridVerzeichnis", sSearchInGridVerzeichnis);
        }

        public void setSearchInGridTexte(string sSearchInGridTexte)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SearchInGridTexte", sSearchInGridTexte);
        }

        public void setShowTextWithMitwirkende(string sShowTextWithMitwirkende)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("ShowTextWithMitwirkende", sShowTextWithMitwirkende);
        }

        public void setShowTextWithCopyright(string sShowTextWithCopyright)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("ShowTextWithCopyright", sShowTextWithCopyright);
        }

        public void setShowTextWithSpurnamen(string sShowTextWithSpurnamen)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("ShowTextWithSpurnamen", sShowTextWithSpurnamen);
        }

        public void setShowTextWithLyrics(string sShowTextWithLyrics)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("ShowTextWithLyrics", sShowTextWithLyrics);
        }

        public void setShowTextWithMarkierungen(string sShowTextWithMarkierungen)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("ShowTextWithMarkierungen", sShowTextWithMarkierungen);
        }

        /// <summary>
        /// String overload; the ArrayList overload further down ends by calling this one, which
        /// does the registry write.
        /// </summary>
        public void setUsedFilters(string sUsedFilters)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("UsedFilters", sUsedFilters);
        }

        /// <summary>
        /// Replaces the whole UserButtons text; addUserButton reads it first and passes back the
        /// extended text.
        /// </summary>
        public void setUserButtons(string sUserButtons)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("UserButtons", sUserButtons);
        }

        /// <summary>
        /// Writes with RegistryValueKind.DWord so the (int) cast in getSaveUsedFilters keeps
        /// working.
        /// </summary>
        public void setSaveUsedFilters(int nSaveUsedFilters)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("SaveUsedFilters", nSaveUsedFilters, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Joins the entries with ';'. The check i++ &lt; Count holds for every entry, because i is
        /// at most Count-1 before the increment, so a separator is appended after the last entry
        /// too: ["a","b"] gives "a;b;", the format AddFilterToOptions writes. An empty list stores
        /// an empty text.
        /// </summary>
        public void setUsedFilters (ArrayList alUsedFilters)
        {
            string strUsedFilters = "";
            int i = 0;

            // The foreach casts each entry to string: a non-string entry throws
            // InvalidCastException, and a null entry adds nothing but still gets its ';'.
            foreach (string str in alUsedFilters )
            {
                strUsedFilters += str;
                if (i++ < alUsedFilters.Count)
                {
                    strUsedFilters += ";";
                }
            }

            this.setUsedFilters(strUsedFilters);

        }

        /// <summary>
        /// Joins the entries with ';' between them, as addUserButton does: ["x","y"] gives "x;y".
        /// An empty list stores an empty text.
        /// </summary>
        public void setUserButtons(ArrayList alUserButtons)
        {
            string sUserButtons = "";
            int i = 0;

            foreach (string str in alUserButtons)
            {
                sUserButtons += str;
                // Pre-increment: after the last entry i equals Count, so no ';' follows it, unlike
                // the i++ test in setUsedFilters.
                if (++i < alUserButtons.Count)
                {
                    sUserButtons += ";";
                }
            }

            this.setUserButtons(sUserButtons);
        }

        /// <summary>
        /// Appends one button name unless it is already one of the stored entries.
        /// </summary>
        public void addUserButton(string sUserButton)
        {
            string sUserButtons;

            // A null name is ignored and nothing is written.
            if (sUserButton != null)
            {
                // This is null if the value is missing.
                sUserButtons = this.getUserButtons();
                // This test drops duplicates, so adding the same name twice stores it once.
                if (!new Utilities().SeparateString(sUserButtons, ';').Contains(sUserButton))
                {
                    // Puts ';' in front of the new entry, "x" gives "x;y"; an empty or missing
                    // start value takes the entry alone.
                    sUserButtons = string.IsNullOrEmpty(sUserButtons) ? sUserButton : sUserButtons + ";" + sUserButton;
                    // Goes through the string setUserButtons, which writes the whole joined text
                    // back.
                    this.setUserButtons(sUserButtons);
                }
            }
        }

        /// <summary>
        /// Stores the grid settings text exactly as passed; no format is checked here.
        /// </summary>
        public void setUserSettingsGrid(string sUserSettingsGrid)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("UserSettingsGrid", sUserSettingsGrid);
        }

        /// <summary>
        /// Written as a DWORD like the seeded value so getLanguage can unbox it; 1 selects
        /// "Deutsch" in getLanguageAsString.
        /// </summary>
        public void setLanguage(int nLanguage)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software");
            RegistryKey rkFindInMidi =
                rkSoftware.OpenSubKey("FindinMidi", true);
            rkFindInMidi.SetValue("Sprache", nLanguage, RegistryValueKind.DWord);
        }

        #endregion
    }
}

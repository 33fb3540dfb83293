/*
 * Checks single rules directly on the classes behind the main window, without going through its
 * menus. Private methods such as SetupPrint and btUebernehmen_Click are called by name through
 * Reflect, so the forms' own event wiring is bypassed. Settings are read back through new IniDatei
 * instances, which share the stored values.
 */
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace FindInMidi.Tests
{
    /// <summary>The rules printing, starting programs, saving and the options dialog rest on.</summary>
    public class FileRuleTests
    {
        /// <summary>
        /// Fills PrintFrm's three boxes, runs its private SetupPrint on fresh print arguments and
        /// returns them, so each case sees only what SetupPrint set.
        /// </summary>
        private static CancelablePrintEventArgs SetupPrint(string fitWidth, string from, string to)
        {
            PrintFrm frm = new PrintFrm();
            Reflect.Get<TextBox>(frm, "txtFitWidthToPages").Text = fitWidth;
            Reflect.Get<TextBox>(frm, "txtPageRangeStart").Text = from;
            Reflect.Get<TextBox>(frm, "txtPageRangeEnd").Text = to;
            CancelablePrintEventArgs e = new CancelablePrintEventArgs(new PrintDocument(), new LogicalPageLayoutInfo());
            Reflect.Call(frm, "SetupPrint", e);
            frm.Dispose();
            return e;
        }

        /// <summary>
        /// Fit width 2 and a range from 3 to 4 give SomePages from 3 to 4. An empty fit box gives
        /// 0, and an empty end leaves AllPages. Fit width x leaves AllPages even though the range 1
        /// to 2 is valid.
        /// </summary>
        [Fact]
        public void SetupPrint_TakesFitWidthAndPageRangeFromItsBoxes_OrPrintsAllPages()
        {
            Ui.Run(() =>
            {
                CancelablePrintEventArgs e = SetupPrint("2", "3", "4");
                Assert.Equal(2, e.DefaultLogicalPageLayoutInfo.FitWidthToPages);
                Assert.Equal(PrintRange.SomePages, e.PrintDocument.PrinterSettings.PrintRange);
                Assert.Equal(3, e.PrintDocument.PrinterSettings.FromPage);
                Assert.Equal(4, e.PrintDocument.PrinterSettings.ToPage);
                Assert.Equal("Midi Dateien", e.DefaultLogicalPageLayoutInfo.PageHeader);

                e = SetupPrint("", "3", "");
                Assert.Equal(0, e.DefaultLogicalPageLayoutInfo.FitWidthToPages);
                Assert.Equal(PrintRange.AllPages, e.PrintDocument.PrinterSettings.PrintRange);

                e = SetupPrint("x", "1", "2");
                Assert.Equal(PrintRange.AllPages, e.PrintDocument.PrinterSettings.PrintRange);
            });
        }

        /// <summary>
        /// With Cancel answered, a Drucken built from a file shows one dialog and prints no line,
        /// so iNaechsteZeile stays 0. A Drucken without a file can start printing without raising
        /// an error or showing a second dialog.
        /// </summary>
        [Fact]
        public void Drucken_CancelInThePrintDialogPrintsNothing_WithoutLinesNothingFails()
        {
            Ui.Run(() =>
            {
                string datei = Path.GetTempFileName();
                File.WriteAllLines(datei, new[] { "eins", "zwei" });
                using (Dialogs dialogs = new Dialogs(f => DialogResult.Cancel))
                {
                    Drucken druck = new Drucken(datei);
                    Assert.Single(dialogs.Texts);
                    Assert.Equal(0, Reflect.Get<int>(druck, "iNaechsteZeile"));

                    new Drucken().DruckStarten();
                    Assert.Single(dialogs.Texts);
                }
            });
        }

        [Fact]
        public void Settings_AFreshKeyHasThePlayerType_ListsAreJoinedAsTheirReadersSplitThem()
        {
            // Deleting the key first makes getPlayerType read a new key, which gives Internal.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\FindinMidi", false);
            IniDatei ini = new IniDatei();
            Assert.Equal("Internal", ini.getPlayerType());

            ini.setUsedFilters(new System.Collections.ArrayList());
            Assert.Equal("", ini.getUsedFilters());
            // Used filters get a semicolon after each entry, a:b giving a;b;, while user buttons
            // only get one between entries; an empty list stores an empty string in both cases.
            ini.setUsedFilters(new System.Collections.ArrayList { "a", "b" });
            Assert.Equal("a;b;", ini.getUsedFilters());
            ini.setUserButtons(new System.Collections.ArrayList());
            Assert.Equal("", ini.getUserButtons());
            ini.setUserButtons(new System.Collections.ArrayList { "x", "y" });
            Assert.Equal("x;y", ini.getUserButtons());
        }

        /// <summary>
        /// A path with spaces reaches the program as one argument, and a path already in quotes
        /// loses them instead of being quoted twice.
        /// </summary>
        [Fact]
        public void ProcessFile_HandsThePathAsOneArgument_QuotedOnlyOnce()
        {
            string player = Programs.Make("player");
            Programs.Calls(0);
            Utilities utils = new Utilities();
            utils.processFile(player, "/tmp/My Midi/a b.mid");
            Assert.Equal(new[] { "player [/tmp/My Midi/a b.mid]" }, Programs.Calls(1).ToArray());
            utils.processFile(player, "\"/tmp/My Midi/c.mid\"");
            Assert.Equal(new[] { "player [/tmp/My Midi/c.mid]" }, Programs.Calls(1).ToArray());
        }

        /// <summary>
        /// _Texte goes before the .xml ending, and a name without that ending gets _Texte.xml
        /// appended.
        /// </summary>
        [Fact]
        public void TexteDateiName_PutsTexteBeforeTheFirstXmlEnding()
        {
            csMidiDateiListe liste = new csMidiDateiListe(false);
            Assert.Equal("/s/Liste_Texte.xml", Reflect.Call(liste, "getTexteDateiName", "/s/Liste.xml"));
            Assert.Equal("/s/Liste_Texte.xml", Reflect.Call(liste, "getTexteDateiName", "/s/Liste"));
        }

        /// <summary>
        /// An empty player sets DialogResult to No and shows a message. Once the player is filled
        /// in, OK is accepted and the empty search path is stored as C:\.
        /// </summary>
        [Fact]
        public void Options_AnEmptyPlayerIsRefused_AnEmptySearchPathBecomesTheRoot()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
                {
                    dlgOption options = new dlgOption();
                    Reflect.Get<TextBox>(options, "tbStandardVerzeichnis").Text = app.Std;
                    Reflect.Get<TextBox>(options, "tbStandardSuchpfad").Text = "";
                    Reflect.Get<TextBox>(options, "tbExternalPlayer").Text = "";
                    Reflect.Call(options, "btUebernehmen_Click", options, System.EventArgs.Empty);
                    Assert.Equal(DialogResult.No, options.DialogResult);
                    Assert.Contains(dialogs.Texts, t => t.Contains("Bitte einen Player eintragen!"));

                    Reflect.Get<TextBox>(options, "tbExternalPlayer").Text = "/usr/bin/player";
                    Reflect.Call(options, "btUebernehmen_Click", options, System.EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, options.DialogResult);
                    Assert.Equal(@"C:\", new IniDatei().getSuchPfad());
                    options.Dispose();
                }
            });
        }
    }
}

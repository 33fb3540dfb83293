/*
 * Drives the main window end to end through its file jobs. Each test starts a new app, usually
 * scans the MIDI folder, then triggers a menu item, toolbar button or key press and checks the
 * files, tabs, dialog texts or program starts that result. Modal dialogs are answered by a
 * callback that receives each form and returns the result to use, so a test can fill in an options
 * or print preview form before it closes. Controls and private methods are reached by their field
 * names through Reflect, so renaming one of them breaks these tests.
 */
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace FindInMidi.Tests
{
    /// <summary>Save and open, export, print, external programs, options, language, about, help.</summary>
    public class FileJobTests
    {
        /// <summary>
        /// Filtering by Jazz puts the result into a second tab, and saving it writes both the list
        /// and a separate _Texte file named after the filter text. Reopening the list must bring it
        /// back in a new tab with the track texts taken from that second file.
        /// </summary>
        [Fact]
        public void SaveAndOpen_ATabsListComesBackInANewTab_WithItsOwnTexts()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    User.Scan(form, true);
                    Reflect.Get<ToolStripComboBox>(form, "toolStripFunktionenCB_Filter").Text = "Jazz";
                    User.Click(form, "toolStripFunktionenButton_Filter");
                    UltraTabControl tabs = Reflect.Get<UltraTabControl>(form, "ultraTabControl");
                    // Saving acts on the selected tab, so the filter result at index 1 has to be
                    // selected before the save click.
                    tabs.SelectedTab = tabs.Tabs[1];
                    User.Click(form, "speichernToolStripMenuItem");
                    string saved = Path.Combine(app.Std, "Filter_Jazz.xml");
                    Assert.True(File.Exists(saved));
                    Assert.True(File.Exists(Path.Combine(app.Std, "Filter_Jazz_Texte.xml")));

                    // Returning to the first tab before opening shows that the opened list gets
                    // its own tab at index 2 instead of replacing the selected one.
                    tabs.SelectedTab = tabs.Tabs[0];
                    User.Scan(form, false);
                    // The open dialog is answered by choosing the saved path, and Ctrl+O is sent
                    // straight to OnKeyDown rather than through a menu click.
                    using (new Dialogs(f => FileDialogs.Choose(f, saved)))
                        Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.O));
                    Assert.Equal("Filter_Jazz.xml", tabs.Tabs[2].Text);
                    tabs.SelectedTab = tabs.Tabs[2];
                    // Selecting the row in the reopened tab must fill tbTracks2 with the track
                    // text restored from Filter_Jazz_Texte.xml.
                    User.ClickRow(User.Grid(form, 2), "Jazz.mid");
                    Assert.Contains("Jazz Standard", Reflect.Get<TextBox>(form, "tbTracks2").Text);
                }
            });
        }

        /// <summary>
        /// Each export runs twice to prove that the files are overwritten rather than appended. Six
        /// CSV lines are one header plus five rows, and an appended second run would give more
        /// lines and a second Ballade.mid in the lyrics text.
        /// </summary>
        [Fact]
        public void Export_WritesTheTabAsCsvAndItsLyricsAsText_OnceEach()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
                {
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    for (int i = 0; i < 2; i++)
                    {
                        User.Click(form, "Export_gridCSVToolStripMenuItem");
                        User.Click(form, "Export_LyricsToTXTToolStripMenuItem");
                    }
                    string[] csv = File.ReadAllLines(Path.Combine(app.Std, "FindInMidi.CSV"));
                    Assert.Equal(6, csv.Length);
                    // The header fixes the column order and the semicolon separator.
                    Assert.Equal("Nr;Name;Format;AnzahlTracks;Track1;Folder;Size;HasLyric-Event", csv[0]);
                    Assert.Contains(dialogs.Texts, t => t.Contains("FindInMidi.CSV"));
                    string txt = File.ReadAllText(Path.Combine(app.Std, "FindInMidi.TXT"));
                    // Splitting on a name gives one more piece than it has occurrences, so a piece
                    // count minus one equal to 1 means exactly one occurrence.
                    Assert.Equal(1, txt.Split(new[] { "Ballade.mid" }, System.StringSplitOptions.None).Length - 1);
                    Assert.Contains("Hello,", txt);
                    // Piano.mid must not appear in the lyrics export, while the lyric text Hello,
                    // must.
                    Assert.DoesNotContain("Piano.mid", txt);
                }
            });
        }

        /// <summary>
        /// Chooses the Format1 layout and then prints. The preview dialog is intercepted, and its
        /// grid print document is printed into a PreviewPrintController so that pages can be
        /// counted without a printer. The InitializePrint arguments are kept to check the header
        /// and orientation afterwards.
        /// </summary>
        [Fact]
        public void Drucken_PreviewsTheTabsRowsUnderThePageHeader()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    User.Scan(form, true);
                    User.ClickTool(form, "Format1");
                    CancelablePrintEventArgs print = null;
                    int pages = 0, rows = 0;
                    using (new Dialogs(f =>
                    {
                        PrintPreviewDialog preview = f as PrintPreviewDialog;
                        // Any other dialog gets None and is otherwise left alone.
                        if (preview == null) return DialogResult.None;
                        UltraGridPrintDocument document = (UltraGridPrintDocument)preview.Document;
                        // The handler is attached before Print so that the event raised while
                        // printing is captured; print stays null otherwise and the later asserts
                        // fail.
                        document.Grid.InitializePrint += (s, e) => print = e;
                        // PreviewPrintController renders pages in memory, and GetPreviewPageInfo
                        // returns one entry per page.
                        PreviewPrintController controller = new PreviewPrintController();
                        document.PrintController = controller;
                        document.Print();
                        pages = controller.GetPreviewPageInfo().Length;
                        rows = document.Grid.Rows.Count;
                        return DialogResult.OK;
                    }))
                        User.Click(form, "tSMainButton_Drucken");
                    Assert.Equal("Midi Dateien", print.DefaultLogicalPageLayoutInfo.PageHeader);
                    Assert.False(print.PrintDocument.DefaultPageSettings.Landscape);
                    // Three rows fit on a single portrait page.
                    Assert.Equal(1, pages);
                    Assert.Equal(3, rows);
                }
            });
        }

        /// <summary>
        /// With no external player set, Space hands the selected file to the system's handler. Once
        /// a player is set, the play button, Ctrl+E and Ctrl+Q each start their configured program,
        /// and each call is recorded as the program followed by its argument in brackets.
        /// </summary>
        [Fact]
        public void PlayEditSequencer_HandTheSelectedFileToTheConfiguredProgram_OrToTheSystemsHandler()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    // The handler program is made before the app starts so that its call can be
                    // recorded.
                    Programs.Make("xdg-open");
                    IniDatei ini = new IniDatei();
                    ini.setEditorPfad(Programs.Make("editor"));
                    ini.setSequenzerPfad(Programs.Make("sequencer"));
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    User.ClickRow(User.Grid(form, 0), "Rock Song.mid");
                    string file = Path.Combine(app.MidiDir, "Rock Song.mid");

                    Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Space));
                    Assert.Equal(new[] { "xdg-open [" + file + "]" }, Programs.Calls(1).ToArray());
                    ini.setExternalPlayer(Programs.Make("player"));
                    Reflect.Call(User.Grid(form, 0), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    User.Click(form, "tSPlayButtonPlay");
                    Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.E));
                    Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Q));
                    // The three starts need not arrive in this order, so the recorded calls are
                    // sorted; the expected list is already in sorted order.
                    Assert.Equal(new[] { "editor [" + file + "]", "player [" + file + "]", "sequencer [" + file + "]" },
                                 Programs.Calls(3).ToArray().Sorted());
                }
            });
        }

        /// <summary>
        /// The first showing clears the standard folder, so OK is refused with a message and the
        /// dialog comes up again. The second showing fills in app.Root and is accepted, which is
        /// why shown ends at 2. The stored values are then read back through IniDatei and from the
        /// main window's search path box.
        /// </summary>
        [Fact]
        public void Options_AreStoredAndShown_AnEmptyFolderIsRefused_CancelAfterARefusalStoresNothing()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    int shown = 0;
                    using (Dialogs dialogs = new Dialogs(f =>
                    {
                        dlgOption options = f as dlgOption;
                        if (options == null) return DialogResult.OK;
                        shown++;
                        // Only the first showing leaves the folder empty to trigger the refusal.
                        Reflect.Get<TextBox>(options, "tbStandardVerzeichnis").Text = shown == 1 ? "" : app.Root;
                        Reflect.Get<TextBox>(options, "tbStandardSuchpfad").Text = app.Std;
                        Reflect.Get<TextBox>(options, "tbExternalPlayer").Text = "/usr/bin/player";
                        Reflect.Get<CheckBox>(options, "cbShowLyrics").Checked = false;
                        Reflect.Get<Button>(options, "btFertig").PerformClick();
                        return DialogResult.None;
                    }))
                    {
                        User.Click(form, "OptionenToolStripMenuEntry");
                        Assert.Contains(dialogs.Texts, t => t.Contains("Bitte ein Standard Verzeichnis eintragen!"));
                    }
                    Assert.Equal(2, shown);
                    IniDatei ini = new IniDatei();
                    Assert.Equal(app.Root, ini.getStandardPfad());
                    Assert.Equal("false", ini.getShowTextWithLyrics());
                    Assert.Equal(app.Std, Reflect.Get<ToolStripTextBox>(form, "tSMainTextBoxSuchPfad").Text);

                    // A refused OK with an empty player, then Cancel; a third showing would store "/other".
                    shown = 0;
                    // The first showing blanks the player, so its OK is refused; the second clicks
                    // Cancel, which must close the dialog without storing anything.
                    using (new Dialogs(f =>
                    {
                        if (!(f is dlgOption)) return DialogResult.OK;
                        shown++;
                        Reflect.Get<TextBox>(f, "tbExternalPlayer").Text = shown == 1 ? "" : "/other";
                        Reflect.Get<Button>(f, shown == 2 ? "btCancel" : "btFertig").PerformClick();
                        return DialogResult.None;
                    }))
                        User.Click(form, "tSMainButtonOptions");
                    Assert.Equal(2, shown);
                    // The player stored in the first round is still there, so Cancel wrote
                    // nothing.
                    Assert.Equal("/usr/bin/player", ini.getExternalPlayer());
                }
            });
        }

        /// <summary>
        /// Switches to English and back through the options dialog, checking a menu item text and a
        /// toolbar tool caption after each switch.
        /// </summary>
        [Fact]
        public void Language_EnglishRelabelsTheMainWindow_GermanRelabelsItBack()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    ToolStripMenuItem speichern = Reflect.Get<ToolStripMenuItem>(form, "speichernToolStripMenuItem");
                    foreach (bool english in new[] { true, false })
                    {
                        using (new Dialogs(f =>
                        {
                            if (!(f is dlgOption)) return DialogResult.None;
                            // A player is filled in so that OK is not refused for an empty player.
                            Reflect.Get<TextBox>(f, "tbExternalPlayer").Text = "/usr/bin/player";
                            Reflect.Get<RadioButton>(f, english ? "rbEnglish" : "rbDeutsch").Checked = true;
                            Reflect.Get<Button>(f, "btFertig").PerformClick();
                            return DialogResult.None;
                        }))
                            User.Click(form, "OptionenToolStripMenuEntry");
                        Assert.StartsWith(english ? "&Save" : "&Speichern", speichern.Text);
                        Assert.Equal(english ? "search" : "suchen",
                                     Reflect.Get<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManagerTab")
                                         .Tools["ButtonToolSearchInGrid"].SharedProps.Caption);
                    }
                }
            });
        }

        /// <summary>
        /// The about text must be the German one, German being the language the test app starts
        /// with.
        /// </summary>
        [Fact]
        public void About_ShowsTheAboutTextInTheStoredLanguage()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
                {
                    Form1 form = app.Start();
                    User.Click(form, "aboutToolStripMenuItem");
                    Assert.Contains(dialogs.Texts, t => t.Contains(new csLanguage("Deutsch").getAboutText()));
                }
            });
        }

        /// <summary>
        /// F1 hands the manual PDF in the program folder to the system's handler, and the link menu
        /// item hands it the web page address.
        /// </summary>
        [Fact]
        public void HilfeAndLink_HandTheManualAndTheWebPageToTheSystemsHandler()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Programs.Make("xdg-open");
                    Form1 form = app.Start();
                    Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F1));
                    Assert.Equal(new[] { "xdg-open [" + Path.Combine(new IniDatei().getFindMidiDir(), "Find In Midi.PDF") + "]" }, Programs.Calls(1).ToArray());
                    User.Click(form, "findInMidideToolStripMenuItem");
                    Assert.Equal(new[] { "xdg-open [http://www.midisearch.example]" }, Programs.Calls(1).ToArray());
                }
            });
        }
    }
}

/*
 * Drives the main window end to end on the shared UI thread. Each test builds a fresh TestApp with
 * its own folders and settings, starts Form1, and acts through the User helpers, which click the
 * buttons, menu items and grid rows a user would and reach private controls by field name via
 * Reflect. Dialogs answers the modal boxes a step opens, so a test does not block on them. Results
 * are read back from the grids and from the list files the form writes into the standard folder,
 * so each check covers both what is shown and what is saved.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace FindInMidi.Tests
{
    /// <summary>Scanning, the text window, grouping, clipboard and drop, deleting, column widths.</summary>
    public class GridJobTests
    {
        [Fact]
        public void Scan_OneFolderThenWithSubfolders_FillsTheMainTabAndSavesTheList_AlsoWithEmptyOrCutOffFiles()
        {
            // The whole body runs through Ui.Run, because the form and its grids must be built and
            // used on that one STA thread.
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    // An empty file and a MIDI file cut off after its header.
                    File.WriteAllBytes(Path.Combine(app.MidiDir, "leer.mid"), new byte[0]);
                    // These bytes hold the header tag and its length but stop two bytes into the
                    // header data, so the file starts like MIDI yet holds no track.
                    File.WriteAllBytes(Path.Combine(app.MidiDir, "kurz.mid"), System.Text.Encoding.ASCII.GetBytes("MThd\0\0\0\u0006\0\u0001"));
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    UltraGrid grid = User.Grid(form, 0);
                    // Seven rows: the five files Midi.WriteSet puts directly in the folder, plus
                    // the empty and the cut-off file; the two files in Sub are not reached without
                    // subfolders.
                    Assert.Equal(7, grid.Rows.Count);
                    UltraGridRow kaputt = grid.Rows[User.Names(grid).IndexOf("kaputt.mid")];
                    // A file that is not MIDI still gets a row, with -1 in Format, and so does the
                    // empty one.
                    Assert.Equal((short)-1, kaputt.Cells["Format"].Value);
                    Assert.Equal((short)-1, grid.Rows[User.Names(grid).IndexOf("leer.mid")].Cells["Format"].Value);
                    // The cut-off file also gets a row, and its Track1 cell holds this message in
                    // place of a text.
                    Assert.Equal("Kein Track gefunden!", grid.Rows[User.Names(grid).IndexOf("kurz.mid")].Cells["Track1"].Value);
                    UltraGridRow ballade = grid.Rows[User.Names(grid).IndexOf("Ballade.mid")];
                    Assert.Equal("True", ballade.Cells["Lyrics"].Value);
                    Assert.Equal("Sweet Ballade", ballade.Cells["Track1"].Value);
                    Assert.Equal(app.MidiDir, ballade.Cells["Verzeichnis"].Value);

                    User.Scan(form, true);
                    // With subfolders the two Sub files join, 7 + 2 = 9, so the Rock Song.mid in
                    // Sub is listed beside the one above although the names match.
                    Assert.Equal(9, grid.Rows.Count);
                    // Reads the list behind tab 0 to check that Jazz.mid's folder is the
                    // subfolder.
                    Assert.Contains(Path.Combine(app.MidiDir, "Sub"), Reflect.Get<csMidiDateiListe[]>(form, "aMidiDateiListe")[0]
                        .dtMidiDatei.Select("Name = 'Jazz.mid'")[0]["Verzeichnis"].ToString());
                    // Reopens the saved list from disk, which must hold all nine rows, and checks
                    // that the texts file was written beside it.
                    Assert.Equal(9, new csMidiDateiListe(Path.Combine(app.Std, "FindInMidi.xml")).dtMidiDatei.Rows.Count);
                    Assert.True(File.Exists(Path.Combine(app.Std, "FindInMidi_Texte.xml")));
                }
            });
        }

        [Fact]
        public void Scan_FolderWithoutMidiFiles_SaysSo()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
                {
                    Form1 form = app.Start();
                    // Points the search path at the standard folder, which holds no MIDI files at
                    // this point.
                    Reflect.Get<ToolStripTextBox>(form, "tSMainTextBoxSuchPfad").Text = app.Std;
                    User.Scan(form, false);
                    // The message box was answered with OK by Dialogs, which kept its texts for
                    // this check.
                    Assert.Contains(dialogs.Texts, t => t.Contains("Keine Dateien gefunden"));
                    Assert.Equal(0, User.Grid(form, 0).Rows.Count);
                }
            });
        }

        [Fact]
        public void TextWindow_ShowsTheClickedFile_AndATextKindSwitchesOff()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    User.ClickRow(User.Grid(form, 0), "Ballade.mid");
                    TextBox texte = Reflect.Get<TextBox>(form, "tbTracks2");
                    Assert.Equal("Ballade.mid", Reflect.Get<TextBox>(form, "tbDateiname").Text);
                    Assert.Contains("(c) Ballad Co", texte.Text);
                    Assert.Contains("Hello,", texte.Text);

                    UltraButton copyright = Reflect.Get<UltraButton>(form, "uBtCopyright");
                    copyright.PerformClick();
                    Assert.DoesNotContain("(c) Ballad Co", texte.Text);
                    Assert.Contains("Hello,", texte.Text);
                    Assert.Equal(Color.CornflowerBlue, copyright.BackColor);
                    Assert.Equal("false", new IniDatei().getShowTextWithCopyright());
                }
            });
        }

        [Fact]
        public void Gruppieren_SwitchesTheGroupByBoxOnAndOff()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    UltraGrid grid = User.Grid(form, 0);
                    // The same tool toggles, so the second click brings back the plain horizontal
                    // layout.
                    User.ClickTool(form, "Gruppieren");
                    Assert.Equal(ViewStyleBand.OutlookGroupBy, grid.DisplayLayout.ViewStyleBand);
                    User.ClickTool(form, "Gruppieren");
                    Assert.Equal(ViewStyleBand.Horizontal, grid.DisplayLayout.ViewStyleBand);
                }
            });
        }

        [Fact]
        public void CopyPasteAndDrop_CopySelectedPaths_AddOnlyNewMidiFiles()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    UltraGrid grid = User.Grid(form, 0);
                    User.ClickRow(grid, "Piano.mid");
                    // Copying puts the selected row's full path, its folder joined with its name,
                    // on the clipboard as a file drop list.
                    User.Click(form, "kopierenToolStripMenuItem");
                    Assert.Equal(new[] { Path.Combine(app.MidiDir, "Piano.mid") }, Clipboard.GetFileDropList().Cast());

                    StringCollection files = new StringCollection();
                    files.Add(Path.Combine(app.MidiDir, "Sub", "Jazz.mid"));
                    files.Add(Path.Combine(app.MidiDir, "Piano.mid"));
                    // One new file and one that is already listed.
                    Clipboard.SetFileDropList(files);
                    // The edit menu's click handler decides from the clipboard whether Paste is
                    // enabled; the test runs it as opening the menu would.
                    Reflect.Call(form, "bearbeitenToolStripMenuItem_Click", form, System.EventArgs.Empty);
                    Assert.True(Reflect.Get<ToolStripMenuItem>(form, "einfuegenToolStripMenuItem").Enabled);
                    User.Click(form, "einfuegenToolStripMenuItem");
                    // Only Jazz.mid is added, 5 + 1 = 6, and it takes the next free number, 6.
                    Assert.Equal(6, grid.Rows.Count);
                    Assert.Equal((short)6, grid.Rows[User.Names(grid).IndexOf("Jazz.mid")].Cells["Nr"].Value);

                    // Drops a file named like one already listed and a folder; the test expects
                    // neither to add a row.
                    DataObject drop = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(app.MidiDir, "Sub", "Rock Song.mid"), Path.Combine(app.Root, "std") });
                    // Calls the grid's own OnDragDrop so the form's drop handler runs as on a real
                    // drop; Ui.Pump then lets posted work finish.
                    Reflect.Call(grid, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Ui.Pump();
                    Assert.Equal(6, grid.Rows.Count);
                    // A file outside the scanned folder, written only now, is added when dropped.
                    Midi.Write(Path.Combine(app.Root, "dropped.mid"), 0, Midi.Track(Midi.Meta(3, "Dropped")));
                    drop = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(app.Root, "dropped.mid") });
                    Reflect.Call(grid, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Ui.Pump();
                    Assert.Contains("dropped.mid", User.Names(grid));
                }
            });
        }

        [Fact]
        public void Loeschen_FromListOnly_FromListAndDisk_OrCancelled_AlsoOnAnOpenedList()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    UltraGrid grid = User.Grid(form, 0);
                    // Each answer to the delete dialog is tried on its own row: OK removes
                    // Piano.mid from the list only, Yes removes Ballade.mid from the list and from
                    // disk, Cancel leaves Karaoke.mid.
                    foreach (DialogResult answer in new[] { DialogResult.OK, DialogResult.Yes, DialogResult.Cancel })
                    {
                        string name = answer == DialogResult.OK ? "Piano.mid" : answer == DialogResult.Yes ? "Ballade.mid" : "Karaoke.mid";
                        User.ClickRow(grid, name);
                        // Only the delete dialog is answered; None leaves any other form
                        // untouched.
                        using (new Dialogs(f => f is dlgDelete ? answer : DialogResult.None))
                            User.Click(form, "loeschenToolStripMenuItem");
                    }
                    // Ordinal sorting puts capitals first, so kaputt.mid comes last.
                    Assert.Equal(new[] { "Karaoke.mid", "Rock Song.mid", "kaputt.mid" }, User.Names(grid).ToArray().Sorted());
                    Assert.True(File.Exists(Path.Combine(app.MidiDir, "Piano.mid")));
                    Assert.False(File.Exists(Path.Combine(app.MidiDir, "Ballade.mid")));
                    // The saved main list shrank as well, from five rows to three.
                    Assert.Equal(3, new csMidiDateiListe(Path.Combine(app.Std, "FindInMidi.xml")).dtMidiDatei.Rows.Count);

                    // On a tab opened from a saved list, the delete reaches that list's file.
                    string saved = Path.Combine(app.Std, "rock.xml");
                    // Copies the list and its texts file under one new name, in the same pattern
                    // as the main list's pair.
                    File.Copy(Path.Combine(app.Std, "FindInMidi.xml"), saved);
                    File.Copy(Path.Combine(app.Std, "FindInMidi_Texte.xml"), Path.Combine(app.Std, "rock_Texte.xml"));
                    // Ctrl+O opens the file dialog, and FileDialogs types the path and presses its
                    // button, so the list opens on a second tab.
                    using (new Dialogs(f => FileDialogs.Choose(f, saved)))
                        Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.O));
                    UltraTabControl tabs = Reflect.Get<UltraTabControl>(form, "ultraTabControl");
                    tabs.SelectedTab = tabs.Tabs[1];
                    User.ClickRow(User.Grid(form, 1), "Karaoke.mid");
                    using (new Dialogs(f => f is dlgDelete ? DialogResult.OK : DialogResult.None))
                        User.Click(form, "loeschenToolStripMenuItem");
                    System.Data.DataTable liste = new csMidiDateiListe(saved).dtMidiDatei;
                    // The delete on tab 1 was written into rock.xml: three rows less Karaoke.mid
                    // leaves two.
                    Assert.Equal(2, liste.Rows.Count);
                    Assert.Empty(liste.Select("Name = 'Karaoke.mid'"));
                }
            });
        }

        [Fact]
        public void ColumnWidths_KeptWhenTheMainGridIsLeft_GivenToNewTabsAndTheNextStart()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = app.Start();
                    User.Scan(form, false);
                    UltraGrid grid = User.Grid(form, 0);
                    grid.DisplayLayout.Bands[0].Columns["Name"].Width = 222;
                    // Leaving the grid is the step that stores its column widths; without it the
                    // new tab and the next start would not see 222.
                    Reflect.Call(grid, "OnLeave", System.EventArgs.Empty);
                    User.ClickTool(form, "Tab erzeugen");
                    Assert.Equal(222, User.Grid(form, 1).DisplayLayout.Bands[0].Columns["Name"].Width);
                    // Disposing the form and starting a new one shows the width outlives the
                    // window.
                    form.Dispose();

                    form = app.Start();
                    Assert.Equal(222, User.Grid(form, 0).DisplayLayout.Bands[0].Columns["Name"].Width);
                }
            });
        }
    }

    /// <summary>
    /// Array helpers for the assertions; a call to Cast with no type argument binds here rather
    /// than to Enumerables.Cast&lt;T&gt;.
    /// </summary>
    static class Seq
    {
        public static string[] Cast(this StringCollection c)
        {
            string[] a = new string[c.Count];
            c.CopyTo(a, 0);
            return a;
        }

        /// <summary>
        /// Sorts in place with ordinal comparison, so the order does not depend on culture, and
        /// returns the same array for chaining.
        /// </summary>
        public static string[] Sorted(this string[] a)
        {
            System.Array.Sort(a, System.StringComparer.Ordinal);
            return a;
        }
    }
}

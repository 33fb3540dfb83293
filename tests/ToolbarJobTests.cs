/*
 * Tests that drive the main form's toolbar features (text filter, quick filter state buttons, user
 * buttons, grid search, new tabs, duplicates and tab switching) on the UI thread through the
 * TestApp, User, Reflect and Ui helpers. Each test starts a form, scans, then reaches private
 * controls by field name through Reflect and asserts on grid row names, tab texts, tool states and
 * values read back through IniDatei. Some tests dispose the form and start a second one from the
 * same TestApp, so settings written by the first form must still be there for the second.
 */
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace FindInMidi.Tests
{
    /// <summary>Filters, quick filters, user buttons, search, new tabs, duplicates, tab switching.</summary>
    public class ToolbarJobTests
    {
        /// <summary>
        /// Starts the form and scans with true; every test relies on the resulting set of files,
        /// which gives grid 0 seven rows when "Alle" is active.
        /// </summary>
        private static Form1 StartScanned(TestApp app)
        {
            Form1 form = app.Start();
            User.Scan(form, true);
            return form;
        }

        /// <summary>
        /// Looks the key up in the private tab toolbar manager and casts to StateButtonTool, so the
        /// key must name a state button or the cast throws.
        /// </summary>
        private static bool IsChecked(Form1 form, string key)
        {
            return ((StateButtonTool)Reflect.Get<UltraToolbarsManager>(form, "ultraToolbarsManagerTab").Tools[key]).Checked;
        }

        /// <summary>
        /// Tab 0 holds the scanned grid; tabs opened by the toolbar follow it in order, and
        /// User.Grid(form, i) reads the grid of tab i.
        /// </summary>
        private static UltraTabControl Tabs(Form1 form)
        {
            return Reflect.Get<UltraTabControl>(form, "ultraTabControl");
        }

        [Fact]
        public void Filter_TypingFiltersTheTab_FilterTabIsOpenedAndTheFilterStored()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    ToolStripComboBox box = Reflect.Get<ToolStripComboBox>(form, "toolStripFunktionenCB_Filter");
                    // The rows are read only after Ui.Pump, so the grid is checked after the text
                    // change has been handled.
                    box.Text = "ock";
                    Ui.Pump();
                    // "ock" matches both copies of Rock Song.mid, so the same name appears twice.
                    Assert.Equal(new[] { "Rock Song.mid", "Rock Song.mid" }, User.Names(User.Grid(form, 0)).ToArray());

                    // The new tab is named "Filter_" plus the text and gets the same two rows; the
                    // filter is stored as "ock;", with the trailing separator.
                    User.Click(form, "toolStripFunktionenButton_Filter");
                    Assert.Equal(2, Tabs(form).Tabs.Count);
                    Assert.Equal("Filter_ock", Tabs(form).Tabs[1].Text);
                    Assert.Equal(2, User.Grid(form, 1).Rows.Count);
                    Assert.Equal("ock;", new IniDatei().getUsedFilters());
                    form.Dispose();

                    // A fresh form from the same app must load the stored filter into the combo
                    // box list.
                    form = app.Start();
                    Assert.Contains("ock", Reflect.Get<ToolStripComboBox>(form, "toolStripFunktionenCB_Filter").Items.Cast<object>());
                }
            });
        }

        [Fact]
        public void QuickFilters_ShowTheirRows_OnlyTheClickedButtonIsChecked()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    UltraGrid grid = User.Grid(form, 0);
                    // Quick filters replace one another instead of narrowing: after Lyrics,
                    // Format0 shows Piano.mid, which Lyrics did not. Sorted() is used where row
                    // order is not part of the check.
                    User.ClickTool(form, "NoMidi");
                    Assert.Equal(new[] { "kaputt.mid" }, User.Names(grid).ToArray());
                    User.ClickTool(form, "Format1");
                    Assert.Equal(new[] { "Jazz.mid", "Karaoke.mid", "Rock Song.mid" }, User.Names(grid).ToArray().Sorted());
                    User.ClickTool(form, "Lyrics");
                    Assert.Equal(new[] { "Ballade.mid", "Karaoke.mid" }, User.Names(grid).ToArray().Sorted());
                    User.ClickTool(form, "Format0");
                    Assert.Equal(new[] { "Ballade.mid", "Piano.mid", "Rock Song.mid" }, User.Names(grid).ToArray().Sorted());
                    Assert.True(IsChecked(form, "Format0"));
                    Assert.False(IsChecked(form, "Lyrics"));

                    // Clicking the checked button again unchecks it but leaves its three rows;
                    // only "Alle" brings back all seven.
                    User.ClickTool(form, "Format0");
                    Assert.False(IsChecked(form, "Format0"));
                    Assert.Equal(3, grid.Rows.Count);
                    User.ClickTool(form, "Alle");
                    Assert.Equal(7, grid.Rows.Count);
                }
            });
        }

        [Fact]
        public void UserButton_MadeFromTheFilterText_FiltersNameAndTrack1_AndIsKept()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    Reflect.Get<ToolStripComboBox>(form, "toolStripFunktionenCB_Filter").Text = "Piece";
                    User.Click(form, "toolStripFunktionenButton_CreateUserButton");
                    // The box is cleared so the next result comes from the button alone, not from
                    // the typed text.
                    Reflect.Get<ToolStripComboBox>(form, "toolStripFunktionenCB_Filter").Text = "";
                    // Toolbar 2 becomes visible once a user button exists.
                    Assert.True(Reflect.Get<UltraToolbarsManager>(form, "ultraToolbarsManagerTab").Toolbars[2].Visible);
                    User.ClickTool(form, "UserPiece");
                    // "Piano.mid" does not contain "Piece", so the match must come from another
                    // column, Track1 as the test name says.
                    Assert.Equal(new[] { "Piano.mid" }, User.Names(User.Grid(form, 0)).ToArray());
                    // A single button is stored as "Piece" with no trailing separator, unlike the
                    // filter list.
                    Assert.Equal("Piece", new IniDatei().getUserButtons());
                    form.Dispose();

                    form = app.Start();
                    // The restarted form rebuilds the tool under the key "User" plus the stored
                    // text.
                    User.ClickTool(form, "UserPiece");
                    Assert.Equal(new[] { "Piano.mid" }, User.Names(User.Grid(form, 0)).ToArray());
                }
            });
        }

        [Fact]
        public void Search_ActivatesTheNextMatchBelow_F3GoesOn_AndWrapsAfterAsking()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    UltraGrid grid = User.Grid(form, 0);
                    UltraToolbarsManager manager = Reflect.Get<UltraToolbarsManager>(form, "ultraToolbarsManagerTab");
                    ((TextBoxTool)manager.Tools["TextBoxToolSearchInGrid"]).Text = "rock";
                    // The first hit sets the active row, changes the button caption to the
                    // continue text and shows the track in tbTracks2.
                    User.ClickTool(form, "ButtonToolSearchInGrid");
                    Assert.Equal("Rock Anthem", grid.ActiveRow.Cells["Track1"].Value);
                    Assert.Equal("Weitersuchen (F3)", manager.Tools["ButtonToolSearchInGrid"].SharedProps.Caption);
                    Assert.Contains("Rock Anthem", Reflect.Get<TextBox>(form, "tbTracks2").Text);

                    // F3 reaches the form through its protected OnKeyDown and moves on to the next
                    // match below.
                    Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F3));
                    Assert.Equal("Rock Cover", grid.ActiveRow.Cells["Track1"].Value);
                    // With no match left below, one question is asked; answering Yes wraps to the
                    // top and finds Rock Anthem again.
                    using (Dialogs dialogs = new Dialogs(f => DialogResult.Yes))
                    {
                        Reflect.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F3));
                        Assert.Single(dialogs.Texts);
                    }
                    Assert.Equal("Rock Anthem", grid.ActiveRow.Cells["Track1"].Value);

                    // Text only in the first row: found again after the wrap question.
                    grid.ActiveRow = grid.Rows[0];
                    ((TextBoxTool)manager.Tools["TextBoxToolSearchInGrid"]).Text = (string)grid.Rows[0].Cells["Track1"].Value;
                    // The first question is answered Yes and any later one No; asked staying at 1
                    // shows the wrap reached row 0 without a second question.
                    int asked = 0;
                    using (new Dialogs(f => ++asked == 1 ? DialogResult.Yes : DialogResult.No))
                        User.ClickTool(form, "ButtonToolSearchInGrid");
                    Assert.Equal(1, asked);
                    Assert.Same(grid.Rows[0], grid.ActiveRow);

                    // Without an active row the search starts at the first row.
                    grid.ActiveRow = null;
                    ((TextBoxTool)manager.Tools["TextBoxToolSearchInGrid"]).Text = "Jazz Standard";
                    // With ActiveRow null the search begins at row 0 and stops at Jazz.mid.
                    User.ClickTool(form, "ButtonToolSearchInGrid");
                    Assert.Equal("Jazz.mid", grid.ActiveRow.Cells["Name"].Value);

                    User.Click(form, "suchenToolStripMenuItem");
                    // The dialog is taken as the last open form and must be a dlgSearch.
                    Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                    Assert.IsType<dlgSearch>(dialog);
                    // Fills every text box and clicks every button on the dialog; the grid's
                    // active row must then be Jazz.mid.
                    foreach (Control c in dialog.Controls) if (c is TextBox) c.Text = "Jazz";
                    foreach (Control c in dialog.Controls) if (c is Button) ((Button)c).PerformClick();
                    Assert.Equal("Jazz.mid", grid.ActiveRow.Cells["Name"].Value);
                    dialog.Close();
                }
            });
        }

        [Fact]
        public void InTabOeffnen_OpensTheRowsShownNowInANewTab()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    User.ClickTool(form, "Format1");
                    // The new tab is titled "FindInMidi " plus the checked button key and takes
                    // the three rows shown at that moment.
                    User.ClickTool(form, "Tab erzeugen");
                    Assert.Equal("FindInMidi Format1", Tabs(form).Tabs[1].Text);
                    Assert.Equal(3, User.Grid(form, 1).Rows.Count);

                    // An eleventh tab and more.
                    for (int i = 0; i < 10; i++) User.ClickTool(form, "Tab erzeugen");
                    // Ten more clicks give 12 tabs (the scan tab plus eleven), so no limit applies
                    // at ten tabs.
                    Assert.Equal(12, Tabs(form).Tabs.Count);
                }
            });
        }

        [Fact]
        public void DoppelteDateien_OpensTheRowsWithARepeatedNameInANewTab()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    User.Click(form, "toolStripFunktionenButton_Doppelte");
                    // Only rows whose name occurs more than once go to the new tab, here both
                    // copies of Rock Song.mid.
                    Assert.Equal("Doppelte Dateien", Tabs(form).Tabs[1].Text);
                    Assert.Equal(new[] { "Rock Song.mid", "Rock Song.mid" }, User.Names(User.Grid(form, 1)).ToArray());
                }
            });
        }

        [Fact]
        public void TabSwitch_RestoresEachTabsFilterAndCheckedButton()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Form1 form = StartScanned(app);
                    ToolStripComboBox box = Reflect.Get<ToolStripComboBox>(form, "toolStripFunktionenCB_Filter");
                    // Opening the duplicates tab leaves tab 0 selected, so Lyrics and "Song" below
                    // apply to tab 0.
                    User.Click(form, "toolStripFunktionenButton_Doppelte");
                    User.ClickTool(form, "Lyrics");
                    box.Text = "Song";
                    Ui.Pump();
                    // Puts "Song" into the box's list, as the filter tab button does in the program.
                    User.Click(form, "toolStripFunktionenButton_Filter");

                    Tabs(form).SelectedTab = Tabs(form).Tabs[1];
                    Ui.Pump();
                    // Tab 1 has its own state: an empty filter text and no checked Lyrics button.
                    Assert.Equal("", box.Text);
                    Assert.False(IsChecked(form, "Lyrics"));
                    User.ClickTool(form, "Format0");
                    // Format0 keeps only one of the two copies in tab 1.
                    Assert.Equal(new[] { "Rock Song.mid" }, User.Names(User.Grid(form, 1)).ToArray());

                    Tabs(form).SelectedTab = Tabs(form).Tabs[0];
                    Ui.Pump();
                    // Returning to tab 0 restores its text and checked button, and Format0 stays
                    // unchecked there.
                    Assert.Equal("Song", box.Text);
                    Assert.True(IsChecked(form, "Lyrics"));
                    Assert.False(IsChecked(form, "Format0"));
                    Assert.Equal(2, User.Grid(form, 0).Rows.Count);

                    Tabs(form).SelectedTab = Tabs(form).Tabs[1];
                    Ui.Pump();
                    Tabs(form).SelectedTab = Tabs(form).Tabs[0];
                    Ui.Pump();
                    Assert.Equal("Song", box.Text);
                    // After a second round trip the box still reads "Song" and grid 0 shows the
                    // two Rock Song.mid rows.
                    Assert.Equal(new[] { "Rock Song.mid", "Rock Song.mid" }, User.Names(User.Grid(form, 0)).ToArray());
                    User.Click(form, "toolStripFunktionenButton_Filter");
                    // Tabs 1 and 2 already exist (duplicates and the first Filter_Song), so the
                    // new filter tab lands at index 3.
                    Assert.Equal("Filter_Song", Tabs(form).Tabs[3].Text);
                }
            });
        }
    }
}

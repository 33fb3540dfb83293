/*
 * Checks that a list saved as FindInMidi.xml in the standard folder is loaded into the main tab
 * when Form1 starts, in its saved row order and with the values read from each file.
 */
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace FindInMidi.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheSavedListInTheMainTab()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    csMidiDateiListe liste = new csMidiDateiListe(false);
                    liste.addFile(Path.Combine(app.MidiDir, "Piano.mid"), 1, true);
                    liste.addFile(Path.Combine(app.MidiDir, "Ballade.mid"), 2, true);
                    // Saved under the name and folder the form loads its main list from.
                    liste.SpeichernUnter(Path.Combine(app.Std, "FindInMidi.xml"));

                    app.Start();

                    UltraGrid grid = Reflect.Get<UltraGrid[]>(app.Form, "aDataGrid")[0];
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("Piano.mid", grid.Rows[0].Cells["Name"].Value);
                    // Ballade.mid is format 0, which the row keeps as a short.
                    Assert.Equal((short)0, grid.Rows[1].Cells["Format"].Value);
                }
            });
        }
    }
}

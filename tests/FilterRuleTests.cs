/*
 * Checks the list's filtering and duplicate search and the grid search helpers on small lists
 * built in memory or from a folder of written MIDI files. Liste builds four rows where Rock'n
 * Roll.mid occurs twice and carries a quote. Names turns a result table into sorted name#number
 * strings, so results compare regardless of row order.
 */
using System.Collections;
using System.Data;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace FindInMidi.Tests
{
    /// <summary>The rules filtering, duplicates and the search in the grid rest on.</summary>
    public class FilterRuleTests
    {
        /// <summary>
        /// The rows are numbered 1 to 4, and the third value is the Format field, so Etude has
        /// format 10 and the second Rock'n Roll lies in /b.
        /// </summary>
        private static csMidiDateiListe Liste()
        {
            csMidiDateiListe liste = new csMidiDateiListe(false);
            liste.updateZeile("1", "Rock'n Roll.mid", "1", "2", "Rock", "/a", "1 KB", "False");
            liste.updateZeile("2", "Ballade.mid", "0", "1", "Slow", "/a", "1 KB", "True");
            liste.updateZeile("3", "Rock'n Roll.mid", "0", "1", "Cover", "/b", "1 KB", "False");
            liste.updateZeile("4", "Etude.mid", "10", "1", "Piano", "/c", "1 KB", "False");
            return liste;
        }

        private static string[] Names(DataTable table)
        {
            ArrayList names = new ArrayList();
            foreach (DataRow row in table.Rows) names.Add(row["Name"] + "#" + row["Nr"]);
            return ((string[])names.ToArray(typeof(string))).Sorted();
        }

        [Fact]
        public void GetGefilterte_TextIsFoundInAnyField_QuotesAreKept_FormatIsCompared()
        {
            csMidiDateiListe liste = Liste();
            // k'n keeps its quote and matches both Rock'n Roll rows; slow finds Track1 Slow, so
            // case is ignored.
            Assert.Equal(new[] { "Rock'n Roll.mid#1", "Rock'n Roll.mid#3" }, Names(liste.getGefilterte("k'n", new ArrayList { "Name", "Track1" })));
            Assert.Equal(new[] { "Ballade.mid#2" }, Names(liste.getGefilterte("slow", new ArrayList { "Name", "Track1" })));
            // Format is compared as a whole value: 1 matches row 1 but not Etude's 10.
            Assert.Equal(new[] { "Rock'n Roll.mid#1" }, Names(liste.getGefilterte("1", new ArrayList { "Format" })));
            DataTable nurB = liste.getGefilterte("/b", new ArrayList { "Verzeichnis" });
            // Passing nurB as the third argument filters within an earlier result, so only the /b
            // copy of Rock'n Roll remains.
            Assert.Equal(new[] { "Rock'n Roll.mid#3" }, Names(liste.getGefilterte("Rock", new ArrayList { "Name" }, nurB)));
        }

        [Fact]
        public void GetDoppelte_ReturnsEveryRowWhoseNameOccursMoreThanOnce()
        {
            csMidiDateiListe liste = Liste();
            // The second Ballade and Etude make three names occur twice each, so all six rows come
            // back, the first row of each pair included.
            liste.updateZeile("5", "Ballade.mid", "1", "1", "Again", "/d", "1 KB", "False");
            liste.updateZeile("6", "Etude.mid", "1", "1", "Again", "/d", "1 KB", "False");
            Assert.Equal(new[] { "Ballade.mid#2", "Ballade.mid#5", "Etude.mid#4", "Etude.mid#6", "Rock'n Roll.mid#1", "Rock'n Roll.mid#3" },
                         Names(liste.getDoppelte()));
        }

        [Fact]
        public void Match_PartWholeAndStartOfField_WithAndWithoutCase()
        {
            // By default the search is a part match that ignores case. With matchCase, bach misses
            // Bach. WholeField needs equality, and StartOfField needs a prefix, so werke fails. A
            // search longer than the field, or an empty field, never matches.
            Utilities utils = new Utilities();
            clsSearchInfo info = new clsSearchInfo();
            Assert.True(utils.Match("bach", "JS Bach.mid", info));
            Assert.False(utils.Match("bachwerke", "Bach", info));
            info.matchCase = true;
            Assert.False(utils.Match("bach", "JS Bach.mid", info));
            info.searchContent = SearchContentEnum.WholeField;
            Assert.True(utils.Match("Bach", "Bach", info));
            Assert.False(utils.Match("Bach", "Bach.mid", info));
            info.matchCase = false;
            info.searchContent = SearchContentEnum.StartOfField;
            Assert.True(utils.Match("bach", "Bachwerke", info));
            Assert.False(utils.Match("werke", "Bachwerke", info));
            Assert.False(utils.Match("bachwerke", "Bach", info));
            Assert.False(utils.Match("bach", "", info));
        }

        [Fact]
        public void MatchText_LooksInOneColumnOrInAll_AndInTheTextsWhenTheOptionIsOn()
        {
            // Builds a grid over the row of a real file that has lyrics, read with its texts.
            string dir = Path.Combine(Path.GetTempPath(), "fim-" + System.Guid.NewGuid().ToString("N"));
            Midi.WriteSet(dir);
            csMidiDateiListe liste = new csMidiDateiListe(false);
            liste.addFile(Path.Combine(dir, "Ballade.mid"), 1, true);
            UltraGrid grid = new UltraGrid();
            grid.DataSource = liste.dtMidiDatei;
            UltraGridRow row = grid.Rows[0];
            Utilities utils = new Utilities();
            clsSearchInfo info = new clsSearchInfo();
            IniDatei ini = new IniDatei();

            // sweet is found when all columns are searched, but not when lookIn limits the search
            // to Name.
            info.searchString = "sweet";
            Assert.True(utils.MatchText(row, info, ref grid, ref liste));
            info.lookIn = "Name";
            Assert.False(utils.MatchText(row, info, ref grid, ref liste));

            info.lookIn = null;
            // Ballad Co is found only while the texts search setting is true, and a null row
            // always gives false.
            info.searchString = "Ballad Co";
            ini.setSearchInGridTexte("false");
            Assert.False(utils.MatchText(row, info, ref grid, ref liste));
            ini.setSearchInGridTexte("true");
            Assert.True(utils.MatchText(row, info, ref grid, ref liste));
            ini.setSearchInGridTexte("false");
            Assert.False(utils.MatchText(null, info, ref grid, ref liste));
            grid.Dispose();
            Directory.Delete(dir, true);
        }
    }
}

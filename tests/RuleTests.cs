using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using Xunit;

namespace FindInMidi.Tests
{
    /// <summary>The rules the scanning and the text window rest on.</summary>
    public class MidiRuleTests
    {
        [Fact]
        public void Midifile_ReadsFormatTracksFirstTextAndLyrics_AndRejectsOtherFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fim-" + System.Guid.NewGuid().ToString("N"));
            Midi.WriteSet(dir);

            Midifile rock = new Midifile(Path.Combine(dir, "Rock Song.mid"), true);
            Assert.True(rock.getIsMidiFile());
            Assert.Equal(1, rock.getMidiFormat());
            Assert.Equal(2, rock.getCountTracks());
            Assert.Equal("Rock Anthem", rock.getText());
            rock.getTextTracks();
            Assert.Equal("False", rock.getHasLyrics());
            rock.CloseDatei();

            Midifile ballade = new Midifile(Path.Combine(dir, "Ballade.mid"), true);
            Assert.Equal(0, ballade.getMidiFormat());
            ArrayList texte = ballade.getTextTracks();
            Assert.Equal("True", ballade.getHasLyrics());
            Assert.Equal(new object[] { "(c) Ballad Co" }, ((ArrayList)texte[1]).ToArray());
            ballade.CloseDatei();

            Midifile kaputt = new Midifile(Path.Combine(dir, "kaputt.mid"), true);
            Assert.False(kaputt.getIsMidiFile());
            kaputt.CloseDatei();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Texte_LyricSyllablesAndKaraokeLinesAreJoined()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fim-" + System.Guid.NewGuid().ToString("N"));
            Midi.WriteSet(dir);
            csMidiDateiListe liste = new csMidiDateiListe(false);
            liste.addFile(Path.Combine(dir, "Ballade.mid"), 1, true);
            liste.addFile(Path.Combine(dir, "Karaoke.mid"), 2, true);

            ArrayList ballade = liste.getTracks(1);
            Assert.Contains("Hello,", ballade.ToArray());
            Assert.Contains("World.", ballade.ToArray());
            ArrayList karaoke = liste.getTracks(2);
            Assert.Contains("@KMIDI KARAOKE FILE", karaoke.ToArray());
            Assert.Contains("Sing along", karaoke.ToArray());
            Assert.Contains("Lala.", karaoke.ToArray());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GetFreeNumber_FollowsTheHighestNumberWhenThereAreGaps()
        {
            csMidiDateiListe liste = new csMidiDateiListe(false);
            foreach (string nr in new[] { "1", "2", "3" })
                liste.updateZeile(nr, nr + ".mid", "0", "1", "", "/m", "1 KB", "False");
            Assert.Equal(4, liste.getFreeNumber());
            liste.updateZeile("7", "7.mid", "0", "1", "", "/m", "1 KB", "False");
            Assert.Equal(8, liste.getFreeNumber());
        }

        [Fact]
        public void FileSearch_TakesThePattern_SubfoldersOnlyWhenAsked_AndSkipsSystemFolders()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fim-" + System.Guid.NewGuid().ToString("N"));
            Midi.WriteSet(dir);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
            Midi.Write(Path.Combine(dir, "System", "hidden.mid"), 0, Midi.Track());

            FileSearch flat = new FileSearch(dir, false);
            flat.SearchPattern = "*.mid";
            Assert.Equal(5, flat.Search().Count);

            FileSearch deep = new FileSearch(dir, true);
            deep.SearchPattern = "*.mid";
            StringCollection found = deep.Search();
            Assert.Equal(7, found.Count);
            Assert.DoesNotContain(Path.Combine(dir, "System", "hidden.mid"), found.Cast());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SeparateString_SplitsAtTheSeparator_WithoutATrailingEmptyEntry()
        {
            Utilities utils = new Utilities();
            Assert.Equal(new object[] { "a", "", "b" }, utils.SeparateString("a;;b", ';').ToArray());
            Assert.Equal(new object[] { "a" }, utils.SeparateString("a;", ';').ToArray());
            Assert.Empty(utils.SeparateString(null, ';'));
        }
    }
}

/*
 * Tests the program's parts without a window: how Midifile reads headers, texts and event lengths,
 * how csMidiDateiListe numbers rows and joins texts, and what FileSearch and Utilities return. Two
 * tests write the Midi.WriteSet files into a fresh temporary folder and delete it at the end; the
 * text test uses a TestApp instead, since getTracks depends on saved settings.
 */
using System.Collections;
using System.Collections.Generic;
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
        public void Midifile_ReadsFormatTracksFirstTextAndLyrics_SkipsEventsByTheirLength_AndRejectsOtherOrMissingFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fim-" + System.Guid.NewGuid().ToString("N"));
            Midi.WriteSet(dir);

            // The second argument is true here and false in the loop below, where the file is read
            // as a stream without its tracks.
            Midifile rock = new Midifile(Path.Combine(dir, "Rock Song.mid"), true);
            Assert.True(rock.getIsMidiFile());
            Assert.Equal(1, rock.getMidiFormat());
            Assert.Equal(2, rock.getCountTracks());
            Assert.Equal("Rock Anthem", rock.getText());
            // Called only so that the lyrics flag below is checked after the text tracks have been
            // read.
            rock.getTextTracks();
            // Rock Song.mid has no lyric event (meta type 5), so the flag is False.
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
            // A path that does not exist is no MIDI file, and addFile returns false for it.
            Assert.False(new Midifile(Path.Combine(dir, "fehlt.mid")).getIsMidiFile());
            Assert.False(new csMidiDateiListe(false).addFile(Path.Combine(dir, "fehlt.mid"), 1, true));

            // Channel pressure and program change carry one data byte; texts are read byte by
            // byte, also when the file is read as a stream without its tracks.
            byte[] copyright = System.Text.Encoding.UTF8.GetBytes("(c) Müller");
            // The length byte counts bytes, not characters, so the non-ASCII letter takes two of
            // them.
            List<byte> meta = new List<byte> { 0, 0xFF, 2, (byte)copyright.Length };
            meta.AddRange(copyright);
            string programm = Path.Combine(dir, "Programm.mid");
            // Program change and channel pressure come before the track name; a reader that
            // skipped two data bytes after either would lose its place and not find Strings.
            Midi.Write(programm, 0, Midi.Track(new byte[] { 0, 0xC0, 5 }, meta.ToArray(), new byte[] { 0, 0xD0, 0x40 }, Midi.Meta(3, "Strings"), Midi.Note(60)));
            foreach (bool bWithTracks in new[] { true, false })
            {
                Midifile datei = new Midifile(programm, bWithTracks);
                Assert.Equal("Strings", datei.getText());
                datei.CloseDatei();
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Texte_LyricSyllablesAndKaraokeLinesAreJoined()
        {
            // getTracks shows only the text kinds switched on in the settings, which other tests change.
            using (TestApp app = new TestApp())
            {
                csMidiDateiListe liste = new csMidiDateiListe(false);
                // The second argument is the row number, which getTracks takes to find the file
                // again.
                liste.addFile(Path.Combine(app.MidiDir, "Ballade.mid"), 1, true);
                liste.addFile(Path.Combine(app.MidiDir, "Karaoke.mid"), 2, true);

                // The lyric events Hel and lo, are joined into Hello,, while World. stays an entry
                // of its own.
                ArrayList ballade = liste.getTracks(1);
                Assert.Contains("Hello,", ballade.ToArray());
                Assert.Contains("World.", ballade.ToArray());
                // The text events /Sing and " along" become one line, Sing along, without the
                // slash, and the lyrics La and la. become Lala.
                ArrayList karaoke = liste.getTracks(2);
                Assert.Contains("@KMIDI KARAOKE FILE", karaoke.ToArray());
                Assert.Contains("Sing along", karaoke.ToArray());
                Assert.DoesNotContain(System.DBNull.Value, karaoke.ToArray());
                Assert.Contains("Lala.", karaoke.ToArray());
            }
        }

        [Fact]
        public void GetFreeNumber_FollowsTheHighestNumberWhenThereAreGaps_UpdateZeileChangesAnExistingNumber()
        {
            csMidiDateiListe liste = new csMidiDateiListe(false);
            // updateZeile creates a row for each number not yet present, here 1 to 3.
            foreach (string nr in new[] { "1", "2", "3" })
                liste.updateZeile(nr, nr + ".mid", "0", "1", "", "/m", "1 KB", "False");
            Assert.Equal(4, liste.getFreeNumber());
            liste.updateZeile("7", "7.mid", "0", "1", "", "/m", "1 KB", "False");
            // With 1, 2, 3 and 7 present the next number is 8: the gap from 4 to 6 is not filled.
            Assert.Equal(8, liste.getFreeNumber());
            // Reusing number 2 replaces that row, so the count stays at 4.
            liste.updateZeile("2", "zwei.mid", "0", "1", "", "/m", "1 KB", "False");
            Assert.Equal(4, liste.dtMidiDatei.Rows.Count);
            Assert.Equal("zwei.mid", liste.getDateiname(1));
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
            // Five .mid files lie directly in dir; notes.txt does not match the pattern, and no
            // subfolder is entered.
            Assert.Equal(5, flat.Search().Count);

            FileSearch deep = new FileSearch(dir, true);
            deep.SearchPattern = "*.mid";
            StringCollection found = deep.Search();
            // With subfolders the two files in Sub are added, 5 + 2 = 7, while the folder named
            // System is passed over.
            Assert.Equal(7, found.Count);
            Assert.DoesNotContain(Path.Combine(dir, "System", "hidden.mid"), found.Cast());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SeparateString_SplitsAtTheSeparator_WithoutATrailingEmptyEntry()
        {
            Utilities utils = new Utilities();
            // Empty text between two separators gives an empty entry, a separator at the end gives
            // none, and null gives an empty list.
            Assert.Equal(new object[] { "a", "", "b" }, utils.SeparateString("a;;b", ';').ToArray());
            Assert.Equal(new object[] { "a" }, utils.SeparateString("a;", ';').ToArray());
            Assert.Empty(utils.SeparateString(null, ';'));
        }
    }
}

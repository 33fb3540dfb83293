/*
 * Reads a Standard MIDI File to report its header values and the text held in its meta events. The
 * constructors open the file through a FileStream, BufferedStream and BinaryReader and parse the
 * 14-byte header. The first constructor always loads the whole file into byteArray, the second
 * only when asked, and the load also records each 0xFF byte followed by a meta type from 1 to 7.
 * Two parallel sets of helpers decode the data: one reads from the shared stream position, the
 * other reads byteArray through the shared cursor nPositionByteArray. getText returns the first
 * text found, using the array when it is loaded and the stream otherwise, while getTextTracks
 * sorts all text meta events into eight lists and sets the lyrics flag. Open failures are caught
 * and logged into a list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace FindInMidi
{
	/// <summary>
	/// Zusammenfassung für Midifile.
	/// </summary>
    public class Midifile
    {
        /// <summary>
        /// Raw file handle under the buffered stream; CloseDatei closes this one, while the
        /// finalizer closes the buffered wrapper.
        /// </summary>
        private Stream strDatei;
        /// <summary>
        /// Stays null when opening fails, and getSizeInKB and getIsMidiFile read that as "no file".
        /// </summary>
        protected BufferedStream Datei;
        /// <summary>
        /// Every stream-based helper (CopyByte, CopyBytes, CopyChars, the variable-length readers)
        /// reads through this reader, so they all share one stream position; null when the open
        /// failed.
        /// </summary>
        private BinaryReader srcReader;
        protected char[] bRead;
        protected String sName;
        /// <summary>
        /// Reset to false at the start of each text scan and set again from what that scan finds,
        /// so it reflects the latest getTextTracks call.
        /// </summary>
        private bool m_HasLyrics;
        /// <summary>
        /// Holds the whole file. byteArrayFuellen loads it once and keeps it for later calls. It
        /// stays null until then, and for files getIsMidiFile rejects. Its presence is what makes
        /// getText use the array path.
        /// </summary>
        private Byte[] byteArray;
        /// <summary>
        /// Shared cursor of the array helpers: each overload taking a Position first sets this to
        /// Position and then advances it past what it read, so callers continue a sequential read
        /// by passing this field back in.
        /// </summary>
        private long nPositionByteArray;
        /// <summary>
        /// Offsets in byteArray of each 0xFF byte followed by a byte from 1 to 7. It is sized to
        /// the file length, and the slots after the last hit stay zero. Readers treat a zero as the
        /// end marker, which works because offset 0 holds 'M' in any file accepted by
        /// getIsMidiFile.
        /// </summary>
        private long[] ffPositions;
        /// <summary>
        /// Collects error text, two entries per error; getLogger returns a reference to this same
        /// list.
        /// </summary>
        private ArrayList alLogger = new ArrayList();
        private MidiFileHeader header = new MidiFileHeader();
        /// <summary>
        /// Reused for every track by readTrack and readTrackInternal; it is only overwritten, never
        /// reset between tracks.
        /// </summary>
        private MidiTrackHeader th = new MidiTrackHeader();

        /// <summary>
        /// Opens the file for shared reading, parses the header, then calls byteArrayFuellen to
        /// load and index the whole file.
        /// </summary>
        public Midifile(String Dateiname)
        {
            m_HasLyrics = false;

            try
            {
                strDatei = new FileStream(Dateiname, FileMode.Open, FileAccess.Read, FileShare.Read);
                Datei = new BufferedStream(strDatei);
                srcReader = new BinaryReader(Datei);

                sName = Dateiname;
                // Header read in order: four id chars, four length bytes, then three 16-bit
                // big-endian values. The order of the two CopyByte calls matters: C# evaluates
                // left to right, so the first byte is the high one (bytes 00 03 give 3).
                header.HeaderType = CopyChars(4);
                header.DataLength = CopyBytes(4);
                header.FileType = (Int16)(CopyByte() * 256 + CopyByte());
                header.CountTracks = (Int16)(CopyByte() * 256 + CopyByte());
                header.Division = (Int16)(CopyByte() * 256 + CopyByte());
            }
            catch (Exception e)
            {
                // On any failure the header is blanked, so getCountTracks returns 0 and
                // getIsMidiFile returns false.
                alLogger.Add("Fehler beim Öffnen der Mididatei: " + sName);
                alLogger.Add(e.Message);
                header.HeaderType = null;
                header.DataLength = null;
                header.FileType = 0;
                header.CountTracks = 0;
                header.Division = 0;
            }
            // Runs even after a failed open; byteArrayFuellen returns at once when srcReader is
            // null.
            byteArrayFuellen();
        }

        /// <summary>
        /// Same header parsing as the other constructor. With bWithTracks false the file is not
        /// loaded, so the stream stays just past the 14 header bytes, which is where readTrack
        /// starts.
        /// </summary>
        public Midifile(String Dateiname, Boolean bWithTracks)
        {
            m_HasLyrics = false;

            try
            {
                strDatei = new FileStream(Dateiname, FileMode.Open, FileAccess.Read, FileShare.Read);
                Datei = new BufferedStream(strDatei);
                srcReader = new BinaryReader(Datei);

                sName = Dateiname;
                header.HeaderType = CopyChars(4);
                header.DataLength = CopyBytes(4);
                header.FileType = (Int16)(CopyByte() * 256 + CopyByte());
                header.CountTracks = (Int16)(CopyByte() * 256 + CopyByte());
                header.Division = (Int16)(CopyByte() * 256 + CopyByte());
            }
            catch (Exception e)
            {
                alLogger.Add("Fehler beim Öffnen der Mididatei: " + sName);
                alLogger.Add(e.Message);
                header.HeaderType = null;
                header.DataLength = null;
                header.FileType = 0;
                header.CountTracks = 0;
                header.Division = 0;
            }
            if (bWithTracks)
            {
                byteArrayFuellen();
            }
        }

        public ArrayList getLogger()
        {
            return alLogger;
        }

        public void CloseDatei()
        {
            if (strDatei != null)
            {
                strDatei.Close();
            }
        }

        public String getDateiname()
        {
            return sName;
        }

        /// <summary>
        /// Integer division plus one: 100 bytes give "1 KB" and 2048 bytes give "3 KB"; an unopened
        /// file gives "0 KB".
        /// </summary>
        public String getSizeInKB()
        {
            Int64 nSize = 0;

            if (Datei != null)
            {
                nSize = srcReader.BaseStream.Length / 1024 + 1;
            }
            return nSize.ToString() + " KB";
        }

        public Int16 getMidiFormat()
        {
            return header.FileType;
        }

        public Int16 getCountTracks()
        {
            return header.CountTracks;
        }

        /// <summary>
        /// When the file is loaded, the array path is used. Otherwise readTrack reads on from the
        /// stream's current position, which only lines up right after the constructor's header
        /// read. Calling getFileHeader first moves that position.
        /// </summary>
        public string getText()
        {
            string text = null;
            if (byteArray != null)
            {
                text = readTrackInternal();
            }
            else
            {
                text = readTrack();
            }
            return text;
        }

        /// <summary>
        /// Returns "True" or "False"; it only has meaning after getTextTracks has run a scan.
        /// </summary>
        public string getHasLyrics()
        {
            return m_HasLyrics.ToString();
        }

        public ArrayList getTextTracks()
        {
            return readTracks();
        }

        public ArrayList getFileHeader()
        {
            return readHeader();
        }

        /// <summary>
        /// Only the first two id characters are compared.
        /// </summary>
        public Boolean getIsMidiFile()
        {
            Boolean bMidiFile = false;

            // A file shorter than four bytes has no header id.
            if (Datei != null && header.HeaderType != null)
            {
                if (header.HeaderType[0] == 'M' && header.HeaderType[1] == 'T')
                {
                    bMidiFile = true;
                }
            }
            return bMidiFile;
        }

        /// <summary>
        /// Rewinds to the start and tries fifteen BinaryReader.ReadString calls, each reading a
        /// length-prefixed string. A failed call is skipped, so the list can hold fewer than
        /// fifteen entries. The stream is left wherever the last read stopped.
        /// </summary>
        private ArrayList readHeader()
        {
            ArrayList mtheader = new ArrayList();
            // A file that could not be opened has no reader and no header.
            if (srcReader == null)
                return mtheader;
            srcReader.BaseStream.Position = 0;

            for (int i = 0; i < 15; i++)
            {
                try
                {
                    mtheader.Add(srcReader.ReadString());
                }
                catch (Exception) { }
            }
            return mtheader;
        }

        /// <summary>
        /// Walks the declared tracks from the current stream position, skipping events, and returns
        /// the trimmed text of the first non-empty track-name meta event (type 3). Returns null
        /// when none is found, or a fixed message when the header declares no tracks.
        /// </summary>
        public string readTrack()
        {
            MidiMessage midiMessage = new MidiMessage();
            string sContent = null;

            for (int i = 0; i < header.CountTracks; i++)
            {
                if (srcReader.BaseStream.Position >= srcReader.BaseStream.Length)
                {
                    break;
                }
                // If these four chars are not the track id, scanning goes on in steps of four
                // bytes, not one. An id that does not begin on such a step is passed over.
                th.HeaderType = CopyChars(4);
                if (new String(th.HeaderType) != "MTrk")
                {
                    while (srcReader.BaseStream.Position + 4 < srcReader.BaseStream.Length)
                    {
                        th.HeaderType = CopyChars(4);
                        if (new String(th.HeaderType) == "MTrk") { break; }
                    }
                }
                // Big-endian track length: bytes 00 00 01 2C give 300. It is stored in th, but it
                // does not bound the event loop, which ends on the end-of-track event or the end
                // of the stream.
                Byte[] bArr = CopyBytes(4);
                th.DataLength = (Int32)bArr[0] << 24;
                th.DataLength += (Int32)bArr[1] << 16;
                th.DataLength += (Int32)bArr[2] << 8;
                th.DataLength += (Int32)bArr[3];
                Boolean bExit = false;

                while (!bExit)
                {
                    if (srcReader.BaseStream.Position >= srcReader.BaseStream.Length)
                    {
                        break;
                    }
                    // Reads the delta time and status byte; the data bytes after them are consumed
                    // below according to the status.
                    ReadMidiMessageHeader(ref midiMessage);

                    if (midiMessage.MessageType == 0xFF)
                    {
                        char[] cMeta;
                        // Layout after 0xFF: type byte, variable-length size, then that many data
                        // bytes.
                        byte bMetaType = CopyByte();
                        int nLength = (int)CopyVariableLengthValue();
                        if (nLength >= 0)
                        {
                            // CopyChars returns null when fewer than nLength bytes remain, which
                            // the checks below treat as no text.
                            cMeta = CopyChars(nLength);
                        }
                        else
                        {
                            cMeta = null;
                        }

                        // Type 47 (0x2F) with zero length ends the track.
                        if (bMetaType == 47 && nLength == 0)
                        {
                            bExit = true;
                        }
                        else if (bMetaType == 0x03)
                        {
                            // Quote characters are dropped; a name made only of quotes leaves
                            // sContent null, so the search continues.
                            if (sContent == null && cMeta != null)
                            {
                                for (Int32 n = 0; n < cMeta.Length; n++)
                                {
                                    if (cMeta[n] != '"' && cMeta[n] != '\'')
                                    {
                                        sContent += cMeta[n];
                                    }
                                }
                            }
                            if (sContent != null)
                            {
                                bExit = true;
                                // Setting i to the track count also ends the outer loop, so the
                                // first name found wins.
                                i = header.CountTracks;
                                sContent = sContent.Trim();
                            }
                        }
                    }
                    else
                    {
                        // Clears the low nibble (the channel), so 0x93 becomes 0x90.
                        Byte bType = (Byte)((byte)(midiMessage.MessageType >> 4) << 4);
                        switch (bType)
                        {
                            case 0x80:
                            case 0x90:
                            case 0xA0:
                            case 0xB0:
                            case 0xE0:
                                // These channel messages carry two data bytes, which are read and
                                // discarded.
                                CopyBytes(2);
                                break;
                            // Program change and channel pressure carry one data byte.
                            case 0xC0:
                            case 0xD0:
                                CopyByte();
                                break;
                            // Covers status bytes 0xF0 to 0xFE: bytes are skipped up to and
                            // including 0xF7, or until the stream ends.
                            case 0xF0:
                                byte data = 0;
                                while (data != 0xF7)
                                {
                                    if (srcReader.BaseStream.Position >= srcReader.BaseStream.Length)
                                    {
                                        break;
                                    }
                                    data = CopyByte();
                                }
                                break;
                            // Any other status byte, including one below 0x80, consumes nothing
                            // more.
                            default:
                                break;
                        }
                    }
                }
            }
            // With zero tracks the loop never ran, and this message is what gets returned.
            if (header.CountTracks == 0)
            {
                sContent = "Kein Track gefunden!";
            }
            return sContent;
        }

        public ArrayList readTracks()
        {
            ArrayList albAlle;

            // With no tracks, the message stands alone in the last of the eight text groups that
            // callers read, and the lyrics flag is cleared.
            if (header.CountTracks == 0)
            {
                albAlle = new ArrayList();
                for (int i = 0; i < 7; i++)
                    albAlle.Add(new ArrayList());
                albAlle.Add(new ArrayList(new string[] { "Kein Track gefunden!" }));
                m_HasLyrics = false;
            }
            else
            {
                // For any nonzero declared count, the scan runs over the whole loaded array
                // regardless of that count.
                albAlle = ReadTracksFromInternalArray();
            }
            return albAlle;
        }

        /// <summary>
        /// Builds the same eight text groups as ReadTracksFromInternalArray, but reads through the
        /// stream, jumping to offsets taken from a local positions array the size of the file.
        /// </summary>
        private ArrayList InternalReadTracks()
        {
            ArrayList alrTracks = new ArrayList();
            ArrayList alTxt_alle = new ArrayList();
            ArrayList alCopyr_alle = new ArrayList();
            ArrayList alTrack_alle = new ArrayList();
            ArrayList alLy_alle = new ArrayList();
            ArrayList alInstr_alle = new ArrayList();
            ArrayList alMk_alle = new ArrayList();
            ArrayList alCue_alle = new ArrayList();
            ArrayList alKeinText_alle = new ArrayList();
            Int64[] positions = new Int64[srcReader.BaseStream.Length];
            int nPositionCounter = 0;

            srcReader.BaseStream.Position = 0;
            m_HasLyrics = false;

            while (srcReader.BaseStream.Position + 4 < srcReader.BaseStream.Length)
            {
                /*
				 *  FF xx yy
				 *  = Meta-Message
				 *  xx = Messagetype
				 *  yy = Length of Stringsdata
				 */

                if (positions[nPositionCounter] != 0)
                {
                    srcReader.BaseStream.Position = positions[nPositionCounter++];
                }
                else
                {
                    srcReader.BaseStream.Position = srcReader.BaseStream.Length - 1;
                }
                // Each visited offset is expected to hold 0xFF; any other byte is ignored.
                Byte bType = CopyByte();
                if (bType == 0xFF)
                {
                    byte bMeta = CopyByte();
                    Int32 nLength = (Int32)CopyVariableLengthValue();
                    // Text is read only when it fits fully before the end of the stream.
                    if (nLength > 0 && srcReader.BaseStream.Position + nLength < srcReader.BaseStream.Length)
                    {
                        string sContent = null;
                        char[] cMeta = CopyChars(nLength);
                        for (int i = 0; i < cMeta.Length; i++)
                        {
                            if (cMeta[i] != '"' && cMeta[i] != '\'')
                            {
                                sContent += cMeta[i];
                            }
                        }

                        // Text made only of quote characters is replaced by the fixed message
                        // rather than dropped.
                        if (sContent == null)
                        {
                            sContent = "Kein Text in der Datei gefunden";
                        }

                        switch (bMeta)
                        {
                            case 1:                 // Text events, the 1st of all, may contain newline characters
                                alTxt_alle.Add(sContent);
                                break;
                            case 2:                 // Copyrights
                                alCopyr_alle.Add(sContent);
                                break;
                            case 3:                 // Track Name
                                alTrack_alle.Add(sContent);
                                break;
                            case 4:                 // Instrument Names
                                alInstr_alle.Add(sContent);
                                break;
                            case 5:                 // Lyric text
                                alLy_alle.Add(sContent);
                                break;
                            case 6:                 // Marker Text - verses
                                alMk_alle.Add(sContent);
                                break;
                            case 7:                 // Cue Point - i.e. Fade Small Sample Down, bring in new sample, but can include text.
                                alCue_alle.Add(sContent);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // The eighth group gets its message only when all seven text groups are empty.
            if (alTxt_alle.Count == 0 && alCopyr_alle.Count == 0 && alTrack_alle.Count == 0 && alLy_alle.Count == 0 && alInstr_alle.Count == 0 && alMk_alle.Count == 0 && alCue_alle.Count == 0)
            {
                alKeinText_alle.Add("Kein Text in der Datei gefunden");
            }

            alrTracks.Add(alTxt_alle);
            alrTracks.Add(alCopyr_alle);
            alrTracks.Add(alTrack_alle);
            alrTracks.Add(alInstr_alle);
            alrTracks.Add(alLy_alle);

            // A single lyric event is enough to mark the file as having lyrics.
            if (alLy_alle.Count > 0)
            {
                m_HasLyrics = true;
            }

            alrTracks.Add(alMk_alle);
            alrTracks.Add(alCue_alle);
            alrTracks.Add(alKeinText_alle);

            if (alrTracks.Contains("Karaoke") || alrTracks.Contains("KARAOKE"))
            {
                m_HasLyrics = true;
            }

            return alrTracks;
        }

        /// <summary>
        /// Closes the buffered wrapper when the object is collected; CloseDatei is the explicit way
        /// to release the handle.
        /// </summary>
        ~Midifile()
        {
            if (Datei != null)
            {
                Datei.Close();
            }
        }

        #region Conversion
        /// <summary>
        /// Big-endian: 0x01020304 becomes {1, 2, 3, 4}. The first mask is a long, so bits above 32
        /// are masked off and -1 gives four 0xFF bytes.
        /// </summary>
        public static byte[] IntToArray(Int32 val)
        {
            byte[] b = new byte[4];
            b[0] = (byte)((val & 0xFF000000L) >> 24);
            b[1] = (byte)((val & 0x00FF0000) >> 16);
            b[2] = (byte)((val & 0x0000FF00) >> 8);
            b[3] = (byte)(val & 0x000000FF);
            return (b);
        }

        /// <summary>
        /// Byte i holds bits 8i to 8i+7, so 0x0102 gives {2, 1, 0, 0, 0, 0, 0, 0}.
        /// </summary>
        public static byte[] IntToArray(Int64 val)
        {
            //little endian
            byte[] result = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                result[i] = (byte)(val >> (i * 8));
            }

            return result;
        }

        /// <summary>
        /// Inverse of the Int64 IntToArray: byte i is shifted left by 8i and added, so {2, 1} gives
        /// 258.
        /// </summary>
        public Int64 ArrayToInt(byte[] bytes)
        {
            Int64 n64 = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                n64 += (Int64)bytes[i] << (i * 8);
            }
            return n64;
        }

        /// <summary>
        /// Returns {high nibble, low nibble}, so 0x93 gives {9, 3}. The low nibble is found by
        /// shifting left, casting to byte to drop the old high nibble, then shifting back.
        /// </summary>
        private byte[] SplitByte(byte b)
        {
            byte[] arrNibbles = new byte[2];
            arrNibbles[0] = (byte)(b >> 4);
            arrNibbles[1] = (byte)((byte)(b << 4) >> 4);
            return arrNibbles;
        }

        /// <summary>
        /// Reads the next byte of key. On 0 or end of stream (-1) it rewinds and reads the first
        /// byte again, so the key repeats cyclically. An empty stream still yields -1.
        /// </summary>
        private int GetKeyByte(Stream key)
        {
            int b = key.ReadByte();
            if (b < 1)
            {
                key.Seek(0, SeekOrigin.Begin);
                b = key.ReadByte();
            }
            return (b);
        }

        /// <summary>
        /// Returns null without moving when fewer than count bytes remain in the stream.
        /// </summary>
        public char[] CopyChars(Int32 count)
        {
            char[] cReturn = null;

            if (srcReader.BaseStream.Position + count <= srcReader.BaseStream.Length)
            {
                try
                {
                    // Each byte becomes the char with the same code, 0 to 255, as in the array-based
                    // CopyChars, so count chars take exactly count bytes.
                    cReturn = System.Text.Encoding.GetEncoding(28591).GetChars(srcReader.ReadBytes(count));
                }
                catch (Exception e)
                {
                    alLogger.Add("exception bei readchars in datei: " + sName + " Position: " + srcReader.BaseStream.Position);
                    alLogger.Add("Exception: " + e.Message);
                    // After a failed decode the position moves four more bytes and null is
                    // returned.
                    srcReader.BaseStream.Position += 4;
                }
            }
            return cReturn;
        }

        /// <summary>
        /// When fewer than count bytes remain, this returns count zero bytes without moving, so
        /// callers cannot tell a short file from zero data.
        /// </summary>
        public Byte[] CopyBytes(Int32 count)
        {
            Byte[] bReturn = new Byte[count];
            if (srcReader.BaseStream.Position + count <= srcReader.BaseStream.Length)
            {
                srcReader.Read(bReturn, 0, count);
            }
            return bReturn;
        }

        /// <summary>
        /// Returns 0 at end of stream without moving. The variable-length readers rely on this to
        /// stop, since 0 has no continuation bit.
        /// </summary>
        public Byte CopyByte()
        {
            Byte bReturn = 0;
            if (srcReader.BaseStream.Position + 1 <= srcReader.BaseStream.Length)
            {
                bReturn = srcReader.ReadByte();
            }
            return bReturn;
        }

        public Int64 CopyVariableLengthValue()
        {
            byte[] dummyRawDataArray;
            return CopyVariableLengthValue(out dummyRawDataArray);
        }

        /// <summary>
        /// Decodes a MIDI variable-length number: seven bits per byte, with the high bit set on
        /// every byte but the last. 0x81 0x48 gives (1 &lt;&lt; 7) + 0x48 = 200, and a single 0x40
        /// gives 64. The bytes consumed are returned in rawDataBuffer.
        /// </summary>
        public Int64 CopyVariableLengthValue(out byte[] rawDataBuffer)
        {
            long value;
            byte c;
            ArrayList rawBuffer = new ArrayList();

            value = CopyByte();
            rawBuffer.Add((byte)value);
            if ((value & 0x80) > 0)
            {
                value &= 0x7F;

                do
                {
                    c = CopyByte();
                    rawBuffer.Add(c);
                    value = (value << 7) + (c & 0x7F);
                } while ((c & 0x80) > 0);
            }

            rawDataBuffer = (byte[])rawBuffer.ToArray(typeof(byte));
            return value;
        }

        /// <summary>
        /// Same decoding, but the first byte is read only before the end of the stream. The finally
        /// block builds rawDataBuffer even if that read throws, and the exception then propagates.
        /// Continuation bytes come through CopyByte, so reaching the end stops the loop with a 0.
        /// </summary>
        public Int64 ReadVariableLengthValue(out byte[] rawDataBuffer)
        {
            Int64 value = 0;
            byte c;
            ArrayList rawBuffer = new ArrayList();

            try
            {
                if (srcReader.BaseStream.Position < srcReader.BaseStream.Length)
                {
                    value = srcReader.ReadByte();
                }
            }
            finally
            {

                rawBuffer.Add((byte)value);
                if (srcReader.BaseStream.Position < srcReader.BaseStream.Length && (value & 0x80) > 0)
                {
                    value &= 0x7F;

                    do
                    {
                        c = CopyByte();
                        rawBuffer.Add(c);
                        value = (value << 7) + (c & 0x7F);
                    } while ((c & 0x80) > 0);
                }

                rawDataBuffer = (byte[])rawBuffer.ToArray(typeof(byte));
            }

            return value;
        }

        /// <summary>
        /// Replaces the caller's message with a new one holding the delta-time bytes and, if a byte
        /// remains, the status byte. At end of stream MessageType keeps its default.
        /// </summary>
        private void ReadMidiMessageHeader(ref MidiMessage midiMessage)
        {
            midiMessage = new MidiMessage();
            ReadVariableLengthValue(out midiMessage.Time);
            if (srcReader.BaseStream.Position < srcReader.BaseStream.Length)
            {
                midiMessage.MessageType = (byte)srcReader.ReadByte();
            }
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so this loops until data is full and
        /// throws EndOfStreamException if the stream ends first.
        /// </summary>
        public static void ReadWholeArray(Stream stream, byte[] data)
        {
            int offset = 0;
            int remaining = data.Length;
            while (remaining > 0)
            {
                int read = stream.Read(data, offset, remaining);
                if (read <= 0)
                    throw new EndOfStreamException(String.Format("End of stream reached with {0} bytes left to read", remaining));
                remaining -= read;
                offset += read;
            }
        }

        /// <summary>
        /// Visits each offset in ffPositions, decodes the meta event there and sorts its text into
        /// the eight groups, setting m_HasLyrics along the way. A file rejected by getIsMidiFile
        /// gives seven empty groups plus the message.
        /// </summary>
        private ArrayList ReadTracksFromInternalArray()
        {
            ArrayList alrTracks = new ArrayList();
            ArrayList alTxt_alle = new ArrayList();
            ArrayList alCopyr_alle = new ArrayList();
            ArrayList alTrack_alle = new ArrayList();
            ArrayList alLy_alle = new ArrayList();
            ArrayList alInstr_alle = new ArrayList();
            ArrayList alMk_alle = new ArrayList();
            ArrayList alCue_alle = new ArrayList();
            ArrayList alKeinText_alle = new ArrayList();

            if (getIsMidiFile() == true)
            {
                // Rebuilds ffPositions every time; byteArray itself is loaded only on the first
                // call.
                byteArrayFuellen();

                /*
				 *  FF xx yy
				 *  = Meta-Message
				 *  xx = Messagetype
				 *  yy = Length of Stringsdata
				 */
                long positionCounter = 0;
                m_HasLyrics = false;

                nPositionByteArray = 0;
                // Stops at the end of the offsets, at the first zero entry, or when fewer than
                // seven bytes remain after the previous event.
                while (positionCounter < ffPositions.LongLength && ffPositions[positionCounter] != 0 && nPositionByteArray + 6 < byteArray.LongLength)
                {
                    nPositionByteArray = ffPositions[positionCounter++];
                    Byte bType = byteArray[nPositionByteArray++];
                    if (bType == 0xFF)
                    {
                        byte bMeta = byteArray[nPositionByteArray++];
                        // Always true here, since byteArrayFuellen only records types 1 to 7.
                        if (bMeta >= 0x00 && bMeta <= 0x7)
                        {
                            // Reads the length from just after the type byte and leaves
                            // nPositionByteArray on the first text byte, where CopyChars then
                            // starts. Example: FF 05 03 61 62 63 yields the lyric "abc".
                            Int64 nLength = CopyVariableLengthValue(nPositionByteArray);
                            if (nLength > 0 && nPositionByteArray + nLength < byteArray.LongLength)
                            {
                                string sContent = null;
                                char[] cMeta = CopyChars((int)nLength, nPositionByteArray);
                                for (int i = 0; i < cMeta.Length; i++)
                                {
                                    // NUL characters are dropped here as well as quotes, unlike
                                    // the other readers.
                                    if (cMeta[i] != '"' && cMeta[i] != '\'' && cMeta[i] != 0)
                                    {
                                        sContent += cMeta[i];
                                    }
                                }

                                if (sContent == null)
                                {
                                    sContent = "Kein Text in der Datei gefunden";
                                }

                                switch (bMeta)
                                {
                                    case 1:                 // Text events, the 1st of all, may contain newline characters
                                        alTxt_alle.Add(sContent);
                                        break;
                                    case 2:                 // Copyrights
                                        alCopyr_alle.Add(sContent);
                                        break;
                                    case 3:                 // Track Name
                                        alTrack_alle.Add(sContent);
                                        break;
                                    case 4:                 // Instrument Names
                                        alInstr_alle.Add(sContent);
                                        break;
                                    case 5:                 // Lyric text
                                        alLy_alle.Add(sContent);
                                        break;
                                    case 6:                 // Marker Text - verses
                                        alMk_alle.Add(sContent);
                                        break;
                                    case 7:                 // Cue Point - i.e. Fade Small Sample Down, bring in new sample, but can include text.
                                        alCue_alle.Add(sContent);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            if (alTxt_alle.Count == 0 && alCopyr_alle.Count == 0 && alTrack_alle.Count == 0 && alLy_alle.Count == 0 && alInstr_alle.Count == 0 && alMk_alle.Count == 0 && alCue_alle.Count == 0)
            {
                alKeinText_alle.Add("Kein Text in der Datei gefunden");
            }

            alrTracks.Add(alTxt_alle);
            alrTracks.Add(alCopyr_alle);
            alrTracks.Add(alTrack_alle);
            alrTracks.Add(alInstr_alle);
            alrTracks.Add(alLy_alle);

            if (alLy_alle.Count > 0)
            {
                m_HasLyrics = true;
            }

            alrTracks.Add(alMk_alle);
            alrTracks.Add(alCue_alle);
            alrTracks.Add(alKeinText_alle);

            if (alrTracks.Contains("Karaoke") || alrTracks.Contains("KARAOKE"))
            {
                m_HasLyrics = true;
            }
            return alrTracks;
        }

        /// <summary>
        /// Array counterpart of readTrack. It starts at offset 14, the end of the fixed header, and
        /// walks tracks until the array ends. It accepts the first non-empty text, track name,
        /// instrument, marker or cue event (types 1, 3, 4, 6, 7), not only track names.
        /// </summary>
        private string readTrackInternal()
        {
            MidiMessage midiMessage = new MidiMessage();
            string sContent = null;

            nPositionByteArray = 14;

            Int32 i = 0;
            while (nPositionByteArray < byteArray.LongLength)
            {
                // Advances four bytes when in range; when fewer than four remain it returns an
                // empty array and does not move.
                th.HeaderType = CopyChars(4, nPositionByteArray);
                if (new String(th.HeaderType) != "MTrk")
                {
                    while (nPositionByteArray + 14 < byteArray.LongLength)
                    {
                        // The && chain advances one byte per compared character, so a mismatch at
                        // the first letter moves one byte. A match leaves the cursor just after
                        // "MTrk". The +14 margin stops the scan near the end of the array.
                        if (byteArray[nPositionByteArray++] == 'M' && byteArray[nPositionByteArray++] == 'T' && byteArray[nPositionByteArray++] == 'r' && byteArray[nPositionByteArray++] == 'k')
                        {
                            break;
                        }
                    }
                }
                // Same big-endian length as in readTrack; it does not bound the loop below.
                Byte[] bArr = CopyBytes(4, nPositionByteArray);
                th.DataLength = (Int32)bArr[0] << 24;
                th.DataLength += (Int32)bArr[1] << 16;
                th.DataLength += (Int32)bArr[2] << 8;
                th.DataLength += (Int32)bArr[3];

                Boolean bExit = false;

                while (!bExit && nPositionByteArray < byteArray.Length)
                {
                    ReadMidiMessageHeader(ref midiMessage, nPositionByteArray);

                    if (midiMessage.MessageType == 0xFF)
                    {
                        Byte bMeta = byteArray[nPositionByteArray++];
                        // Reads the length from just past the type byte, and CopyChars then reads
                        // the text after it. Out-of-range text gives an empty array, which leaves
                        // sContent null.
                        Int64 nLength = CopyVariableLengthValue(nPositionByteArray);
                        char[] cMeta;
                        if (nLength >= 0)
                        {
                            cMeta = CopyChars((int)nLength, nPositionByteArray);
                        }
                        else
                        {
                            cMeta = null;
                        }

                        if (bMeta == 47 && nLength == 0)
                        {
                            bExit = true;
                        }
                        else if (bMeta == 3 || bMeta == 6 || bMeta == 7 || bMeta == 1 || bMeta == 4)
                        {
                            if (sContent == null && cMeta != null)
                            {
                                for (Int32 n = 0; n < cMeta.Length; n++)
                                {
                                    if (cMeta[n] != '"' && cMeta[n] != '\'')
                                    {
                                        sContent += cMeta[n];
                                    }
								}
                            }
                            // Once text is found, each later track also exits at its first
                            // accepted meta event, because sContent is no longer null. The
                            // returned text stays the first one found.
                            if (sContent != null)
                            {
                                bExit = true;
                                sContent = sContent.Trim();
                            }
                        }
                    }
                    else
                    {
                        Byte bType = (Byte)((byte)(midiMessage.MessageType >> 4) << 4);
                        switch (bType)
                        {
                            case 0x80:
                            case 0x90:
                            case 0xA0:
                            case 0xB0:
                            case 0xE0:
                                CopyBytes(2, nPositionByteArray);
                                break;
                            // Program change and channel pressure carry one data byte.
                            case 0xC0:
                            case 0xD0:
                                // Skips one data byte by reading it through CopyBytes, which
                                // advances the cursor.
                                CopyBytes(1, nPositionByteArray);
                                break;
                            case 0xF0:
                                byte data = 0;
                                // Besides 0xF7 and the end of the array, a 0xFF byte stops the
                                // skip and is taken as the start of the next meta event.
                                while (data != 0xF7 && nPositionByteArray < byteArray.Length && data != 0xFF)   // stop when track data ended
                                {
                                    data = byteArray[nPositionByteArray++];
                                }
                                if (data == 0xFF)
                                {
                                    // Steps back so the next read starts one byte before the 0xFF.
                                    // For ... 00 FF 2F 00, the 00 is read as the delta time and
                                    // 0xFF as the status, which assumes a one-byte delta.
                                    nPositionByteArray -= 2;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                i++;
            }

            // With zero declared tracks, this message replaces any text found in the array.
            if (header.CountTracks == 0)
            {
                sContent = "Kein Track gefunden!";
            }
            return sContent;
        }

        /// <summary>
        /// Rewinds the stream and rebuilds ffPositions. For a MIDI file it loads every byte into
        /// byteArray on the first call, which leaves the stream at its end, and then records each
        /// candidate meta-event offset.
        /// </summary>
        private void byteArrayFuellen()
        {
            // A file that could not be opened has no reader and nothing to load.
            if (srcReader == null)
                return;
            srcReader.BaseStream.Position = 0;
            // One slot per byte is an upper bound on the hits, and a fresh array leaves unused
            // slots at zero, the end marker readers look for.
            ffPositions = new long[srcReader.BaseStream.Length];
            long ZaehlerPositions = 0;

            if (getIsMidiFile() == true)
            {
                if (byteArray == null)
                {
                    // The length is cast to int before the read.
                    byteArray = CopyBytes((int)srcReader.BaseStream.Length);
                }

                for (int i = 0; i < byteArray.Length; i++)
                {
                    // Records offset i when byte i is 0xFF and the next byte is 1 to 7: for FF 03
                    // at offsets 20 and 21, 20 is stored. Matching bytes inside event data are
                    // recorded the same way.
                    if ((byteArray[i] == 255 && (i+1 < srcReader.BaseStream.Length && (byteArray[i + 1] >= 1 && byteArray[i + 1] <= 7))))
                    {
                        ffPositions[ZaehlerPositions++] = i;
                    }
                }
            }
        }

        /// <summary>
        /// Reads count chars from Position, each byte becoming the char with the same code. An
        /// out-of-range or negative request returns an empty array and leaves the cursor at
        /// Position.
        /// </summary>
        public char[] CopyChars(Int32 count, long Position)
        {
            char[] cReturn;

            nPositionByteArray = Position;
            if (count < 0 || Position < 0 || Position + count > byteArray.LongLength)
            {
                cReturn = new char[0];
            }
            else
            {
                cReturn = new char[count];
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        cReturn.SetValue(Convert.ToChar(byteArray.GetValue(nPositionByteArray++)), i);
                    }
                }
                catch (Exception e)
                {
                    alLogger.Add("exception bei readchars in datei: " + sName + " Position: " + nPositionByteArray);
                    alLogger.Add("Exception: " + e.Message);
                }
            }
            return cReturn;
        }

        /// <summary>
        /// Copies count bytes from Position and advances the cursor; if they do not all fit, it
        /// returns zeros and leaves the cursor at Position.
        /// </summary>
        public Byte[] CopyBytes(Int32 count, Int64 Position)
        {
            Byte[] bReturn = new Byte[count];
            nPositionByteArray = Position;
            if (Position + count <= byteArray.LongLength)
            {
                for (int i = 0; i < count; i++)
                {
                    bReturn[i] = byteArray[nPositionByteArray++];
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Array counterpart of the stream decoder. Bytes past the end read as 0, which ends the
        /// loop, so a truncated value stops at the array end. 0x83 0x00 gives 3 &lt;&lt; 7 = 384.
        /// </summary>
        public Int64 CopyVariableLengthValue(out byte[] rawDataBuffer, Int64 Position)
        {
            Int64 value;
            byte c;
            ArrayList rawBuffer = new ArrayList();

            nPositionByteArray = Position;
            value = 0;
            if (nPositionByteArray >= 0 && nPositionByteArray < byteArray.LongLength)
            {
                value = byteArray[nPositionByteArray++];
            }
            rawBuffer.Add((byte)value);
            if ((value & 0x80) > 0)
            {
                value &= 0x7F;

                do
                {
                    c = 0;
                    if (nPositionByteArray < byteArray.LongLength)
                    {
                        c = byteArray[nPositionByteArray++];
                    }
                    rawBuffer.Add(c);
                    value = (value << 7) + (c & 0x7F);
                } while ((c & 0x80) > 0);
            }

            rawDataBuffer = (byte[])rawBuffer.ToArray(typeof(byte));
            return value;
        }

        public Int64 CopyVariableLengthValue(Int64 Position)
        {
            byte[] dummyRawDataArray;
            return CopyVariableLengthValue(out dummyRawDataArray, Position);
        }

        /// <summary>
        /// Sets the cursor to Position, reads the delta time and then the status byte, leaving the
        /// cursor on the first data byte.
        /// </summary>
        private void ReadMidiMessageHeader(ref MidiMessage midiMessage, Int64 Position)
        {
            midiMessage = new MidiMessage();
            nPositionByteArray = Position;
            ReadVariableLengthValue(out midiMessage.Time, nPositionByteArray);
            if (nPositionByteArray < byteArray.LongLength)
            {
                midiMessage.MessageType = byteArray[nPositionByteArray++];
            }
        }

        /// <summary>
        /// Unlike CopyVariableLengthValue, the loop condition checks the end of the array after
        /// each byte, so it stops there even when the last byte has the continuation bit. A first
        /// byte at or past the end gives 0.
        /// </summary>
        public Int64 ReadVariableLengthValue(out byte[] rawDataBuffer, Int64 Position)
        {
            Int64 value = 0;
            byte c;
            ArrayList rawBuffer = new ArrayList();

            nPositionByteArray = Position;

            try
            {
                if (nPositionByteArray < byteArray.LongLength)
                {
                    value = byteArray[nPositionByteArray++];
                }
            }
            finally
            {
                rawBuffer.Add((byte)value);
                if (nPositionByteArray < byteArray.LongLength && (value & 0x80) > 0)
                {
                    value &= 0x7F;

                    do
                    {
                        c = byteArray[nPositionByteArray++];
                        rawBuffer.Add(c);
                        value = (value << 7) + (c & 0x7F);
                    } while ((c & 0x80) > 0 && nPositionByteArray < byteArray.Length);
                }

                rawDataBuffer = (byte[])rawBuffer.ToArray(typeof(byte));
            }

            return value;
        }
        #endregion
    }
}

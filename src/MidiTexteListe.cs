/*
 * Gathers the text events of MIDI files into one DataTable, one row per text line, tagged in Nr
 * with the number of the file it came from. addCollection numbers the given names from 0 and reads
 * each through Midifile.getTextTracks. For each non-empty group it adds a heading row, the lines
 * and a " " spacer row, then raises FileChanged with the progress. The file name and number live
 * in two fields, so setCurrentFile and setCurrentFileNumber must come before the parameterless
 * addTracksFromMididatei. Title and lyric fragments are merged into lines first, and getTracks and
 * getDataTable read the results back.
 */
using System;
using System.Data;
using System.Threading;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;

namespace FindInMidi
{
    public class MidiTexteListe
    {
        // Declare the event delegate.
        public delegate void FileChangedDelegate(
            FileChangedEventArgs e);
        // Declare the actual event that will contain the delegate.
        public event FileChangedDelegate FileChanged;
        /// <summary>
        /// Static, so one lock object is shared by every instance; only the parameterless
        /// addTracksFromMididatei takes it.
        /// </summary>
        public static object lockvar = "";

        /// <summary>
        /// getDataTable returns this same object, so its callers see rows added later.
        /// </summary>
        public DataTable dtMidiTexte;

        private string m_sCurrentFile;
        private int m_nCurrentFileNumber;

        /// <summary>
        /// OnFileChanged uses only the three-argument constructor; the one-argument constructors
        /// leave the other fields at null or 0.
        /// </summary>
        public class FileChangedEventArgs : EventArgs
        {
            private string m_CurrentFile;
            private int m_AnzahlDateien;
            private int m_CurrentFileNumber;

            public string CurrentFile
            {
                get { return this.m_CurrentFile; }
            }
            public int NumberOfFiles
            {
                get { return this.m_AnzahlDateien; }
            }
            public int CurrentFileNumber
            {
                get { return this.m_CurrentFileNumber; }
            }

            public FileChangedEventArgs(string NewFile)
            {
                this.m_CurrentFile = NewFile;
            }

            public FileChangedEventArgs(int CurrentFileNumber)
            {
                this.m_CurrentFileNumber = CurrentFileNumber;
            }

            public FileChangedEventArgs(string NewFile,
                int AnzahlDateien, int CurrentFileNumber)
            {
                this.m_CurrentFile = NewFile;
                this.m_AnzahlDateien = AnzahlDateien;
                this.m_CurrentFileNumber = CurrentFileNumber;
            }
        }


        public MidiTexteListe()
        {

            this.dtMidiTexte = new DataTable("MidiTexte");
            // addSingleTrack fills only Nr and Tracks, so Art stays DBNull in rows added by this
            // class.
            this.dtMidiTexte.Columns.Add("Art", Type.GetType("System.Int16"));
            // Nr is Int16: the string number passed to addSingleTrack is converted on assignment,
            // so "3" is stored as 3 and getTracks can cast it to short; numbers above 32767 do not
            // fit.
            this.dtMidiTexte.Columns.Add("Nr", Type.GetType("System.Int16"));
            this.dtMidiTexte.Columns.Add("Tracks", Type.GetType("System.String"));
        }


        public void addSingleTrack( string sNummer, string sTrack )
        {
            DataRow drTrack;

            drTrack = this.dtMidiTexte.NewRow();
            drTrack ["Nr"] = sNummer;
            drTrack ["Tracks"] = sTrack;
            this.dtMidiTexte.Rows.Add(drTrack);

        }

        public void addTracks(string sNummer, StringCollection scTracks)
        {
			foreach ( string sTrack in scTracks)
				this.addSingleTrack(sNummer, sTrack);
        }

        /// <summary>
        /// Null entries are skipped; the merge helpers produce them when a line break comes before
        /// any text.
        /// </summary>
        public void addTracks(string sNummer, ArrayList alTexte)
        {
			for ( int i=0; i<alTexte.Count; i++ )
            {
                if (alTexte[i] != null)
                    this.addSingleTrack(sNummer, alTexte[i].ToString());
            }
                
        }

        /// <summary>
        /// Sets both fields, then reads, without taking lockvar.
        /// </summary>
        public void addTracksFromMididatei ( string sDateiname, int nDateinummer)
        {
            this.setCurrentFile(sDateiname);
            this.setCurrentFileNumber(nDateinummer);
            this.addTracksFromMididateiInternal();
        }

		/// <summary>
		/// An error text becomes a single row under the file number, with no heading and no spacer
		/// row.
		/// </summary>
		public void addFehlermeldung(string sDateiname, int nDateinummer, string sMeldung)
		{
			this.setCurrentFile(sDateiname);
			this.setCurrentFileNumber(nDateinummer);
			this.addSingleTrack(this.m_nCurrentFileNumber.ToString(), sMeldung);
		}

        /// <summary>
        /// Locks the call so that concurrent callers, after setCurrentFile and
        /// setCurrentFileNumber, do not interleave rows. Exit sits in a finally block, so an
        /// exception while reading releases the lock too.
        /// </summary>
        public void addTracksFromMididatei (  )
        {
            Monitor.Enter(lockvar);
            try
            {
                this.addTracksFromMididateiInternal();
            }
            finally
            {
                Monitor.Exit(lockvar);
            }
        }

        private void addTracksFromMididateiInternal()
        {
            // A non-empty result must hold seven lists in this order; fewer makes the indexing
            // below throw ArgumentOutOfRangeException.
            Midifile mf = new Midifile(this.m_sCurrentFile);
            ArrayList alTracks = mf.getTextTracks();

            if (alTracks.Count > 0)
            {
                // Only the title group at index 0 goes through karaoke merging, and only the
                // lyrics at index 4 through CompressArrayList.
                this.addTracksWithTitle(this.CompressMidiKaraokeArrayList((ArrayList)alTracks[0]), "Titel:");
                this.addTracksWithTitle((ArrayList)alTracks[1], "Copyright:");
                this.addTracksWithTitle((ArrayList)alTracks[2], "Mitwirkende:");
                this.addTracksWithTitle((ArrayList)alTracks[3], "Spurnamen / Instrumente:");
                this.addTracksWithTitle(this.CompressArrayList((ArrayList)alTracks[4]), "Lyrics:");
                this.addTracksWithTitle((ArrayList)alTracks[5], "Markierungen:");
                this.addTracksWithTitle((ArrayList)alTracks[6], "Ereignisse:");
            }
            else
                this.addSingleTrack(this.m_nCurrentFileNumber.ToString(), 
                    "Kein Text in der Datei gefunden!");
        }

		private ArrayList CompressMidiKaraokeArrayList(ArrayList alTexte)
		{
			ArrayList alTextAfterCompress = new ArrayList();
            string sTemp = null;
            string sTempCompressed = null;

			if (alTexte.Count > 0)
			{
				// Merging runs only when one entry equals this exact text; otherwise the list
				// passes through as is.
				if (alTexte.Contains("@KMIDI KARAOKE FILE"))
				{
					for ( int i=0; i<alTexte.Count; i++ )
					{
                        sTemp = (string)alTexte[i];
						if ( sTemp.IndexOf('@') >= 0)
						{
                            alTextAfterCompress.Add(sTemp);
                            sTemp = null;
						}
						else
						{
							// A '/' or '\' anywhere in the entry starts a new line: the line built
							// so far (null the first time) is flushed, and Substring(1) drops the
							// first character. ["@KMIDI KARAOKE FILE","\Hel","lo","/Wor","ld"]
							// gives ["@KMIDI KARAOKE FILE", null, "Hello", "World"].
							if ( sTemp.IndexOf('/') >= 0 || sTemp.IndexOf('\\') >= 0)
							{
								alTextAfterCompress.Add(sTempCompressed);
                                sTempCompressed = null;
								sTempCompressed = sTemp.Substring(1);
							}
							else
							{
								sTempCompressed = sTempCompressed + sTemp;
							}

						}
					}
				}
				else
				{
					alTextAfterCompress = alTexte;
				}
			}
			// Flushes the last line that was built. In the pass-through case this adds to the
			// caller's own list, because alTextAfterCompress is the same object.
			if ( sTempCompressed != null )
				alTextAfterCompress.Add(sTempCompressed);
			
			return alTextAfterCompress;
 
		}
		/// <summary>
		/// An entry starting with '\r' or '\n' flushes the built text, with '\n' also adding a " "
		/// entry, and text containing '.' or ',' is flushed at once: ["Hel","lo,"," you","\n"]
		/// gives ["Hello,"," you"," "]. An empty entry throws on the [0] index.
		/// </summary>
		private ArrayList CompressArrayList(ArrayList alTexte)
		{
			ArrayList alTextAfterCompress = new ArrayList();
            string sTemp = null;
            
            for (int i = 0; i < alTexte.Count; i++)
			{
				if ( alTexte[i].ToString()[0] == '\n' || alTexte[i].ToString()[0] == '\r' )
				{
					alTextAfterCompress.Add(sTemp);
                    sTemp = null;
					if ( alTexte[i].ToString()[0] == '\n' )
					{
						alTextAfterCompress.Add(" ");
					}
				}
				else
				{
					sTemp = sTemp + (string)alTexte[i];
						
					if (sTemp.Contains(".")  || 
						sTemp.Contains(","))
					{
						alTextAfterCompress.Add(sTemp);
						sTemp = null;
					}
				}
			}
			if (sTemp != null)
			alTextAfterCompress.Add(sTemp);

			return alTextAfterCompress;
 
		}

        private void addTracksWithTitle ( ArrayList alTracks, string sTitle )
        {
            // An empty group writes nothing, not even its heading.
            if ( alTracks.Count > 0 )
            {
                this.addSingleTrack (this.m_nCurrentFileNumber.ToString(), sTitle );
                this.addTracks (this.m_nCurrentFileNumber.ToString(), alTracks);
                this.addSingleTrack (this.m_nCurrentFileNumber.ToString(), " ");
            }
        }


        public void setCurrentFile ( string sCurrentFile )
        {
            this.m_sCurrentFile = sCurrentFile;
        }

        public void setCurrentFileNumber ( int nCurrentFileNumber )
        {
            this.m_nCurrentFileNumber = nCurrentFileNumber;
        }

		public void addCollection(StringCollection scDateinamen)
		{
            int nFileNumber = 0;
			// Rows get 0-based numbers while the event gets the incremented count: with three
			// files the rows hold 0, 1, 2 and the events report 1, 2, 3 of 3.
			foreach (string sDateiname in scDateinamen)
            {
				this.addTracksFromMididatei(sDateiname, nFileNumber++);
                this.OnFileChanged(sDateiname, scDateinamen.Count, nFileNumber);
            }
        
        }
        /// <summary>
        /// Removes rows only; the columns stay, so the table can be filled again.
        /// </summary>
        public void ClearData()
        {
            dtMidiTexte.Clear();
        }

        public ArrayList getTracks (int nDateinummer)
        {
            ArrayList alTracks = new ArrayList();
            DataRow drTrack = null;

            // Scans every row in order, so the result holds that file's headings, texts and spacer
            // rows as they were added.
            for (int i = 0; i < dtMidiTexte.Rows.Count; i++)
            {
                drTrack = dtMidiTexte.Rows[i];
                if ( (short)drTrack ["Nr"] == nDateinummer )
                {
                    alTracks.Add (drTrack["Tracks"]);
                }
            }

            return alTracks;
        }

        protected void OnFileChanged(string NewFile, int AnzahlGesamt, int aktuelleDateinummer)
        {
			if (FileChanged != null) // If there are listeners
				FileChanged(new FileChangedEventArgs(NewFile, AnzahlGesamt, aktuelleDateinummer));
		}

        public DataTable getDataTable ()
        {
            return dtMidiTexte;
        }

    }
}

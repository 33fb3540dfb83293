/*
 * Keeps a catalogue of scanned files in two DataTables and saves it as a pair of XML files.
 * dtMidiDatei holds one row per file, and dtMidiText holds that file's text events as many rows
 * keyed by the same Nr. addFile reads a file through Midifile, adds its row and, when asked, its
 * text blocks. The getters build DataTable filter strings to search, find duplicates, or lazily
 * re-read texts that are missing. Errors are collected in alLogger and written to a log file only
 * when the finalizer runs. XML access through xDatei/xTexte needs one of the reading constructors
 * or SpeichernUnter to have created them first.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using System.Collections.Specialized;

/// Klasse zum Erstellen einer Datatable
/// Die Datatable enthält:
/// NR, Name, Format, Tracks, Track 1, Verzeichnis, Size
/// 
/// Außerdem erstellt diese Klasse eine XML-Datei
/// 
// -------------------------------------------------------------------------------------
namespace FindInMidi
{    
/// <summary>
/// 
/// Enthält Liste der Einträge (meistens genutzt für eine Tabelle, ersetzt aber auch die vorhandene Tabelle MidiDatei

/// Felder:
/// Nr | DateiName | Format | Anzahl Spuren | Verzeichnis | Größe in Bytes
/// 
/// optional: Track 1 (kann also nicht gelesen werden)
/// </summary>
	public class csMidiDateiListe
	{
		#region Enums
		/// <summary>
		/// Values stored in the Art column of dtMidiText; Allgemein also tags the error blocks
		/// written for non-MIDI files, and Titel tags the compressed text events.
		/// </summary>
		public enum Textart  
		{
			Allgemein = 1,
			Copyright=2,
			Mitwirkende=3,
			Spurnamen=4,
			Lyrics=5,
			Markierungen=6,
			Ereignisse=7,
			Titel=8
		};
		#endregion
		#region Felder
		/// <summary>
		/// Catalogue table with one row per file; Nr is the key that links it to dtMidiText, though
		/// no primary key is declared.
		/// </summary>
		public System.Data.DataTable dtMidiDatei;
		/// <summary>
		/// Text rows with columns Art, Nr and Tracks; one file owns many rows, grouped in blocks of
		/// title, entries and a blank line.
		/// </summary>
		public System.Data.DataTable dtMidiText;
		/// <summary>
		/// File currently being read; it is replaced on each addFile and each lazy reload in
		/// getTracks, and closed after use.
		/// </summary>
		private Midifile mDatei;
		/// <summary>
		/// Nr written into every text row by the addTracks helpers, so it must be set before
		/// addTracksFromMididateiInternal or addFileHeaderAsTracks runs.
		/// </summary>
		private int m_nCurrentFileNumber;
		private XMLFile xDatei;
		private XMLFile xTexte;
		private Logger Protokoll;
		/// <summary>
		/// Arraylist für Meldungen, deren Schreiben in ein Logbuch zu einem Zeitpunkt erstellt wird
		/// Z.B. der Destructor, da er zu diesem Zeitpunkt nicht mehr existieren wird
		/// </summary>
		private ArrayList alLogger = new ArrayList();
		
		#endregion
		#region Konstruktoren

		/// <summary>
		/// Diese Datatable enthält ein csMidiDateiListe

		/// Felder:
		/// Nr | DateiName | Format | Anzahl Spuren | *Track 1
		/// 
		/// Verzeichnis | Größe in Bytes

		/// * optional
		/// erzeugt einen neuen Eintrag oder lädt die Datei dateinamalt.xml bzw. Liste.xml
		/// </summary>		
		public csMidiDateiListe()
		{
			
			// The table must exist before XMLFile is built, because the reader fills this
			// instance.
			dtMidiDatei = erzeugeTableMidiDatei("MidiDatei");
			
			//xml Laden
			try
			{
				// Uses XMLFile's own default file name; the texts file name below is derived from
				// it.
				xDatei = new XMLFile(dtMidiDatei);
				xDatei.readFile();
			}
			catch (Exception e)
			{
				alLogger.Add("Fehler beim öffnen der xml-Datei!");
				alLogger.Add("Funktionsaufruf: new xmlfile dtMididatei");
				alLogger.Add(e.Message);
			}
			// Created even when loading failed, so dtMidiText is never null after construction.
			dtMidiText = erzeugeTableMidiText("MidiText");
			try
			{
				// xDatei is null here when the first XMLFile failed, so this throws and is logged;
				// dtMidiText then stays empty.
				xTexte = new XMLFile(dtMidiText,getTexteDateiName(xDatei.getDateiname()));
				xTexte.readFile();
			}
			catch (Exception ex)
			{
				alLogger.Add("Fehler beim öffnen der xml-Datei!");
				alLogger.Add("Funktionsaufruf: new xmlfile dtMiditexte");
				alLogger.Add(ex.Message);
			}
			
			
		}

		/// <summary>
		/// Dieselben Eigenschaften wie bei csMidiDateiListe();

		///bool bLesen = false; überschreibt Einlesen der automatischen XML-Datei
		/// </summary>
		/// <param name="bRead"></param>
		public csMidiDateiListe(bool bRead)
		{
			// With bRead false, xDatei and xTexte stay null, so Speichern, ClearData and
			// getDateiname() need SpeichernUnter to be called first.
			dtMidiDatei = erzeugeTableMidiDatei("MidiDatei");
			
			//xml Laden
			if (bRead==true)
			{
				try
				{
					xDatei = new XMLFile(dtMidiDatei);
					xDatei.readFile();
				}
				catch (Exception e)
				{
					alLogger.Add("Fehler beim öffnen der xml-Datei!");
					alLogger.Add("Funktionsaufruf: new xmlfile dtMididatei");
					alLogger.Add(e.Message);
				}
			}
			dtMidiText = erzeugeTableMidiText("MidiText");
			if (bRead==true)
			{
				try
				{
					// Reached only when the catalogue reader was created; if that failed, xDatei
					// is null here and the resulting exception is logged below.
					xTexte = new XMLFile(dtMidiText,getTexteDateiName(xDatei.getDateiname()));
					xTexte.readFile();
				}
				catch (Exception e)
				{
					alLogger.Add("Fehler beim öffnen der xml-Datei!");
					alLogger.Add("Funktionsaufruf: new xmlfile dtMiditexte");
					alLogger.Add(e.Message);

				}
			}
		}
		
		/// <summary>
		/// Öffnet einen bestehenden Datensatz
		/// und lädt alle daten in die csMidiDateiListe-Klasse
		/// </summary>
		/// <param name="sXMLFileName"></param>
		public csMidiDateiListe(string sXMLFileName)
		{			
			// Queued for the log file that the finalizer writes whenever at least one message is
			// pending.
			alLogger.Add("Beginn MidiDateiListe(string) " + sXMLFileName);
			dtMidiDatei = erzeugeTableMidiDatei("MidiDatei");
			dtMidiText = erzeugeTableMidiText("MidiText");
			//xml Laden
			try
			{
				// Both reads share one try, so if the catalogue fails the texts file is neither
				// opened nor read.
				xDatei = new XMLFile(dtMidiDatei,sXMLFileName);
				xDatei.readFile();
				xTexte = new XMLFile(dtMidiText,getTexteDateiName(xDatei.getDateiname()));
				xTexte.readFile();
			}
			catch (Exception e)
			{
				alLogger.Add(e.Message);
			}
			
		}
		
		/// <summary>
		/// Wraps an existing table; no XML file is attached and the texts table starts empty.
		/// </summary>
		public csMidiDateiListe(DataTable dtDatei)
		{
			// Copy duplicates schema and rows, so later changes do not affect the caller's table.
			dtMidiDatei = dtDatei.Copy();
			dtMidiText = erzeugeTableMidiText("MidiText");
		}
		/// <summary>
		/// Destruktor
		/// 
		/// </summary>
		~csMidiDateiListe()
		{
		    
			// Logging is deferred to finalization; nothing is written if no message was collected.
			if (alLogger.Count >0)
			{
				IniDatei iniFile = new IniDatei();
				Protokoll = new Logger(iniFile.getStandardPfad() + "\\FindInMidi.Log");
				Protokoll.AddWithWrite(alLogger);
			}
 
		}
		#endregion

		#region public methoden
		/// <summary>
		/// ist das angegebene File kein Midifile, wird als Dateiname der reine Dateiname geschrieben
		/// bei der Abfrage -1 für Format werden dann nur , Nr, Name und Verzeichnis gelesen
		/// </summary>
		/// <param name="sDateiInklPfad"></param>
		/// <param name="nDateinummer"></param>
		/// <returns></returns>
		public bool addFile(string sDateiInklPfad, int nDateinummer, bool bWithReadText)
		{
			// Returns true only for a MIDI file; any other file still gets a row with Format -1,
			// zero tracks and a warning in Track1.
			bool bRet = false;
			// Index 0 is the directory and index 1 the bare file name; for a path without an inner
			// separator, both hold placeholder text instead.
			StringCollection strColl = getVerzeichnisUndDateinameGetrennt(sDateiInklPfad);
			string Dateiname= strColl[1];
			string Verzeichnis = strColl[0];
			// Set before addZeile, because the text rows it triggers take their Nr from this
			// field.
			this.m_nCurrentFileNumber = nDateinummer;
			this.mDatei = new Midifile(sDateiInklPfad, bWithReadText);
			if (mDatei.getIsMidiFile())
			{
				addZeile(nDateinummer.ToString(),
				         Dateiname,
				         mDatei.getMidiFormat().ToString(),
				         mDatei.getCountTracks().ToString(),
				         mDatei.getText(),
				         Verzeichnis,
				         mDatei.getSizeInKB(), bWithReadText);
				bRet = true;
			}
			else
			{
				addZeile(nDateinummer.ToString(),
				         Dateiname,
				         "-1",
				         "0",
				         "Achtung: Dies ist keine Midi-Datei! Unbekanntes Dateiformat",
				         Verzeichnis, mDatei.getSizeInKB(), false);
			}
			// Messages from the reader are copied here before the reader is closed and then
			// replaced on the next call.
			if (this.mDatei.getLogger().Count > 0)
			{
				foreach (string sMeld in mDatei.getLogger())
				{
					alLogger.Add(sMeld);
				}
			}
			mDatei.CloseDatei();
			return bRet;
		}
		public void updateZeile(string Nummer,
		                        string Dateiname,
		                        string Format,
		                        string nTracks,
		                        string sTrack1,
		                        string sVerzeichnis,
		                        string sSize,
		                       string sHasLyrics )
		{
			// LoadDataRow with true looks up the row by primary key and accepts the change; these
			// tables define no primary key, so an existing row is looked up by its number and
			// only a new number is added.
			object[] rowValues = {Nummer,
			                 Dateiname,
			                 Format,
			                 nTracks,
			                 sTrack1,
			                 sVerzeichnis,
			                 sSize,
			                 sHasLyrics};
			foreach (DataRow dr in dtMidiDatei.Rows)
			{
				// The column holds boxed Int16 values, and Equals only matches another Int16,
				// which is why Nummer is converted first.
				if (dr["Nr"].Equals(Convert.ToInt16(Nummer)))
				{
					dr.ItemArray = rowValues;
					return;
				}
			}
			dtMidiDatei.LoadDataRow(rowValues,true);
		}

		/// <summary>
		/// DataRowCollection.Add rejects a row that belongs to another table with an
		/// ArgumentException; here that is logged instead of thrown.
		/// </summary>
		private void CopyRow(System.Data.DataRow rRow)
		{
			try
			{
			dtMidiDatei.Rows.Add(rRow);
			}
			catch (ArgumentException e)
			{
				alLogger.Add("Copy Row Exception " + e.Message);
			}
		}
		/// <summary>
		/// The string number and the int art are converted to the Int16 columns on assignment, so a
		/// non-numeric sNummer throws.
		/// </summary>
		private void addSingleTrack(string sNummer, string sTrack, int nTextart)
		{
			
			DataRow DR;
			DR = this.dtMidiText.NewRow();
			DR["Art"] = nTextart;
			DR["Nr"] = sNummer;
			DR["Tracks"] = sTrack;
			dtMidiText.Rows.Add(DR);
			
		}
		/// <summary>
		/// Adds one row per entry, keeping their order; an empty list adds nothing.
		/// </summary>
		private void addTracks(string sNummer, System.Collections.ArrayList scTracks, int nTextart)
		{
			foreach (string sTrack in scTracks)
			{
				this.addSingleTrack(sNummer, sTrack, nTextart);
			}
		}
		private void addZeile(string Nummer,
		                      string Dateiname,
		                      string Format,
		                      string nTracks,
		                      string sTrack1,
		                      string sVerzeichnis,
		                      string sSize, bool bWithLyrics)
		{
			// Values arrive as strings; the typed columns convert them, so Format "-1" becomes
			// Int16 -1.
			DataRow DRToAdd = dtMidiDatei.NewRow();
			DRToAdd["Nr"] = Nummer;
			DRToAdd["Name"] = Dateiname;
			DRToAdd["Format"] = Format;
			DRToAdd["AnzahlTracks"] = nTracks;
			DRToAdd["Track1"] = sTrack1;
			DRToAdd["Verzeichnis"] = sVerzeichnis;
			DRToAdd["Size"] = sSize;
			// Text rows are added before the file row itself; non-MIDI files always get their
			// header dump, while MIDI files get text only when bWithLyrics is true.
			if ((bWithLyrics == true)&&(mDatei.getIsMidiFile()))
			{
			    

				addTracksFromMididateiInternal();
			}

			else
				if (!mDatei.getIsMidiFile())
			{
				addFileHeaderAsTracks();
			}
			// Reads the flag from mDatei, which must be the reader for this same file.
			DRToAdd["Lyrics"] = mDatei.getHasLyrics();
			// Throws if a value did not convert, for example a number above Int16.MaxValue.
			dtMidiDatei.Rows.Add(DRToAdd);
		}
		

		/// <summary>
		/// Expects getTextTracks to return at least eight lists in a fixed order. Each list becomes
		/// one titled block, and only the text list (index 0) and the lyrics list (index 4) are
		/// compressed first.
		/// </summary>
		private void addTracksFromMididateiInternal()
		{
			if (mDatei != null)
			{
				ArrayList alGesamt = mDatei.getTextTracks();
				this.addTracksWithTitle(CompressMidiKaraokeArrayList( (ArrayList)alGesamt[0]), "Text:", (int)Textart.Titel);
				this.addTracksWithTitle((ArrayList)alGesamt[1], "Copyright:", (int)Textart.Copyright);
				this.addTracksWithTitle((ArrayList)alGesamt[2], "Track Name:", (int)Textart.Mitwirkende);
				this.addTracksWithTitle((ArrayList)alGesamt[3], "Instrument:", (int)Textart.Spurnamen);
				this.addTracksWithTitle(CompressArrayList((ArrayList)alGesamt[4]), "Lyrics:", (int)Textart.Lyrics);
				this.addTracksWithTitle((ArrayList)alGesamt[5], "Marker:", (int)Textart.Markierungen);
				this.addTracksWithTitle((ArrayList)alGesamt[6], "Cue Point:", (int)Textart.Ereignisse);
				this.addTracksWithTitle((ArrayList)alGesamt[7], "Error:", (int)Textart.Allgemein);

			}
		}
		
		/// <summary>
		/// Wraps the raw header entries in the same title/entries/blank block layout used for text
		/// events.
		/// </summary>
		private void addFileHeaderAsTracks()
		{
			ArrayList alFileheader;
			alFileheader = mDatei.getFileHeader();			
			addSingleTrack(this.m_nCurrentFileNumber.ToString(), "Fehler:",(int)Textart.Allgemein);
			addTracks(this.m_nCurrentFileNumber.ToString(), alFileheader,(int)Textart.Allgemein);
			addSingleTrack(this.m_nCurrentFileNumber.ToString()," ",(int)Textart.Allgemein);
		}
		private void addTracksWithTitle(ArrayList alTracks, string sTitle, int nTextart)
		{
			if (alTracks.Count >0)
			{
				this.addSingleTrack(this.m_nCurrentFileNumber.ToString(), sTitle, nTextart);
				this.addTracks(this.m_nCurrentFileNumber.ToString(), alTracks, nTextart);
				this.addSingleTrack(this.m_nCurrentFileNumber.ToString(), " ",nTextart);
			}
		}
		/// <summary>
		/// Needs xDatei and xTexte to exist; both tables and their XML files are emptied.
		/// </summary>
		public void ClearData()
		{
			this.dtMidiDatei.Clear();
			this.dtMidiText.Clear();
			this.xDatei.ClearFile();
			this.xTexte.ClearFile();
		}

        
		/// <summary>
		/// Writes both files; they stay in step only if both calls succeed.
		/// </summary>
		public void Speichern()
		{
			xDatei.writeFile();
			xTexte.writeFile();
		}
		/// <summary>
		/// The texts file is always saved next to the catalogue, e.g. "liste.xml" gives
		/// "liste_Texte.xml".
		/// </summary>
		public void SpeichernUnter(string sNeuerDateiname)
		{
			// Covers the DataTable constructor and bRead false, where no XML files are attached
			// yet.
			if (xDatei == null)
			{
				xDatei = new XMLFile(this.dtMidiDatei, sNeuerDateiname);
				xTexte = new XMLFile(this.dtMidiText, getTexteDateiName(sNeuerDateiname));
			}
			xDatei.SpeichernUnter(sNeuerDateiname);
			xTexte.SpeichernUnter(getTexteDateiName(sNeuerDateiname));
		}
		#endregion
		#region private Methoden
		/// <summary>
		/// Rückgabe ist ein Stringcollection 
		///- Index=0: Verzeichnis
		///- Index=1: Dateiname
		/// </summary>
		/// <param name="sVerzeichnisUndDateiname"></param>
		/// <returns></returns>
		private StringCollection getVerzeichnisUndDateinameGetrennt(string sVerzeichnisUndDateiname)
		{
		    // Splits at the last separator, e.g. "C:\Midi\song.mid" gives "C:\Midi" and
		    // "song.mid".
		    StringCollection rscRet = new StringCollection();
		    
		    //Letzter Pfadtrenner
			int nIndex = sVerzeichnisUndDateiname.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
			// A separator at position 0 or none at all takes the else branch, so "\song.mid" is
			// not split.
			if ((sVerzeichnisUndDateiname.Length > 0) && (nIndex > 0))
			{
				//Verzeichnis: rc[0]
				rscRet.Add(sVerzeichnisUndDateiname.Substring(0, nIndex));
				//Dateiname: rc[1]
				rscRet.Add(sVerzeichnisUndDateiname.Substring(nIndex + 1,
				                                              sVerzeichnisUndDateiname.Length - nIndex-1));
		   }
			else
			{
				// Callers still index [0] and [1], so the fallback always fills both slots.
				rscRet.Add("fehler im string");
				rscRet.Add("value = " + sVerzeichnisUndDateiname);
			}

			return rscRet;
		}
		private ArrayList CompressMidiKaraokeArrayList(ArrayList alTexte)
		{
			ArrayList ret = new ArrayList();
			string sTemp = null;
			string sTempText = null;
			if (alTexte.Count > 0)
			{
				// den Header @KMidi KARAOKE File nicht verändern
				if (alTexte.Contains("@KMIDI KARAOKE FILE"))
				{
					// Entries are cast to string, so every element must be a string.
					for (int i = 0; i <= alTexte.Count-1; i++)
					{						
						sTemp = (string)alTexte[i];
						// Entries containing '@' are header tags and are kept unchanged, outside
						// any line buffer.
						if (sTemp.IndexOf('@') >= 0)
						{
							ret.Add(sTemp);
							sTemp = null;
						}
						else
							if ((sTemp.IndexOf('/') >= 0) || (sTemp.IndexOf('\\') >= 0))
						{
							// Before the first line break nothing is buffered yet.
							if (sTempText != null)
								ret.Add(sTempText);
							sTempText = null;
							// Drops the first character, which assumes the slash or backslash is
							// the leading character.
							sTempText = sTemp.Substring(1);
						}

						else
							sTempText += sTemp;	
					}
				}
				else
				{
					// Returns the caller's list itself, not a copy.
					ret = alTexte;
				}

			}
			// Flushes the last line, since no following separator ever triggers its addition.
			if (sTempText != null)
				ret.Add(sTempText);
			return ret;
		}
		/// <summary>
		/// Joins text fragments into phrases. A fragment starting with '\n' or '\r' ends the
		/// phrase, and '\n' also adds a " " spacer entry. A phrase is also ended once it contains
		/// '.' or ','. E.g. "Hel","lo, ","\n","you" gives "Hello, "," ","you". Each entry must be
		/// non-empty, because its first character is read.
		/// </summary>
		private ArrayList CompressArrayList(ArrayList alTexte)
		{
			ArrayList ret = new ArrayList();
			string sTemp = null;			
			for (int i=0; i <=alTexte.Count -1; i++)
			{
				// \n im Text, also neue Zeile !
				if ((alTexte[i].ToString()[0] == '\n') || (alTexte[i].ToString()[0] == '\r'))
				{
					// Ends the pending phrase; a line break with nothing buffered adds only the
					// spacer.
					if (sTemp != null)
						ret.Add(sTemp);
					sTemp = null;
					if (alTexte[i].ToString()[0] == '\n')
						ret.Add(" ");			


				}
				else

				{
					sTemp += (string)alTexte[i];
					// Checks the whole buffer, not just the new fragment, so the phrase ends with
					// the first fragment that brings in punctuation.
					if ((sTemp.Contains(".")) || (sTemp.Contains(",")))
					{
						ret.Add(sTemp);

						sTemp = null;
					}
				}
			}
			if (sTemp != null)
				ret.Add(sTemp);
			return ret;
		}
		/// <summary>
		/// Strips from the first ".xml" on and appends "_Texte.xml": "liste.xml" and "liste" both
		/// become "liste_Texte.xml", while ".xml" at position 0 is not stripped.
		/// </summary>
		private string getTexteDateiName(string sDateiname)
		{
			string sTexteDateiname;
			if (sDateiname.IndexOf(".xml") > 0)
				sTexteDateiname = sDateiname.Substring(0, sDateiname.IndexOf(".xml"));
			else
				sTexteDateiname = sDateiname;
			sTexteDateiname += "_Texte.xml";
			return sTexteDateiname;
		}
		/// <summary>
		/// Nr, Format and AnzahlTracks are Int16, so file numbers above 32767 cannot be stored.
		/// </summary>
		private System.Data.DataTable erzeugeTableMidiDatei(string sTableName)
		{
			System.Data.DataTable dt = new System.Data.DataTable(sTableName);
			dt.Columns.Add("Nr", System.Type.GetType("System.Int16"));
			dt.Columns.Add("Name", System.Type.GetType("System.String"));
			dt.Columns.Add("Format", System.Type.GetType("System.Int16"));
			dt.Columns.Add("AnzahlTracks", System.Type.GetType("System.Int16"));
			
			dt.Columns.Add("Track1", System.Type.GetType("System.String"));
			dt.Columns.Add("Verzeichnis", System.Type.GetType("System.String"));
			dt.Columns.Add("Size", System.Type.GetType("System.String"));
			dt.Columns.Add("Lyrics", System.Type.GetType("System.String"));
			return dt;
		}
		/// <summary>
		/// Nr here matches Nr in dtMidiDatei; it is the only link between the two tables.
		/// </summary>
		private System.Data.DataTable erzeugeTableMidiText(string sTableName)
		{
			System.Data.DataTable dt = new System.Data.DataTable(sTableName);
			dt.Columns.Add("Art", System.Type.GetType("System.Int16"));
			dt.Columns.Add("Nr", System.Type.GetType("System.Int16"));
			dt.Columns.Add("Tracks", System.Type.GetType("System.String"));
			return dt;
		}
		/// <summary>
		/// Verdoppelt Hochkommas, damit der Wert in einem Filterausdruck stehen kann
		/// </summary>
		/// <param name="sWert"></param>
		/// <returns></returns>
		private static string EscapeFilter(string sWert)
		{
			// Doubles single quotes so the value can sit inside '...' in a filter, e.g. O'Neil
			// becomes O''Neil.
			if (sWert == null)
				return sWert;
			return sWert.Replace("'", "''");
		}
		#endregion

		#region getter

		/// <summary>
		/// Filtert die Table Midi Datei und gibt als Rückgabe eine gefilterte Datatable
		/// Filter bedeutet, Inhalte von sSearch sind in einem der angegebenen Felder enthalten
		/// </summary>
		/// <param name="sSearch"></param>
		/// <param name="alSearchFields"></param>
		/// <returns></returns>
		public System.Data.DataTable getGefilterte(string sSearch, ArrayList alSearchFields)
		{
			// Clone copies only the schema; matching rows are then imported as copies, so editing
			// the result leaves dtMidiDatei unchanged.
			System.Data.DataTable dts= this.dtMidiDatei.Clone();
            
           DataRow[] dri = this.dtMidiDatei.Select(CreateExpression(sSearch, alSearchFields));
           foreach (DataRow dr in dri)
           {           	
           	dts.ImportRow(dr);
           }
		                                                        
		   return dts;
		}
		/// <summary>
		/// When dtCurrent is given, it is filtered instead, which narrows an earlier result; it
		/// must have the searched columns, but the result still uses dtMidiDatei's schema.
		/// </summary>
		public System.Data.DataTable getGefilterte(string sSearch, ArrayList alSearchFields, DataTable dtCurrent)
		{
			System.Data.DataTable dts= this.dtMidiDatei.Clone();
			DataRow[] dri;
			if (dtCurrent != null)
				dri = dtCurrent.Select(CreateExpression(sSearch, alSearchFields));
			else
				dri = this.dtMidiDatei.Select(CreateExpression(sSearch, alSearchFields));
            
           foreach (DataRow dr in dri)
           {           	
           	dts.ImportRow(dr);
           }
		                                                        
		   return dts;
		}
        /// <summary>
        /// Liefert alle Doppelten Dateien, die in der csMidiDateiListe enthalten sind (nur Dateinamen mit Index 1)
        /// Verzeichnisse und Format wird nicht berücksichtigt
        /// Rückgabe auch mit dem Index
        /// </summary>
        /// <returns></returns>
		public System.Data.DataTable getDoppelte()
		{
			
			// A working copy from which matched rows are removed, so each name is moved to the
			// results only once.
			System.Data.DataTable dtSearchFields = this.dtMidiDatei.Clone();
			System.Data.DataTable dtResults = this.dtMidiDatei.Clone();
			// Kopie erstellen
			foreach (DataRow dr in this.dtMidiDatei.Rows)
			{
				dtSearchFields.ImportRow(dr);				
			}
			        
            // IsDup compares each column listed here, so rows count as duplicates by Name alone;
            // directory and format are ignored.
            System.Data.DataColumn[] cols = new DataColumn[] { 
            	this.dtMidiDatei.Columns["Name"]
           ,this.dtMidiDatei.Columns["Name"] 
            };
            DataRow[] drs;
            // Row i of dtMidiDatei is compared with all later rows; rows moved out of
            // dtSearchFields are not removed from dtMidiDatei, so indexes stay valid and every
            // row but the last is a source row.
            for (int i = 0; i < this.dtMidiDatei.Rows.Count - 1; i++)
            {
                // Find all dups of the given row
                drs = FindDups(this.dtMidiDatei, i, cols);
                // Every row sharing the name is moved, including the source row. E.g. names
                // A,B,A,A: at i=0, rows 0, 2 and 3 move; later matches for A select nothing, so
                // the result has three A rows.
                if (drs.Length > 0)
                {
                    foreach (DataRow row in drs)
                    {
                    	string sName;
                    	sName = (System.String) row["Name"];
                    	// Escaping is needed because the name is placed inside quotes in the
                    	// filter below.
                    	if (sName.Contains("'"))
                    	{
                    		sName = EscapeFilter(sName);

                    	}
                    	string sFilter;
                    	
                    	sFilter = "Name = '" + sName + "'";
                    	try
                    	{
                    		// Select returns an array, so removing rows from dtSearchFields while
                    		// iterating over it does not disturb the loop.
                    		foreach (DataRow drToMove in dtSearchFields.Select(sFilter))
                    		{
                    			dtResults.ImportRow(drToMove);
                    			dtSearchFields.Rows.Remove(drToMove);
                    	
                    		}
                    	}
                    	catch (Exception e)                    	
                    	{
                    		alLogger.Add("Fehler beim ermitteln von doppelten Dateien bei " + sName);
                    		alLogger.Add(e.Message);
                    	}
                    }
                }

            }

		    return dtResults;
		}
		/// <summary>
		/// Only rows after sourceNdx are checked, so each pair is compared once; an empty result
		/// means no later duplicate.
		/// </summary>
		private static DataRow[] FindDups(DataTable tbl, int sourceNdx, DataColumn[] keyColumns)
        {
            ArrayList al = new ArrayList();
            DataRow sourceRow = tbl.Rows[sourceNdx];

            // Find all dups
            for (int i = sourceNdx + 1; i < tbl.Rows.Count; i++)
            {
                DataRow targetRow = tbl.Rows[i];
                if (IsDup(sourceRow, targetRow, keyColumns))
                    al.Add(targetRow);
            }

            return (DataRow[])al.ToArray(typeof(DataRow));

        }

        /// <summary>
        /// Starts true, so an empty key list makes every pair a duplicate; the first unequal column
        /// stops the check.
        /// </summary>
        private static bool IsDup(DataRow sourceRow, DataRow targetRow, DataColumn[] keyColumns)
        {
            bool dup = true;

            foreach (DataColumn dc in keyColumns)
            {
                dup = dup && sourceRow[dc].Equals(targetRow[dc]);
                if (dup == false)
                    break;
            }

            return dup;
        }
		/// <summary>
		/// Builds an OR filter of one search value over several fields. Field names containing
		/// "Format" or "Art" get exact equality, and the others get a substring LIKE. E.g. "ab"
		/// with Name and Format gives "( Name LIKE '%ab%' OR Format = 'ab' )". alFields needs at
		/// least one entry.
		/// </summary>
		private string CreateExpression(string sSearch, ArrayList alFields)
		{
			string sRet;
			// The value is escaped once and reused for every field.
			string sExpr = " LIKE '%" + EscapeFilter(sSearch) + "%'";
			string sEx = " = '" + EscapeFilter(sSearch) + "'";
			string sOr = " OR ";
			
			sRet = "( ";
			if (alFields[0].ToString().Contains("Format")
			    || (alFields[0].ToString().Contains("Art")))
				sRet = sRet + alFields[0] + sEx;
			else
				sRet = sRet + alFields[0] + sExpr;
			for (int i = 1; i <= alFields.Count -1; i ++)
			{
				if ((alFields[i].ToString().Contains("Format"))
				    || (alFields[i].ToString().Contains("Art")))
					sRet = sRet + sOr + alFields[i] + sEx;
				else
					sRet = sRet + sOr + alFields[i] + sExpr;
			}
			sRet = sRet + " )";

			return sRet;
		}
        /// <summary>
        /// enthält z.B. 
        /// Name= "dada" AND Verzeichnis = "LKJHLKA"
        /// </summary>
        /// <param name="sSearch"></param>
        /// <param name="alFields"></param>
        /// <returns></returns>
		private string CreateExpression(string sSearch, ArrayList alFields, string sAndOr)
		{
			// Same as the OR version, but the connector is the caller's sAndOr, so "AND" requires
			// every field to match.
			string sRet;
			string sExpr = " LIKE '%" + EscapeFilter(sSearch) + "%'";
			string sEx = " = '" + EscapeFilter(sSearch) + "'";
			string sOr = " " + sAndOr + " ";
			
			sRet = "( ";
			if (alFields[0].ToString().Contains("Format")
			    || (alFields[0].ToString().Contains("Art")))
				sRet = sRet + alFields[0] + sEx;
			else
				sRet = sRet + alFields[0] + sExpr;
			for (int i = 1; i <= alFields.Count -1; i ++)
			{
				if ((alFields[i].ToString().Contains("Format"))
				    || (alFields[i].ToString().Contains("Art")))
					sRet = sRet + sOr + alFields[i] + sEx;
				else
					sRet = sRet + sOr + alFields[i] + sExpr;
			}
			sRet = sRet + " )";

			return sRet;
		}
		/// <summary>
		/// Erzeugt wie die andere CreateExpression einen Filterstring, ersetzt die Werte aller Felder
		/// mit dem Wert, der an der selben Stelle im Arraylist steht
		/// 
		/// Unterschied zur anderen CreateExpression: Es wird nur geschaut, wenn ALLE Felder den Anforderungen entsprechen
		/// 
		/// </summary>
		/// <param name="alSearch"></param>
		/// <param name="alFields"></param>
		/// <param name="sAndOr"></param>
		/// <returns></returns>
		private string CreateExpression(ArrayList alSearch, ArrayList alFields, string sAndOr)
		{
			// Pairs each field with the value at the same index, using the same equality/LIKE
			// rule. Values are inserted as given, without escaping.
			string sRet;
			
			string sOr = " " + sAndOr + " ";
			// On a count mismatch, an error text is returned in place of a filter, so a Select on
			// it would fail to parse.
			if (alSearch.Count != alFields.Count)
				return "Fehler, alsearch.count != alfields.count";
				
		   
			sRet = "( ";

			if (alFields[0].ToString().Contains("Format")
			    || (alFields[0].ToString().Contains("Art")))
				sRet = sRet + alFields[0] + " = '" + alSearch[0] + "'";
			else
				sRet = sRet + alFields[0] + " LIKE '%" + alSearch[0] + "%'";
			for (int i = 1; i <= alFields.Count -1; i ++)
			{
				if ((alFields[i].ToString().Contains("Format"))
				    || (alFields[i].ToString().Contains("Art")))
					sRet = sRet + sOr + alFields[i] + " = '" + alSearch[i] + "'";
				else
					sRet = sRet + sOr + alFields[i] + " LIKE '%" + alSearch[i] + "%'";
			}
			sRet = sRet + " )";

			return sRet;			
		}
		
		public System.Data.DataTable getDataTable()
		{
			return this.dtMidiDatei;
		}
		/// <summary>
		/// Index is the row position, not Nr; an out-of-range index throws here, while getTrack
		/// returns null.
		/// </summary>
		public string getTrack1(int Index)
		{
			DataColumn dc = this.dtMidiDatei.Columns["Track1"];			
			return this.dtMidiDatei.Rows[Index][dc].ToString();
		}
		/// <summary>
		/// Returns null for an index at or past the end; a negative index still throws.
		/// </summary>
		public string getDateiname(int Index)
		{
			string sRet = null;
			//Columns[0] = id
			//Columns[1] = Name
			DataRow dr = null;
			if (Index < this.dtMidiDatei.Rows.Count)
			{
				dr = this.dtMidiDatei.Rows[Index];
				sRet = dr["Name"].ToString();
			}
			return sRet;
		}
		/// <summary>
		/// Requires xDatei, so it fails after the DataTable constructor or with bRead false until
		/// SpeichernUnter is called.
		/// </summary>
		public string getDateiname()
		{
			return xDatei.getDateiname();
		}
		public string getVerzeichnis(int Index)
		{
			string sRet = null;

			DataRow dr = null;
			if (Index < this.dtMidiDatei.Rows.Count)
			{
				dr = this.dtMidiDatei.Rows[Index];
				sRet = dr["Verzeichnis"].ToString();
			}
			return sRet;
			 
		}

		public string getTrack(int Index)
		{
			string sRet = null;

			//Columns[0] = id
			//Columns[1] = Name
			
			DataRow dr = null;
			if (Index < this.dtMidiDatei.Rows.Count)
			{
				dr = this.dtMidiDatei.Rows[Index];
				sRet = dr["Track1"].ToString();
			}
			return sRet;
		}
		/// <summary>
		/// Returns the text entries of the file with this Nr, filtered to the art types enabled in
		/// the ini file. If none are stored yet, the file is read again from disk and the lookup is
		/// repeated.
		/// </summary>
		public ArrayList getTracks(int nDateinummer)
		{
			ArrayList ret = new ArrayList();
			DataRow[] dr = null;
      
            string sExpression;
            
            
            // Built once and reused both for the lookup and for the check after reloading.
            sExpression = CreateExpressionTextArt();

            sExpression = "(Nr = " + nDateinummer.ToString() 
            	+ ") AND " + sExpression;
            // Runs at most twice: a failed first pass either adds a message or adds text rows that
            // the second pass then finds.
            while (ret.Count == 0)
            {
            	dr = this.dtMidiText.Select(sExpression);
            	foreach (DataRow row in dr)
            	{
            		ret.Add(row["Tracks"]);
            	}
            	if (ret.Count == 0)
            	{
            		this.mDatei = null;
		            // The path is rebuilt from the stored directory and name with a backslash; a
		            // missing row adds two messages, "Kein Text gefunden" and the read error.
		            dr = this.dtMidiDatei.Select("Nr = " + nDateinummer.ToString());
		            if (dr.Length > 0)
		            {
		                DataRow drr = dr[0];
		                // Created without the text flag, yet addTracksFromMididateiInternal then
		                // reads its text tracks.
		                this.mDatei = new Midifile((string)drr["Verzeichnis"] + "\\" + (string)drr["Name"]);
		            }
		            else
		            {
		                ret.Add("Kein Text gefunden");
		            }
		            if (this.mDatei != null)
		            {
		                if (this.mDatei.getIsMidiFile())
		                {
		                    this.m_nCurrentFileNumber = nDateinummer;
		                    this.addTracksFromMididateiInternal();
		                    // Text may have been added, but none of an enabled art, in which case
		                    // a message is returned instead.
		                    if (this.dtMidiText.Select(sExpression).Length == 0)
		                        ret.Add("Kein Text gefunden");
		                }
		                else
		                    ret.Add("Dies ist keine MidiDatei");
		                this.mDatei.CloseDatei();
		            }
		            else
		                ret.Add("Fehler beim Lesen von dtMidiDatei");
		    
		    
            	}
            }
            return ret;		    
		}

		/// <summary>
		/// Substring search over all text rows of one file, ignoring art; a filter error is
		/// swallowed and gives false.
		/// </summary>
		public bool getFileContainsSearch(int nDateinummer, string sSearch)
		{
			bool ret = false;
			DataRow[] dr = null;
			string sSql;
			sSql = "(Nr = " + nDateinummer.ToString() + ") AND (Tracks Like '%" + EscapeFilter(sSearch) + "%')";
			try
			{
			dr = this.dtMidiText.Select(sSql);
			// es wurden Tracks mit dem gesuchten Text gefunden
			if (dr.Length > 0)
				ret = true;
			}
			catch (Exception)
			{
			}
			return ret;
		}
		/// <summary>
		/// erzeugt Filterausdruck, der in DtMidiText gefiltert werden kann
		/// enthält entsprechende Angabe, welche Texttypen gesucht werden
		/// </summary>
		/// <returns></returns>
		private string CreateExpressionTextArt()
		{
			// Creates a new IniDatei on each call, so changed settings apply to the next lookup.
			string sRet = null;			
			IniDatei ini = new IniDatei();
			
			ArrayList alTexte = new ArrayList();
			ArrayList alTable = new ArrayList();
							
			// The setting must equal the string "true" exactly; any other value leaves the art
			// out.
			if (ini.getShowTextWithMitwirkende() == "true")
				alTexte.Add((int)Textart.Mitwirkende);
			if (ini.getShowTextWithCopyright() == "true")
				alTexte.Add((int)Textart.Copyright);
			if (ini.getShowTextWithLyrics() == "true")
					alTexte.Add((int)Textart.Lyrics);
			if (ini.getShowTextWithMarkierungen() == "true")
				alTexte.Add((int)Textart.Markierungen);
			if (ini.getShowTextWithSpurnamen() == "true")
				alTexte.Add((int)Textart.Spurnamen);
			// Allgemein and Titel are always included, so error blocks and text events show
			// regardless of settings.
			alTexte.Add((int)Textart.Allgemein);
			alTexte.Add((int)Textart.Titel);
			for (int i = 0; i < alTexte.Count; i++)
			{
				alTable.Add("Art");
			}


			// With every setting off, this gives "( Art = '1' OR Art = '8' )".
			sRet = CreateExpression(alTexte, alTable , "OR");
			return sRet;
		}

		#endregion methoden that change Data
		#region hier werden Daten verändert

		/// <summary>
		/// Gibt die Nummer zurück die die nächste neue Datei hat
		/// 
		/// </summary>
		/// <returns></returns>
		public int getFreeNumber()
		{
			DataRow[] dr;
			DataRow drLast;
            
			short sLast;
			int nRet = 0;
		   
			// Only numbers above the row count are considered. E.g. Nr 1, 2 and 5 give a count of
			// 3, 5 is above it, and 6 is returned; Nr 1, 2 and 3 give 4.
			dr =  dtMidiDatei.Select("Nr > " + dtMidiDatei.Rows.Count.ToString(), "Nr DESC");
			if (dr.Length > 0)
			{
				//es gibt Lücken?
				drLast = dr[0];
				sLast = (System.Int16)drLast["Nr"];
				
				nRet = sLast + 1;
			}
			else
			{
				// keine Lücken
				nRet = dtMidiDatei.Rows.Count + 1;
			}
			return nRet;
		}

		/// <summary>
		/// Compares only the bare file name, so the same name in another folder counts as already
		/// listed.
		/// </summary>
		public bool getIsFileNew(string sDateiname)
		{
			bool bRet = true;
			DataRow[] dr;
			StringCollection strColl = this.getVerzeichnisUndDateinameGetrennt(sDateiname);
			
			// Index 1 of the split is the file name; for an unsplittable path it is placeholder
			// text.
			dr = dtMidiDatei.Select("Name = '" + EscapeFilter(strColl[1]) + "'");
			if (dr.Length > 0)
			{
				bRet = false;
			}
			return bRet;
		}


		#endregion
		
		#region DeleteMethoden   
		/// <summary>
		/// Returns true when no row matches as well; false only when a removal threw.
		/// </summary>
		public bool RemoveFile(string sFilenumber)
		{
			bool bRet = true;
			DataRow[] dr;
			// The quoted number is compared with the Int16 column through filter type conversion.
			dr = dtMidiDatei.Select("Nr = '" + EscapeFilter(sFilenumber) +"'");
			if (dr.Length > 0)
			{
				try
				{
					// Only the first matching catalogue row is removed, but all text rows with
					// that Nr are removed.
					dtMidiDatei.Rows.Remove(dr[0]);
					dr = this.dtMidiText.Select("Nr = '" + EscapeFilter(sFilenumber) + "'");
					foreach (DataRow drText in dr)
					{
						this.dtMidiText.Rows.Remove(drText);
					}
				}
				catch (Exception e)
				{
					alLogger.Add("Fehler beim Delete von Zeilennummer " + sFilenumber);
					alLogger.Add("Fehlermeldung: " + e.Message);
					bRet = false;
				}
			}
			return bRet;
			
		}
		/// <summary>
		/// Each number is handled on its own; one failure is logged, sets false, and the remaining
		/// numbers are still processed.
		/// </summary>
		public bool RemoveFileFromTexte(string[] sFilenumbers)
		{
			bool bRet = true;
			DataRow[] dr;
		    // Catalogue rows are untouched, so getTracks will later re-read these files from disk.
		    foreach (string sFilenumber in sFilenumbers)
		    {
		        try
		        {
		            dr = this.dtMidiText.Select("Nr = '" + EscapeFilter(sFilenumber) + "'");
		            foreach (DataRow drToRemove in dr)
		            {
		                this.dtMidiText.Rows.Remove(drToRemove);
		            }
		            	
		        }
		        catch (Exception e)
		        {
		            alLogger.Add("Fehler bei RemoveFileFromTexte! Zeilennummer " + sFilenumber);
		            alLogger.Add("Fehlermeldung: " + e.Message);
		            bRet = false;
		        }
		    }
			
			return bRet;
			
		}
		/// <summary>
		/// Writes a semicolon-separated file through Logger, using Add to collect lines and
		/// Schreiben to write them. The header labels the Verzeichnis and Lyrics columns as
		/// "Folder" and "HasLyric-Event".
		/// </summary>
		public bool SaveAsCSVFile(string sFilename)
		{
			bool bRet = true;
			string sZeile = null;
			// Lines are buffered and written only at the end, so a failure leaves the file
			// unwritten.
			Logger LogCSV = new Logger(sFilename);

			sZeile += "Nr";
			sZeile += ";";
			sZeile += "Name";
			sZeile += ";";
			sZeile += "Format";
			sZeile += ";";
			sZeile += "AnzahlTracks";
			sZeile += ";";
			sZeile += "Track1";
			sZeile += ";";
			sZeile += "Folder";
			sZeile += ";";
			sZeile += "Size";
			sZeile += ";";
			sZeile += "HasLyric-Event";
			LogCSV.Add(sZeile);
			try
			{
				foreach(DataRow dr in this.dtMidiDatei.Rows)
				{
					sZeile = null;
					sZeile += dr["Nr"].ToString();
					sZeile += ";";
					sZeile += dr["Name"];
					sZeile += ";";
					sZeile += dr["Format"].ToString();
					sZeile += ";";
					sZeile += dr["AnzahlTracks"].ToString();
					sZeile += ";";
					sZeile += dr["Track1"];
					sZeile += ";";
					sZeile += dr["Verzeichnis"].ToString();
					sZeile += ";";
					sZeile += dr["Size"].ToString();
					sZeile += ";";
					sZeile += dr["Lyrics"].ToString();
					LogCSV.Add(sZeile);
				}
			}
			catch (Exception e)
			{
				alLogger.Add("Fehler beim Schreiben in " + sFilename);
				alLogger.Add("Meldung: " + e.Message);
				bRet = false;
			}
			// Writing happens only if every row was formatted without an exception.
			if (bRet == true)
				LogCSV.Schreiben();
			return bRet;
			
		}
		#endregion
		#region Nachricht  
		/// <summary>
		/// Progress data for FileChangedDelegate subscribers; fields that a constructor does not
		/// set stay null or 0.
		/// </summary>
		public class FileChangedEventArgs : EventArgs
		{
			private string m_CurrentFile;
			private int m_AnzahlDateien;
			private int m_CurrentFileNumber;
			
			public string CurrentFile
			{
				get
				{
					return m_CurrentFile;
				}
			}

			public int NumberOfFiles
			{
				get
				{
					return m_AnzahlDateien;
				}
			}
			public int CurrentFileNumber
			{
				get
				{
					return m_CurrentFileNumber;
				}
			}
			
			/// <summary>
			/// Sets only the file name; NumberOfFiles and CurrentFileNumber stay 0.
			/// </summary>
			public FileChangedEventArgs(string NewFile)
			{
				m_CurrentFile = NewFile;
			}
			public FileChangedEventArgs(int CurrentFileNumber)
			{
				m_CurrentFileNumber = CurrentFileNumber;
			}

			public FileChangedEventArgs(string NewFile, int AnzahlDateien, int CurrentFileNumber)
			{
				m_CurrentFile = NewFile;
				m_AnzahlDateien = AnzahlDateien;
				m_CurrentFileNumber = CurrentFileNumber;
			}
			
		}
		   
		// this delegate is how the clients will connect with our events
		public delegate void FileChangedDelegate(FileChangedEventArgs e);
		#endregion
	}
	
	



}

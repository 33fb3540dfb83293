using System;
using System.Data;
using System.IO;

namespace FindInMidi
{
    /// <summary>
    /// Liest und schreibt eine DataTable als XML-Datei, mit ihrem Schema, damit die Spaltentypen
    /// erhalten bleiben. Ohne Dateinamen ist es FindInMidi.xml im Standardverzeichnis.
    /// </summary>
    public class XMLFile
    {
        private DataTable m_dtTabelle;
        private string m_sDateiname;

        public XMLFile(DataTable dtTabelle)
        {
            IniDatei iniFile = new IniDatei();
            m_dtTabelle = dtTabelle;
            m_sDateiname = iniFile.getStandardPfad() + @"\FindInMidi.xml";
        }

        public XMLFile(DataTable dtTabelle, string sDateiname)
        {
            m_dtTabelle = dtTabelle;
            m_sDateiname = sDateiname;
        }

        public string getDateiname()
        {
            return m_sDateiname;
        }

        /// <summary>
        /// Lädt die Tabelle aus der Datei; fehlt die Datei, bleibt die Tabelle leer.
        /// </summary>
        public void readFile()
        {
            if (File.Exists(m_sDateiname))
            {
                m_dtTabelle.ReadXml(m_sDateiname);
            }
        }

        public void writeFile()
        {
            m_dtTabelle.WriteXml(m_sDateiname, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Leert die Datei: danach steht nur das Schema ohne Zeilen darin.
        /// </summary>
        public void ClearFile()
        {
            m_dtTabelle.Clone().WriteXml(m_sDateiname, XmlWriteMode.WriteSchema);
        }

        public void SpeichernUnter(string sNeuerDateiname)
        {
            m_sDateiname = sNeuerDateiname;
            writeFile();
        }
    }
}

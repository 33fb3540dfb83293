using System;
using System.Collections;
using System.IO;

namespace FindInMidi
{
    /// <summary>
    /// Sammelt Zeilen für eine Textdatei. Schreiben ersetzt die Datei durch die gesammelten Zeilen
    /// (Exporte); AddWithWrite hängt sofort an die Datei an, so behält das Protokoll seine
    /// früheren Einträge.
    /// </summary>
    public class Logger
    {
        private string m_sDateiname;
        private ArrayList m_alZeilen = new ArrayList();

        public Logger(string sDateiname)
        {
            m_sDateiname = sDateiname;
        }

        public void Add(string sZeile)
        {
            m_alZeilen.Add(sZeile);
        }

        public void AddBlancLine()
        {
            m_alZeilen.Add("");
        }

        /// <summary>
        /// Schreibt alle gesammelten Zeilen in die Datei und ersetzt ihren Inhalt.
        /// </summary>
        public void Schreiben()
        {
            using (StreamWriter sw = new StreamWriter(m_sDateiname, false))
            {
                foreach (object oZeile in m_alZeilen)
                {
                    sw.WriteLine(oZeile);
                }
            }
        }

        public void AddWithWrite(string sZeile)
        {
            ArrayList alZeile = new ArrayList();
            alZeile.Add(sZeile);
            AddWithWrite(alZeile);
        }

        /// <summary>
        /// Nimmt die Zeilen auf und hängt sie gleich an die Datei an.
        /// </summary>
        public void AddWithWrite(ArrayList alZeilen)
        {
            m_alZeilen.AddRange(alZeilen);
            using (StreamWriter sw = new StreamWriter(m_sDateiname, true))
            {
                foreach (object oZeile in alZeilen)
                {
                    sw.WriteLine(oZeile);
                }
            }
        }
    }
}

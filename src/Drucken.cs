/*
 * Prints a list of text lines through a PrintDocument. The list and file constructors fill Zeilen
 * and then call Drucken_Intern at once, which shows a print dialog and prints only after OK. With
 * the parameterless constructor, DruckDialogAnzeigen and DruckStarten are called separately. Both
 * print paths reset iNaechsteZeile to zero before Print, and pd_PrintPage draws onward from that
 * index page by page.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;
using System.Collections;

namespace FindInMidi
{
    class Drucken
    {
        #region Variable
            private PrintDocument pd;
            private PrintDialog DruckDialog;
            private Font printFont;
            private ArrayList Zeilen;
            /// <summary>
            /// Index of the next line of Zeilen to print; it keeps its value between PrintPage
            /// calls, so each page resumes after the last line of the previous one.
            /// </summary>
            private int iNaechsteZeile;
        #endregion
        #region Konstruktoren
            public Drucken()
            {
                pd = new PrintDocument();
                DruckDialog = new PrintDialog();
                DruckDialog.Document = pd;
                // Without a list or file the print has no lines and gives an empty page.
                Zeilen = new ArrayList();
            }
            public void DruckDialogAnzeigen()
            {
                DruckDialog.ShowDialog();
            }
            public void DruckStarten()
            {
                try
                {
                    printFont = new Font("Arial", 10);//Schriftart, Zeichengröße
                    iNaechsteZeile = 0;
                    pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);//Weis dem Druckevent die pd_PrintPage Methode zu
                    pd.Print();                                                  //Druckt die Seite
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            /// <summary>
            /// Builds a heading, then one block per run of consecutive entries with the same
            /// directory: the directory, its file names indented by four spaces, and a blank line.
            /// The loops end when getVerzeichnis returns null, so an empty list prints no lines.
            /// </summary>
            public Drucken(csMidiDateiListe PrintListe)
            {
                int i = 0;
                string sVerzeichnis;
                string sDatei = null;

                Zeilen = new ArrayList();

                sVerzeichnis = PrintListe.getVerzeichnis(i);

                if (sVerzeichnis != null)
                {
                    Zeilen.Add("Verzeichnisliste Mididateien");

                    Zeilen.Add(" ");

                    while (sVerzeichnis != null)
                    {
                        Zeilen.Add(sVerzeichnis);        

                        // i advances only here, so this loop consumes one run of equal
                        // directories; entries A, A, B give A, two files, blank, then B, one file,
                        // blank. A directory that reappears later gets a second heading.
                        while (sVerzeichnis == PrintListe.getVerzeichnis(i))
                        {
                            sDatei = "    " + PrintListe.getDateiname(i++);
                            Zeilen.Add(sDatei);
                            sDatei = null; 
                        }
                        Zeilen.Add(" ");
                        sVerzeichnis = PrintListe.getVerzeichnis(i);
                    }
                }
                Drucken_Intern();
            }
            public Drucken(string Dateiname)
            {
                // The whole file is read before the dialog opens; a missing file makes
                // StreamReader throw here, before anything is shown.
                StreamReader SR = new StreamReader(Dateiname);
                Zeilen = new ArrayList();

                while (!SR.EndOfStream)
                {
                    Zeilen.Add(SR.ReadLine());   
                }
                SR.Close();
                Drucken_Intern();
            }
        #endregion
        #region Methoden
            private void Drucken_Intern ()
            {
                pd = new PrintDocument();
                PrintDialog DruckDialog = new PrintDialog();
                DruckDialog.Document = pd;
                // Cancel in the print dialog prints nothing.
                if (DruckDialog.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    printFont = new Font("Arial", 10);//Schriftart, Zeichengröße
                    iNaechsteZeile = 0;
                    pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);//Weis dem Druckevent die pd_PrintPage Methode zu
                    pd.Print();                                                  //Druckt die Seite
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// Called once per page. Lines per page are the margin height divided by the font's
            /// line height, e.g. 900 / 15 = 60, and each line's y offset is count times that height
            /// below the top margin.
            /// </summary>
            private void pd_PrintPage(object sender, PrintPageEventArgs ev)
            {
                float linesPerPage = 0;
                float yPos = 0;
                int count = 0;
                float leftMargin = ev.MarginBounds.Left;
                float topMargin = ev.MarginBounds.Top;
                string line = null;

                linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);

                while (count < linesPerPage && iNaechsteZeile < Zeilen.Count)
                {
                    line = Zeilen[iNaechsteZeile++].ToString();

                    yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                    ev.Graphics.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());

                    count++;
                }

                if (iNaechsteZeile < Zeilen.Count)
                    ev.HasMorePages = true;
                else
                    ev.HasMorePages = false;
            }
        #endregion
    }
}

/*
 * Provides helpers for the main window: factories that build preconfigured tab pages, panels,
 * toolbar dock areas, tool strips and state button tools; the shared layout setup for an
 * UltraGrid; text matching that decides whether a grid row fits a clsSearchInfo; and file actions
 * for opening files in another program, exchanging file lists with the clipboard and deleting
 * files. The class has no fields, so its methods keep no state between calls. MatchText tests each
 * cell it checks through Match.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Specialized;

namespace FindInMidi
{
    class Utilities
    {

        #region Erzeugen neuer Elemente

		/// <summary>
		/// Sets the caption and starts the page at -10000, -10000, far outside the visible area.
		/// </summary>
		public UltraTabPageControl CreateTabPageControl (string sText, string sName)
		{
			UltraTabPageControl tmpTab = new UltraTabPageControl ();
			tmpTab.Text = sText;
            tmpTab.Location = new Point(-10000, -10000);

			return tmpTab;
		}

        /// <summary>
        /// Returns an autoscrolling panel that fills its parent with a blue background; every panel
        /// made here carries the same Name and a starting size of 653 by 424.
        /// </summary>
        private Panel tabPanelForGrid(ref UltraGrid dgView)
        {
            Panel tmpPanel = new Panel();

            tmpPanel.AutoScroll = true;
            tmpPanel.BackColor = System.Drawing.Color.Blue;
            tmpPanel.Cursor = System.Windows.Forms.Cursors.Default;
            tmpPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tmpPanel.Location = new System.Drawing.Point(0, 81);
            tmpPanel.Name = "ultraTabPageControl_Main_Fill_Panel";
            tmpPanel.Size = new System.Drawing.Size(653, 424);
            tmpPanel.TabIndex = 0;
            return tmpPanel;
        }
		
		/// <summary>
		/// Builds a toolbar dock area for the given side and ties it to utbManager. The Name ends
		/// with the position's ToString, so areas for different sides get different names.
		/// </summary>
		public UltraToolbarsDockArea CreateDockArea (DockedPosition DockPosition, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbManager) 
		{
			UltraToolbarsDockArea tmp;
			tmp = new UltraToolbarsDockArea (DockPosition);
	
			tmp.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			tmp.BackColor = System.Drawing.SystemColors.Control;
			tmp.ForeColor = System.Drawing.SystemColors.ControlText;
			tmp.Location = new System.Drawing.Point (0, 505);
			tmp.Name = "_ultraTabPageControl_DockArea_" + DockPosition.ToString ();
			tmp.Size = new System.Drawing.Size (653, 0);
			tmp.ToolbarsManager = utbManager;
			
			return tmp;
		}

        /// <summary>
        /// Makes a text-only button aligned to the right end of its strip, whose tooltip is "Filter
        /// anwenden: " followed by the button text.
        /// </summary>
        public ToolStripButton CreateToolStripButton(string sButtonText)
        {
            ToolStripButton tmp = new ToolStripButton(sButtonText);
            tmp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tmp.Size = new System.Drawing.Size(28, 22);
            tmp.ToolTipText = "Filter anwenden: " + sButtonText;
            tmp.Alignment = ToolStripItemAlignment.Right;

            return tmp;
        }

        /// <summary>
        /// Creates an undocked strip anchored to the right edge, so it keeps its distance to that
        /// edge when the parent is resized.
        /// </summary>
        public ToolStrip CreateToolStrip()
        {
            ToolStrip tmp = new ToolStrip();
            tmp.Dock = System.Windows.Forms.DockStyle.None;
            tmp.Anchor = AnchorStyles.Right;
            tmp.Location = new System.Drawing.Point (0, 100);
			tmp.Name = "toolStripGrid_UserButton";
            tmp.Size = new System.Drawing.Size(268, 25);
            tmp.Text = "tSUserButton";
            return tmp;
        }

        /// <summary>
        /// key goes to the tool's constructor; name becomes the caption, shown together with the
        /// image.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.StateButtonTool CreateStateButtonTool (string key, string name)
		{
			Infragistics.Win.UltraWinToolbars.StateButtonTool tmp;
			tmp = new Infragistics.Win.UltraWinToolbars.StateButtonTool (key);

			tmp.CustomizedCaption = name;
			tmp.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;

			return tmp;
		}

        /// <summary>
        /// Builds the same kind of StateButtonTool as CreateStateButtonTool, with the same caption
        /// and display settings.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.StateButtonTool CreateToolbarSeparator(string key, string name)
        {
            Infragistics.Win.UltraWinToolbars.StateButtonTool tmp;
            tmp = new Infragistics.Win.UltraWinToolbars.StateButtonTool(key);

            tmp.CustomizedCaption = name;
            tmp.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;

            return tmp;
        }

        #endregion

		/// <summary>
		/// Applies the shared layout: a null grid is left alone; otherwise the grid fills its
		/// parent, alternate rows are light gray, a click selects the whole row, several rows may
		/// be selected, single cells and columns cannot be, and header clicks sort by one or more
		/// columns.
		/// </summary>
		public void InitUltraGridView (ref UltraGrid dgView, string sName)
		{
			if (dgView == null) { return; }

            // Farbe für alternierende Zeilen
            dgView.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.LightGray;
                
			dgView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left
				| System.Windows.Forms.AnchorStyles.Right;
			dgView.Cursor = System.Windows.Forms.Cursors.Default;
			dgView.Name = sName;
			dgView.TabIndex = 1;

			dgView.DisplayLayout.InterBandSpacing = 10;
			dgView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			dgView.DisplayLayout.Override.CellPadding = 1;
			dgView.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			dgView.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgView.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgView.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			dgView.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlDarkDark;
			dgView.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dashed;
			dgView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			dgView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			dgView.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			dgView.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
			dgView.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;

				// Anpassung Anzeige von Zeilen
			Infragistics.Win.Appearance appRows = new Infragistics.Win.Appearance ();
			appRows.BackColor = System.Drawing.SystemColors.Window;
			appRows.BorderColor = System.Drawing.Color.Black;
			appRows.TextHAlign = Infragistics.Win.HAlign.Left;
			appRows.TextVAlign = Infragistics.Win.VAlign.Middle;
			dgView.DisplayLayout.Override.RowAppearance = appRows;
			dgView.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;

			// This replaces the OutlookGroupBy style set above, so the grid ends up in horizontal
			// band view.
			dgView.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;

			dgView.Dock = System.Windows.Forms.DockStyle.Fill;

			dgView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;

            dgView.AllowDrop = true;
		}

		/// <summary>
		/// Splits sString at every cSeparator into an ordered list. Empty parts before and between
		/// separators are kept, but a trailing separator adds none: "a;;b" gives "a", "", "b", ";a"
		/// gives "", "a", and "a;" gives only "a". A null or empty string yields an empty list.
		/// </summary>
		public ArrayList SeparateString (string sString, char cSeparator)
		{
			ArrayList alRC;
			alRC = new ArrayList ();

			int iCharSearch;
			int iCharLastPosition;

			iCharSearch = 0;
			iCharLastPosition = 0;
				// Namensstring wird entsprechend dem Suchkriterium
				// aufgeteilt und in die Liste uebernommen
			if (sString != null)
			{
				while (iCharLastPosition < sString.Length)
				{
						// Position des Trennzeichens wird gesucht
						// von der zuletzt gefundenen Position
					iCharSearch = sString.IndexOf (cSeparator, iCharLastPosition);
					if (iCharSearch == -1)
					{
							// falls kein Trennzeichen gefunden wird
							// rest des strings in die Liste uebernehmen
						alRC.Add (sString.Substring (iCharLastPosition));
						iCharLastPosition = sString.Length;
					}
					else
					{
						if (iCharSearch < sString.Length)
						{
							string tmp;
								// Trennzeichen wurde gefunden:
								// Stringteil bis zum Trennzeichen wird
								// in die Liste geschrieben
							tmp = sString.Substring (iCharLastPosition, iCharSearch - iCharLastPosition);
							alRC.Add (tmp);
								// neue Startposition für den naechsten
								// Stringteil wird aktuell gesetzt
							iCharLastPosition = iCharSearch + 1;
						}
						else
						{
							iCharLastPosition = sString.Length;
						}
					}
				}
			}

			return alRC;
		}

        /// <summary>
        /// Decides whether a grid row fits the search. If searchInfo.lookIn names a column of the
        /// first band, only that cell is tested; otherwise every cell is tested in column order and
        /// the first hit wins. Null cell values are skipped, and a null row never matches.
        /// </summary>
        public bool MatchText(UltraGridRow oRow, clsSearchInfo searchInfo, ref UltraGrid gridSearch, ref csMidiDateiListe aMidiDateiListe)
        {
            if (oRow == null) { return false; }

            string cell;
            bool lookInAll = false;
            cell = searchInfo.lookIn;

            if (!gridSearch.DisplayLayout.Bands[0].Columns.Exists(cell))
            {
                lookInAll = true;
            }

            if (lookInAll)
            {
                foreach (UltraGridColumn column in gridSearch.DisplayLayout.Bands[0].Columns)
                {
                    if (oRow.Cells[column.Key].Value != null && Match(searchInfo.searchString, oRow.Cells[column.Key].Value.ToString(), searchInfo))
                    {
                        return true;
                    }
                }
                // Reached only when no cell matched. The row needs Format and Nr columns here, and
                // the && chain calls getFileContainsSearch only when Format is not -1 and
                // SearchInTextFile is set.
                if ((Convert.ToInt16(oRow.Cells["Format"].Value) != -1)
                    && (searchInfo.SearchInTextFile
                    && aMidiDateiListe.getFileContainsSearch(Convert.ToInt16(oRow.Cells["Nr"].Value), searchInfo.searchString)))
                {   
                    return true;
                }
            }
            else
            {
                UltraGridColumn column = gridSearch.DisplayLayout.Bands[0].Columns[cell];

                if (oRow.Cells[column.Key].Value != null && Match(searchInfo.searchString, oRow.Cells[column.Key].Value.ToString(), searchInfo))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares a search string with a cell text by searchInfo.searchContent; both strings must
        /// be non-null. Without matchCase both are upper-cased first, so "bach" and "BACH" compare
        /// equal. Any content mode other than the three handled returns false.
        /// </summary>
        public bool Match(string userString, string cellValue, clsSearchInfo searchInfo)
        {
            if (!searchInfo.matchCase)
            {
                userString = userString.ToUpper();
                cellValue = cellValue.ToUpper();
            }

            if (searchInfo.searchContent == SearchContentEnum.PartialField)
            {
                if (userString.Length > cellValue.Length)
                {
                    return false;
                }
                else if (userString.Length == cellValue.Length)
                {
                    if (userString == cellValue)
                    { return true; }
                    else
                    { return false; }
                }
                else
                {
                    // Slides a window of the search string's length over the cell: for "ACH" in
                    // "BACH" i runs from 0 to 1, and the window at i = 1 matches.
                    for (int i = 0; i <= (cellValue.Length - userString.Length); i++)
                    {
                        if (userString == cellValue.Substring(i, userString.Length))
                        { return true; }
                    }

                    return false;
                }
            }
            else if (searchInfo.searchContent == SearchContentEnum.WholeField)
            {
                if (userString == cellValue)
                { return true; }
                else
                { return false; }
            }
            else if (searchInfo.searchContent == SearchContentEnum.StartOfField)
            {
                // In StartOfField mode the cell must start with the search string. Cell "BACH"
                // therefore matches "BA" but not "BACHWERKE", and an empty cell matches only an
                // empty search string.
                if (userString.Length > cellValue.Length)
                {
                    return false;
                }
                else
                {
                    if (cellValue.Substring(0, userString.Length) == userString)
                    { return true; }
                    else
                    { return false; }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Opens sDateiname with externalApplication, passing the file as its argument, or, when
        /// the application name is empty, starts the file itself.
        /// </summary>
        public void processFile(string externalApplication, string sDateiname)
        {
            Process myProcess = new Process();
            // Mono starts no program for a document or a link itself; on Unix the system's handler
            // xdg-open is handed it.
            if (externalApplication == "" && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                externalApplication = "xdg-open";
            }
            if (externalApplication != "")
            {
                myProcess.StartInfo.FileName = externalApplication;
                // The path is wrapped in double quotes unless it already starts with one, so a
                // path containing spaces reaches the program as one argument instead of several.
                myProcess.StartInfo.Arguments = (sDateiname != null && !sDateiname.StartsWith("\"")) ? "\"" + sDateiname + "\"" : sDateiname;
                myProcess.Start();
            }
            else
            {
            	myProcess.StartInfo.FileName = sDateiname;
                myProcess.Start();
            }
            // The started program runs on; only this process handle is released.
            myProcess.Dispose();
        }

        public void CopyToClipboard(System.Collections.Specialized.StringCollection fileNames)
        {
            Clipboard.Clear();
            Clipboard.SetFileDropList(fileNames);
        }

        /// <summary>
        /// Returns null, not an empty collection, when the clipboard holds no file drop list, so
        /// callers must check for null.
        /// </summary>
        public StringCollection PasteFromClipboard ()
        {
            StringCollection tmp = null;

            if (Clipboard.ContainsFileDropList())
            {
                tmp = Clipboard.GetFileDropList();

            }
            return tmp;
        }

        /// <summary>
        /// True if any path contains ".mid" anywhere, in any case. "A.MID" counts, and so do
        /// "a.midi" or "x.mid.txt".
        /// </summary>
        public bool isMidiFileInClipboard()
        {
            bool tmp = false;

            if (Clipboard.ContainsFileDropList())
            {
                StringCollection oClipBoardData = Clipboard.GetFileDropList();

                foreach (string s in oClipBoardData)
                {   
                    if (s.ToLower().Contains(".mid"))
                    {
                        tmp = true; 
                        break;
                    }                
                }
            }

            return tmp;
        }

        /// <summary>
        /// Deletes each path in turn and carries on after a failure. The result holds two entries
        /// per failed file, the exception message followed by the path, so an empty list means no
        /// delete threw. Every element must be a string, since foreach casts it outside the try.
        /// </summary>
        public ArrayList DeleteFilesFromHardDrive(ArrayList alDateien)
        {
            ArrayList alErrors = new ArrayList();

            foreach (string sDateiname in alDateien)
            {
                try 
	            {	        
		            File.Delete(sDateiname);
	            }
	            catch (Exception e)
	            {
		            alErrors.Add(e.Message);
                    alErrors.Add(sDateiname);
	            }
            }
            return alErrors;
        }
    }
}

using System;

namespace FindInMidi
{
    /// <summary>
    /// Was die Suche im Grid sucht und wie. Ob auch die Texte der Dateien durchsucht werden, folgt
    /// der Option "Texte-Fenster" (SearchInGridTexte).
    /// </summary>
    public class clsSearchInfo
    {
        public string searchString = "";
        public SearchDirectionEnum searchDirection = SearchDirectionEnum.Down;
        public SearchContentEnum searchContent = SearchContentEnum.AnyPartOfField;
        public bool matchCase = false;
        public string lookIn = null;

        public bool SearchInTextFile
        {
            get
            {
                IniDatei iniFile = new IniDatei();
                return iniFile.getSearchInGridTexte() == "true";
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Specialized;
using System.Collections;
using System.Text.RegularExpressions;

#region FileSearch
namespace FindInMidi
{
    /// <summary>
    /// Walks directories on the calling thread. It raises DirectoryChanged for each directory
    /// visited, FileFound for each matching file, and SearchComplete once at the end.
    /// </summary>
    public class FileSearch
    {
        #region Editor-Events
        /// <summary>
        /// occurs when a file was found
        /// </summary>
        public event FileFoundDelegate FileFound;
        /// <summary>
        /// occurs when the current searchdirectory has changed
        /// </summary>
        public event DirectoryChangedDelegate DirectoryChanged;
        /// <summary>
        /// occurs when the search has completed
        /// </summary>
        public event EventHandler SearchComplete;
        #endregion //EditorEvents

        #region Member

        /// <summary>
        /// Passed unchanged to Directory.GetFiles.
        /// </summary>
        private string m_SearchPattern = "*.*";
        /// <summary>
        /// storage for the searchoptions
        /// </summary>
        private SearchOptions m_SearchOptions;
        /// <summary>
        /// storage for the search directories
        /// </summary>
        private StringCollection m_SearchDirectories;
        /// <summary>
        /// storage for the searchmode
        /// </summary>
        private bool m_SearchSubdirectories;
        #endregion //Member

        #region Constructors
        /// <summary>
        /// initiates the class FileSearch
        /// </summary>
        /// <param name="SearchDirectory">the path, where the search start from</param>
        /// <param name="SearchSubdirectories">the searchmode - 
        /// true to search subdirectories, false to search one directory level</param>
        public FileSearch(string SearchDirectory, bool SearchSubdirectories)
        {
            // The search starts with exactly one directory. Further ones can be added to
            // SearchDirectories before searching.
            SearchDirectories = new StringCollection();
            SearchDirectories.Add(SearchDirectory);
            m_SearchOptions = new SearchOptions();
            this.SearchSubdirectories = SearchSubdirectories;
        }
        #endregion //Constructors

        #region Search Directories
        /// <summary>
        /// get or set the search directories
        /// </summary>
        public StringCollection SearchDirectories
        {
            get { return m_SearchDirectories; }
            set
            {
                m_SearchDirectories = value;
            }
        }
        #endregion //Search Directories

        #region Public Properties

        /// <summary>
        /// get or set the searchmode
        /// </summary>
        public bool SearchSubdirectories
        {
            get { return m_SearchSubdirectories; }
            set { m_SearchSubdirectories = value; }
        }
        /// <summary>
        /// get or set the searchpattern (Default *.*)
        /// </summary>
        public string SearchPattern
        {
            get { return m_SearchPattern; }
            set
            {

                    m_SearchPattern = value;
            }
        }
        /// <summary>
        /// get or set the searchoptions
        /// </summary>
        public SearchOptions Options
        {
            get { return m_SearchOptions; }
            // Assigning null does not clear the reference; it empties the current container, so
            // Options is never null through this setter.
            set
            {
                if (value == null)
                    m_SearchOptions.Clear();
                else m_SearchOptions = value;
            }
        }
        #endregion //Public Properties

        #region Search Methods

        /// <summary>
        /// start the Search
        /// </summary>
        /// <returns>the Names of the found Files</returns>
        public StringCollection Search()
        {
            return Search(true);
        }
        /// <summary>
        /// start the Search
        /// </summary>
        /// <param name="SaveFilenames">save the Names of found Files in a StringCollection</param>
        /// <returns>the Names of the found Files if SaveFileNames is true</returns>
        protected StringCollection Search(bool SaveFilenames)
        {
            StringCollection tmp;
            tmp = SaveFilenames ? new StringCollection() : null;
            StringCollection dirCollection = SearchDirectories;
            bool searchSubs = SearchSubdirectories;
            string pattern = SearchPattern;
            SearchOptions options = Options.Clone() as SearchOptions;
            foreach (string directory in dirCollection)
            {
                Search(directory, options,tmp,pattern, searchSubs);
            }
            // Raised once after all directories, even when nothing matched.
            OnSearchComplete();
            return tmp;
        }

        /// <summary>
        /// Directories that do not exist, or whose path contains "System" anywhere (case-sensitive,
        /// e.g. C:\Windows\System32 but also D:\Midi\SystemSounds), are skipped together with their
        /// whole subtree. Skipped directories raise no DirectoryChanged.
        /// </summary>
        protected void Search(string SearchDirectory,
            SearchOptions options,
            StringCollection FileFoundCollection,
            string pattern,
                bool SearchSubDirs)
        {
            if (!Directory.Exists(SearchDirectory)|| SearchDirectory.Contains("System")) return;

            OnDirectoryChanged(SearchDirectory);
             
                // Exceptions from GetFiles or GetDirectories, for example on a folder without
                // access rights, are not caught here and end the whole search. A pattern with a
                // three-letter extension such as "*.mid" also matches longer extensions like
                // ".midi".
                string[] files = Directory.GetFiles(SearchDirectory, pattern);
			    foreach (string s in files)
                {
                        if (options.Match(new FileInfo(s)))
                        {
                            OnFileFound(s);
                            if (FileFoundCollection != null)
                                FileFoundCollection.Add(s);
                        }
                }
                // Depth first: a directory's files are reported before any of its subdirectories
                // are entered.
                if (SearchSubDirs)
                {
                    string[] directories = Directory.GetDirectories(SearchDirectory);
                    foreach (string s in directories)
                        Search(s, options, FileFoundCollection, pattern, SearchSubDirs);
                }
            

        }

        #endregion //Search Methods

        #region OnEvent - fires the Events
        /// <summary>
        /// Handlers run synchronously on the thread doing the search.
        /// </summary>
        protected void OnFileFound(string FullFilename)
        {
            if (FileFound != null)
                FileFound(this, new FileFoundEventArgs(FullFilename));
        }
        protected void OnSearchComplete()
        {
            if (SearchComplete != null)
                SearchComplete(this, EventArgs.Empty);
        }
        protected void OnDirectoryChanged(string NewDirectory)
        {
            if (DirectoryChanged != null)
                DirectoryChanged(this, new DirectoryChangedEventArgs(NewDirectory));
        }
        #endregion OnEvents

        #region SearchOptionen #################
        #region Interface
        /// <summary>
        /// Interface for searchoptions
        /// </summary>
        public interface ISearchOption
        {
            /// <summary>
            /// Match a file with a searchoption. Searchoptions have to implement this interface.
            /// </summary>
            /// <param name="fi">the file to match</param>
            /// <returns>true if matched</returns>
            bool Match(FileInfo fi);
        }
        #endregion //Interface

        #region RegexSearchOption

        /// <summary>
        /// class for search with regular expressions
        /// </summary>
        public class RegexSearchOption : ISearchOption
        {
            private Regex m_SearchRegex;

            public RegexSearchOption(Regex r)
            {
                m_SearchRegex = r;
            }
            public Regex SearchRegex
            {
                get { return m_SearchRegex; }
                set { m_SearchRegex = value; }
            }
            /// <summary>
            /// Matches against the file name only, without the directory. An unanchored pattern may
            /// match anywhere in the name.
            /// </summary>
            public bool Match(System.IO.FileInfo fi)
            {
                return m_SearchRegex.Match(fi.Name).Success;
            }
        }

        #endregion //RegexSearchOption

        #region FilenameSearchOptions

        /// <summary>
        /// searchoption to search a specific filename
        /// </summary>
        public class FilenameSearchOption : ISearchOption
        {
            private string m_Searchname;
            private bool m_IgnoreCase;

            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="Searchname">the Name to search</param>
            /// <param name="IgnoreCase">determine if case sensitive or not</param>
            public FilenameSearchOption(string Searchname, bool IgnoreCase)
            {
                m_Searchname = Searchname;
                m_IgnoreCase = IgnoreCase;
            }
            /// <summary>
            /// get or set the searchname
            /// </summary>
            public string Searchname
            {
                get { return m_Searchname; }
                set { m_Searchname = value; }
            }
            /// <summary>
            /// gets or sets the ignorecase flag
            /// </summary>
            public bool IgnoreCase
            {
                get { return m_IgnoreCase; }
                set { m_IgnoreCase = value; }
            }

            /// <summary>
            /// Match with the name of the file
            /// </summary>
            public bool Match(FileInfo fi)
            {
                // The whole name including the extension must be equal. With IgnoreCase the
                // comparison uses the current culture.
                return string.Compare(m_Searchname, fi.Name, m_IgnoreCase) == 0;
            }
        }
        #endregion //FilenameSearchOptions

        #region FileAttributeSearchOptions
        /// <summary>
        /// searchoption for searching the file attributes ARHSC
        /// </summary>
        public class FileAttributeSearchOption : ISearchOption
        {
            private FileAttributes m_Attributes;

            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="Attributes">the attributes to search</param>
            public FileAttributeSearchOption(FileAttributes Attributes)
            {
                m_Attributes = Attributes;
            }
            /// <summary>
            /// get or set the attributes
            /// </summary>
            public FileAttributes Attributes
            {
                get { return m_Attributes; }
                set { m_Attributes = value; }
            }
            /// <summary>
            /// Match with the fileattributes
            /// </summary>
            public bool Match(FileInfo fi)
            {
                // Every requested flag must be set, and extra flags do not matter. Hidden|ReadOnly
                // matches a file with Hidden|ReadOnly|Archive but not one with only Hidden. Zero
                // attributes match every file.
                return (fi.Attributes & m_Attributes) == m_Attributes;
            }
        }
        #endregion //FileAttributeSearchOptions

        #region FileSizeSearchOptions
        /// <summary>
        /// searchoption for searching a file in a specific size range
        /// </summary>
        public class FileSizeSearchOption : ISearchOption
        {
            private long m_MinimumSize;
            private long m_MaximumSize;

            /// <summary>
            /// initiates an instance of the fileSize-searchoption
            /// </summary>
            /// <param name="MinimumSize">Minimum Size of the File</param>
            /// <param name="MaximumSize">Maximum Size of the File</param>
            public FileSizeSearchOption(long MinimumSize, long MaximumSize)
            {
                m_MinimumSize = MinimumSize;
                m_MaximumSize = MaximumSize;
            }
            /// <summary>
            /// initiates an instance of the fileSize-searchoption
            /// </summary>
            /// <param name="MinimumSize">Minimum Size of the File</param>
            public FileSizeSearchOption(long MinimumSize)
                : this(MinimumSize, long.MaxValue)
            { }
            /// <summary>
            /// get or set the minimum size of the file in bytes
            /// </summary>
            public long MinimumSize
            {
                get { return m_MinimumSize; }
                set { m_MinimumSize = value; }
            }
            /// <summary>
            /// get or set the maximum size of the file in bytes
            /// </summary>
            public long MaximumSize
            {
                get { return m_MaximumSize; }
                set { m_MaximumSize = value; }
            }
            /// <summary>
            /// search a file within the bounds of the given sizes.
            /// </summary>
            /// <param name="fi"></param>
            /// <returns></returns>
            public bool Match(FileInfo fi)
            {
                // Both bounds are inclusive. With only a minimum, the maximum is long.MaxValue.
                return fi.Length >= MinimumSize && fi.Length <= MaximumSize;
            }
        }
        #endregion //FileSizeSearchOptions
        #region FileDateSearchOptions
        /// <summary>
        /// abstract Base class for DateSearchOptions
        /// </summary>
        public abstract class DateTimeSearchOption : ISearchOption
        {
            private DateTime m_MinimumDate;
            private DateTime m_MaximumDate;

            public abstract bool Match(FileInfo fi);
            /// <summary>
            /// initiates an instance of a date-searchoption
            /// </summary>
            /// <param name="MinimumDate"></param>
            /// <param name="MaximumDate"></param>
            public DateTimeSearchOption(DateTime MinimumDate, DateTime MaximumDate)
            {
                this.MinimumDate = MinimumDate;
                this.MaximumDate = MaximumDate;
            }
            /// <summary>
            /// initiates an instance of a date-searchoption
            /// </summary>
            /// <param name="MinimumDate"></param>
            public DateTimeSearchOption(DateTime MinimumDate)
                : this(MinimumDate, DateTime.Now)
            { }
            /// <summary>
            /// get or set the minimum date
            /// </summary>
            public DateTime MinimumDate
            {
                get { return m_MinimumDate; }
                set { m_MinimumDate = value; }
            }
            /// <summary>
            /// get or set the maximum date
            /// </summary>
            public DateTime MaximumDate
            {
                get { return m_MaximumDate; }
                set { m_MaximumDate = value; }
            }
        }
        /// <summary>
        /// Searchoption for searching file by their creationTime.
        /// </summary>
        public class CreationTimeSearchOption : DateTimeSearchOption
        {
            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="MinimumDate"></param>
            /// <param name="MaximumDate"></param>
            public CreationTimeSearchOption(DateTime MinimumDate, DateTime MaximumDate)
                : base(MinimumDate, MaximumDate)
            { }
            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="MinimumDate"></param>
            public CreationTimeSearchOption(DateTime MinimumDate)
                : base(MinimumDate)
            { }

            public override bool Match(FileInfo fi)
            {
                // Both bounds are inclusive and compared in local time.
                return (fi.CreationTime >= MinimumDate) && (fi.CreationTime <= MaximumDate);
            }
        }
        /// <summary>
        /// Searchoption for searching file by their last write time.
        /// </summary>
        public class LastWriteTimeSearchOption : DateTimeSearchOption
        {
            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="MinimumDate"></param>
            /// <param name="MaximumDate"></param>
            public LastWriteTimeSearchOption(DateTime MinimumDate, DateTime MaximumDate)
                : base(MinimumDate, MaximumDate)
            { }
            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="MinimumDate"></param>
            public LastWriteTimeSearchOption(DateTime MinimumDate)
                : base(MinimumDate)
            { }
            public override bool Match(FileInfo fi)
            {
                return (fi.LastWriteTime >= MinimumDate) && (fi.LastWriteTime <= MaximumDate);
            }
        }
        /// <summary>
        /// Searchoption for searching file by their last access.
        /// </summary>
        public class LastAccessTimeSearchOption : DateTimeSearchOption
        {
            /// <summary>
            ///  initiates an instance of the searchoption class
            /// </summary>
            /// <param name="MinimumDate"></param>
            /// <param name="MaximumDate"></param>
            public LastAccessTimeSearchOption(DateTime MinimumDate, DateTime MaximumDate)
                : base(MinimumDate, MaximumDate)
            { }
            /// <summary>
            ///  initiates an instance of the searchoption class
            /// </summary>
            /// <param name="MinimumDate"></param>
            public LastAccessTimeSearchOption(DateTime MinimumDate)
                : base(MinimumDate)
            { }
            public override bool Match(FileInfo fi)
            {
                return (fi.LastAccessTime >= MinimumDate) && (fi.LastAccessTime <= MaximumDate);
            }
        }
        #endregion //FileDateSearchOptions
        #region FileDocumentSearchOptions
        /// <summary>
        /// searchoption for searching the content of a file
        /// </summary>
        public class DocumentTextSearchOption : ISearchOption
        {
            private string m_SearchText;

            /// <summary>
            /// initiates an instance of the searchoption class
            /// </summary>
            /// <param name="SearchText"></param>
            public DocumentTextSearchOption(string SearchText)
            {
                m_SearchText = SearchText;
            }
            /// <summary>
            /// get or set the searchtext
            /// </summary>
            public string SearchText
            {
                get { return m_SearchText; }
                set { m_SearchText = value; }
            }

            /// <summary>
            /// read the complete file into a string and search the content for the searchtext.
            /// </summary>
            public bool Match(FileInfo fi)
            {
                // Reads the whole file into memory as text, decoded with OpenText's UTF-8 default.
                // The search is case-sensitive.
                using (StreamReader sr = fi.OpenText())
                { return sr.ReadToEnd().IndexOf(m_SearchText) > -1; }
            }
        }
        #endregion //FileDocumentSearchOptions
        /// <summary>
        /// Container class for Searchoptions
        /// </summary>
        public class SearchOptions : ISearchOption, ICloneable
        {
            private ArrayList m_Options;
            /// <summary>
            /// initiates an instance of searchoptions-class
            /// </summary>
            public SearchOptions()
            {
                m_Options = new ArrayList();
            }
            /// <summary>
            /// adds a specific searchoption
            /// </summary>
            /// <param name="option"></param>
            public void Add(ISearchOption option)
            {
                // Null options are ignored.
                if (option != null)
                    m_Options.Add(option);
            }
            /// <summary>
            /// removes a specific searchoption
            /// </summary>
            /// <param name="option"></param>
            public void Remove(ISearchOption option)
            {
                if (option != null)
                    m_Options.Remove(option);
            }
            /// <summary>
            /// removes all current searchoptions
            /// </summary>
            public void Clear()
            {
                m_Options.Clear();
            }
            /// <summary>
            /// checks each searchoption in the collection
            /// until all are true; otherwise returns false.
            /// </summary>
            public bool Match(FileInfo fi)
            {
                if (m_Options.Count == 0)
                    return true;

                // Stops at the first failing option, so options added earlier are checked first.
                // Cheap checks placed before a content search avoid reading files that fail
                // anyway.
                foreach (ISearchOption search in m_Options)
                    if (!search.Match(fi))
                        return false;
                return true;
            }

            /// <summary>
            /// clones the object
            /// </summary>
            public object Clone()
            {
                // The new container shares the same option list, not a copy, so adding or removing
                // options through either is seen by both.
                SearchOptions options = new SearchOptions();
                options.m_Options = m_Options;
                return options;
            }
        }
        #endregion //SearchOptions ##################

        #region delegates and EventArgs-Classes
        /// <summary>
        /// Delegate for FileFoundEvent
        /// </summary>
        public delegate void FileFoundDelegate(object sender, FileFoundEventArgs e);
        /// <summary>
        /// Delegate for DirectoryChanged
        /// </summary>
        public delegate void DirectoryChangedDelegate(object sender, DirectoryChangedEventArgs e);
        /// <summary>
        /// Class to hold FileInfo about found files
        /// </summary>
        public class FileFoundEventArgs : EventArgs
        {
            private string m_Fullname;
            /// <summary>
            /// contains the full qualified name of the found file
            /// </summary>
            public string Fullname
            {
                get { return m_Fullname; }
            }
            /// <summary>
            /// initiates an instance of the Eventargs
            /// </summary>
            /// <param name="FullFilename"></param>
            public FileFoundEventArgs(string FullFilename)
            {
                m_Fullname = FullFilename;
            }
        }
        /// <summary>
        /// Class to hold FileInfo about the current searchdirectory
        /// </summary>
        public class DirectoryChangedEventArgs : EventArgs
        {
            private string m_CurrentDirectory;
            /// <summary>
            /// contains the full path of the currentdirectory of search
            /// </summary>
            public string CurrentDirectory
            {
                get { return m_CurrentDirectory; }
            }
            /// <summary>
            /// initiates an instance of the Eventargs
            /// </summary>
            /// <param name="NewDirectory"></param>
            public DirectoryChangedEventArgs(string NewDirectory)
            {
                m_CurrentDirectory = NewDirectory;
            }
        }
        #endregion //delegates and EventArgs-Classes
    }
}
#endregion //FileSearch

/*
 * Looks up candidate albums in an online CD database by treating the files of a directory as the
 * tracks of one disc. Execute reads every file's duration and builds the track offsets and the
 * total length. It then sends a disc ID request and, using the disc ID from that reply, a query
 * request through FreeDBClass. Each match is parsed into an AlbumBasicInfo and collected in
 * _result, which Result exposes.
 */
using System.Collections.Generic;
using ID3renamer.Configuration;
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Writing.Features.FreeDB
{
    public class LoadAlbums : BaseWorkingThread
    {
        protected string _directory;
        protected bool _subDirectories;
        protected bool _ignoreErrors;

        /// <summary>
        /// Created once in the constructor and filled only by Execute; it stays empty when either
        /// request does not succeed.
        /// </summary>
        protected List<AlbumBasicInfo> _result;

        protected string _freeDBServer;

        public LoadAlbums(IProcessingDialog dialog, string directory, bool subDirectories,
            bool ignoreErrors, string freeDBServer)
            : base(dialog)
        {
            _directory = directory;
            _subDirectories = subDirectories;
            _ignoreErrors = ignoreErrors;

            _result = new List<AlbumBasicInfo>();

            _freeDBServer = freeDBServer;
        }

        #region BaseWorkingThreadMembers

        public override void Execute()
        {
            try
            {
                int j = 0;
                MP3File FileInfo = new MP3File();

                string[] Files = MyIO.GetFiles(_directory, _subDirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly);
                // Total playing time in whole seconds, summed over every readable file.
                int lengthSum = 0;

                #region CollectingInformations
                //we'll collect informations about the directory files and subdirectory files
                int[] frameLengths = new int[Files.Length];
                int overallFrameLength = 0;
                foreach (string file in Files)
                {
                    j++;
                    //Setting progress.Value
                    SetProgressValue((j * 100) / Files.Length);

                    try
                    {
                        if (!FileInfo.ReadFromFile(file))
                            throw new ReadingFileException("Could not read the file.");

                        lengthSum += (int)FileInfo.Duration;
                        // Each slot stores the frame offset where that track starts, which is the
                        // running total before this file is added. Durations 180 and 200 give
                        // offsets 0 and Length2Frames(180). An unreadable file keeps 0 in its slot
                        // and adds no length, yet still counts as a track through Files.Length.
                        frameLengths[j - 1] = overallFrameLength;
                        overallFrameLength += (int)FreeDBClass.Length2Frames(FileInfo.Duration);
                    }
                    catch (ReadingFileException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("Could not read the file {0} .", System.IO.Path.GetFileName(file)));
                        }
                    }
                }
                #endregion

                FreeDBClass freedb = new FreeDBClass(_freeDBServer);

                string[] response;

                if (freedb.FreeDBRequest(freedb.DiscId(Files.Length, frameLengths, lengthSum), out response))
                {
                    System.Text.RegularExpressions.Regex regexDiscIds = new System.Text.RegularExpressions.Regex(@"([^ ]+)$");
                    // The disc ID is taken as the last space-separated token of the first reply
                    // line.
                    string discID = regexDiscIds.Match(response[0]).Groups[1].Value;
                    string[] response2;
                    if (freedb.FreeDBRequest(freedb.CddbQuery(discID, Files.Length, frameLengths, lengthSum), out response2))
                    {
                        System.Text.RegularExpressions.Regex regexAlbumDetail = new System.Text.RegularExpressions.Regex(@"([^ ]*) ([^ ]*) (.+)");

                        //a single exact match stands on the status line itself: "200 categ discid dtitle"
                        if (response2[0].StartsWith("200 "))
                        {
                            System.Text.RegularExpressions.Match m = regexAlbumDetail.Match(response2[0].Substring(4));
                            _result.Add(new AlbumBasicInfo(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value));
                        }

                        for (int i = 1; i < response2.Length - 1; i++)
                        {
                            System.Text.RegularExpressions.Match m = regexAlbumDetail.Match(response2[i]);
                            _result.Add(new AlbumBasicInfo(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value));
                        }
                    }
                }
            }
            finally
            {
                Finish();
            }
        }
        #endregion

        /// <summary>
        /// Returns the list itself rather than a copy, so it is complete only after Execute has
        /// returned.
        /// </summary>
        public List<AlbumBasicInfo> Result
        {
            get
            {
                return _result;
            }
        }
    }

    /// <summary>
    /// Immutable holder for one query match; its category and disc ID are the pair LoadAlbumDetail
    /// takes to fetch the full record.
    /// </summary>
    public class AlbumBasicInfo
    {
        private string _category;
        private string _discID;
        private string _title;

        public AlbumBasicInfo(string category, string discID, string title)
        {
            _category = category;
            _discID = discID;
            _title = title;
        }

        public string Category
        {
            get { return _category; }
        }
        public string DiscID
        {
            get { return _discID; }
        }
        public string Title
        {
            get { return _title; }
        }
    }
}

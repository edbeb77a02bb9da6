/*
 * Fetches one album's full record from an online CD database by category and disc ID and fills an
 * AlbumDetailedInfo from it. Execute sends a read request through FreeDBClass and splits each body
 * line into a key and a value. Known keys are routed to the artist, album name, year, genre, track
 * titles or extended titles, and the result is read through AlbumInfo.
 */
using ID3renamer.Configuration;
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;
using System.Text.RegularExpressions;

namespace ID3renamer.Writing.Features.FreeDB
{
    public class LoadAlbumDetail : BaseWorkingThread
    {
        protected string _category;
        protected string _discID;

        protected AlbumDetailedInfo _album;

        protected string _freeDBServer;

        public LoadAlbumDetail(IProcessingDialog dialog, string category, string discID, string freeDBServer)
            : base(dialog)
        {
            _category = category;
            _discID = discID;

            _album = new AlbumDetailedInfo();

            _freeDBServer = freeDBServer;
        }

        #region BaseWorkingThreadMembers

        public override void Execute()
        {
            try
            {
                FreeDBClass freedb = new FreeDBClass(_freeDBServer);

                string[] response;

                if (freedb.FreeDBRequest(freedb.CddbRead(_category, _discID), out response))
                {
                    // Digits before the equals sign are dropped from the key, so "TTITLE3=Song"
                    // yields key "TTITLE" and value "Song"; titles are therefore stored in the
                    // order their lines arrive, not by their number.
                    Regex regexRespPair = new Regex(@"([^#]\D+)[\d]*=(.*)");


                    // The first and last reply lines are skipped, and keys outside the switch are
                    // ignored.
                    for (int i = 1; i < response.Length - 1; i++)
                    {
                        Match m = regexRespPair.Match(response[i]);
                        if (m.Success)
                        {
                            switch (m.Groups[1].Value)
                            {
                                case "DTITLE":
                                    // Splits at the last " / " because the first group is greedy:
                                    // "A / B / C" gives artist "A / B" and album "C"; with no
                                    // separator both fields become empty strings.
                                    Regex regexNameArtist = new Regex(@"(.*) / (.*)");
                                    Match m2 = regexNameArtist.Match(m.Groups[2].Value);
                                    _album.Artist = m2.Groups[1].Value;
                                    _album.AlbumName = m2.Groups[2].Value;
                                    break;
                                case "DYEAR":
                                    _album.Year = m.Groups[2].Value;
                                    break;
                                case "DGENRE":
                                    _album.Genre = m.Groups[2].Value;
                                    break;
                                case "TTITLE":
                                    _album.Titles.Add(m.Groups[2].Value);
                                    break;
                                case "EXTT":
                                    _album.ExtTitles.Add(m.Groups[2].Value);
                                    break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Finish();
            }        }

        public AlbumDetailedInfo AlbumInfo
        {
            get
            {
                return _album;
            }
        }

        #endregion
    }
}

/*
 * Lets the user pick one FreeDB match for the files in a folder, then writes that album's data
 * into their tags. When the form is first shown it runs LoadAlbums, reads its Result once Execute
 * returns, and lists each Title. List rows and Result share the same order, so a row index selects
 * the matching AlbumBasicInfo. Both buttons fetch full details with LoadAlbumDetail using the
 * album's category and disc ID. Continue then runs WriteInfoFromFreeDBToFiles with the options
 * captured in the constructor and closes the form; the other button only shows the details in a
 * message box.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Writing.Features.FreeDB
{
    /// <summary>
    /// Form allowing the user to choose the processed album
    /// </summary>
    public partial class FreeDBSearchingForm : Form
    {
        /// <summary>
        /// Process directory
        /// </summary>
        private string _directory;

        /// <summary>
        /// Should we proccess subdirectories
        /// </summary>
        private bool _subDirectories;

        /// <summary>
        /// Should we ask user to confirm action
        /// </summary>
        private bool _confirmations;

        /// <summary>
        /// Should we ignore errors
        /// </summary>
        private bool _ignoreErrors;

        /// <summary>
        /// Which teags should we rename? (ID3v1, ID3v2 or both)
        /// </summary>
        private TagsUsage _tags;

        /// <summary>
        /// Thread for searching albums
        /// </summary>
        private LoadAlbums _loadAlbums;

        /// <summary>
        /// Texts and usage
        /// </summary>
        private FieldsTextsAndUsage _fieldsTextsAndUsage;

        /// <summary>
        /// Free Database server address
        /// </summary>
        private string _freeDBServer;

        /// <summary>
        /// Creates new instance of this class
        /// </summary>
        public FreeDBSearchingForm(string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors,
            FieldsTextsAndUsage fieldsTextsAndUsage, string freeDBServer)
        {
            InitializeComponent();
            _directory = Directory;
            _subDirectories = SubDirectories;
            _tags = Tags;
            _confirmations = Confirmations;
            _ignoreErrors = IgnoreErrors;
            _fieldsTextsAndUsage = fieldsTextsAndUsage;
            _freeDBServer = freeDBServer;
        }

        #region Events processors
        /// <summary>
        /// Search albums in Free Database
        /// </summary>
        private void FreeDBSearching_Shown(object sender, EventArgs e)
        {
            // Each worker gets a new ProcessingForm with this form as its creator, which is the
            // window that form disables and re-enables.
            using (ProcessingForm pf = new ProcessingForm(this))
            {
                _loadAlbums = new LoadAlbums(pf, _directory, _subDirectories, _ignoreErrors, _freeDBServer);
                _loadAlbums.Execute();
            }

            // An empty Result leads to a single placeholder row and disabled buttons, so the
            // button handlers never index into an empty Result.
            if (_loadAlbums.Result.Count > 0)
            {
                foreach (AlbumBasicInfo album in _loadAlbums.Result)
                {
                    listView1.Items.Add(album.Title);
                }
                // The designer turns MultiSelect and HideSelection off. Preselecting the first row
                // therefore gives the buttons a selection to read through SelectedItems[0] without
                // a click.
                listView1.Items[0].Selected = true;
            }
            else
            {
                listView1.Items.Add("Nothing found or connection error.");
                btnContinue.Enabled = false;
                btnViewAlbumInfo.Enabled = false;
            }

            listView1.Focus();
        }

        /// <summary>
        /// Download informations about choosed album and close this window
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            //no album chosen: a click beside the rows clears the selection
            if (listView1.SelectedItems.Count == 0)
                return;

            //get basic info about album
            AlbumBasicInfo basicInfo = _loadAlbums.Result[listView1.SelectedItems[0].Index];

            //get detail info about album
            LoadAlbumDetail detailInfo;
            using (ProcessingForm pf = new ProcessingForm(this))
            {
                detailInfo = new LoadAlbumDetail(pf, basicInfo.Category,
                    basicInfo.DiscID, _freeDBServer);
                // Continue needs one selected row; its index picks the entry from Result. The detail
                // fetch finishes before AlbumInfo is handed to WriteInfoFromFreeDBToFiles.
                detailInfo.Execute();
            }

            using (ProcessingForm pf = new ProcessingForm(this))
            {
                new WriteInfoFromFreeDBToFiles(pf, _directory, _subDirectories, _tags, _confirmations,
                    _ignoreErrors, _fieldsTextsAndUsage, detailInfo.AlbumInfo).Execute();
            }

            this.Close();
        }

        /// <summary>
        /// View detail information about album
        /// </summary>
        private void btnViewAlbumInfo_Click(object sender, EventArgs e)
        {
            //no album chosen: a click beside the rows clears the selection
            if (listView1.SelectedItems.Count == 0)
                return;

            //get basic info about album
            AlbumBasicInfo basicInfo = _loadAlbums.Result[listView1.SelectedItems[0].Index];

            //get detail info about album
            LoadAlbumDetail detailInfo;
            using (ProcessingForm pf = new ProcessingForm(this))
            {
                detailInfo = new LoadAlbumDetail(pf, basicInfo.Category,
                    basicInfo.DiscID, _freeDBServer);
                detailInfo.Execute();
            }

            //print info about album
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Album: {0}\n", detailInfo.AlbumInfo.AlbumName);
            builder.AppendFormat("Artist: {0}\n", detailInfo.AlbumInfo.Artist);
            builder.AppendFormat("Year: {0}\n", detailInfo.AlbumInfo.Year);
            builder.AppendFormat("Genre: {0}\n", detailInfo.AlbumInfo.Genre);
            builder.AppendLine();

            // Titles are numbered from 0, so the first track prints as Title #0. ExtTitles is
            // indexed in step with Titles and needs at least as many entries.
            for(int i=0; i<detailInfo.AlbumInfo.Titles.Count; i++)
            {
                builder.AppendFormat("Title #{0}: {1}\n", i, detailInfo.AlbumInfo.Titles[i]);
                builder.AppendFormat("  Comment: {0}\n", detailInfo.AlbumInfo.ExtTitles[i]);
            }

            MessageBox.Show(builder.ToString());
        }
        #endregion Events processors
    }
}

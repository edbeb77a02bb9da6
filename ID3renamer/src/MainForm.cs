/*
 * Main window of a tool that writes ID3 tag fields, renames audio files and folders from tag
 * formulas, and builds M3U playlists, with the work split across three tabs. Almost every action
 * follows one path: check that the companion shell form has a directory selected, then build an
 * operation object. That object gets the first selected directory, the current control values and
 * settings from UserConfig.Default, plus a ProcessingForm owned by this window, and its Execute is
 * called. The form is a singleton reached through Instance, because its constructor is private.
 * Control state is restored by LoadConfig during Load and persisted by SaveConfig on FormClosed,
 * each section gated by its own UserConfig flag. The version check runs on a background thread and
 * reports back through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ID3renamer.Configuration;
using ID3renamer.ProcessingDialog;
using ID3renamer.Renaming;
using ID3renamer.Renaming.Features;
using ID3renamer.Writing;
using ID3renamer.Writing.Features;
using ID3renamer.Special;
using ID3renamer.Writing.Features.FreeDB;
using ID3renamer.Utils;

namespace ID3renamer
{
    /// <summary>
    /// Zakladni okno programu
    /// </summary>
    public class MainForm : Form
    {
        ///<summary>Singleton</summary>
        private static MainForm _instance;

        ///<summary>Instance ShellTree</summary>
        internal ShellForm _shellForm;

        /// <summary>
        /// Designer-created controls, all assigned in InitializeComponent. SaveConfig, LoadConfig,
        /// TextsAndUsage and the event handlers read them, so renaming one means updating each of
        /// those places.
        /// </summary>
        private MenuStrip menuStrip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem checkForNewVersionToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem checkForNewVersionToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem forumForUsersToolStripMenuItem;
        private ToolStripMenuItem homePageToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Label lblRenamingFormula;
        private TabPage tabPage3;
        private ComboBox cbRenameFolderFormula;
        private ComboBox cbRenameFormula;
        private CheckBox chBRenameFolder;
        private Label lblZerosInTrack2;
        private NumericUpDown udZerosInTrack;
        private CheckBox chBOverwriteOnlyIfSameAudio;
        private CheckBox chBOverwriteSameFiles;
        private CheckBox chBZerosInTrack;
        private CheckBox chBIgnoreFilesWithBlank;
        private GroupBox gbFileSetup;
        private GroupBox gbRenamingFeatures;
        private Button btnCharacterSubstitutionR;
        private Button btnRemoveDiacR;
        private Button btnCapitalizeFirstLeterR;
        private Button btnRenamingGo;
        private GroupBox gbWritingFeatures;
        private GroupBox gbID3Tag;
        private Button btnRemoveDiacW;
        private Button btnRemoveTag;
        private Button btnCharacterSubstitutionW;
        private Button btnTagSynchronizing;
        private Button btnTagFromFilename;
        private Button btnFreeDB;
        private TextBox tbEncoder;
        private TextBox tbCopyright;
        private TextBox tbComposer;
        private TextBox tbComment;
        private TextBox tbGenre;
        private TextBox tbYear;
        private TextBox tbDiscNumber;
        private TextBox tbTrack;
        private TextBox tbTitle;
        private TextBox tbAlbum;
        private TextBox tbArtist;
        private TextBox tbLink;
        private TextBox tbLanguage;
        private CheckBox chBEncoder;
        private CheckBox chBLanguage;
        private CheckBox chBCopyright;
        private CheckBox chBComposer;
        private CheckBox chBComment;
        private CheckBox chBLink;
        private CheckBox chBGenre;
        private CheckBox chBYear;
        private CheckBox chBDiscNumber;
        private CheckBox chBTrack;
        private CheckBox chBTitle;
        private CheckBox chBAlbum;
        private CheckBox chBArtist;
        private Button btnUnfilledFiles;
        private Button btnGenerateM3UPlaylist;
        private CheckBox chBGenerateM3UPlaylistFullPath;
        private CheckBox chBGenerateM3UPlaylistSimple;
        private ID3renamer.Controls.Arrow arrow1;
        private ContextMenuStrip cmsGoRenaming;
        private ToolStripMenuItem allowCreatingPathsInFormulaToolStripMenuItem;
        private Button btnWritingGo;
        private ID3renamer.Controls.Arrow arrow2;
        private ContextMenuStrip cmsGoWriting;
        private ToolStripMenuItem trackFromFileorderToolStripMenuItem;
        private ToolStripMenuItem titleFromFileToolStripMenuItem;
        private ToolStripMenuItem donateToolStripMenuItem;
        private ContextMenuStrip cmsWTagSynchronizing;
        private ToolStripMenuItem fromID3v1ToID3v2ToolStripMenuItem;
        private ToolStripMenuItem fromID3v2ToID3v1ToolStripMenuItem;
        private GroupBox gbSpecialFunctions;
        private ContextMenuStrip cmsSGenerateM3UPlaylist;
        private ToolStripMenuItem inTrackOrderToolStripMenuItem;
        private ToolStripMenuItem inTitleOrderToolStripMenuItem;
        private ToolStripMenuItem inAlbumAndTitleOrderToolStripMenuItem;
        private ToolStripMenuItem inDiscAndTrackOrderToolStripMenuItem;
        private ToolStripMenuItem inAlphabeticalOrderToolStripMenuItem;

        /// <summary>
        /// Container for the components created with it in InitializeComponent, such as the four
        /// context menus, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        private MainForm()
        {
            // Controls must exist before the shell form is built and before Load runs LoadConfig,
            // which writes into them.
            InitializeComponent();
            // The shell form gets a reference to this window; every handler below reads its
            // SelectedDirectories and IsAnyDirectorySelected.
            _shellForm = new ShellForm(this);
        }

        /// <summary>
        /// Ulozeni konfigurace
        /// </summary>
        private void SaveConfig()
        {
            // Each section is written only when its UserConfig flag is on; with the flag off, the
            // stored values stay as last saved and are restored unchanged next time.
            if (UserConfig.Default.LastTab)
                UserConfig.Default.LastTabIndex = tabControl1.SelectedIndex;

            // Stores the shell form's list of selected directories under LastSelectedDirectories.
            if (UserConfig.Default.LastDirectories)
                UserConfig.Default.LastSelectedDirectories = _shellForm.SelectedDirectories;

            if (UserConfig.Default.SaveAppWindowPos)
                UserConfig.Default.AppWindowPos = this.Location;
            if (UserConfig.Default.SaveAppWindowSize)
                UserConfig.Default.AppWindowSize = this.Size;

            // Renaming tab state: both formulas as typed text (not the chosen list index), the
            // checkboxes, and the padding length cast from the decimal NumericUpDown value.
            if (UserConfig.Default.RenameConfig)
            {
                UserConfig.Default.RenameFormula = cbRenameFormula.Text;
                UserConfig.Default.RenameFolder = chBRenameFolder.Checked;
                UserConfig.Default.RenameFolderFormula = cbRenameFolderFormula.Text;
                UserConfig.Default.IgnoreBlankFields = chBIgnoreFilesWithBlank.Checked;
                UserConfig.Default.TrimLeftPaddingZerosInTrack = chBZerosInTrack.Checked;
                UserConfig.Default.ZerosInTrack = (int)udZerosInTrack.Value;
                UserConfig.Default.ForceOverwrite = chBOverwriteSameFiles.Checked;
                UserConfig.Default.ForceOverwriteIfSameAudio = chBOverwriteOnlyIfSameAudio.Checked;
            }

            // Writing tab state: for each of the thirteen tag fields both the checkbox and the
            // text are kept, so unchecked fields keep their text for next time.
            if (UserConfig.Default.WriteConfig)
            {
                UserConfig.Default.ArtistChecked = chBArtist.Checked;
                UserConfig.Default.ArtistText = tbArtist.Text;
                UserConfig.Default.AlbumChecked = chBAlbum.Checked;
                UserConfig.Default.AlbumText = tbAlbum.Text;
                UserConfig.Default.TitleChecked = chBTitle.Checked;
                UserConfig.Default.TitleText = tbTitle.Text;
                UserConfig.Default.TrackChecked = chBTrack.Checked;
                UserConfig.Default.TrackText = tbTrack.Text;
                UserConfig.Default.DiscNumberChecked = chBDiscNumber.Checked;
                UserConfig.Default.DiscNumberText = tbDiscNumber.Text;
                UserConfig.Default.YearChecked = chBYear.Checked;
                UserConfig.Default.YearText = tbYear.Text;
                UserConfig.Default.GenreChecked = chBGenre.Checked;
                UserConfig.Default.GenreText = tbGenre.Text;
                UserConfig.Default.CommentChecked = chBComment.Checked;
                UserConfig.Default.CommentText = tbComment.Text;
                UserConfig.Default.ComposerChecked = chBComposer.Checked;
                UserConfig.Default.ComposerText = tbComposer.Text;
                UserConfig.Default.CopyrightChecked = chBCopyright.Checked;
                UserConfig.Default.CopyrightText = tbCopyright.Text;
                UserConfig.Default.LinkChecked = chBLink.Checked;
                UserConfig.Default.LinkText = tbLink.Text;
                UserConfig.Default.LanguageChecked = chBLanguage.Checked;
                UserConfig.Default.LanguageText = tbLanguage.Text;
                UserConfig.Default.EncoderChecked = chBEncoder.Checked;
                UserConfig.Default.EncoderText = tbEncoder.Text;
            }

            // Special tab only has the two playlist checkboxes to keep.
            if (UserConfig.Default.SpecialConfig)
            {
                UserConfig.Default.GenerateM3UPlaylist_FullPath = chBGenerateM3UPlaylistFullPath.Checked;
                UserConfig.Default.GenerateM3UPlaylist_Simple = chBGenerateM3UPlaylistSimple.Checked;
            }

            // Persists everything assigned above; without this call the values would only live in
            // memory and be lost on exit.
            UserConfig.Default.Save();
        }

        /// <summary>
        /// Nacteni konfigurace
        /// </summary>
        private void LoadConfig()
        {
            // Re-reads the persisted settings, discarding any unsaved in-memory values, so the
            // controls reflect what was last saved.
            UserConfig.Default.Reload();
            // Restores the tab by index; the stored value is the SelectedIndex saved by
            // SaveConfig.
            if (UserConfig.Default.LastTab)
                tabControl1.SelectedIndex = UserConfig.Default.LastTabIndex;

            if (UserConfig.Default.LastDirectories)
            {
                // The list is cleared first so restored directories replace, rather than add to,
                // whatever the shell form already holds; a null stored list leaves it empty.
                _shellForm.SelectedDirectories.Clear();
                if (UserConfig.Default.LastSelectedDirectories != null)
                    _shellForm.SelectedDirectories.AddRange(UserConfig.Default.LastSelectedDirectories);
            }

            // Setting Location raises the Move event, which realigns the shell form to the
            // restored position.
            if (UserConfig.Default.SaveAppWindowPos)
                this.Location = UserConfig.Default.AppWindowPos;
            if (UserConfig.Default.SaveAppWindowSize)
                this.Size = UserConfig.Default.AppWindowSize;

            if (UserConfig.Default.RenameConfig)
            {
                // Assigning Text lets a formula that is not one of the three predefined entries be
                // restored as typed.
                cbRenameFormula.Text = UserConfig.Default.RenameFormula;
                // Setting Checked raises CheckedChanged, so the dependent folder formula box is
                // enabled or disabled to match.
                chBRenameFolder.Checked = UserConfig.Default.RenameFolder;
                cbRenameFolderFormula.Text = UserConfig.Default.RenameFolderFormula;
                chBIgnoreFilesWithBlank.Checked = UserConfig.Default.IgnoreBlankFields;
                chBZerosInTrack.Checked = UserConfig.Default.TrimLeftPaddingZerosInTrack;
                // NumericUpDown rejects values outside its Minimum..Maximum range, which is 0 to
                // 10 here, by throwing.
                udZerosInTrack.Value = UserConfig.Default.ZerosInTrack;
                // Raises chBOverwriteSameFiles_CheckedChanged, which enables or disables the
                // audio-length checkbox to match.
                chBOverwriteSameFiles.Checked = UserConfig.Default.ForceOverwrite;
                chBOverwriteOnlyIfSameAudio.Checked = UserConfig.Default.ForceOverwriteIfSameAudio;
            }

            if (UserConfig.Default.WriteConfig)
            {
                // Each Checked assignment fires chBArtist_CheckedChanged, so the matching text box
                // ends up enabled only when its field is checked.
                chBArtist.Checked = UserConfig.Default.ArtistChecked;
                tbArtist.Text = UserConfig.Default.ArtistText;
                chBAlbum.Checked = UserConfig.Default.AlbumChecked;
                tbAlbum.Text = UserConfig.Default.AlbumText;
                chBTitle.Checked = UserConfig.Default.TitleChecked;
                tbTitle.Text = UserConfig.Default.TitleText;
                chBTrack.Checked = UserConfig.Default.TrackChecked;
                tbTrack.Text = UserConfig.Default.TrackText;
                chBDiscNumber.Checked = UserConfig.Default.DiscNumberChecked;
                tbDiscNumber.Text = UserConfig.Default.DiscNumberText;
                chBYear.Checked = UserConfig.Default.YearChecked;
                tbYear.Text = UserConfig.Default.YearText;
                chBGenre.Checked = UserConfig.Default.GenreChecked;
                tbGenre.Text = UserConfig.Default.GenreText;
                chBComment.Checked = UserConfig.Default.CommentChecked;
                tbComment.Text = UserConfig.Default.CommentText;
                chBComposer.Checked = UserConfig.Default.ComposerChecked;
                tbComposer.Text = UserConfig.Default.ComposerText;
                chBCopyright.Checked = UserConfig.Default.CopyrightChecked;
                tbCopyright.Text = UserConfig.Default.CopyrightText;
                chBLink.Checked = UserConfig.Default.LinkChecked;
                tbLink.Text = UserConfig.Default.LinkText;
                chBLanguage.Checked = UserConfig.Default.LanguageChecked;
                tbLanguage.Text = UserConfig.Default.LanguageText;
                chBEncoder.Checked = UserConfig.Default.EncoderChecked;
                tbEncoder.Text = UserConfig.Default.EncoderText;
            }

            if (UserConfig.Default.SpecialConfig)
            {
                // Only the two playlist checkboxes are restored; the playlist sort order is chosen
                // per run from the context menu.
                chBGenerateM3UPlaylistFullPath.Checked = UserConfig.Default.GenerateM3UPlaylist_FullPath;
                chBGenerateM3UPlaylistSimple.Checked = UserConfig.Default.GenerateM3UPlaylist_Simple;
            }
        }

        /// <summary>
        /// Vraci hodnoty zadane v polich, u vsech co jsou zaskrkle, ostatnim nastavi null
        /// </summary>
        /// <returns>hodnoty zadane v polich</returns>
        private FieldsTextsAndUsage TextsAndUsage()
        {
            // Collects the tag values to write: a field gets its text box value only when its
            // checkbox is ticked; unticked fields are not assigned here. Every Writing operation
            // and the FreeDB form receive this object.
            FieldsTextsAndUsage fields = new FieldsTextsAndUsage();

            // An empty but checked text box still assigns an empty string, which differs from an
            // unchecked field that is not assigned at all.
            if (chBArtist.Checked)
                fields[FieldsTextsAndUsage.Artist] = tbArtist.Text;
            if (chBAlbum.Checked)
                fields[FieldsTextsAndUsage.Album] = tbAlbum.Text;
            if (chBTitle.Checked)
                fields[FieldsTextsAndUsage.Title] = tbTitle.Text;
            if (chBTrack.Checked)
                fields[FieldsTextsAndUsage.Track] = tbTrack.Text;
            if (chBYear.Checked)
                fields[FieldsTextsAndUsage.Year] = tbYear.Text;
            if (chBGenre.Checked)
                fields[FieldsTextsAndUsage.Genre] = tbGenre.Text;
            if (chBComment.Checked)
                fields[FieldsTextsAndUsage.Comment] = tbComment.Text;
            if (chBComposer.Checked)
                fields[FieldsTextsAndUsage.Composer] = tbComposer.Text;
            if (chBCopyright.Checked)
                fields[FieldsTextsAndUsage.Copyright] = tbCopyright.Text;
            if (chBLink.Checked)
                fields[FieldsTextsAndUsage.Link] = tbLink.Text;
            if (chBLanguage.Checked)
                fields[FieldsTextsAndUsage.Language] = tbLanguage.Text;
            if (chBEncoder.Checked)
                fields[FieldsTextsAndUsage.Encoder] = tbEncoder.Text;
            if (chBDiscNumber.Checked)
                fields[FieldsTextsAndUsage.DiscNumber] = tbDiscNumber.Text;

            // A fresh object is built on each call, so later edits in the text boxes do not affect
            // an operation already started.
            return fields;
        }

        /// <summary>
        /// Otevreni URL
        /// </summary>
        /// <param name="path">path</param>
        private void OpenUrl(string path)
        {
            // Hands the string to the operating system's shell so the default handler opens it;
            // this is used for the menu links and the new version prompt.
            System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// Inicializuje zavolani NewVersionCheck
        /// </summary>
        /// <param name="showMessageIfNoNewVersion">zobrazovat zpravu o aktualni verzi</param>
        /// <param name="onBackground">spustit v samostatnym vlakne?</param>
        private void PerformNewVersionCheck(bool showMessageIfNoNewVersion, bool onBackground)
        {
            // The wrapper keeps the showMessageIfNoNewVersion flag and passes it back to the
            // completion handler along with the result.
            NewVersionCheckWrapper ncv = new NewVersionCheckWrapper(showMessageIfNoNewVersion);
            // Subscribed before the thread starts, so a check that finishes quickly still reaches
            // PerformNewVersionCheck_Done.
            ncv.ActionDone += new NewVersionCheckWrapper.ActionDoneEventHandler(PerformNewVersionCheck_Done);
            if (onBackground)
            {
                ThreadStart start = new ThreadStart(ncv.DoAction);
                // A background thread does not keep the process alive, so closing the application
                // is not blocked by a slow check.
                new Thread(start) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Je zavolan po dokonceni akce na pozadi
        /// </summary>
        /// <param name="result">vysledek kontroly noveho verze</param>
        /// <param name="resultData">data</param>
        /// <param name="showMessageIfNoNewVersion">zobrazovat zpravu o aktualni verzi</param>
        private void PerformNewVersionCheck_Done(NewVersionCheckResult result, string[] resultData, bool showMessageIfNoNewVersion)
        {
            // the window may have been closed (and disposed) while the check ran
            if (!IsHandleCreated)
                return;
            // The callback arrives on the worker thread; Invoke runs the message boxes on the UI
            // thread that owns this form and blocks the worker until they close.
            Invoke(new MethodInvoker(delegate()
            {
                // Error and SameVersions are reported only for a manual check (flag true);
                // LocalVersionNewer is always silent; LocalVersionOlder always asks, even for the
                // startup check.
                switch (result)
                {
                    case NewVersionCheckResult.Error:
                        if (showMessageIfNoNewVersion)
                            MessageBoxes.ErrorBox("An error occured during version check.");
                        break;
                    case NewVersionCheckResult.LocalVersionNewer:
                        break;
                    case NewVersionCheckResult.SameVersions:
                        if (showMessageIfNoNewVersion)
                            MessageBoxes.InfoBox("You're using latest version.");
                        break;
                    case NewVersionCheckResult.LocalVersionOlder:
                        // The strings returned by the check are joined by WrapStringArray into the
                        // question text; a Yes answer opens the project site.
                        if (MessageBoxes.QuestionBox(
                            "There's a new version available: \n" +
                            HelperStuff.WrapStringArray(resultData) +
                            "\n Do you want to go to site to download it?"))
                            OpenUrl("http://www.tagtool.example/");
                        break;
                }
            }));
        }

        /// <summary>
        /// Zahajime generovani M3U playlistu
        /// </summary>
        /// <param name="sort">zpusob setrizeni</param>
        private void GenerateM3UPlaylistStartWrapper(M3UPlaylistSort sort)
        {
            // With nothing selected the method returns without showing any dialog.
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    // Only the first selected directory is used, both as the dialog's start folder
                    // and as the playlist source.
                    sfd.InitialDirectory = _shellForm.SelectedDirectories[0];
                    // DefaultExt makes the dialog append .m3u when the user types a name without
                    // an extension.
                    sfd.DefaultExt = "m3u";
                    sfd.Filter = "M3U playlist (*.m3u)|*.m3u";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        using (ProcessingForm pf = new ProcessingForm(this))
                        {
                            // The simple checkbox picks M3UPlaylistType.Simple and otherwise
                            // Extended; the full path checkbox is passed as the third option.
                            M3UPlaylistOptions o = new M3UPlaylistOptions(sort, chBGenerateM3UPlaylistSimple.Checked ? M3UPlaylistType.Simple : M3UPlaylistType.Extended, chBGenerateM3UPlaylistFullPath.Checked);
                            // Subdirectory recursion, tag usage and warning suppression come from
                            // saved preferences rather than from this tab; the ProcessingForm is
                            // disposed when Execute returns.
                            new GenerateM3UPlaylist(pf, sfd.FileName, _shellForm.SelectedDirectories[0], UserConfig.Default.GetTagsUsage(), o, UserConfig.Default.SubDirs, UserConfig.Default.NoWarning).Execute();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uvolneni prostredku
        /// </summary>
        /// <param name="disposing">uvolnit spravovane prostredky</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only items registered with the container; the controls on the form
            // are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires their events. The thirteen tag checkboxes start checked
        /// and all share chBArtist_CheckedChanged, which depends on each tbX box being named like
        /// its chBX box. udZerosInTrack ranges 0 to 10 and starts at 2. cmsGoWriting and
        /// cmsGoRenaming are attached to the Go buttons and arrows, so they open on right-click.
        /// cmsWTagSynchronizing and cmsSGenerateM3UPlaylist are attached to no control, so button
        /// handlers show them. The form's Load, Shown, Move and FormClosed events are wired at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new MenuStrip();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new ToolStripMenuItem();
            this.checkForNewVersionToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.checkForNewVersionToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.forumForUsersToolStripMenuItem = new ToolStripMenuItem();
            this.homePageToolStripMenuItem = new ToolStripMenuItem();
            this.donateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.gbWritingFeatures = new GroupBox();
            this.btnRemoveTag = new Button();
            this.btnCharacterSubstitutionW = new Button();
            this.btnTagSynchronizing = new Button();
            this.btnTagFromFilename = new Button();
            this.btnFreeDB = new Button();
            this.btnRemoveDiacW = new Button();
            this.gbID3Tag = new GroupBox();
            this.btnWritingGo = new Button();
            this.cmsGoWriting = new ContextMenuStrip(this.components);
            this.trackFromFileorderToolStripMenuItem = new ToolStripMenuItem();
            this.titleFromFileToolStripMenuItem = new ToolStripMenuItem();
            this.arrow2 = new ID3renamer.Controls.Arrow();
            this.chBEncoder = new CheckBox();
            this.chBLanguage = new CheckBox();
            this.chBCopyright = new CheckBox();
            this.chBComposer = new CheckBox();
            this.chBComment = new CheckBox();
            this.chBLink = new CheckBox();
            this.chBGenre = new CheckBox();
            this.chBYear = new CheckBox();
            this.chBDiscNumber = new CheckBox();
            this.chBTrack = new CheckBox();
            this.chBTitle = new CheckBox();
            this.chBAlbum = new CheckBox();
            this.chBArtist = new CheckBox();
            this.tbLink = new TextBox();
            this.tbLanguage = new TextBox();
            this.tbEncoder = new TextBox();
            this.tbCopyright = new TextBox();
            this.tbComposer = new TextBox();
            this.tbComment = new TextBox();
            this.tbGenre = new TextBox();
            this.tbYear = new TextBox();
            this.tbDiscNumber = new TextBox();
            this.tbTrack = new TextBox();
            this.tbTitle = new TextBox();
            this.tbAlbum = new TextBox();
            this.tbArtist = new TextBox();
            this.tabPage2 = new TabPage();
            this.gbRenamingFeatures = new GroupBox();
            this.btnCapitalizeFirstLeterR = new Button();
            this.btnCharacterSubstitutionR = new Button();
            this.btnRemoveDiacR = new Button();
            this.gbFileSetup = new GroupBox();
            this.btnRenamingGo = new Button();
            this.cmsGoRenaming = new ContextMenuStrip(this.components);
            this.allowCreatingPathsInFormulaToolStripMenuItem = new ToolStripMenuItem();
            this.lblRenamingFormula = new Label();
            this.lblZerosInTrack2 = new Label();
            this.chBRenameFolder = new CheckBox();
            this.udZerosInTrack = new NumericUpDown();
            this.cbRenameFormula = new ComboBox();
            this.chBOverwriteOnlyIfSameAudio = new CheckBox();
            this.cbRenameFolderFormula = new ComboBox();
            this.chBOverwriteSameFiles = new CheckBox();
            this.chBIgnoreFilesWithBlank = new CheckBox();
            this.chBZerosInTrack = new CheckBox();
            this.arrow1 = new ID3renamer.Controls.Arrow();
            this.tabPage3 = new TabPage();
            this.gbSpecialFunctions = new GroupBox();
            this.btnUnfilledFiles = new Button();
            this.chBGenerateM3UPlaylistSimple = new CheckBox();
            this.chBGenerateM3UPlaylistFullPath = new CheckBox();
            this.btnGenerateM3UPlaylist = new Button();
            this.cmsWTagSynchronizing = new ContextMenuStrip(this.components);
            this.fromID3v1ToID3v2ToolStripMenuItem = new ToolStripMenuItem();
            this.fromID3v2ToID3v1ToolStripMenuItem = new ToolStripMenuItem();
            this.cmsSGenerateM3UPlaylist = new ContextMenuStrip(this.components);
            this.inTrackOrderToolStripMenuItem = new ToolStripMenuItem();
            this.inTitleOrderToolStripMenuItem = new ToolStripMenuItem();
            this.inAlbumAndTitleOrderToolStripMenuItem = new ToolStripMenuItem();
            this.inDiscAndTrackOrderToolStripMenuItem = new ToolStripMenuItem();
            this.inAlphabeticalOrderToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbWritingFeatures.SuspendLayout();
            this.gbID3Tag.SuspendLayout();
            this.cmsGoWriting.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbRenamingFeatures.SuspendLayout();
            this.gbFileSetup.SuspendLayout();
            this.cmsGoRenaming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udZerosInTrack)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.gbSpecialFunctions.SuspendLayout();
            this.cmsWTagSynchronizing.SuspendLayout();
            this.cmsSGenerateM3UPlaylist.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.checkForNewVersionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(557, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.preferencesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences...";
            this.preferencesToolStripMenuItem.Click += new EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // checkForNewVersionToolStripMenuItem
            // 
            this.checkForNewVersionToolStripMenuItem.Name = "checkForNewVersionToolStripMenuItem";
            this.checkForNewVersionToolStripMenuItem.Size = new System.Drawing.Size(136, 20);
            this.checkForNewVersionToolStripMenuItem.Text = "Check for new version";
            this.checkForNewVersionToolStripMenuItem.Click += new EventHandler(this.checkForNewVersionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.checkForNewVersionToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.forumForUsersToolStripMenuItem,
            this.homePageToolStripMenuItem,
            this.donateToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.ShortcutKeys = Keys.F1;
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // checkForNewVersionToolStripMenuItem1
            // 
            this.checkForNewVersionToolStripMenuItem1.Name = "checkForNewVersionToolStripMenuItem1";
            this.checkForNewVersionToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            this.checkForNewVersionToolStripMenuItem1.Text = "Check for new version";
            this.checkForNewVersionToolStripMenuItem1.Click += new EventHandler(this.checkForNewVersionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(188, 6);
            // 
            // forumForUsersToolStripMenuItem
            // 
            this.forumForUsersToolStripMenuItem.Name = "forumForUsersToolStripMenuItem";
            this.forumForUsersToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.forumForUsersToolStripMenuItem.Text = "Forum for users";
            this.forumForUsersToolStripMenuItem.Click += new EventHandler(this.forumForUsersToolStripMenuItem_Click);
            // 
            // homePageToolStripMenuItem
            // 
            this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
            this.homePageToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.homePageToolStripMenuItem.Text = "Home page";
            this.homePageToolStripMenuItem.Click += new EventHandler(this.homePageToolStripMenuItem_Click);
            // 
            // donateToolStripMenuItem
            // 
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new EventHandler(this.donateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(188, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(533, 456);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbWritingFeatures);
            this.tabPage1.Controls.Add(this.gbID3Tag);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(525, 430);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Writing";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbWritingFeatures
            // 
            this.gbWritingFeatures.Controls.Add(this.btnRemoveTag);
            this.gbWritingFeatures.Controls.Add(this.btnCharacterSubstitutionW);
            this.gbWritingFeatures.Controls.Add(this.btnTagSynchronizing);
            this.gbWritingFeatures.Controls.Add(this.btnTagFromFilename);
            this.gbWritingFeatures.Controls.Add(this.btnFreeDB);
            this.gbWritingFeatures.Controls.Add(this.btnRemoveDiacW);
            this.gbWritingFeatures.Location = new System.Drawing.Point(319, 6);
            this.gbWritingFeatures.Name = "gbWritingFeatures";
            this.gbWritingFeatures.Size = new System.Drawing.Size(200, 300);
            this.gbWritingFeatures.TabIndex = 1;
            this.gbWritingFeatures.TabStop = false;
            this.gbWritingFeatures.Text = "Features";
            // 
            // btnRemoveTag
            // 
            this.btnRemoveTag.Location = new System.Drawing.Point(6, 261);
            this.btnRemoveTag.Name = "btnRemoveTag";
            this.btnRemoveTag.Size = new System.Drawing.Size(188, 33);
            this.btnRemoveTag.TabIndex = 6;
            this.btnRemoveTag.Text = "Remove tag";
            this.btnRemoveTag.UseVisualStyleBackColor = true;
            this.btnRemoveTag.Click += new EventHandler(this.btnRemoveTag_Click);
            // 
            // btnCharacterSubstitutionW
            // 
            this.btnCharacterSubstitutionW.Location = new System.Drawing.Point(6, 175);
            this.btnCharacterSubstitutionW.Name = "btnCharacterSubstitutionW";
            this.btnCharacterSubstitutionW.Size = new System.Drawing.Size(188, 33);
            this.btnCharacterSubstitutionW.TabIndex = 5;
            this.btnCharacterSubstitutionW.Text = "Character substitution";
            this.btnCharacterSubstitutionW.UseVisualStyleBackColor = true;
            this.btnCharacterSubstitutionW.Click += new EventHandler(this.btnCharacterSubstitutionW_Click);
            // 
            // btnTagSynchronizing
            // 
            this.btnTagSynchronizing.Location = new System.Drawing.Point(6, 136);
            this.btnTagSynchronizing.Name = "btnTagSynchronizing";
            this.btnTagSynchronizing.Size = new System.Drawing.Size(188, 33);
            this.btnTagSynchronizing.TabIndex = 4;
            this.btnTagSynchronizing.Text = "Tag synchronizing...";
            this.btnTagSynchronizing.UseVisualStyleBackColor = true;
            this.btnTagSynchronizing.Click += new EventHandler(this.btnTagSynchronizing_Click);
            // 
            // btnTagFromFilename
            // 
            this.btnTagFromFilename.Location = new System.Drawing.Point(6, 97);
            this.btnTagFromFilename.Name = "btnTagFromFilename";
            this.btnTagFromFilename.Size = new System.Drawing.Size(188, 33);
            this.btnTagFromFilename.TabIndex = 3;
            this.btnTagFromFilename.Text = "Tag from filename";
            this.btnTagFromFilename.UseVisualStyleBackColor = true;
            // 
            // btnFreeDB
            // 
            this.btnFreeDB.Location = new System.Drawing.Point(6, 58);
            this.btnFreeDB.Name = "btnFreeDB";
            this.btnFreeDB.Size = new System.Drawing.Size(188, 33);
            this.btnFreeDB.TabIndex = 2;
            this.btnFreeDB.Text = "FreeDB searching... >>";
            this.btnFreeDB.UseVisualStyleBackColor = true;
            this.btnFreeDB.Click += new EventHandler(this.btnFreeDB_Click);
            // 
            // btnRemoveDiacW
            // 
            this.btnRemoveDiacW.Location = new System.Drawing.Point(6, 19);
            this.btnRemoveDiacW.Name = "btnRemoveDiacW";
            this.btnRemoveDiacW.Size = new System.Drawing.Size(188, 33);
            this.btnRemoveDiacW.TabIndex = 1;
            this.btnRemoveDiacW.Text = "Remove diacritics";
            this.btnRemoveDiacW.UseVisualStyleBackColor = true;
            this.btnRemoveDiacW.Click += new EventHandler(this.btnRemoveDiacW_Click);
            // 
            // gbID3Tag
            // 
            this.gbID3Tag.Controls.Add(this.btnWritingGo);
            this.gbID3Tag.Controls.Add(this.arrow2);
            this.gbID3Tag.Controls.Add(this.chBEncoder);
            this.gbID3Tag.Controls.Add(this.chBLanguage);
            this.gbID3Tag.Controls.Add(this.chBCopyright);
            this.gbID3Tag.Controls.Add(this.chBComposer);
            this.gbID3Tag.Controls.Add(this.chBComment);
            this.gbID3Tag.Controls.Add(this.chBLink);
            this.gbID3Tag.Controls.Add(this.chBGenre);
            this.gbID3Tag.Controls.Add(this.chBYear);
            this.gbID3Tag.Controls.Add(this.chBDiscNumber);
            this.gbID3Tag.Controls.Add(this.chBTrack);
            this.gbID3Tag.Controls.Add(this.chBTitle);
            this.gbID3Tag.Controls.Add(this.chBAlbum);
            this.gbID3Tag.Controls.Add(this.chBArtist);
            this.gbID3Tag.Controls.Add(this.tbLink);
            this.gbID3Tag.Controls.Add(this.tbLanguage);
            this.gbID3Tag.Controls.Add(this.tbEncoder);
            this.gbID3Tag.Controls.Add(this.tbCopyright);
            this.gbID3Tag.Controls.Add(this.tbComposer);
            this.gbID3Tag.Controls.Add(this.tbComment);
            this.gbID3Tag.Controls.Add(this.tbGenre);
            this.gbID3Tag.Controls.Add(this.tbYear);
            this.gbID3Tag.Controls.Add(this.tbDiscNumber);
            this.gbID3Tag.Controls.Add(this.tbTrack);
            this.gbID3Tag.Controls.Add(this.tbTitle);
            this.gbID3Tag.Controls.Add(this.tbAlbum);
            this.gbID3Tag.Controls.Add(this.tbArtist);
            this.gbID3Tag.Location = new System.Drawing.Point(6, 6);
            this.gbID3Tag.Name = "gbID3Tag";
            this.gbID3Tag.Size = new System.Drawing.Size(307, 402);
            this.gbID3Tag.TabIndex = 0;
            this.gbID3Tag.TabStop = false;
            this.gbID3Tag.Text = "ID3 tag";
            // 
            // btnWritingGo
            // 
            this.btnWritingGo.ContextMenuStrip = this.cmsGoWriting;
            this.btnWritingGo.Location = new System.Drawing.Point(6, 363);
            this.btnWritingGo.Name = "btnWritingGo";
            this.btnWritingGo.Size = new System.Drawing.Size(75, 33);
            this.btnWritingGo.TabIndex = 26;
            this.btnWritingGo.Text = "Go";
            this.btnWritingGo.UseVisualStyleBackColor = true;
            this.btnWritingGo.Click += new EventHandler(this.btnWritingGo_Click);
            // 
            // cmsGoWriting
            // 
            this.cmsGoWriting.Items.AddRange(new ToolStripItem[] {
            this.trackFromFileorderToolStripMenuItem,
            this.titleFromFileToolStripMenuItem});
            this.cmsGoWriting.Name = "cmsGoWriting";
            this.cmsGoWriting.Size = new System.Drawing.Size(182, 48);
            // 
            // trackFromFileorderToolStripMenuItem
            // 
            this.trackFromFileorderToolStripMenuItem.Name = "trackFromFileorderToolStripMenuItem";
            this.trackFromFileorderToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.trackFromFileorderToolStripMenuItem.Text = "track from file-order";
            this.trackFromFileorderToolStripMenuItem.Click += new EventHandler(this.trackFromFileorderToolStripMenuItem_Click);
            // 
            // titleFromFileToolStripMenuItem
            // 
            this.titleFromFileToolStripMenuItem.Name = "titleFromFileToolStripMenuItem";
            this.titleFromFileToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.titleFromFileToolStripMenuItem.Text = "title from file";
            this.titleFromFileToolStripMenuItem.Click += new EventHandler(this.titleFromFileToolStripMenuItem_Click);
            // 
            // arrow2
            // 
            this.arrow2.ContextMenuStrip = this.cmsGoWriting;
            this.arrow2.Location = new System.Drawing.Point(77, 363);
            this.arrow2.Name = "arrow2";
            this.arrow2.Size = new System.Drawing.Size(21, 33);
            this.arrow2.TabIndex = 27;
            // 
            // chBEncoder
            // 
            this.chBEncoder.AutoSize = true;
            this.chBEncoder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBEncoder.Checked = true;
            this.chBEncoder.CheckState = CheckState.Checked;
            this.chBEncoder.Location = new System.Drawing.Point(32, 334);
            this.chBEncoder.Name = "chBEncoder";
            this.chBEncoder.Size = new System.Drawing.Size(66, 17);
            this.chBEncoder.TabIndex = 25;
            this.chBEncoder.Text = "Encoder";
            this.chBEncoder.UseVisualStyleBackColor = true;
            this.chBEncoder.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBLanguage
            // 
            this.chBLanguage.AutoSize = true;
            this.chBLanguage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBLanguage.Checked = true;
            this.chBLanguage.CheckState = CheckState.Checked;
            this.chBLanguage.Location = new System.Drawing.Point(24, 308);
            this.chBLanguage.Name = "chBLanguage";
            this.chBLanguage.Size = new System.Drawing.Size(74, 17);
            this.chBLanguage.TabIndex = 24;
            this.chBLanguage.Text = "Language";
            this.chBLanguage.UseVisualStyleBackColor = true;
            this.chBLanguage.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBCopyright
            // 
            this.chBCopyright.AutoSize = true;
            this.chBCopyright.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBCopyright.Checked = true;
            this.chBCopyright.CheckState = CheckState.Checked;
            this.chBCopyright.Location = new System.Drawing.Point(28, 256);
            this.chBCopyright.Name = "chBCopyright";
            this.chBCopyright.Size = new System.Drawing.Size(70, 17);
            this.chBCopyright.TabIndex = 23;
            this.chBCopyright.Text = "Copyright";
            this.chBCopyright.UseVisualStyleBackColor = true;
            this.chBCopyright.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBComposer
            // 
            this.chBComposer.AutoSize = true;
            this.chBComposer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBComposer.Checked = true;
            this.chBComposer.CheckState = CheckState.Checked;
            this.chBComposer.Location = new System.Drawing.Point(25, 230);
            this.chBComposer.Name = "chBComposer";
            this.chBComposer.Size = new System.Drawing.Size(73, 17);
            this.chBComposer.TabIndex = 22;
            this.chBComposer.Text = "Composer";
            this.chBComposer.UseVisualStyleBackColor = true;
            this.chBComposer.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBComment
            // 
            this.chBComment.AutoSize = true;
            this.chBComment.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBComment.Checked = true;
            this.chBComment.CheckState = CheckState.Checked;
            this.chBComment.Location = new System.Drawing.Point(28, 204);
            this.chBComment.Name = "chBComment";
            this.chBComment.Size = new System.Drawing.Size(70, 17);
            this.chBComment.TabIndex = 21;
            this.chBComment.Text = "Comment";
            this.chBComment.UseVisualStyleBackColor = true;
            this.chBComment.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBLink
            // 
            this.chBLink.AutoSize = true;
            this.chBLink.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBLink.Checked = true;
            this.chBLink.CheckState = CheckState.Checked;
            this.chBLink.Location = new System.Drawing.Point(52, 283);
            this.chBLink.Name = "chBLink";
            this.chBLink.Size = new System.Drawing.Size(46, 17);
            this.chBLink.TabIndex = 21;
            this.chBLink.Text = "Link";
            this.chBLink.UseVisualStyleBackColor = true;
            this.chBLink.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBGenre
            // 
            this.chBGenre.AutoSize = true;
            this.chBGenre.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBGenre.Checked = true;
            this.chBGenre.CheckState = CheckState.Checked;
            this.chBGenre.Location = new System.Drawing.Point(43, 178);
            this.chBGenre.Name = "chBGenre";
            this.chBGenre.Size = new System.Drawing.Size(55, 17);
            this.chBGenre.TabIndex = 20;
            this.chBGenre.Text = "Genre";
            this.chBGenre.UseVisualStyleBackColor = true;
            this.chBGenre.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBYear
            // 
            this.chBYear.AutoSize = true;
            this.chBYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBYear.Checked = true;
            this.chBYear.CheckState = CheckState.Checked;
            this.chBYear.Location = new System.Drawing.Point(50, 152);
            this.chBYear.Name = "chBYear";
            this.chBYear.Size = new System.Drawing.Size(48, 17);
            this.chBYear.TabIndex = 19;
            this.chBYear.Text = "Year";
            this.chBYear.UseVisualStyleBackColor = true;
            this.chBYear.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBDiscNumber
            // 
            this.chBDiscNumber.AutoSize = true;
            this.chBDiscNumber.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBDiscNumber.Checked = true;
            this.chBDiscNumber.CheckState = CheckState.Checked;
            this.chBDiscNumber.Location = new System.Drawing.Point(11, 126);
            this.chBDiscNumber.Name = "chBDiscNumber";
            this.chBDiscNumber.Size = new System.Drawing.Size(87, 17);
            this.chBDiscNumber.TabIndex = 18;
            this.chBDiscNumber.Text = "Disc Number";
            this.chBDiscNumber.UseVisualStyleBackColor = true;
            this.chBDiscNumber.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBTrack
            // 
            this.chBTrack.AutoSize = true;
            this.chBTrack.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBTrack.Checked = true;
            this.chBTrack.CheckState = CheckState.Checked;
            this.chBTrack.Location = new System.Drawing.Point(44, 100);
            this.chBTrack.Name = "chBTrack";
            this.chBTrack.Size = new System.Drawing.Size(54, 17);
            this.chBTrack.TabIndex = 17;
            this.chBTrack.Text = "Track";
            this.chBTrack.UseVisualStyleBackColor = true;
            this.chBTrack.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBTitle
            // 
            this.chBTitle.AutoSize = true;
            this.chBTitle.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBTitle.Checked = true;
            this.chBTitle.CheckState = CheckState.Checked;
            this.chBTitle.Location = new System.Drawing.Point(52, 74);
            this.chBTitle.Name = "chBTitle";
            this.chBTitle.Size = new System.Drawing.Size(46, 17);
            this.chBTitle.TabIndex = 16;
            this.chBTitle.Text = "Title";
            this.chBTitle.UseVisualStyleBackColor = true;
            this.chBTitle.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBAlbum
            // 
            this.chBAlbum.AutoSize = true;
            this.chBAlbum.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBAlbum.Checked = true;
            this.chBAlbum.CheckState = CheckState.Checked;
            this.chBAlbum.Location = new System.Drawing.Point(43, 48);
            this.chBAlbum.Name = "chBAlbum";
            this.chBAlbum.Size = new System.Drawing.Size(55, 17);
            this.chBAlbum.TabIndex = 15;
            this.chBAlbum.Text = "Album";
            this.chBAlbum.UseVisualStyleBackColor = true;
            this.chBAlbum.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // chBArtist
            // 
            this.chBArtist.AutoSize = true;
            this.chBArtist.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBArtist.Checked = true;
            this.chBArtist.CheckState = CheckState.Checked;
            this.chBArtist.Location = new System.Drawing.Point(49, 22);
            this.chBArtist.Name = "chBArtist";
            this.chBArtist.Size = new System.Drawing.Size(49, 17);
            this.chBArtist.TabIndex = 14;
            this.chBArtist.Text = "Artist";
            this.chBArtist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBArtist.UseVisualStyleBackColor = true;
            this.chBArtist.CheckedChanged += new EventHandler(this.chBArtist_CheckedChanged);
            // 
            // tbLink
            // 
            this.tbLink.Location = new System.Drawing.Point(104, 279);
            this.tbLink.Name = "tbLink";
            this.tbLink.Size = new System.Drawing.Size(165, 20);
            this.tbLink.TabIndex = 13;
            // 
            // tbLanguage
            // 
            this.tbLanguage.Location = new System.Drawing.Point(104, 305);
            this.tbLanguage.Name = "tbLanguage";
            this.tbLanguage.Size = new System.Drawing.Size(165, 20);
            this.tbLanguage.TabIndex = 12;
            // 
            // tbEncoder
            // 
            this.tbEncoder.Location = new System.Drawing.Point(104, 331);
            this.tbEncoder.Name = "tbEncoder";
            this.tbEncoder.Size = new System.Drawing.Size(165, 20);
            this.tbEncoder.TabIndex = 11;
            // 
            // tbCopyright
            // 
            this.tbCopyright.Location = new System.Drawing.Point(104, 253);
            this.tbCopyright.Name = "tbCopyright";
            this.tbCopyright.Size = new System.Drawing.Size(165, 20);
            this.tbCopyright.TabIndex = 9;
            // 
            // tbComposer
            // 
            this.tbComposer.Location = new System.Drawing.Point(104, 227);
            this.tbComposer.Name = "tbComposer";
            this.tbComposer.Size = new System.Drawing.Size(165, 20);
            this.tbComposer.TabIndex = 8;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(104, 201);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(165, 20);
            this.tbComment.TabIndex = 7;
            // 
            // tbGenre
            // 
            this.tbGenre.Location = new System.Drawing.Point(104, 175);
            this.tbGenre.Name = "tbGenre";
            this.tbGenre.Size = new System.Drawing.Size(165, 20);
            this.tbGenre.TabIndex = 6;
            // 
            // tbYear
            // 
            this.tbYear.Location = new System.Drawing.Point(104, 149);
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(165, 20);
            this.tbYear.TabIndex = 5;
            // 
            // tbDiscNumber
            // 
            this.tbDiscNumber.Location = new System.Drawing.Point(104, 123);
            this.tbDiscNumber.Name = "tbDiscNumber";
            this.tbDiscNumber.Size = new System.Drawing.Size(165, 20);
            this.tbDiscNumber.TabIndex = 4;
            // 
            // tbTrack
            // 
            this.tbTrack.Location = new System.Drawing.Point(104, 97);
            this.tbTrack.Name = "tbTrack";
            this.tbTrack.Size = new System.Drawing.Size(165, 20);
            this.tbTrack.TabIndex = 3;
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(104, 71);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(165, 20);
            this.tbTitle.TabIndex = 2;
            // 
            // tbAlbum
            // 
            this.tbAlbum.Location = new System.Drawing.Point(104, 45);
            this.tbAlbum.Name = "tbAlbum";
            this.tbAlbum.Size = new System.Drawing.Size(165, 20);
            this.tbAlbum.TabIndex = 1;
            // 
            // tbArtist
            // 
            this.tbArtist.Location = new System.Drawing.Point(104, 19);
            this.tbArtist.Name = "tbArtist";
            this.tbArtist.Size = new System.Drawing.Size(165, 20);
            this.tbArtist.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbRenamingFeatures);
            this.tabPage2.Controls.Add(this.gbFileSetup);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(525, 430);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Renaming";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbRenamingFeatures
            // 
            this.gbRenamingFeatures.Controls.Add(this.btnCapitalizeFirstLeterR);
            this.gbRenamingFeatures.Controls.Add(this.btnCharacterSubstitutionR);
            this.gbRenamingFeatures.Controls.Add(this.btnRemoveDiacR);
            this.gbRenamingFeatures.Location = new System.Drawing.Point(319, 6);
            this.gbRenamingFeatures.Name = "gbRenamingFeatures";
            this.gbRenamingFeatures.Size = new System.Drawing.Size(200, 300);
            this.gbRenamingFeatures.TabIndex = 13;
            this.gbRenamingFeatures.TabStop = false;
            this.gbRenamingFeatures.Text = "Features";
            // 
            // btnCapitalizeFirstLeterR
            // 
            this.btnCapitalizeFirstLeterR.Location = new System.Drawing.Point(6, 97);
            this.btnCapitalizeFirstLeterR.Name = "btnCapitalizeFirstLeterR";
            this.btnCapitalizeFirstLeterR.Size = new System.Drawing.Size(188, 33);
            this.btnCapitalizeFirstLeterR.TabIndex = 2;
            this.btnCapitalizeFirstLeterR.Text = "Capitalize first letter of each word";
            this.btnCapitalizeFirstLeterR.UseVisualStyleBackColor = true;
            this.btnCapitalizeFirstLeterR.Click += new EventHandler(this.btnCapitalizeFirstLeterR_Click);
            // 
            // btnCharacterSubstitutionR
            // 
            this.btnCharacterSubstitutionR.Location = new System.Drawing.Point(6, 58);
            this.btnCharacterSubstitutionR.Name = "btnCharacterSubstitutionR";
            this.btnCharacterSubstitutionR.Size = new System.Drawing.Size(188, 33);
            this.btnCharacterSubstitutionR.TabIndex = 1;
            this.btnCharacterSubstitutionR.Text = "Character substitution";
            this.btnCharacterSubstitutionR.UseVisualStyleBackColor = true;
            this.btnCharacterSubstitutionR.Click += new EventHandler(this.btnCharacterSubstitutionR_Click);
            // 
            // btnRemoveDiacR
            // 
            this.btnRemoveDiacR.Location = new System.Drawing.Point(6, 19);
            this.btnRemoveDiacR.Name = "btnRemoveDiacR";
            this.btnRemoveDiacR.Size = new System.Drawing.Size(188, 33);
            this.btnRemoveDiacR.TabIndex = 0;
            this.btnRemoveDiacR.Text = "Remove diacritics";
            this.btnRemoveDiacR.UseVisualStyleBackColor = true;
            this.btnRemoveDiacR.Click += new EventHandler(this.btnRemoveDiacR_Click);
            // 
            // gbFileSetup
            // 
            this.gbFileSetup.Controls.Add(this.btnRenamingGo);
            this.gbFileSetup.Controls.Add(this.lblRenamingFormula);
            this.gbFileSetup.Controls.Add(this.lblZerosInTrack2);
            this.gbFileSetup.Controls.Add(this.chBRenameFolder);
            this.gbFileSetup.Controls.Add(this.udZerosInTrack);
            this.gbFileSetup.Controls.Add(this.cbRenameFormula);
            this.gbFileSetup.Controls.Add(this.chBOverwriteOnlyIfSameAudio);
            this.gbFileSetup.Controls.Add(this.cbRenameFolderFormula);
            this.gbFileSetup.Controls.Add(this.chBOverwriteSameFiles);
            this.gbFileSetup.Controls.Add(this.chBIgnoreFilesWithBlank);
            this.gbFileSetup.Controls.Add(this.chBZerosInTrack);
            this.gbFileSetup.Controls.Add(this.arrow1);
            this.gbFileSetup.Location = new System.Drawing.Point(6, 6);
            this.gbFileSetup.Name = "gbFileSetup";
            this.gbFileSetup.Size = new System.Drawing.Size(307, 300);
            this.gbFileSetup.TabIndex = 12;
            this.gbFileSetup.TabStop = false;
            this.gbFileSetup.Text = "File setup";
            // 
            // btnRenamingGo
            // 
            this.btnRenamingGo.ContextMenuStrip = this.cmsGoRenaming;
            this.btnRenamingGo.Location = new System.Drawing.Point(6, 261);
            this.btnRenamingGo.Name = "btnRenamingGo";
            this.btnRenamingGo.Size = new System.Drawing.Size(75, 33);
            this.btnRenamingGo.TabIndex = 12;
            this.btnRenamingGo.Text = "Go";
            this.btnRenamingGo.UseVisualStyleBackColor = true;
            this.btnRenamingGo.Click += new EventHandler(this.btnRenamingGo_Click);
            // 
            // cmsGoRenaming
            // 
            this.cmsGoRenaming.Items.AddRange(new ToolStripItem[] {
            this.allowCreatingPathsInFormulaToolStripMenuItem});
            this.cmsGoRenaming.Name = "cmsGoRenaming";
            this.cmsGoRenaming.Size = new System.Drawing.Size(241, 26);
            // 
            // allowCreatingPathsInFormulaToolStripMenuItem
            // 
            this.allowCreatingPathsInFormulaToolStripMenuItem.Name = "allowCreatingPathsInFormulaToolStripMenuItem";
            this.allowCreatingPathsInFormulaToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.allowCreatingPathsInFormulaToolStripMenuItem.Text = "Allow creating paths in formula";
            this.allowCreatingPathsInFormulaToolStripMenuItem.Click += new EventHandler(this.allowCreatingPathsInFormulaToolStripMenuItem_Click);
            // 
            // lblRenamingFormula
            // 
            this.lblRenamingFormula.AutoSize = true;
            this.lblRenamingFormula.Location = new System.Drawing.Point(6, 16);
            this.lblRenamingFormula.Name = "lblRenamingFormula";
            this.lblRenamingFormula.Size = new System.Drawing.Size(95, 13);
            this.lblRenamingFormula.TabIndex = 0;
            this.lblRenamingFormula.Text = "Renaming formula:";
            // 
            // lblZerosInTrack2
            // 
            this.lblZerosInTrack2.AutoSize = true;
            this.lblZerosInTrack2.Location = new System.Drawing.Point(49, 180);
            this.lblZerosInTrack2.Name = "lblZerosInTrack2";
            this.lblZerosInTrack2.Size = new System.Drawing.Size(168, 13);
            this.lblZerosInTrack2.TabIndex = 11;
            this.lblZerosInTrack2.Text = "... and pad to fixed length of chars";
            // 
            // chBRenameFolder
            // 
            this.chBRenameFolder.AutoSize = true;
            this.chBRenameFolder.Checked = true;
            this.chBRenameFolder.CheckState = CheckState.Checked;
            this.chBRenameFolder.Location = new System.Drawing.Point(9, 58);
            this.chBRenameFolder.Name = "chBRenameFolder";
            this.chBRenameFolder.Size = new System.Drawing.Size(95, 17);
            this.chBRenameFolder.TabIndex = 2;
            this.chBRenameFolder.Text = "Rename folder";
            this.chBRenameFolder.UseVisualStyleBackColor = true;
            this.chBRenameFolder.CheckedChanged += new EventHandler(this.chBRenameFolder_CheckedChanged);
            // 
            // udZerosInTrack
            // 
            this.udZerosInTrack.Location = new System.Drawing.Point(14, 178);
            this.udZerosInTrack.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udZerosInTrack.Name = "udZerosInTrack";
            this.udZerosInTrack.Size = new System.Drawing.Size(29, 20);
            this.udZerosInTrack.TabIndex = 10;
            this.udZerosInTrack.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // cbRenameFormula
            // 
            this.cbRenameFormula.FormattingEnabled = true;
            this.cbRenameFormula.Items.AddRange(new object[] {
            "%Artist - (%Track) - %Title",
            "%Track - %Artist - %Title",
            "%Track - %Title"});
            this.cbRenameFormula.Location = new System.Drawing.Point(9, 32);
            this.cbRenameFormula.Name = "cbRenameFormula";
            this.cbRenameFormula.Size = new System.Drawing.Size(226, 21);
            this.cbRenameFormula.TabIndex = 4;
            // 
            // chBOverwriteOnlyIfSameAudio
            // 
            this.chBOverwriteOnlyIfSameAudio.AutoSize = true;
            this.chBOverwriteOnlyIfSameAudio.Location = new System.Drawing.Point(14, 227);
            this.chBOverwriteOnlyIfSameAudio.Name = "chBOverwriteOnlyIfSameAudio";
            this.chBOverwriteOnlyIfSameAudio.Size = new System.Drawing.Size(183, 17);
            this.chBOverwriteOnlyIfSameAudio.TabIndex = 9;
            this.chBOverwriteOnlyIfSameAudio.Text = "Only if audio length of files equals";
            this.chBOverwriteOnlyIfSameAudio.UseVisualStyleBackColor = true;
            // 
            // cbRenameFolderFormula
            // 
            this.cbRenameFolderFormula.FormattingEnabled = true;
            this.cbRenameFolderFormula.Items.AddRange(new object[] {
            "%Artist - %Album (%Year)",
            "%Year - %Album (%Artist)",
            "%Album - %Artist"});
            this.cbRenameFolderFormula.Location = new System.Drawing.Point(14, 81);
            this.cbRenameFolderFormula.Name = "cbRenameFolderFormula";
            this.cbRenameFolderFormula.Size = new System.Drawing.Size(221, 21);
            this.cbRenameFolderFormula.TabIndex = 5;
            // 
            // chBOverwriteSameFiles
            // 
            this.chBOverwriteSameFiles.AutoSize = true;
            this.chBOverwriteSameFiles.Checked = true;
            this.chBOverwriteSameFiles.CheckState = CheckState.Checked;
            this.chBOverwriteSameFiles.Location = new System.Drawing.Point(9, 204);
            this.chBOverwriteSameFiles.Name = "chBOverwriteSameFiles";
            this.chBOverwriteSameFiles.Size = new System.Drawing.Size(189, 17);
            this.chBOverwriteSameFiles.TabIndex = 8;
            this.chBOverwriteSameFiles.Text = "Overwrite files with the same name";
            this.chBOverwriteSameFiles.UseVisualStyleBackColor = true;
            this.chBOverwriteSameFiles.CheckedChanged += new EventHandler(this.chBOverwriteSameFiles_CheckedChanged);
            // 
            // chBIgnoreFilesWithBlank
            // 
            this.chBIgnoreFilesWithBlank.AutoSize = true;
            this.chBIgnoreFilesWithBlank.Checked = true;
            this.chBIgnoreFilesWithBlank.CheckState = CheckState.Checked;
            this.chBIgnoreFilesWithBlank.Location = new System.Drawing.Point(9, 132);
            this.chBIgnoreFilesWithBlank.Name = "chBIgnoreFilesWithBlank";
            this.chBIgnoreFilesWithBlank.Size = new System.Drawing.Size(155, 17);
            this.chBIgnoreFilesWithBlank.TabIndex = 6;
            this.chBIgnoreFilesWithBlank.Text = "Ignore files with blank fields";
            this.chBIgnoreFilesWithBlank.UseVisualStyleBackColor = true;
            // 
            // chBZerosInTrack
            // 
            this.chBZerosInTrack.AutoSize = true;
            this.chBZerosInTrack.Checked = true;
            this.chBZerosInTrack.CheckState = CheckState.Checked;
            this.chBZerosInTrack.Location = new System.Drawing.Point(9, 155);
            this.chBZerosInTrack.Name = "chBZerosInTrack";
            this.chBZerosInTrack.Size = new System.Drawing.Size(186, 17);
            this.chBZerosInTrack.TabIndex = 7;
            this.chBZerosInTrack.Text = "Trim left padding zeros in Track ...";
            this.chBZerosInTrack.UseVisualStyleBackColor = true;
            this.chBZerosInTrack.CheckedChanged += new EventHandler(this.chBZerosInTrack_CheckedChanged);
            // 
            // arrow1
            // 
            this.arrow1.ContextMenuStrip = this.cmsGoRenaming;
            this.arrow1.Location = new System.Drawing.Point(77, 261);
            this.arrow1.Name = "arrow1";
            this.arrow1.Size = new System.Drawing.Size(21, 33);
            this.arrow1.TabIndex = 13;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbSpecialFunctions);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(525, 430);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Special";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbSpecialFunctions
            // 
            this.gbSpecialFunctions.Controls.Add(this.btnUnfilledFiles);
            this.gbSpecialFunctions.Controls.Add(this.chBGenerateM3UPlaylistSimple);
            this.gbSpecialFunctions.Controls.Add(this.chBGenerateM3UPlaylistFullPath);
            this.gbSpecialFunctions.Controls.Add(this.btnGenerateM3UPlaylist);
            this.gbSpecialFunctions.Location = new System.Drawing.Point(6, 6);
            this.gbSpecialFunctions.Name = "gbSpecialFunctions";
            this.gbSpecialFunctions.Size = new System.Drawing.Size(513, 418);
            this.gbSpecialFunctions.TabIndex = 4;
            this.gbSpecialFunctions.TabStop = false;
            this.gbSpecialFunctions.Text = "Special functions";
            // 
            // btnUnfilledFiles
            // 
            this.btnUnfilledFiles.Location = new System.Drawing.Point(6, 19);
            this.btnUnfilledFiles.Name = "btnUnfilledFiles";
            this.btnUnfilledFiles.Size = new System.Drawing.Size(140, 40);
            this.btnUnfilledFiles.TabIndex = 1;
            this.btnUnfilledFiles.Text = "Unfilled files ...";
            this.btnUnfilledFiles.UseVisualStyleBackColor = true;
            // 
            // chBGenerateM3UPlaylistSimple
            // 
            this.chBGenerateM3UPlaylistSimple.AutoSize = true;
            this.chBGenerateM3UPlaylistSimple.Location = new System.Drawing.Point(152, 88);
            this.chBGenerateM3UPlaylistSimple.Name = "chBGenerateM3UPlaylistSimple";
            this.chBGenerateM3UPlaylistSimple.Size = new System.Drawing.Size(81, 17);
            this.chBGenerateM3UPlaylistSimple.TabIndex = 2;
            this.chBGenerateM3UPlaylistSimple.Text = "simple M3U";
            this.chBGenerateM3UPlaylistSimple.UseVisualStyleBackColor = true;
            // 
            // chBGenerateM3UPlaylistFullPath
            // 
            this.chBGenerateM3UPlaylistFullPath.AutoSize = true;
            this.chBGenerateM3UPlaylistFullPath.Location = new System.Drawing.Point(152, 65);
            this.chBGenerateM3UPlaylistFullPath.Name = "chBGenerateM3UPlaylistFullPath";
            this.chBGenerateM3UPlaylistFullPath.Size = new System.Drawing.Size(85, 17);
            this.chBGenerateM3UPlaylistFullPath.TabIndex = 3;
            this.chBGenerateM3UPlaylistFullPath.Text = "with full path";
            this.chBGenerateM3UPlaylistFullPath.UseVisualStyleBackColor = true;
            // 
            // btnGenerateM3UPlaylist
            // 
            this.btnGenerateM3UPlaylist.Location = new System.Drawing.Point(6, 65);
            this.btnGenerateM3UPlaylist.Name = "btnGenerateM3UPlaylist";
            this.btnGenerateM3UPlaylist.Size = new System.Drawing.Size(140, 40);
            this.btnGenerateM3UPlaylist.TabIndex = 0;
            this.btnGenerateM3UPlaylist.Text = "Generate M3U playlist ...";
            this.btnGenerateM3UPlaylist.UseVisualStyleBackColor = true;
            this.btnGenerateM3UPlaylist.Click += new EventHandler(this.btnGenerateM3UPlaylist_Click);
            // 
            // cmsWTagSynchronizing
            // 
            this.cmsWTagSynchronizing.Items.AddRange(new ToolStripItem[] {
            this.fromID3v1ToID3v2ToolStripMenuItem,
            this.fromID3v2ToID3v1ToolStripMenuItem});
            this.cmsWTagSynchronizing.Name = "cmsWTagSynchronizing";
            this.cmsWTagSynchronizing.Size = new System.Drawing.Size(179, 48);
            // 
            // fromID3v1ToID3v2ToolStripMenuItem
            // 
            this.fromID3v1ToID3v2ToolStripMenuItem.Name = "fromID3v1ToID3v2ToolStripMenuItem";
            this.fromID3v1ToID3v2ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.fromID3v1ToID3v2ToolStripMenuItem.Text = "from ID3v1 to ID3v2";
            this.fromID3v1ToID3v2ToolStripMenuItem.Click += new EventHandler(this.fromID3v1ToID3v2ToolStripMenuItem_Click);
            // 
            // fromID3v2ToID3v1ToolStripMenuItem
            // 
            this.fromID3v2ToID3v1ToolStripMenuItem.Name = "fromID3v2ToID3v1ToolStripMenuItem";
            this.fromID3v2ToID3v1ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.fromID3v2ToID3v1ToolStripMenuItem.Text = "from ID3v2 to ID3v1";
            this.fromID3v2ToID3v1ToolStripMenuItem.Click += new EventHandler(this.fromID3v2ToID3v1ToolStripMenuItem_Click);
            // 
            // cmsSGenerateM3UPlaylist
            // 
            this.cmsSGenerateM3UPlaylist.Items.AddRange(new ToolStripItem[] {
            this.inTrackOrderToolStripMenuItem,
            this.inTitleOrderToolStripMenuItem,
            this.inAlbumAndTitleOrderToolStripMenuItem,
            this.inDiscAndTrackOrderToolStripMenuItem,
            this.inAlphabeticalOrderToolStripMenuItem});
            this.cmsSGenerateM3UPlaylist.Name = "cmsSGenerateM3UPlaylist";
            this.cmsSGenerateM3UPlaylist.Size = new System.Drawing.Size(199, 136);
            // 
            // inTrackOrderToolStripMenuItem
            // 
            this.inTrackOrderToolStripMenuItem.Name = "inTrackOrderToolStripMenuItem";
            this.inTrackOrderToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.inTrackOrderToolStripMenuItem.Text = "in track order";
            this.inTrackOrderToolStripMenuItem.Click += new EventHandler(this.inTrackOrderToolStripMenuItem_Click);
            // 
            // inTitleOrderToolStripMenuItem
            // 
            this.inTitleOrderToolStripMenuItem.Name = "inTitleOrderToolStripMenuItem";
            this.inTitleOrderToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.inTitleOrderToolStripMenuItem.Text = "in title order";
            this.inTitleOrderToolStripMenuItem.Click += new EventHandler(this.inTitleOrderToolStripMenuItem_Click);
            // 
            // inAlbumAndTitleOrderToolStripMenuItem
            // 
            this.inAlbumAndTitleOrderToolStripMenuItem.Name = "inAlbumAndTitleOrderToolStripMenuItem";
            this.inAlbumAndTitleOrderToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.inAlbumAndTitleOrderToolStripMenuItem.Text = "in album and title order";
            this.inAlbumAndTitleOrderToolStripMenuItem.Click += new EventHandler(this.inAlbumAndTitleOrderToolStripMenuItem_Click);
            // 
            // inDiscAndTrackOrderToolStripMenuItem
            // 
            this.inDiscAndTrackOrderToolStripMenuItem.Name = "inDiscAndTrackOrderToolStripMenuItem";
            this.inDiscAndTrackOrderToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.inDiscAndTrackOrderToolStripMenuItem.Text = "in disc and track order";
            this.inDiscAndTrackOrderToolStripMenuItem.Click += new EventHandler(this.inDiscAndTrackOrderToolStripMenuItem_Click);
            // 
            // inAlphabeticalOrderToolStripMenuItem
            // 
            this.inAlphabeticalOrderToolStripMenuItem.Name = "inAlphabeticalOrderToolStripMenuItem";
            this.inAlphabeticalOrderToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.inAlphabeticalOrderToolStripMenuItem.Text = "in alphabetical order";
            this.inAlphabeticalOrderToolStripMenuItem.Click += new EventHandler(this.inAlphabeticalOrderToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 495);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "ID3 renamer";
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.Move += new EventHandler(this.MainForm_Move);
            this.Load += new EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbWritingFeatures.ResumeLayout(false);
            this.gbID3Tag.ResumeLayout(false);
            this.gbID3Tag.PerformLayout();
            this.cmsGoWriting.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gbRenamingFeatures.ResumeLayout(false);
            this.gbFileSetup.ResumeLayout(false);
            this.gbFileSetup.PerformLayout();
            this.cmsGoRenaming.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udZerosInTrack)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.gbSpecialFunctions.ResumeLayout(false);
            this.gbSpecialFunctions.PerformLayout();
            this.cmsWTagSynchronizing.ResumeLayout(false);
            this.cmsSGenerateM3UPlaylist.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Nacteni okna
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = "ID3 renamer " + Application.ProductVersion.Remove(Application.ProductVersion.Length - 2) + " [© Example Author - www.tagtool.example]";
            // The shell form is shown and aligned before LoadConfig. Restoring its directory list
            // and this window's position therefore acts on a live form, and the Move event
            // re-aligns it.
            _shellForm.Show();
            _shellForm.AlignToMain();
            LoadConfig();
        }

        /// <summary>
        /// Posun okna, zarovname i ShellTree
        /// </summary>
        private void MainForm_Move(object sender, EventArgs e)
        {
            // Keeps the shell form glued to the main window whenever the main window moves,
            // including moves caused by LoadConfig.
            _shellForm.AlignToMain();
            // Selecting the shell form and then this form brings the shell window forward while
            // leaving focus on the main window.
            _shellForm.Select();
            base.Select();
        }

        private void chBOverwriteSameFiles_CheckedChanged(object sender, EventArgs e)
        {
            // The audio-length condition only refines overwriting, so it is usable only while
            // overwriting is checked.
            chBOverwriteOnlyIfSameAudio.Enabled = chBOverwriteSameFiles.Checked;
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal; changed preferences take effect on the next action, because handlers read
            // UserConfig.Default each time they run.
            using (PreferencesForm pf = new PreferencesForm())
                pf.ShowDialog();
        }

        /// <summary>
        /// Zavreni okna, ulozime konfiguraci
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window is the only place where settings are saved.
            SaveConfig();
        }

        private void btnRenamingGo_Click(object sender, EventArgs e)
        {
            // Every action handler does nothing when no directory is selected, and acts only on
            // the first selected directory.
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // Renames using the formula text as typed, the folder formula only matters
                    // when Rename folder is checked, and track padding uses the up-down value.
                    new BasicRenaming(pf, cbRenameFormula.Text, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, chBOverwriteSameFiles.Checked, chBOverwriteOnlyIfSameAudio.Checked, chBIgnoreFilesWithBlank.Checked, chBZerosInTrack.Checked, (int)udZerosInTrack.Value, cbRenameFolderFormula.Text, chBRenameFolder.Checked, UserConfig.Default.GetSpecialChars()).Execute();
                }
            }
        }

        private void chBZerosInTrack_CheckedChanged(object sender, EventArgs e)
        {
            // The padding length and its label apply only when trimming of leading zeros in the
            // track number is on.
            udZerosInTrack.Enabled = chBZerosInTrack.Checked;
            lblZerosInTrack2.Enabled = chBZerosInTrack.Checked;
        }

        private void chBRenameFolder_CheckedChanged(object sender, EventArgs e)
        {
            // The folder formula is used only when folder renaming is on.
            cbRenameFolderFormula.Enabled = chBRenameFolder.Checked;
        }

        /// <summary>
        /// Povoli nebo zakaze textove pole patrici k zaskrtavacimu policku
        /// </summary>
        private void chBArtist_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the thirteen tag checkboxes, so sender tells which one changed.
            CheckBox checkBox = sender as CheckBox;
            string textBoxName;
            foreach (Control control in gbID3Tag.Controls)
            {
                // Strips the three-character "chB" prefix and adds "tb", for example chBDiscNumber
                // gives tbDiscNumber; a text box named otherwise would never be toggled.
                textBoxName = "tb" + checkBox.Name.Substring(3);
                if (control.Name == textBoxName)
                {
                    // Stops at the first match, since each field has exactly one text box in
                    // gbID3Tag.
                    control.Enabled = checkBox.Checked;
                    break;
                }
            }
        }

        private void allowCreatingPathsInFormulaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // Same arguments as the Go button, but with the variant class chosen from the
                    // Go button's context menu item for allowing paths in the formula.
                    new BasicRenamingWithPathCreating(pf, cbRenameFormula.Text, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, chBOverwriteSameFiles.Checked, chBOverwriteOnlyIfSameAudio.Checked, chBIgnoreFilesWithBlank.Checked, chBZerosInTrack.Checked, (int)udZerosInTrack.Value, cbRenameFolderFormula.Text, chBRenameFolder.Checked, UserConfig.Default.GetSpecialChars()).Execute();
                }
            }
        }

        private void btnRemoveTag_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the selection check, so the question is asked even when
            // nothing is selected.
            if (MessageBoxes.QuestionBox("Are you sure?"))
            {
                if (_shellForm.IsAnyDirectorySelected)
                {
                    using (ProcessingForm pf = new ProcessingForm(this))
                    {
                        // The checked tag fields from TextsAndUsage are passed along with the tag
                        // versions chosen in preferences.
                        new TagRemove(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage()).Execute();
                    }
                }
            }
        }

        private void btnWritingGo_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // Writes the checked tag fields into the files of the selected directory.
                    new BasicWriting(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage()).Execute();
                }
            }
        }

        private void trackFromFileorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // Same inputs as the Go button; the class name indicates track numbers come
                    // from the order of the files.
                    new BasicWritingTrackFromFileOrder(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage()).Execute();
                }
            }
        }

        private void titleFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                // The user picks one existing file, starting in the selected directory, before any
                // processing begins.
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.CheckFileExists = true;
                    ofd.CheckPathExists = true;
                    ofd.Multiselect = false;
                    ofd.InitialDirectory = _shellForm.SelectedDirectories[0];
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        using (ProcessingForm pf = new ProcessingForm(this))
                        {
                            // The chosen file name is passed as the last argument; cancelling the
                            // dialog skips the operation.
                            new BasicWritingTitleFromFile(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage(), ofd.FileName).Execute();
                        }
                    }
                }
            }
        }

        private void btnCapitalizeFirstLeterR_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // The renaming features take no formula or tag settings, only the overwrite
                    // options, the folder-renaming flag and the special characters from
                    // preferences.
                    new CapitalizeFirstLetterOfEachWord(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.Confirm, UserConfig.Default.NoWarning, chBOverwriteSameFiles.Checked, chBOverwriteOnlyIfSameAudio.Checked, chBRenameFolder.Checked, UserConfig.Default.GetSpecialChars()).Execute();
                }
            }
        }

        private void btnRemoveDiacR_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // The Renaming namespace is named in full because the Writing features also
                    // define a RemoveDiacritics.
                    new Renaming.Features.RemoveDiacritics(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.Confirm, UserConfig.Default.NoWarning, chBOverwriteSameFiles.Checked, chBOverwriteOnlyIfSameAudio.Checked, chBRenameFolder.Checked, UserConfig.Default.GetSpecialChars()).Execute();
                }
            }
        }

        private void btnCharacterSubstitutionR_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                // The dialog supplies StringFrom and StringTo; the renaming runs only if it closes
                // with OK.
                using (Renaming.Features.CharacterSubstitutionDialog csd = new Renaming.Features.CharacterSubstitutionDialog())
                {
                    if (csd.ShowDialog() == DialogResult.OK)
                    {
                        using (ProcessingForm pf = new ProcessingForm(this))
                        {
                            new Renaming.Features.CharacterSubstitution(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.Confirm, UserConfig.Default.NoWarning, chBOverwriteSameFiles.Checked, chBOverwriteOnlyIfSameAudio.Checked, chBRenameFolder.Checked, UserConfig.Default.GetSpecialChars(), csd.StringFrom, csd.StringTo).Execute();
                        }
                    }
                }
            }
        }

        private void btnRemoveDiacW_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // The Writing counterpart works on tag fields and so takes the tag usage and
                    // the checked fields instead of overwrite options.
                    new Writing.Features.RemoveDiacritics(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage()).Execute();
                }
            }
        }

        private void btnTagSynchronizing_Click(object sender, EventArgs e)
        {
            // This menu is attached to no control, so it is shown at the mouse cursor, which is
            // over the clicked button.
            cmsWTagSynchronizing.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        private void fromID3v1ToID3v2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    // Both menu items share this code and differ only in the direction value
                    // passed last.
                    new TagSynchronizing(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage(), TagSynchronizingDirection.From1To2).Execute();
                }
            }
        }

        private void fromID3v2ToID3v1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    new TagSynchronizing(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage(), TagSynchronizingDirection.From2To1).Execute();
                }
            }
        }

        private void btnCharacterSubstitutionW_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                // Same dialog flow as the renaming variant, but the replacement is applied to the
                // checked tag fields.
                using (Writing.Features.CharacterSubstitutionDialog csd = new Writing.Features.CharacterSubstitutionDialog())
                {
                    if (csd.ShowDialog() == DialogResult.OK)
                    {
                        using (ProcessingForm pf = new ProcessingForm(this))
                        {
                            new Writing.Features.CharacterSubstitution(pf, _shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage(), csd.StringFrom, csd.StringTo).Execute();
                        }
                    }
                }
            }
        }

        private void btnFreeDB_Click(object sender, EventArgs e)
        {
            if (_shellForm.IsAnyDirectorySelected)
            {
                // The FreeDB form gets the same inputs as the writing operations plus the server
                // from preferences, and does its own processing while shown modally.
                using (FreeDBSearchingForm fsf = new FreeDBSearchingForm(_shellForm.SelectedDirectories[0], UserConfig.Default.SubDirs, UserConfig.Default.GetTagsUsage(), UserConfig.Default.Confirm, UserConfig.Default.NoWarning, TextsAndUsage(), UserConfig.Default.FreeDBServer))
                {
                    fsf.ShowDialog();
                }
            }
        }

        private void forumForUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three link items differ only in the address passed to OpenUrl.
            OpenUrl("http://forum.tagtool.example/");
        }

        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl("http://www.tagtool.example/");
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl("http://www.tagtool.example/donate-en.html");
        }

        private void checkForNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Used by both version-check menu items; a manual check reports an error or being up
            // to date, not only a newer version.
            PerformNewVersionCheck(true, true);
        }

        /// <summary>
        /// Po zobrazeni okna pripadne zkontrolujeme novou verzi
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs the check at startup only when enabled in preferences; it stays silent unless a
            // newer version exists.
            if (UserConfig.Default.NewVerAtStart)
            {
                PerformNewVersionCheck(false, true);
            }
        }

        private void btnGenerateM3UPlaylist_Click(object sender, EventArgs e)
        {
            // Like tag synchronizing, the sort menu is unattached and opens at the cursor.
            cmsSGenerateM3UPlaylist.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        private void inTrackOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of the five menu items maps to one M3UPlaylistSort value and shares the same
            // save-dialog flow.
            GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.Track);
        }

        private void inTitleOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.Title);
        }

        private void inAlbumAndTitleOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.AlbumTitle);
        }

        private void inDiscAndTrackOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.DiscTrack);
        }

        private void inAlphabeticalOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.Alphabetical);
        }

        /// <summary>
        /// Singleton
        /// </summary>
        public static MainForm Instance { get { if (_instance == null) _instance = new MainForm(); return _instance; } }
    }
}

/*
 * Gathers the rename options from the page's controls, shows a sample of the resulting file name,
 * and renames photo and then video files on a background task. InitRenameSettings is the single
 * place that reads the controls; both the preview in ResetSampleFileName and the run in
 * btnOK_Click use it. PhotoFileUtils and VideoFileUtils are built from those settings, their
 * file-list counts size the progress bar, and each FileRenamed event moves the bar forward by one.
 * The photoUtils and videoUtils fields are replaced whenever a valid folder is entered and again
 * at the start of each run.
 */
using PhotoCommon.Utils;

namespace PhotoFileRenameCore
{
    public partial class PhotoRenamePage : UserControl
    {
        private CancellationTokenSource tokenSource;
        private CancellationToken token;
        // PhotoFileUtils
        private PhotoFileUtils photoUtils;
        // VideoFileUtils
        private VideoFileUtils videoUtils;

        /// <summary>
        /// ResetSampleFileName must come after InitializeComponent because it reads the default
        /// checked options, which are date pattern 1 and the YYYYMMDD subdirectory.
        /// </summary>
        public PhotoRenamePage()
        {
            InitializeComponent();
            progressBarMain.Visible = false;
            ResetSampleFileName();
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            string srcPath = txtPath.Text;
            // A single file path is accepted as well as a directory; anything that exists neither
            // way stops here before any settings are built.
            if (!Directory.Exists(srcPath) && !File.Exists(srcPath))
            {
                txtPath.Focus();
                MessageBox.Show(FindForm(), $"请输入正确的照片文件路径！", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string msg = "立刻开始按照拍摄日期改名，是否继续？\r\n  1.本软件只修改文件名称，不对文件内容做任何修改。\r\n  2.如果您想备份原文件名文件，请自行备份，本软件将直接对指定目录下文件进行改名。";
            if (MessageBox.Show(FindForm(), msg, FindForm().Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // The whole page stays disabled until the task ends, so the options cannot change
            // while files are being renamed.
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            // 设置改名选项
            var sett = InitRenameSettings();
            // 照片改名工具
            photoUtils = new PhotoFileUtils(sett);
            // 视频改名工具
            videoUtils = new VideoFileUtils(sett);
            // 初始化进度条
            int maximum = photoUtils.PhotoFileList.Count + videoUtils.VideoFileList.Count;
            // The maximum is the sum of both lists, so with 120 photos and 30 videos it is 150 and
            // the bar is full after 150 FileRenamed calls.
            InitProgressBar(maximum);
            progressBarMain.Visible = true;
            // Handlers are attached only to these new instances; the ones built in
            // txtPath_TextChanged have none.
            photoUtils.FileRenamed += FileRenamed;
            videoUtils.FileRenamed += FileRenamed;
            tokenSource = new CancellationTokenSource();
            token = tokenSource.Token;
            // Photos are renamed completely before videos, in order, on the same worker.
            var action = new Action(() =>
            {
                // 改名照片文件.
                photoUtils.RenamePhotoFiles();
                // 改名视频文件.
                videoUtils.RenameVideoFiles();
            });
            await Task.Factory.StartNew(action, token);
            // Code after the await runs back on the UI thread, so it can touch the controls
            // directly.
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            MessageBox.Show(FindForm(), $"已经全部改名结束！", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            progressBarMain.Value = 0;
            progressBarMain.Visible = false;
        }

        /// <summary>
        /// 文件改名事件
        /// </summary>
        /// <param name="fileName"></param>
        private void FileRenamed(string fileName)
        {
            // FileRenamed is raised from the worker task, so the increment is posted to the UI
            // thread with BeginInvoke rather than run in place.
            Action action = () =>
            {
                progressBarMain.Value++;
            };
            progressBarMain.BeginInvoke(action);

        }

        /// <summary>
        /// 初始化格式化选项信息
        /// </summary>
        /// <returns></returns>
        private RenameSettingsModel InitRenameSettings()
        {
            var settings = new RenameSettingsModel
            {
                SrcFilePath = txtPath.Text,
                ContainsSubFolder = chkContainsSubFolder.Checked,
                Prefix = txtPrefix.Text,
                Suffix = txtSuffix.Text,
                PhotoMark = txtMark.Text,
            };
            // The first checked radio button wins, and its display text is used as the format
            // string itself; pattern 4 passes null instead of a format.
            if (rdoFileNameDateTimePattern1.Checked)
            {
                settings.FileNameDateTimePattern = rdoFileNameDateTimePattern1.Text;
            }
            else if (rdoFileNameDateTimePattern2.Checked)
            {
                settings.FileNameDateTimePattern = rdoFileNameDateTimePattern2.Text;
            }
            else if (rdoFileNameDateTimePattern3.Checked)
            {
                settings.FileNameDateTimePattern = rdoFileNameDateTimePattern3.Text;
            }
            else if (rdoFileNameDateTimePattern4.Checked)
            {
                settings.FileNameDateTimePattern = null;
            }
            // No branch covers the None button, so SubDirectoryDatePattern keeps whatever default
            // the model gives it.
            if (rdoSubDirectoryDatePatternYYYYMMDD.Checked)
            {
                settings.SubDirectoryDatePattern = rdoSubDirectoryDatePatternYYYYMMDD.Text;
            }
            else if (rdoSubDirectoryDatePatternYYYYMM.Checked)
            {
                settings.SubDirectoryDatePattern = rdoSubDirectoryDatePatternYYYYMM.Text;
            }
            else if (rdoSubDirectoryDatePatternYYYY.Checked)
            {
                settings.SubDirectoryDatePattern = rdoSubDirectoryDatePatternYYYY.Text;
            }
            settings.PrefixUseOrgFileName = chkUseOrgFileNameForPrefix.Checked;
            settings.SuffixUseOrgFileName = chkUseOrgFileNameForSuffix.Checked;
            settings.DeleteOriginalDirectory = chkDeleteOriginalDirectory.Checked;
            // The folder names for photos without a date and for moved videos are fixed here and
            // cannot be set from the page.
            settings.MoveToNoDateTimePhotosDirectoryName = "日期未知";
            settings.VideoFileRename = chkRenameVideoFile.Checked;
            settings.MoveToVideoDirectory = chkMoveToVideoDirectory.Checked;
            settings.MoveToVideoDirectoryName = "视频";

            return settings;
        }

        /// <summary>
        /// 根据照片文件数目初始化进度条
        /// </summary>
        /// <param name="maximum"></param>
        private void InitProgressBar(int maximum)
        {
            // Value is reset to 0 before the range changes so the bar starts empty for every new
            // count.
            progressBarMain.Value = 0;
            progressBarMain.Minimum = 0;
            progressBarMain.Maximum = maximum;
        }

        private void ResetSampleFileName()
        {
            var settings = InitRenameSettings();
            settings.SampleDisplay = true;
            // SampleDisplay together with a made-up file and the current time stands in for a real
            // photo and its shooting date, so the preview works before any folder is chosen.
            lblFileNameSample.Text = PhotoFileUtils.GetNewFileName(new FileInfo("原文件名.jpg"), DateTime.Now, settings);
        }

        /// <summary>
        /// 浏览目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            // An empty path opens the dialog at the user's Pictures folder; otherwise it opens at
            // the typed path.
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                fbdSelectFolder.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
            else
            {
                fbdSelectFolder.SelectedPath = txtPath.Text;
            }
            if (fbdSelectFolder.ShowDialog(FindForm()) == DialogResult.OK)
            {
                txtPath.Text = fbdSelectFolder.SelectedPath;
            }
        }

        /// <summary>
        /// 日期格式变化时重新刷新示例文件名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fileNameSetting_Changed(object sender, EventArgs e)
        {
            ResetSampleFileName();
        }

        /// <summary>
        /// 路径改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            // Only an existing directory is counted here; a file path or partial text leaves the
            // progress bar unchanged until OK is pressed.
            if (Directory.Exists(txtPath.Text))
            {
                // 设置改名选项
                var sett = InitRenameSettings();
                // 照片改名工具
                photoUtils = new PhotoFileUtils(sett);
                // 视频改名工具
                videoUtils = new VideoFileUtils(sett);
                int maximum = photoUtils.PhotoFileList.Count + videoUtils.VideoFileList.Count;
                // 初始化进度条
                InitProgressBar(maximum);
            }
        }
    }
}

/*
 * Lets the user pick a source folder and a destination folder, choose between a fixed pixel size
 * and a percentage, and then split every image found in batch. btnOK_Click checks both folders and
 * refuses identical ones. It then sends log output to the rich text box, builds an option from the
 * controls through GetOption, and splits each image in turn with awaited calls. The two mode radio
 * buttons share one handler, which switches the unit suffix and maximum of the width and height
 * inputs. The constructor calls that handler once so the inputs match the default fixed-size
 * choice.
 */
using Fenratra.Core.Utils;
using NLog;
using PhotoCommon.Models;
using PhotoCommon.Utils;
using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Utils;

namespace PictureResizeCore
{
    public partial class PictureSplitPage : UserControl
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();
        public PictureSplitPage()
        {
            InitializeComponent();
            lblTitle.Text = "图片切割工具";
            // Passing nulls works because the handler reads only the radio button state, never its
            // arguments.
            this.rdoFixSize_CheckedChanged(null, null); //init
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            String pictureFileDir = txtPath.Text;
            if (!Directory.Exists(pictureFileDir))
            {
                txtPath.Focus();
                MessageBox.Show(this.FindForm(), "请输入正确的图片文件路径!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var saveToDir = txtSaveToDir.Text;
            if (!Directory.Exists(saveToDir))
            {
                txtSaveToDir.Focus();
                MessageBox.Show(this.FindForm(), "请输入正确的保存路径!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(saveToDir))
            {
                Directory.CreateDirectory(saveToDir);
            }

            if (PathUtils.IsSamePath(pictureFileDir, saveToDir))
            {
                MessageBox.Show(this.FindForm(), "源文件夹和目标文件夹不能相同!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The log is redirected before the first logger call so that every message of this run
            // appears in the box.
            LogBoxUtils.SetConsoleOutput(rtbLog);
            logger.Info("开始批量切割图片...");

            PictureSplitOption option = GetOption();
            // Checks beyond folder existence come from the option itself; every message is logged,
            // but only the first is shown in the dialog.
            if (option.ErrorMessages.Any())
            {
                option.ErrorMessages.ForEach(x => { logger.Error(x); });
                MessageBox.Show(this.FindForm(), option.ErrorMessages.First(), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Info("图片切割失败！");
                return;
            }

            var listPictureFiles = ImageUtils.GetImageFiles(option.PictureFileDir, option.ContainsSubFolder);


            // An unregistered copy processes only the first FreeUseCount files of the enumeration:
            // with 5 images and a count of 3, three are split.
            if (!GlobalData.SoftwareInfo.IsRegistered())
            {
                listPictureFiles = listPictureFiles.Take(GlobalData.SoftwareInfo.FreeUseCount);
            }
            foreach (var imageFile in listPictureFiles)
            {
                logger.Info($"开始切割：{imageFile}");
                // Images are split one at a time, and awaiting each split hands control back to
                // the UI thread between files.
                var newPaths = await ImageUtils.SplitAsync(option, imageFile);
                logger.Info("切割后文件：" + String.Join(Environment.NewLine, newPaths));
            }

            logger.Info("批量切割图片结束。");
        }

        private PictureSplitOption GetOption()
        {
            var option = new PictureSplitOption()
            {
                PictureFileDir = txtPath.Text,
                ContainsSubFolder = chkContainsSubFolder.Checked,
                PictureFileSaveToDir = txtSaveToDir.Text,
            };
            if (rdoFixSize.Checked)
            {
                option.PhotoResizeType = PhotoResizeType.FixSize;
            }
            else
            {
                option.PhotoResizeType = PhotoResizeType.Rate;
            }
            // Convert.ToInt32 rounds the decimal input; in rate mode these values are percentages
            // capped at 100 by the handler below.
            option.Width = Convert.ToInt32(nudWidth.Value);
            option.Height = Convert.ToInt32(nudHeight.Value);

            return option;


        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPath.Text))
            {
                // With an empty path, browsing starts at the user's Pictures folder.
                fbdSelectFolder.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
            else
            {
                fbdSelectFolder.SelectedPath = txtPath.Text;
            }
            var dialogResult = fbdSelectFolder.ShowDialog(this.FindForm());

            if (dialogResult == DialogResult.OK)
            {
                txtPath.Text = fbdSelectFolder.SelectedPath;
            }
        }

        private void btnSaveToDir_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSaveToDir.Text))
            {
                // The dialog is shared with the source picker and keeps its last path, so it is
                // cleared here rather than left on the source folder.
                fbdSelectFolder.SelectedPath = String.Empty;
            }
            else
            {
                fbdSelectFolder.SelectedPath = txtSaveToDir.Text;
            }
            var dialogResult = fbdSelectFolder.ShowDialog(this.FindForm());

            if (dialogResult == DialogResult.OK)
            {
                txtSaveToDir.Text = fbdSelectFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Both radio buttons raise this, so one click runs it twice; each run reads the current
        /// Checked state and gives the same result.
        /// </summary>
        private void rdoFixSize_CheckedChanged(object sender, EventArgs e)
        {
            int maxSize = 100000;

            int maxRate = 100;
            if (rdoFixSize.Checked)
            {
                nudWidth.SuffixText = "px";
                nudHeight.SuffixText = "px";
                nudWidth.Maximum = maxSize;
                nudHeight.Maximum = maxSize;
            }
            else
            {
                nudWidth.SuffixText = "%";
                nudHeight.SuffixText = "%";
                nudWidth.Maximum = maxRate;
                nudHeight.Maximum = maxRate;
            }

        }
    }
}

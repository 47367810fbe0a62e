/*
 * Batch-resizes the images in a source folder and writes the results to a separate save folder.
 * The constructor and the radio and checkbox handlers keep the size, cut and margin inputs
 * enabled, visible and labelled to match the chosen mode. On OK, the click handler checks both
 * folders, builds a PhotoReSizeOption from the controls through GetOption and stops if that option
 * carries errors. Otherwise it resizes each found image in turn, awaiting each one, and writes
 * progress to the log box. Unregistered copies process only a limited number of files.
 */
using AntdUI;
using Fenratra.Core.Utils;
using NLog;
using PhotoCommon.Models;
using PhotoCommon.Utils;
using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Utils;

namespace PictureResizeCore
{
    /// <summary>
    /// 选择修改的图片尺寸
    /// </summary>
    public partial class PictureDimensionsPage : UserControl
    {
        //日志输出
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 选择修改的图片尺寸
        /// </summary>
        public PictureDimensionsPage()
        {
            InitializeComponent();

            lblTitle.Text = "图片尺寸(分辨率)修改工具";
            // Neither handler reads its arguments, so nulls are fine; the calls bring the margin
            // controls into line with the starting checkbox and radio states.
            chkMarginPic_CheckedChanged(null, null);
            rdoAddMargin_CheckedChanged(null, null);
            // Selects the second of the three items each combo loads from resources, so a cut
            // position is already chosen before the user picks the cut mode.
            cboCutLR.SelectedIndex = 1;
            cboCutTB.SelectedIndex = 1;
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
       

            //图片文件夹
            string picFoldDir = txtPath.Text;
            // The source folder is checked before the target. Each failure focuses the bad field,
            // shows an error owned by the host form and returns before any work starts.
            if (!Directory.Exists(picFoldDir))
            {
                txtPath.Focus();
                MessageBox.Show(FindForm(), "请输入正确的图片文件路径!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string saveToDir = txtSaveToDir.Text;
            if (!Directory.Exists(saveToDir))
            {
                txtSaveToDir.Focus();
                MessageBox.Show(FindForm(), "请输入正确的保存路径!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(saveToDir))
            {
                Directory.CreateDirectory(saveToDir);
            }
            // Runs only once both folders exist, and refuses to write results into the source
            // folder.
            if (picFoldDir.IsSamePath(saveToDir))
            {
                MessageBox.Show(FindForm(), "源文件夹和目标文件夹不能相同!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Done before the first logger call, so whatever this sets up for rtbLog is in place
            // for the start message and for any option errors.
            LogBoxUtils.SetConsoleOutput(rtbLog);
            logger.Info("开始批量调整图片尺寸...");
            PhotoReSizeOption option = GetOption();
            // Every error is logged, but only the first is shown in the message box. Here the only
            // error GetOption adds is a missing margin background image.
            if (option.ErrorMessages.Any())
            {
                option.ErrorMessages.ForEach(x => logger.Error(x));
                MessageBox.Show(FindForm(), option.ErrorMessages.First(), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Info("图片尺寸调整失败！");
                return;
            }
            var files = ImageUtils.GetImageFiles(option.PictureFileDir, option.ContainsSubFolder);
            //试用版只能操作指定个数的图片文件
            if (!GlobalData.SoftwareInfo.IsRegistered())
            {
                // Take keeps the first FreeUseCount files in enumeration order. For example, with
                // a limit of 10 and 25 images found, only the first 10 are resized.
                files = files.Take(GlobalData.SoftwareInfo.FreeUseCount);
            }

            // Files are handled one after another. Each await returns to the UI thread, so the
            // page keeps repainting and the log keeps updating between files.
            foreach (string item in files)
            {
                logger.Info("开始调整：" + item);
                string saveFilePath = await ImageUtils.ResizeAsync(option, item);
                logger.Info("调整后文件：" + saveFilePath);
            }

            logger.Info("批量调整图片尺寸结束。");

        }

        /// <summary>
        /// Copies every setting from the controls into a new option, setting only the fields that
        /// belong to the chosen method. Problems are added to ErrorMessages instead of being
        /// thrown, and the caller checks that list.
        /// </summary>
        private PhotoReSizeOption GetOption()
        {
            PhotoReSizeOption result = new PhotoReSizeOption()
            {
                PictureFileDir = txtPath.Text,
                ContainsSubFolder = chkContainsSubFolder.Checked,
                PictureFileSaveToDir = txtSaveToDir.Text,
            };

            // Any state other than rdoFixSize being checked maps to Rate.
            if (rdoFixSize.Checked)
            {
                result.PhotoResizeType = PhotoResizeType.FixSize;
            }
            else
            {
                result.PhotoResizeType = PhotoResizeType.Rate;
            }
            // The controls limit values to 5..100000, so the conversion to int cannot overflow. In
            // Rate mode the values are percentages, e.g. 100 keeps the original size and 50
            // halves it.
            result.LongSize = Convert.ToInt32(nudLongSize.Value);
            result.ShortSize = Convert.ToInt32(nudShortSize.Value);

            // The three method radios share groupBoxSize, so only one can be checked at a time;
            // rdoStretch starts checked.
            if (rdoStretch.Checked)
            {
                //拉伸
                result.PhotoResizeMethod = PhotoResizeMethod.Stretch;
            }
            else if (rdoCut.Checked)
            {
                //裁剪
                result.PhotoResizeMethod = PhotoResizeMethod.Cut;
                // Matching uses the display text. Any other item, including no selection, falls
                // through to Center.
                if (Equals(cboCutLR.SelectedItem, "仅左侧"))
                {
                    result.CutLeftRight = CutLeftRight.Left;
                }
                else if (Equals(cboCutLR.SelectedItem, "仅右侧"))
                {
                    result.CutLeftRight = CutLeftRight.Right;
                }
                else
                {
                    result.CutLeftRight = CutLeftRight.Center;
                }
                // The same text matching applies here. Any other item falls through to Center.
                if (Equals(cboCutTB.SelectedItem, "仅上侧"))
                {
                    result.CutTopBottom = CutTopBottom.Top;
                }
                else if (Equals(cboCutTB.SelectedItem, "仅下侧"))
                {
                    result.CutTopBottom = CutTopBottom.Bottom;
                }
                else
                {
                    result.CutTopBottom = CutTopBottom.Center;
                }
            }
            else if (rdoAddMargin.Checked)
            {
                //余白扩大
                result.PhotoResizeMethod = PhotoResizeMethod.AddMargin;
                if (chkMarginPic.Checked)
                {
                    // ImageLocation is set only by pbMarginPic_Click. If no picture was chosen, or
                    // the file has since been removed, File.Exists fails and an error is recorded.
                    result.BackGroundImageFile = pbMarginPic.ImageLocation;
                    if (!File.Exists(result.BackGroundImageFile))
                    {
                        result.ErrorMessages.Add("未指定余白背景图片。");
                    }
                }
                else
                {
                    // The button's BackColor doubles as the stored margin color. It starts as
                    // white and is changed only by btnMarginColor_Click.
                    result.BackGroundColor = btnMarginColor.BackColor;
                }
            }

            return result;
        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                // An empty path opens the dialog in the user's Pictures folder. Otherwise it opens
                // at whatever text was typed.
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

        private void btnSaveToDir_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSaveToDir.Text))
            {
                fbdSelectFolder.SelectedPath = string.Empty;
            }
            else
            {
                fbdSelectFolder.SelectedPath = txtSaveToDir.Text;
            }
            if (fbdSelectFolder.ShowDialog(FindForm()) == DialogResult.OK)
            {
                txtSaveToDir.Text = fbdSelectFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Both mode radios raise this event, so one switch runs it twice, once for the radio being
        /// unchecked and once for the one being checked. Both runs test rdoFixSize, so they give
        /// the same result. The user's values are reset each time, for example to 100/100 percent
        /// (the original size) in rate mode.
        /// </summary>
        private void rdoFixSize_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoFixSize.Checked)
            {
                lblLong.Text = "长边(px)";
                lblShort.Text = "短边(px)";
                nudLongSize.Value = 1216;
                nudShortSize.Value = 800;
            }
            else
            {
                lblLong.Text = "长边(%)";
                lblShort.Text = "短边(%)";
                nudLongSize.Value = 100;
                nudShortSize.Value = 100;
            }
        }

        private void btnMarginColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btnMarginColor.BackColor;
            // A new dialog opens at the current color each time. Cancel leaves the color
            // unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnMarginColor.BackColor = dlg.Color;
            }
        }

        private void chkMarginPic_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the picture box and the color button is visible, and that one is
            // docked to fill gbMargin.
            pbMarginPic.Visible = chkMarginPic.Checked;
            btnMarginColor.Visible = !chkMarginPic.Checked;
            if (chkMarginPic.Checked)
            {
                gbMargin.Text = "图片余白(选择图片)";
                pbMarginPic.Dock = DockStyle.Fill;
            }
            else
            {
                gbMargin.Text = "颜色余白(选择颜色)";
                btnMarginColor.Dock = DockStyle.Fill;
            }
        }

        private void pbMarginPic_Click(object sender, EventArgs e)
        {
            string file = DialogUtils.ShowOpenFileDialog(FindForm(), "图片文件|*.jpg;*.png;*.bmp", this.Text, "", null);
            // File.Exists returns false for an empty or null result, so cancelling the dialog
            // keeps the previous picture.
            if (File.Exists(file))
            {
                pbMarginPic.ImageLocation = file;
            }
        }

        private void rdoAddMargin_CheckedChanged(object sender, EventArgs e)
        {
            // The margin inputs can be used only in add-margin mode. CheckedChanged also fires
            // when the radio is unchecked, so they are disabled again when another method is
            // chosen.
            chkMarginPic.Enabled = rdoAddMargin.Checked;
            gbMargin.Enabled = rdoAddMargin.Checked;
        }

        private void rdoCut_CheckedChanged(object sender, EventArgs e)
        {
            // The same pattern as above: the cut-position combos are usable only while the cut
            // method is selected.
            panelForRdoCut.Enabled = rdoCut.Checked;
        }
    }
}

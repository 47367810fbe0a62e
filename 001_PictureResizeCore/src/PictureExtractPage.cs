/*
 * Batch-crops every image in a chosen folder into the areas drawn over a preview picture, writing
 * the pieces to a second folder. Opening a file loads it into the preview; once loading completes,
 * ChangeZoom sizes the box from the zoom percentage. The cut-area dialog edits a copy of
 * _detectAreas, and the Paint handler outlines those areas on the preview. On OK the two folders
 * are checked, an option is built from the controls and _detectAreas, and each image is extracted
 * in turn while NLog output goes to rtbLog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;
using PhotoCommon.Models;
using PhotoCommon.Utils;
using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Utils;
using System.IO;

namespace PictureResizeCore
{
    public partial class PictureExtractPage : UserControl
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The current cut areas, shared by the preview overlay and the extraction option. It is
        /// replaced whole after the dialog returns OK, never edited in place.
        /// </summary>
        PictureBlocks _detectAreas = new PictureBlocks();

        public PictureExtractPage()
        {
            InitializeComponent();

            // Zoom stretches the image to fit the box while keeping its aspect ratio, so resizing
            // the box in ChangeZoom is what zooms the picture.
            pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;

            lblTitle.Text = "图片批量截取工具";
        }

        /// <summary>
        /// Both folders must exist before logging starts or any option is built; each failed check
        /// focuses the offending input and returns.
        /// </summary>
        private async void btnOK_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtPath.Text))
            {
                txtPath.Focus();
                MessageBox.Show(FindForm(), "请输入正确的图片文件路径!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var saveDir = txtSaveToDir.Text;
            if (!Directory.Exists(saveDir))
            {
                txtSaveToDir.Focus();
                MessageBox.Show(FindForm(), "请输入正确的保存路径!", FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //开启日志输出
            rtbLog.SetConsoleOutput();

            logger.Info($"开始批量截取图片...");

            //获取参数
            PictureExtractOption option = GetOption();
            // Any reported error stops the run before a file is touched; all messages are logged,
            // but only the first is shown in the dialog.
            if (option.ErrorMessages.Any())
            {
                option.ErrorMessages.ForEach(x => logger.Error(x));
                MessageBox.Show(FindForm(), option.ErrorMessages.First(), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Info($"图片截取失败！");
                return;
            }

            //待截取图片路径
            var files = ImageUtils.GetImageFiles(option.PictureFileDir, option.ContainsSubFolder);

            //判断是否注册
            if (!GlobalData.SoftwareInfo.IsRegistered())
            {
                // An unregistered copy processes only the first FreeUseCount images from the list,
                // e.g. 3 of 10.
                files = files.Take(GlobalData.SoftwareInfo.FreeUseCount);
            }
            foreach (var img in files)
            {
                logger.Info($"开始截取：{img}");
                // Each await finishes before the next image starts, so images are handled one at a
                // time.
                var rst = await ImageUtils.ExtractAsync(option, img);
                logger.Info($"截取后文件：{string.Join(Environment.NewLine, rst)}");
            }

            logger.Info($"图片批量截取结束。");
        }
        private PictureExtractOption GetOption()
        {
            // Blocks receives the field's current object itself, not a copy.
            return new PictureExtractOption
            {
                PictureFileDir = txtPath.Text,
                ContainsSubFolder = chkContainsSubFolder.Checked,
                PictureFileSaveToDir = txtSaveToDir.Text,
                Blocks = _detectAreas,
            };
        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                // With no path yet, browsing starts in the user's Pictures folder.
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

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            var dstFile = DialogUtils.ShowOpenFileDialog(FindForm(), "图片文件|*.jpg;*.jpeg;*.png;*.bmp", string.Empty, string.Empty, null);
            // File.Exists is false for an empty or null result, so a cancelled dialog leaves the
            // preview unchanged.
            if (File.Exists(dstFile))
            {
                // Undocking and pinning the box at the panel's origin lets its Size follow the
                // zoom instead of the panel.
                pictureBoxPreview.Dock = DockStyle.None;
                pictureBoxPreview.Location = new Point(0, 0);
                pictureBoxPreview.ImageLocation = dstFile;
            }
        }

        private void btnSetCutAreas_Click(object sender, EventArgs e)
        {
            PictureAreaForm dlg = new PictureAreaForm();
            // The dialog gets a clone, so cancelling leaves the current areas untouched.
            dlg.SetAreas(_detectAreas.Clone());
            dlg.Icon = FindForm().Icon;
            if (!string.IsNullOrEmpty(pictureBoxPreview.ImageLocation))
            {
                dlg.ImgFile = pictureBoxPreview.ImageLocation;
            }
            if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
            {
                _detectAreas = dlg.PictureBlocks;
                // Forces a repaint so the new outlines appear.
                pictureBoxPreview.Invalidate();
            }
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBoxPreview.Image == null)
            {
                return;
            }
            // Areas are scaled against the box's current size on every repaint, so the outlines
            // track each zoom change.
            var blocks = _detectAreas.GetBlocksByRate(pictureBoxPreview.Size);
            foreach (var block in blocks)
            {
                using var pen = new Pen(Color.Red, 2);
                e.Graphics.DrawRectangle(pen, block.Value);
            }
        }

        private decimal GetZoomRate()
        {
            // Converts the percentage to a factor: 125 becomes 1.25.
            return numImgZoomRate.Value / 100;
        }

        private void ChangeZoom()
        {
            var rate = GetZoomRate();
            var img = pictureBoxPreview.Image;
            if (img == null)
            {
                return;
            }
            // An 800x600 image at 1.25 gives a 1000x750 box; the int casts drop any fraction.
            pictureBoxPreview.Size = new Size((int)(img.Width * rate), (int)(img.Height * rate));
        }

        private void btnZoomUp_Click(object sender, EventArgs e)
        {
            // The changed value raises ValueChanged, which resizes the preview.
            numImgZoomRate.Value += 5;
        }

        private void btnZoomDn_Click(object sender, EventArgs e)
        {
            numImgZoomRate.Value -= 5;
        }

        private void numImgZoomRate_ValueChanged(object sender, AntdUI.DecimalEventArgs e)
        {
            ChangeZoom();
        }

        private void pictureBoxPreview_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // ChangeZoom returns early while Image is null, so the box is sized again once the
            // image has actually loaded.
            ChangeZoom();
        }
    }
}

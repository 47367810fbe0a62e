/*
 * Batch-shrinks the image files in a chosen folder so that each written copy fits under a size
 * limit given in KB. The OK handler checks the source and destination folders and builds a
 * PhotoReSizeOption. It then lists the image files, capping the count when the software is
 * unregistered, and sends each file to OptimizeImageToTargetSize under a matching destination
 * path. That method loops, shrinking the picture and lowering JPEG quality on each round, with
 * ResizeImage and SaveJpegWithQuality encoding to memory until the result fits or the longest side
 * reaches 100 px. Progress and per-file failures go through the shared static logger.
 */
using Fenratra.Core.Utils;

using NLog;

using PhotoCommon.Models;
using PhotoCommon.Utils;
using PictureResizeCore;
using DranoNiaCommon;
using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Utils;

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

using Image = System.Drawing.Image;

namespace PictureResizeCore
{
    public partial class PictureFileSizePage : UserControl
    {
        /// <summary>
        /// Shared by every instance and by the static helpers; all progress and error lines in
        /// btnOK_Click are written here.
        /// </summary>
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        public PictureFileSizePage()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so this text replaces whatever the resources
            // applied to the label.
            lblTitle.Text = "图片大小缩小工具";
        }
        #region 按钮事件
        /// <summary>
        /// Each check shows an error and returns before any file is read, so a failed check leaves
        /// the destination untouched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //检查参数
            string rootDir = this.txtPath.Text;
            if (!Directory.Exists(rootDir))
            {
                txtPath.Focus();
                MessageBox.Show(FindForm(), "请输入正确的图片文件路径!", this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string saveToDir = this.txtSaveToDir.Text;
            if (!Directory.Exists(saveToDir))
            {
                txtSaveToDir.Focus();
                MessageBox.Show(FindForm(), "请输入正确的保存路径!", this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(saveToDir))
            {
                Directory.CreateDirectory(saveToDir);
            }
            // Compared only after both folders are known to exist.
            if (PathUtils.IsSamePath(rootDir, saveToDir))
            {
                MessageBox.Show(FindForm(), "源文件夹和目标文件夹不能相同!", this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.rtbLog.SetConsoleOutput();
            logger.Info("开始批量缩小图片大小...");
            //缩小图片
            PhotoReSizeOption option = GetOption();
            // Every error message is logged, but only the first one is shown in the message box.
            if (option.ErrorMessages.Any())
            {
                option.ErrorMessages.ForEach(x => logger.Error(x));
                MessageBox.Show(FindForm(), option.ErrorMessages.First(), this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Info("图片缩小失败！");
                return;
            }
            IEnumerable<string> files = ImageUtils.GetImageFiles(option.PictureFileDir, option.ContainsSubFolder);
            // Take is lazy, so an unregistered copy processes only the first FreeUseCount files in
            // the enumeration order.
            if (!GlobalData.SoftwareInfo.IsRegistered())
            {
                files = files.Take(GlobalData.SoftwareInfo.FreeUseCount);
            }
            // The designer limits this value to 10 through 200000 with a default of 300, and it is
            // read as KB.
            var newSize = Convert.ToInt64(txtNewFileSize.Value);
            foreach (string file in files)
            {
                logger.Info("开始缩小：" + file);
                // The output path comes from the file's place under the source folder. It is then
                // passed through FileNameAddNoIfExists before anything is written.
                string newFilePath = PathUtils.GetNewFilePath(option.PictureFileDir, file, option.PictureFileSaveToDir);
                newFilePath = FileUtils.FileNameAddNoIfExists(newFilePath);
                // Each file has its own try block, so one unreadable image is logged and the batch
                // moves on.
                try
                {
                    OptimizeImageToTargetSize(file, newFilePath, newSize);
                    logger.Info("缩小后文件：" + newFilePath);
                }
                catch (Exception ex)
                {
                    logger.Error("缩小失败：" + file + " " + ex.Message);
                }
            }
            logger.Info("批量缩小图片大小结束。");
        }
        private PhotoReSizeOption GetOption()
        {
            return new PhotoReSizeOption()
            {
                PictureFileDir = this.txtPath.Text,
                ContainsSubFolder = this.chkContainsSubFolder.Checked,
                PictureFileSaveToDir = this.txtSaveToDir.Text,
            };
        }

        /// <summary>
        /// Starts the dialog in the user's Pictures folder when the box is empty, or otherwise at
        /// the typed path.
        /// </summary>
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtPath.Text))
            {
                fbdSelectFolder.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
            else
            {
                fbdSelectFolder.SelectedPath = this.txtPath.Text;
            }
            if (fbdSelectFolder.ShowDialog(FindForm()) == DialogResult.OK)
            {
                this.txtPath.Text = fbdSelectFolder.SelectedPath;
            }
        }

        private void btnSaveToDir_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtSaveToDir.Text))
            {
                // Unlike the source browser, this dialog gets no default folder for an empty box.
                fbdSelectFolder.SelectedPath = string.Empty;
            }
            else
            {
                fbdSelectFolder.SelectedPath = this.txtSaveToDir.Text;
            }
            if (fbdSelectFolder.ShowDialog(FindForm()) == DialogResult.OK)
            {
                this.txtSaveToDir.Text = fbdSelectFolder.SelectedPath;
            }
        }
        #endregion

        /// <summary>
        /// 压缩图片到指定大小（单位：KB）
        /// </summary>
        /// <param name="inputPath">原图路径</param>
        /// <param name="outputPath">输出路径</param>
        /// <param name="targetSizeKB">目标最大KB数</param>
        public static void OptimizeImageToTargetSize(string inputPath, string outputPath, long targetSizeKB)
        {
            using (Image image = Image.FromFile(inputPath))
            {
                long inputSize = new FileInfo(inputPath).Length;

                // The target is compared in bytes, so 300 KB means 307200 bytes. A file already
                // within the limit, or one whose longest side is already at the 100 px floor, is
                // copied unchanged in its own format instead of being re-encoded as JPEG.
                if (inputSize <= targetSizeKB * 1024 || Math.Max(image.Width, image.Height) <= 100)
                {
                    //原图已经小于目标大小，直接复制
                    File.Copy(inputPath, outputPath, true);
                    return;
                }

                // Tracing a 4000x3000 photo: round 1 gives 3840x2880 at quality 99, and round n
                // uses scale 0.96^n. The longest side reaches 100 after 91 rounds, and quality
                // bottoms out at 10 from round 90 on.
                int quality = 100;
                int maxDimension = Math.Max(image.Width, image.Height);
                double scale = 1.0;

                while (inputSize > targetSizeKB * 1024 && maxDimension > 100)
                {
                    // A fresh stream each round means ms.Length measures only this round's
                    // encoding.
                    using var ms = new MemoryStream();

                    scale *= 0.96; // 每轮缩小4%
                    // The size is always taken from the original image times the running scale, so
                    // truncation does not pile up from round to round.
                    int newWidth = (int)(image.Width * scale);
                    int newHeight = (int)(image.Height * scale);
                    // maxDimension follows the real longest side and never drops below 100, so the
                    // loop exit and the final write both hinge on hitting exactly 100.
                    maxDimension = Math.Max(100, Math.Max(newWidth, newHeight));
                    quality = Math.Max(10, quality - 1); // 质量最低降到10

                    using var resizedImage = ResizeImage(image, newWidth, newHeight);
                    SaveJpegWithQuality(resizedImage, ms, quality);
                    // inputSize is reused to hold the encoded size, which drives the while test on
                    // the next round.
                    inputSize = ms.Length;

                    // This is the same test as the while condition, negated, so every way out of
                    // the loop passes through this write.
                    if (inputSize <= targetSizeKB * 1024 || maxDimension <= 100)
                    {
                        // 写入文件
                        using var fs = File.Create(outputPath);
                        // Save leaves the stream at its end, so it must be rewound before copying.
                        ms.Position = 0;
                        ms.CopyTo(fs);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the whole source into a new bitmap of the requested size; the caller owns and
        /// disposes the result.
        /// </summary>
        private static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            ImageFileUtils.CopyResolution(image, destImage);
            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using var wrapMode = new ImageAttributes();
                // TileFlipXY mirrors pixels past the edge, which stops the bicubic filter from
                // blending in a dark fringe at the borders.
                wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
            }
            return destImage;
        }

        private static void SaveJpegWithQuality(Image image, Stream stream, int quality)
        {
            // A single Quality parameter, 10 to 100 as supplied by the loop, controls the JPEG
            // compression level.
            var encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);

            var jpegCodec = GetEncoderInfo("image/jpeg");

            image.Save(stream, jpegCodec, encoderParams);
        }

        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Returns the first installed encoder whose MIME type matches exactly.
            return ImageCodecInfo.GetImageEncoders().FirstOrDefault(codec => codec.MimeType == mimeType);
        }
    }
}

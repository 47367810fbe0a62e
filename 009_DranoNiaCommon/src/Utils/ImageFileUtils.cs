/*
 * Crops, orients, rotates and saves System.Drawing images. CopyImage clamps a rectangle to the
 * image bounds and clones that area. LoadImageWithOrientation reads an image from a path, a stream
 * or an Image and applies its orientation property in place. It then returns a new Bitmap, to
 * which CopyResolution copies the source DPI. SaveImageWithHighQuality chooses the encoder from
 * the file extension, using IsJpg, IsPng and GetEncoderInfo.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace DranoNiaCommon.Utils
{
    public static class ImageFileUtils
    {
        public static Bitmap CopyImage(Image source, Rectangle cropArea)
        {
            if (source == null)
            {
                return null;
            }
            // A non-Bitmap source is first drawn into a temporary Bitmap so that Clone is
            // available. The temporary Bitmap is disposed when the method returns, after Clone has
            // built the result.
            using var copy = source is Bitmap ? null : new Bitmap(source);
            var bitmap = source as Bitmap ?? copy;
            var area = cropArea;
            // Worked example for a 100×80 image and area (-10, 20, 50, 100). X becomes 0 while
            // Width stays 50. Bottom is then 120, which is more than 80, so Height becomes 60. The
            // result is a 50×60 crop at (0, 20).
            if (area.X < 0)
            {
                area.X = 0;
            }
            if (area.Y < 0)
            {
                area.Y = 0;
            }
            // An area whose start lies at or beyond the right or bottom edge has nothing to copy,
            // so the method returns null.
            if (area.X >= source.Width)
            {
                return null;
            }
            if (area.Y >= source.Height)
            {
                return null;
            }
            if (area.Right > source.Width)
            {
                area.Width = source.Width - area.X;
            }
            if (area.Bottom > source.Height)
            {
                area.Height = source.Height - area.Y;
            }
            // After clamping, an area narrower or shorter than 5 pixels returns null. This
            // includes zero or negative sizes, so a tiny or accidental selection gives no image.
            if (area.Width < 5 || area.Height < 5)
            {
                return null;
            }
            //复制选择区域到新Bitmap
            return bitmap.Clone(area, bitmap.PixelFormat);
        }

        public static Image LoadImageWithOrientation(string filePath)
        {
            // The loaded image is disposed here, and the Bitmap built from it is what the caller
            // receives.
            using (Image image = Image.FromFile(filePath))
            {
                return LoadImageWithOrientation(image);
            }
        }

        public static Image LoadImageWithOrientation(Stream stream)
        {
            // The stream is not disposed here; the caller still owns it.
            using (Image image = Image.FromStream(stream))
            {
                return LoadImageWithOrientation(image);
            }
        }

        public static Image LoadImageWithOrientation(Image originalImage)
        {
            // Nothing is turned unless property 0x0112 is present. Its first byte selects the
            // transform. A value of 1, or any value outside 2–8, leaves the pixels as they are,
            // but the property is still removed.
            if (Array.IndexOf(originalImage.PropertyIdList, 0x0112) > -1)
            {
                byte orientation = (originalImage.GetPropertyItem(0x0112)).Value[0];

                switch (orientation)
                {
                    case 2:
                        originalImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case 3:
                        originalImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 4:
                        originalImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case 5:
                        originalImage.RotateFlip(RotateFlipType.Rotate90FlipX);
                        break;
                    case 6:
                        originalImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 7:
                        originalImage.RotateFlip(RotateFlipType.Rotate270FlipX);
                        break;
                    case 8:
                        originalImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }

                // The property is removed after the pixels have been turned, so the result no
                // longer carries an instruction to turn them again.
                originalImage.RemovePropertyItem(0x0112);
            }
            //复制时保留原图的分辨率
            var bitmap = new Bitmap(originalImage);
            CopyResolution(originalImage, bitmap);
            return bitmap;
        }

        /// <summary>
        /// 复制原图的分辨率（无分辨率的图片读作0，不复制）
        /// </summary>
        public static void CopyResolution(Image source, Bitmap target)
        {
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
            {
                target.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            }
        }

        /// <summary>
        /// Turns the image in place. With isRight set it turns 90° clockwise; otherwise it turns
        /// 270°, which is 90° counter-clockwise.
        /// </summary>
        public static void Rotate(Image img, bool isRight)
        {
            if (isRight)
            {
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else
            {
                img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
        }

        #region 保存时质量控制
        public static void SaveImageWithHighQuality(Image img, string saveFilePath)
        {
            // Any existing file is deleted first, so a save that then fails leaves no file at that
            // path.
            if (File.Exists(saveFilePath))
            {
                File.Delete(saveFilePath);
            }
            if (IsJpg(saveFilePath))
            {
                // JPEG output goes through the installed JPEG encoder at quality 100, the highest
                // value the Quality parameter accepts.
                var jpgEncoder = GetEncoderInfo(ImageFormat.Jpeg);
                var qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                var encoderParameters = new EncoderParameters(1);
                encoderParameters.Param[0] = qualityParam;
                img.Save(saveFilePath, jpgEncoder, encoderParameters);
            }
            else if (IsPng(saveFilePath))
            {
                img.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Png);
            }
            else
            {
                // An image made in memory has no format of its own, so the extension chooses it.
                var extension = "*" + Path.GetExtension(saveFilePath).ToUpperInvariant();
                // Encoders list their extensions as patterns such as "*.TIF;*.TIFF". For example,
                // "photo.tif" becomes "*.TIF" and matches that entry. If no encoder matches, the
                // image is saved without one.
                var encoder = ImageCodecInfo.GetImageEncoders().FirstOrDefault(x => x.FilenameExtension.Split(';').Contains(extension));
                if (encoder != null)
                {
                    img.Save(saveFilePath, encoder, null);
                }
                else
                {
                    img.Save(saveFilePath);
                }
            }
        }

        public static bool IsJpg(string fileName)
        {
            string extension = Path.GetExtension(fileName);
            // The comparison ignores case, so "A.JPEG" and "b.Jpe" both count as JPEG.
            return string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".jpeg", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".jpe", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsPng(string fileName)
        {
            return string.Equals(Path.GetExtension(fileName), ".png", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Encoders are matched by format GUID. The method returns null when no installed encoder
        /// has that GUID.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(ImageFormat format)
        {
            foreach (ImageCodecInfo encoder in ImageCodecInfo.GetImageEncoders())
            {
                if (encoder.FormatID == format.Guid)
                {
                    return encoder;
                }
            }
            return null;
        }
        #endregion
    }
}

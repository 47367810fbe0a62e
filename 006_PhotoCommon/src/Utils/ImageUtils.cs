/*
 * Performs batch image edits with System.Drawing: text or picture watermarks, splitting into
 * tiles, rotating or mirroring, resizing by percentage or pixel size, and cropping named blocks.
 * Each public operation loads a source file, builds a new or modified image in memory and writes
 * it to a path derived from the option's source directory, the source file and the save-to
 * directory, then returns the written paths. Watermark sizing and placement share two helpers, so
 * the size computed from the sample-width scale is also the size used to position the mark. The
 * folder-level watermark pass also unpacks Office packages, marks the images in their media
 * folders and zips them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Fenratra.Core.Utils;
using DranoNiaCommon.Utils;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Fenratra.Core.Utils.Zip;
using PhotoCommon.Models;

namespace PhotoCommon.Utils;

public class ImageUtils
{
    /// <summary>
    /// copy a font
    /// </summary>
    /// <param name="baseFont"></param>
    /// <param name="fontSize"></param>
    /// <returns></returns>
    public static Font CopyFont(Font baseFont, float fontSize)
    {
        // The new font keeps the family, style and unit of baseFont and changes only the size.
        // baseFont is left untouched, and the caller owns the returned font.
        Font result = new Font(baseFont.FontFamily, fontSize, baseFont.Style, baseFont.Unit);
        return result;
    }

    /// <summary>
    /// 水印操作
    /// </summary>
    /// <param name="imageFile"></param>
    /// <param name="option"></param>
    /// <returns></returns>
    public static Image DrawWaterMark(string imageFile, DrawTextOption option)
    {
        //fix-记录 图片在filestream开启状态下edit的话 会造成目录无法删除问题 这样处理 只有在so操作时才会开启 加上using在社么情况下都执行吧
        using (var fs = new FileStream(imageFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            // The image is loaded from the open stream with its orientation applied. This same
            // image is drawn on and returned to the caller, who disposes it.
            Image fromImage = ImageFileUtils.LoadImageWithOrientation(fs);
            // Alpha runs from 0 (transparent) to 255 (opaque) and is combined with the chosen
            // colour. The brush is used only for text marks.
            Color foreColor = Color.FromArgb(option.Alpha, option.ForeColor);
            Brush brush = new SolidBrush(foreColor);
            // A non-empty Text selects a text watermark. Only when Text is empty does the picture
            // from WaterImageFile apply, and if that file is also missing the image comes back
            // unchanged.
            if (!string.IsNullOrEmpty(option.Text))
            {
                // Text is drawn as written unless TextFrom picks one of the other sources below.
                string drawString = option.Text;

                if (option.TextFrom == TextWaterMarkFrom.FileNameWithoutExt)
                {
                    drawString = Path.GetFileNameWithoutExtension(imageFile);
                }
                else if (option.TextFrom == TextWaterMarkFrom.FileNameWithExt)
                {
                    drawString = Path.GetFileName(imageFile);
                }
                else if (option.TextFrom == TextWaterMarkFrom.PhotoTakeTime)
                {
                    // Uses the shell-reported item date, or the earlier of last-write and creation
                    // time when no date can be read, formatted with PhotoTakeTimeFormat.
                    drawString = PhotoFileUtils.GetPhotoTime(imageFile)
                        .ToString(option.PhotoTakeTimeFormat);
                }
                else if (option.TextFrom == TextWaterMarkFrom.CustomTextFile)
                {
                    drawString = string.Empty;
                    // In this mode Text holds the path of a CSV file, not the mark itself.
                    var csvPath = option.Text;
                    if (File.Exists(csvPath))
                    {
                        //读取数据文件
                        var readLst = CsvUtils.ReadCsvFile(csvPath);
                        //按第一列 名称匹配 至 最后一列 若 匹配则解析出相应的结果
                        string? imgName = Path.GetFileName(imageFile);
                        // Example: a row a.jpg,x,Hello matches the file A.JPG, because the
                        // comparison ignores case, and yields Hello. When several rows match, the
                        // first one wins.
                        var lstMatch = readLst.FirstOrDefault(x => string.Equals(x.FirstOrDefault(), imgName, StringComparison.OrdinalIgnoreCase));
                        var matchStr = lstMatch?.LastOrDefault();
                        matchStr ??= string.Empty;
                        drawString = matchStr;
                    }

                    // A missing CSV file, no matching row or an empty last column all fall back to
                    // the fixed placeholder text.
                    if (string.IsNullOrEmpty(drawString))
                    {
                        drawString = "水印文件";
                    }
                }

                // The replacements run in enumeration order on whichever text was chosen, so a
                // later pair can change the output of an earlier one.
                foreach (var item in option.ReplacePairs)
                {
                    drawString = drawString.Replace(item.Key, item.Value);
                }

                //gif文档水印暂不支持
                if (Path.GetExtension(imageFile).Equals(".gif", StringComparison.OrdinalIgnoreCase))
                {
                    // 获取GIF的帧数
                    var cnt = fromImage.GetFrameCount(FrameDimension.Page);
                }
                else
                {
                    // Reached for every extension other than .gif (compared without case). GIF
                    // files get no text mark.
                    DrawTextWaterMark(fromImage, drawString, brush, option);
                }
            }
            else if (File.Exists(option.WaterImageFile))
            {
                using (Image waterImage = Image.FromFile(option.WaterImageFile))
                {
                    var newSize = waterImage.Size;
                    // The picture is first fitted to WaterImageWidth with its aspect ratio kept.
                    // For example, a 400x200 picture with WaterImageWidth 100 gives scale 4 and a
                    // size of 100x50.
                    double scale = Convert.ToDouble(newSize.Width) / option.WaterImageWidth;
                    newSize.Width = option.WaterImageWidth;
                    newSize.Height = Convert.ToInt32(newSize.Height / scale);

                    // The size scaled to the image feeds both the position and the drawn rectangle.
                    var (_, newSize1) = ComputeWaterMarkSize(fromImage, option, newSize);
                    var position1 = ComputeWaterMarkPosition(fromImage, option, newSize1);

                    using (var g = Graphics.FromImage(fromImage))
                    {
                        // These quality settings apply only to this Graphics object, not to the
                        // stored image.
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.DrawImage(waterImage,
                            new Rectangle(new Point(Convert.ToInt32(position1.X), Convert.ToInt32(position1.Y)),
                                newSize1));
                    }
                }
            }

            return fromImage;
        }
    }

    /// <summary>
    /// Draws the text onto the image in place. The text is measured at option.Font, the box is
    /// scaled by image width over SampleImageWidth, and the font size gets the same factor so the
    /// drawn text matches the scaled box. For example, with sample width 1000, a 2000-pixel image
    /// and a 12-point font, the scale is 2, the font becomes 24 and a measured 100x20 box becomes
    /// 200x40.
    /// </summary>
    static void DrawTextWaterMark(Image image, string text, Brush brush, DrawTextOption option)
    {
        //尺寸暂时使用图片的尺寸来算，以后有可能是使用图片中间的某个区域，水印水印宽高也会变化
        using (var g = Graphics.FromImage(image))
        {
            // Measurement uses the unscaled font; only the box and the font size are scaled
            // afterwards.
            var originalWaterMarkSize = g.MeasureString(text, option.Font);

            var (scale, waterMarkSize) = ComputeWaterMarkSize(image, option, originalWaterMarkSize);

            //fix-重新计算ima width size的水印字大小 取缓 上面只是计算difference而已
            var emSizeNew = option.Font.Size * scale;
            var fontNew = CopyFont(option.Font, (float)emSizeNew);
            // The position comes from the scaled box. For example, Center on a 2000x1500 image
            // with a 200x40 box gives (900, 730).
            var waterPos = ComputeWaterMarkPosition(image, option, waterMarkSize);
            //rotate around text rect center point 需要 在重新获取 matrix应用基础matrix之间 不能直接这样 先把原来的resetTransform了开启阿
            var matrix = g.Transform;
            // Rotation pivots on the centre of the scaled box, so a rotated mark stays centred
            // where the unrotated one would sit. RotateAngle is in degrees and turns clockwise in
            // the y-down GDI+ coordinates.
            matrix.RotateAt(Convert.ToSingle(option.RotateAngle),
                new PointF(waterPos.X + waterMarkSize.Width / 2, waterPos.Y + waterMarkSize.Height / 2));
            // The Transform getter returns a copy, so the rotated matrix must be assigned back
            // before DrawString will use it.
            g.Transform = matrix;
            // The text is drawn from the top-left of its box with the default string format, so
            // the measured box decides where it lands.
            g.DrawString(text, fontNew, brush, waterPos);
        }
    }

    #region 图片大小分割/尺寸大小/旋转/抠取/按尺寸大小方式调整

    /// <summary>
    /// Runs Split on a thread-pool thread; any exception surfaces when the task is awaited.
    /// </summary>
    public static async Task<List<string>> SplitAsync(PictureSplitOption option, string imgFile)
    {
        return await Task.Run(() => { return Split(option, imgFile); });
    }

    /// <summary>
    /// 切割图片
    /// </summary>
    /// <param name="option"></param>
    /// <param name="imgFile"></param>
    /// <returns></returns>
    public static List<string> Split(PictureSplitOption option, string imgFile)
    {
        var resultLst = new List<string>();
        //原图位图
        using (var oldImg = ImageFileUtils.LoadImageWithOrientation(imgFile))
        {
            //切割后 每张小图片的尺寸，就是右键点击图片显示的尺寸 右键图片属性获取的尺寸
            int splitWidth, splitHeight;

            //按比率方式
            if (option.PhotoResizeType == PhotoResizeType.Rate)
            {
                // In Rate mode, Width and Height are percentages of the source, capped at 100 and
                // written back into option, so the caller sees the capped values. A value of 0
                // means the full dimension, which gives one tile along that axis.
                option.Width = Math.Min(100, option.Width);
                option.Height = Math.Min(100, option.Height);
                if (option.Width == 0)
                {
                    splitWidth = oldImg.Width;
                }
                else
                {
                    // Example: a 1000-pixel-wide image at 30 percent gives splitWidth 300; the
                    // cast drops any fraction.
                    splitWidth = (int)(oldImg.Width * option.Width * 0.01);
                }

                if (option.Height == 0)
                {
                    splitHeight = oldImg.Height;
                }
                else
                {
                    splitHeight = (int)(oldImg.Height * option.Height * 0.01);
                }
            }
            //按尺寸大小方式
            else
            {
                // In size mode, Width and Height are the tile size in pixels.
                splitWidth = option.Width;
                splitHeight = option.Height;
            }

            //横向切割数
            int widthCount = Convert.ToInt32(Math.Ceiling(Math.Round(oldImg.Width * 1.0 / splitWidth, 1)));
            //纵向切割数
            int heightCount = Convert.ToInt32(Math.Ceiling(Math.Round(oldImg.Height * 1.0 / splitHeight, 1)));

            //切割好图片的保存路径
            int imgNo = 0;
            // The counts above round the ratio to one decimal before taking the ceiling. 1000/300
            // = 3.33 becomes 3.3 and then 4 tiles, but 912/300 = 3.04 becomes 3.0 and then 3
            // tiles. So a leftover of under about five percent of a tile is merged into the last
            // tile instead of forming its own.
            for (int i = 0; i < heightCount; i++)
            {
                //自动计算高度
                var tmpHeight = 0;

                if (i == heightCount - 1)
                {
                    // The last row takes whatever height remains, so it can be shorter than
                    // splitHeight, or slightly taller after the rounding above. For example, a
                    // height of 1000 with splitHeight 300 gives rows of 300, 300, 300 and 100.
                    tmpHeight = oldImg.Height - splitHeight * i;
                }
                else
                {
                    tmpHeight = splitHeight;
                }

                for (int j = 0; j < widthCount; j++)
                {
                    var tmpWidth = 0;
                    if (j == widthCount - 1)
                    {
                        // The last column works the same way, so the tiles cover the full width
                        // without running past it.
                        tmpWidth = oldImg.Width - splitWidth * j;
                    }
                    else
                    {
                        tmpWidth = splitWidth;
                    }

                    //创建每张小图片
                    using (Bitmap bitmap = new Bitmap(tmpWidth, tmpHeight, oldImg.PixelFormat))
                    {
                        //保存图片分辨率
                        ImageFileUtils.CopyResolution(oldImg, bitmap);
                        //copy部分原图 到 小图
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            //copy我的图片某部分区域到指定 位图 和 对应尺寸上
                            g.DrawImage(oldImg, 0, 0, new Rectangle(splitWidth * j, splitHeight * i, tmpWidth, tmpHeight),
                                GraphicsUnit.Pixel);
                        }

                        // imgNo counts tiles row by row from the top-left, starting at 1, and
                        // becomes the suffix of each file name.
                        imgNo++;


                        //保存小图片，名称加序号
                        var targetFn = Fenratra.Core.Utils.PathUtils.GetNewFilePath(option.PictureFileDir, imgFile,
                            option.PictureFileSaveToDir);
                        // The tile name is the derived target name with _N inserted before its
                        // extension.
                        targetFn = Path.Combine(Path.GetDirectoryName(targetFn),
                            $"{Path.GetFileNameWithoutExtension(targetFn)}_{imgNo}{Path.GetExtension(targetFn)}");
                        // The tile is saved through an HBITMAP copy, whose handle is released
                        // afterwards; the format follows the target file's extension.
                        var hbitmap = bitmap.GetHbitmap();
                        using (var tileImage = Image.FromHbitmap(hbitmap))
                        {
                            ImageFileUtils.SaveImageWithHighQuality(tileImage, targetFn);
                        }
                        // Deletes the GDI handle created by GetHbitmap. Each tile creates its own
                        // handle.
                        Fenratra.Winform.Com.Utils.Win32Utils.DeleteGdiObject(hbitmap);

                        // Paths are returned in the same row-major order as the numbering.
                        resultLst.Add(targetFn);
                    }
                }
            }
        }

        return resultLst;
    }

    /// <summary>
    /// Loads the image with its orientation applied, transforms it in place, saves it to the
    /// derived target path and returns that path. An empty string means the image was already in
    /// the requested orientation and nothing was written.
    /// </summary>
    public static async Task<string> RotateAsync(PictureRotateOption option, string imgFile)
    {
        Action<Image> doRotate = img => { ImageFileUtils.Rotate(img, option.IsRotateRight); };
        return await Task.Run(() =>
        {
            using (var img = ImageFileUtils.LoadImageWithOrientation(imgFile))
            {
                // Categories are checked in order. Any value other than the four named ones falls
                // through to a vertical flip.
                if (option.RotateCatg == PictureRotateOption.RotateCategory.RotateToH)
                {
                    // An image whose width equals its height counts as already horizontal, so
                    // square images are skipped here and also under RotateToV.
                    if (img.Width >= img.Height)
                    {
                        //长》短 横图 不做处理
                        return string.Empty;
                    }

                    //旋转 90度
                    doRotate(img);
                }
                else if (option.RotateCatg == PictureRotateOption.RotateCategory.RotateToV)
                {
                    if (img.Width <= img.Height)
                    {
                        //长《》短 纵图 不做处理
                        return string.Empty;
                    }

                    //旋转 90 度
                    doRotate(img);
                }
                else if (option.RotateCatg == PictureRotateOption.RotateCategory.RotateCustom)
                {
                    // Each pass applies ImageFileUtils.Rotate once in the IsRotateRight direction.
                    // A RotateTimes of 0 or less leaves the image as loaded, but it is still
                    // saved.
                    for (int i = 0; i < option.RotateTimes; i++)
                    {
                        doRotate(img);
                    }
                }
                else if (option.RotateCatg == PictureRotateOption.RotateCategory.MirrorH)
                {
                    //水平翻转
                    img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
                else
                {
                    //垂直翻转
                    img.RotateFlip(RotateFlipType.RotateNoneFlipY);
                }

                var targetFn = Fenratra.Core.Utils.PathUtils.GetNewFilePath(option.PictureFileDir, imgFile,
                    option.PictureFileSaveToDir);
                // The derived target path is used as is, without the numbered-suffix check that
                // Resize and the watermark pass apply.
                ImageFileUtils.SaveImageWithHighQuality(img, targetFn);

                return targetFn;
            }
        });
    }

    public static async Task<string> ResizeAsync(PhotoReSizeOption option, string imgFile)
    {
        return await Task.Run(() =>
        {
            return Resize(option, imgFile);
        });
    }

    /// <summary>
    /// Resizes by long and short sides that depend on orientation. LongSize goes to the width of a
    /// landscape or square image and to the height of a portrait one, so one set of options serves
    /// both orientations.
    /// </summary>
    public static string Resize(PhotoReSizeOption option, string imgFile)
    {
        using (Image img = Image.FromFile(imgFile))
        {
            int shortSize;
            int longSize;
            if (img.Width >= img.Height)
            {
                longSize = option.LongSize;
                shortSize = option.ShortSize;
            }
            else
            {
                shortSize = option.LongSize;
                longSize = option.ShortSize;
            }

            Size newSize;
            // Rate mode treats the sides as percentages. A 4000x3000 image with LongSize 50 and
            // ShortSize 25 becomes 2000x750, and a 3000x4000 portrait with the same options
            // becomes 750x2000.
            if (option.PhotoResizeType == PhotoResizeType.Rate)
            {
                var newWidth = (int)(img.Width * longSize * 0.01);
                var newHeight = (int)(img.Height * shortSize * 0.01);
                newSize = new Size(newWidth, newHeight);
            }
            else
            {
                // Size mode treats the sides as pixels. LongSize 1920 and ShortSize 1080 give
                // 1920x1080 for a landscape image and 1080x1920 for a portrait one.
                newSize = new Size(longSize, shortSize);
            }

            using (Image newImage = ResizeImage(img, newSize, option))
            {
                var targetFn = Fenratra.Core.Utils.PathUtils.GetNewFilePath(option.PictureFileDir, imgFile,
                    option.PictureFileSaveToDir);

                //fix-缩放 文件名可能重复 必须进行按序号追加判断
                targetFn = FileUtils.FileNameAddNoIfExists(targetFn);
                newImage.Save(targetFn);
                return targetFn;
            }
        }
    }

    /// <summary>
    /// 抠取图片
    /// </summary>
    /// <param name="option"></param>
    /// <param name="imgFile"></param>
    /// <returns></returns>
    public static async Task<List<string>> ExtractAsync(PictureExtractOption option, string imgFile)
    {
        return await Task.Run(() => { return Extract(option, imgFile); });
    }

    /// <summary>
    /// 抠取图片
    /// </summary>
    /// <param name="option"></param>
    /// <param name="imgFile"></param>
    /// <returns></returns>
    public static List<string> Extract(PictureExtractOption option, string imgFile)
    {
        var resultList = new List<string>();
        // A null block set yields an empty list, and no file is read.
        if (option.Blocks == null)
        {
            return resultList;
        }

        using (Image img = Image.FromFile(imgFile))
        {
            // Turns the stored blocks into pixel rectangles for this image's size, each keyed by a
            // name that is used in the output file name.
            var blocks = option.Blocks.GetBlocksByRate(img.Size);
            foreach (var block in blocks)
            {
                using (var cropImg = CropImage(img, block.Value))
                {
                    // Each crop is named as source name, underscore, block key and source
                    // extension, placed directly under PictureFileSaveToDir.
                    string savePath = Path.Combine(option.PictureFileSaveToDir,
                        Path.GetFileNameWithoutExtension(imgFile) + "_" + block.Key + Path.GetExtension(imgFile));
                    cropImg.Save(savePath);
                    resultList.Add(savePath);
                }
            }
        }

        return resultList;
    }

    /// <summary>
    /// 抠取图片
    /// https://stackoverflow.com/questions/734930/how-to-crop-an-image-using-c-sharp
    /// </summary>
    /// <param name="source"></param>
    /// <param name="cropArea"></param>
    /// <returns></returns>
    public static Bitmap CropImage(Image source, Rectangle cropArea)
    {
        // A non-Bitmap source is first copied into a new Bitmap, while a Bitmap source is cloned
        // directly. Either way the result is a separate bitmap in the source pixel format, owned
        // by the caller.
        var bmpImage = source as Bitmap ?? new Bitmap(source);
        return bmpImage.Clone(cropArea, bmpImage.PixelFormat);
    }

    /// <summary>
    /// Builds a new bitmap of exactly newSize and draws the source into it by one of three methods.
    /// Stretch ignores the aspect ratio. Cut scales to cover the whole target and crops the
    /// overflow. AddMargin scales to fit inside the target and fills the rest with a colour or a
    /// tiled picture. The caller owns the returned bitmap.
    /// </summary>
    private static Image ResizeImage(Image imgToResize, Size newSize, PhotoReSizeOption option)
    {
        var width = imgToResize.Width;
        var height = imgToResize.Height;
        Bitmap bmp = new Bitmap(newSize.Width, newSize.Height);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            //如果是拉伸
            if (option.PhotoResizeMethod == PhotoResizeMethod.Stretch)
            {
                g.DrawImage(imgToResize, 0, 0, newSize.Width, newSize.Height);
            }
            else
            {
                // Each ratio is target size over source size on its axis. The larger ratio covers
                // the target, and the smaller one fits inside it.
                var widthRatio = (float)newSize.Width / width;
                var heightRatio = (float)newSize.Height / height;

                if (option.PhotoResizeMethod == PhotoResizeMethod.Cut)
                {
                    //如果是裁切
                    if (widthRatio >= heightRatio)
                    {
                        //横向压缩 新位图高度等于原图 宽度等比例缩放
                        Size newSize1 = newSize;
                        // Here the width ratio is the larger one, so scaling by it fills the width
                        // and overflows vertically. For example, 3000x4000 into 1000x1000 (ratios
                        // 0.333 and 0.25) draws 1000x1333.
                        newSize1.Height = Convert.ToInt32(height * widthRatio);
                        var heightMargin = 0;
                        // The vertical offset chooses which part is cut. Top uses a negative
                        // offset of the full overflow (-333 in the example), cutting the top.
                        // Bottom draws at 0, cutting the bottom. Anything else centres with half
                        // the overflow (-166).
                        if (option.CutTopBottom == CutTopBottom.Top)
                        {
                            heightMargin = newSize.Height - newSize1.Height;
                        }
                        else if (option.CutTopBottom == CutTopBottom.Bottom)
                        {
                            heightMargin = 0;
                        }
                        else
                        {
                            heightMargin = (newSize.Height - newSize1.Height) / 2;
                        }

                        g.DrawImage(imgToResize, 0, heightMargin, newSize1.Width, newSize1.Height);
                    }
                    else
                    {
                        //纵向压缩 宽度等于原图 高度等比例
                        Size newSize1 = newSize;
                        // Here the height ratio is the larger one, so the height fills and the
                        // width overflows. For example, 4000x3000 into 1000x1000 draws 1333x1000.
                        newSize1.Width = Convert.ToInt32(width * heightRatio);
                        var widthMargin = 0;
                        // Left offsets by the whole overflow to cut the left side, Right draws at
                        // 0 to cut the right side, and anything else centres the image.
                        if (option.CutLeftRight == CutLeftRight.Left)
                        {
                            widthMargin = newSize.Width - newSize1.Width;
                        }
                        else if (option.CutLeftRight == CutLeftRight.Right)
                        {
                            widthMargin = 0;
                        }
                        else
                        {
                            widthMargin = (newSize.Width - newSize1.Width) / 2;
                        }

                        g.DrawImage(imgToResize, widthMargin, 0, newSize1.Width, newSize1.Height);
                    }
                }
                else if (option.PhotoResizeMethod == PhotoResizeMethod.AddMargin)
                {
                    //如果是加边距-1当前填充背景色或者复制已有图片填充而已
                    if (option.BackGroundColor != null)
                    {
                        // A set colour fills the whole target before the image is drawn over it.
                        System.Drawing.SolidBrush brush =
                            new System.Drawing.SolidBrush(option.BackGroundColor.Value);
                        g.FillRectangle(brush, new Rectangle(0, 0, newSize.Width, newSize.Height));
                    }
                    else
                    {
                        //没有设置背景色 则使用图片背景来填充
                        using (Image backgroundImage = Image.FromFile(option.BackGroundImageFile))
                        {
                            // Without a colour, the picture from BackGroundImageFile is tiled at
                            // its own size, column by column from the top-left, until the target
                            // is covered. Tiles at the right and bottom edges are clipped by the
                            // bitmap bounds.
                            Point copyPoint = new Point();
                            while (copyPoint.X < newSize.Width)
                            {
                                copyPoint.Y = 0;
                                while (copyPoint.Y < newSize.Height)
                                {
                                    g.DrawImage(backgroundImage, copyPoint);
                                    copyPoint.Y = copyPoint.Y + backgroundImage.Height;
                                }

                                copyPoint.X = copyPoint.X + backgroundImage.Width;
                            }
                        }
                    }

                    //横向压缩 新位图高度等于原图 宽度等比例缩放 为了多增加空白，比值忽略不计，不然比值2或3将你是图大小不会缩放近60-90
                    if (widthRatio >= heightRatio)
                    {
                        // For fitting, the smaller ratio is used so the image lies inside the
                        // target. When the width ratio is larger, the height fills and the width
                        // shrinks and is centred. For example, 3000x4000 into 1000x1000 draws
                        // 750x1000 at x = 125.
                        Size newSize1 = newSize;
                        newSize1.Width = Convert.ToInt32(width * heightRatio);
                        g.DrawImage(imgToResize, (newSize.Width - newSize1.Width) / 2, 0, newSize1.Width,
                            newSize1.Height);
                    }
                    else
                    {
                        //纵向压缩 宽度等于原图 高度等比例
                        Size newSize1 = newSize;
                        // Otherwise the width fills, and the height is scaled by the width ratio
                        // and centred vertically. For example, 4000x3000 into 1000x1000 draws
                        // 1000x750 at y = 125.
                        newSize1.Height = Convert.ToInt32(height * widthRatio);
                        g.DrawImage(imgToResize, 0, (newSize.Height - newSize1.Height) / 2, newSize1.Width,
                            newSize1.Height);
                    }
                }
            }
        }

        return bmp;
    }

    #endregion

    #region 添加水印内容

    /// <summary>
    /// 加水印-异步
    /// </summary>
    /// <param name="option"></param>
    /// <returns></returns>
    public static async Task DrawWaterMarkAsync(DrawTextOption option)
    {
        await Task.Run(() => { DrawWaterMark(option); });
    }

    /// <summary>
    /// 加水印-同步
    /// </summary>
    /// <param name="option"></param>
    public static void DrawWaterMark(DrawTextOption option)
    {
        //初始化图片文件
        var imgFileList = GetImageFiles(option.PictureFileDir, option.ContainsSubFolder);
        // Without registration, only the first FreeUseCount images in enumeration order are
        // processed. The same limit applies again, separately, to the Office files below.
        if (!GlobalData.SoftwareInfo.IsRegistered())
        {
            imgFileList = imgFileList.Take(GlobalData.SoftwareInfo.FreeUseCount);
        }

        foreach (var imgFn in imgFileList)
        {
            // Each image is watermarked and written to a derived path, with a number added when
            // that name is already taken.
            using (var img = DrawWaterMark(imgFn, option))
            {
                var targetImgFn = Fenratra.Core.Utils.PathUtils.GetNewFilePath(option.PictureFileDir, imgFn,
                    option.PictureFileSaveToDir);

                //fix-水印 文件名可能重复 必须进行按序号追加判断 jpg不能dispose才会release再引用很诡异
                targetImgFn = FileUtils.FileNameAddNoIfExists(targetImgFn);
                ImageFileUtils.SaveImageWithHighQuality(img, targetImgFn);
            }
        }

        //offic文件水印
        var officeFileList = OfficeFileUtils.GetOfficeFiles(option.PictureFileDir, option.ContainsSubFolder);
        if (!GlobalData.SoftwareInfo.IsRegistered())
        {
            officeFileList = officeFileList.Take(GlobalData.SoftwareInfo.FreeUseCount);
        }

        foreach (var officeFn in officeFileList)
        {
            // Office Open XML files are zip packages. Each one is unpacked to a folder, the images
            // in its media folder are watermarked in place, and the folder is zipped to the target
            // path.
            var unzipDir = ZipFileUtils.UnZipFile(officeFn);
            //offic不一样 需要解压 到目录 然后 读取文件修改保存回去 xlsx为例子 \xl\media
            var imgDir = string.Empty;
            if (OfficeFileUtils.IsNewWordFile(officeFn))
            {
                imgDir = Path.Combine(unzipDir, "word", "media");
            }
            else if (OfficeFileUtils.IsNewExcelFile(officeFn))
            {
                imgDir = Path.Combine(unzipDir, "xl", "media");
            }
            else if (OfficeFileUtils.IsNewPowerPointFile(officeFn))
            {
                imgDir = Path.Combine(unzipDir, "ppt", "media");
            }

            // Files that are not new-format Word, Excel or PowerPoint leave imgDir empty, which is
            // not an existing directory, so they are skipped. Packages without a media folder are
            // skipped too.
            if (!Directory.Exists(imgDir))
            {
                continue;
            }

            //处理图片
            var mediaFileList = GetImageFiles(imgDir, true);
            foreach (var imgFn in mediaFileList)
            {
                using (var img = DrawWaterMark(imgFn, option))
                {
                    // The result is saved over the unpacked copy, so the original Office file
                    // stays as it was.
                    ImageFileUtils.SaveImageWithHighQuality(img, imgFn);
                }
            }

            var tmpTargetOfficeFn = Fenratra.Core.Utils.PathUtils.GetNewFilePath(option.PictureFileDir, officeFn,
                option.PictureFileSaveToDir);
            //fix-水印 文件名可能重复 必须进行按序号追加判断
            tmpTargetOfficeFn = FileUtils.FileNameAddNoIfExists(tmpTargetOfficeFn);
            // The unpacked folder, including the marked media, is packed into the numbered target
            // path.
            ZipFileUtils.CreateZipFile(unzipDir, tmpTargetOfficeFn);
        }
    }


    /// <summary>
    /// Enumerates lazily, one extension pattern at a time. Results therefore come grouped by
    /// extension, and directory errors surface while the caller iterates rather than at this call.
    /// </summary>
    public static IEnumerable<string> GetImageFiles(string imageDirectory, bool containsSubDirectory)
    {
        var searchOption = containsSubDirectory ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        string[] imgTypes = ["*.jpg", "*.jpeg", "*.jpe", "*.png", "*.bmp", "*.gif"];

        foreach (var imgType in imgTypes)
        {
            var files = Directory.EnumerateFiles(imageDirectory, imgType, searchOption);
            foreach (var f in files)
            {
                yield return f;
            }
        }
    }

    //按样例图片宽度的比例计算水印尺寸
    private static (double, Size) ComputeWaterMarkSize(Image image, DrawTextOption option,
        SizeF originalWaterMarkSize)
    {
        var newWaterMarkSize = originalWaterMarkSize;
        // The scale is image width over SampleImageWidth, applied to both sides so the mark keeps
        // its proportions. Convert.ToInt32 rounds halves to even, so a 12.5-pixel side becomes 12.
        var scale = Convert.ToDouble(image.Width) / option.SampleImageWidth;
        newWaterMarkSize.Width = Convert.ToInt32(newWaterMarkSize.Width * scale);
        newWaterMarkSize.Height = Convert.ToInt32(newWaterMarkSize.Height * scale);
        return (scale,
            new Size(Convert.ToInt32(newWaterMarkSize.Width), Convert.ToInt32(newWaterMarkSize.Height)));
    }

    //位置 若不覆盖最边缘 水印可能显示不全 另外计算 rectangle会自动调整边界来着 width drawstring默认 点预位移是 pointf位移 rectangle 位移
    private static PointF ComputeWaterMarkPosition(Image image, DrawTextOption option, SizeF waterMarkSize)
    {
        // Starts at the top-left corner, inset by Distance on both axes. Each position then
        // overrides only the coordinates it changes, so TopCenter and RightTop keep Y = Distance,
        // LeftBottom keeps X = Distance, and any unlisted position stays top-left.
        PointF waterPos = new PointF(option.Distance, option.Distance);
        if (option.Position == HtbPosition.Center)
        {
            //中央 左右和上下都要居中
            waterPos.X = (image.Width - waterMarkSize.Width) / 2;
            // Center ignores Distance on both axes.
            waterPos.Y = (image.Height - waterMarkSize.Height) / 2;
        }
        else if (option.Position == HtbPosition.LeftBottom)
        {
            //左下 左边距 下面边差
            waterPos.Y = image.Height - waterMarkSize.Height - option.Distance;
        }
        else if (option.Position == HtbPosition.TopCenter)
        {
            //上居中 左右居中
            waterPos.X = (image.Width - waterMarkSize.Width) / 2;
        }
        else if (option.Position == HtbPosition.BottomCenter)
        {
            //下居中 左右居中 下面边差
            waterPos.X = (image.Width - waterMarkSize.Width) / 2;
            waterPos.Y = image.Height - waterMarkSize.Height - option.Distance;
        }
        else if (option.Position == HtbPosition.RightTop)
        {
            //右上 左右边距 上边距
            waterPos.X = image.Width - waterMarkSize.Width - option.Distance;
        }
        else if (option.Position == HtbPosition.RightBottom)
        {
            //右边 左右边距 默认 上下边距
            waterPos.X = image.Width - waterMarkSize.Width - option.Distance;
            // Right and bottom placements subtract the mark size plus Distance. For example, a
            // 200x40 mark with Distance 10 on a 2000x1500 image lands at (1790, 1450).
            waterPos.Y = image.Height - waterMarkSize.Height - option.Distance;
        }

        return waterPos;
    }

    #endregion
}

/*
 * Writes the images embedded in a PDF out to a folder. ExtractImages gets the raw image bytes
 * through ExtractImagesFromPdf, which feeds every page to an ImageExtractionStrategy listener.
 * Each image's file name is built from the PDF's name and a 1-based index. SaveImageToFile picks
 * the extension from the leading bytes and writes to the path that FileUtils.FileNameAddNoIfExists
 * returns. The list of written paths goes back to the caller.
 */
using Fenratra.Core.Utils;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas.Parser;
using iText.Kernel.Pdf.Canvas.Parser.Data;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using System;
using System.Collections.Generic;
using System.IO;

namespace ReceiptExtractor
{
    public class ImageExtractor : ExtractorBase
    {
        public static List<string> ExtractImages(string pdfPath, string outputDir)
        {
            var imagesFiles = new List<string>();
            // A missing PDF is reported on the console and gives an empty list, not an exception.
            if (!File.Exists(pdfPath))
            {
                Console.WriteLine("错误: 文件 " + pdfPath + " 不存在");
                return imagesFiles;
            }

            Console.WriteLine($"正在从 {pdfPath} 提取图片...");
            var images = ExtractImagesFromPdf(pdfPath);
            Console.WriteLine($"找到 {images.Count} 张图片，正在保存到 {outputDir}...");

            // CreateDirectory does nothing when the folder exists, so repeated runs can share one
            // output folder.
            Directory.CreateDirectory(outputDir);

            var index = 0;
            foreach (var image in images)
            {
                index++;
                // For "bill.pdf", the third image gets the base path outputDir/bill_3; the
                // extension is added later in SaveImageToFile.
                var saveFile = Path.Combine(outputDir, $"{Path.GetFileNameWithoutExtension(pdfPath)}_{index}");
                saveFile = SaveImageToFile(image, saveFile);
                imagesFiles.Add(saveFile);
            }
            Console.WriteLine("图片提取完成!");
            return imagesFiles;
        }

        public static string SaveImageToFile(byte[] image, string saveToFilePathWithoutExt)
        {
            var extension = DetermineImageExtension(image);
            // The bytes are written to the path returned by FileNameAddNoIfExists, and that same
            // path is returned, so the caller's list records where the file actually went.
            var filePath = FileUtils.FileNameAddNoIfExists(saveToFilePathWithoutExt + extension);
            File.WriteAllBytes(filePath, image);
            return filePath;
        }

        private static string DetermineImageExtension(byte[] imageData)
        {
            // Inputs shorter than four bytes get ".dat" right away; this guard makes the reads of
            // indexes 0 to 3 below valid.
            if (imageData.Length < 4) return ".dat";

            // JPEG
            if (imageData[0] == 0xFF && imageData[1] == 0xD8 && imageData[2] == 0xFF)
                return ".jpg";

            // PNG
            if (imageData[0] == 0x89 && imageData[1] == 0x50 && imageData[2] == 0x4E && imageData[3] == 0x47)
                return ".png";

            // GIF
            if (imageData[0] == 0x47 && imageData[1] == 0x49 && imageData[2] == 0x46 && imageData[3] == 0x38)
                return ".gif";

            // TIFF
            if ((imageData[0] == 0x49 && imageData[1] == 0x49 && imageData[2] == 0x2A && imageData[3] == 0x00) ||
                (imageData[0] == 0x4D && imageData[1] == 0x4D && imageData[2] == 0x00 && imageData[3] == 0x2A))
                return ".tiff";

            // BMP
            if (imageData[0] == 0x42 && imageData[1] == 0x4D)
                return ".bmp";

            // WebP
            if (imageData.Length > 12 &&
                imageData[0] == 0x52 && imageData[1] == 0x49 && imageData[2] == 0x46 && imageData[3] == 0x46 &&
                imageData[8] == 0x57 && imageData[9] == 0x45 && imageData[10] == 0x42 && imageData[11] == 0x50)
                return ".webp";

            // Data that matches no signature is still saved, with ".dat" as its extension.
            return ".dat";
        }
    }

    /// <summary>
    /// An iText event listener that keeps the bytes of every image it is told about. The same
    /// instance is reused across pages, so its list grows with each page processed.
    /// </summary>
    public class ImageExtractionStrategy : IEventListener
    {
        private readonly List<byte[]> _images = new List<byte[]>();

        public void EventOccurred(IEventData data, EventType type)
        {
            // Only image-render events carry image data; any other event data is ignored.
            if (data is ImageRenderInfo imageInfo)
            {
                var image = imageInfo.GetImage();
                if (image != null)
                {
                    try
                    {
                        // If reading an image's bytes throws, the error is printed and that image
                        // is skipped. The returned count can therefore be lower than the number of
                        // images drawn.
                        byte[] imageBytes = image.GetImageBytes();
                        _images.Add(imageBytes);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("提取图片时出错: " + ex.Message);
                    }
                }
            }
        }

        public ICollection<EventType> GetSupportedEvents()
        {
            // Limiting the listener to RENDER_IMAGE keeps the parser from sending text and path
            // events to it.
            return new[] { EventType.RENDER_IMAGE };
        }

        public List<byte[]> GetImages()
        {
            // The internal list itself is returned, not a copy, so changes the caller makes also
            // change what this strategy holds.
            return _images;
        }
    }
}

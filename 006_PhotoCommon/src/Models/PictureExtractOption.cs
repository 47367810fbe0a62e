/*
 * Settings for cutting the same named regions out of every picture in a folder: source folder,
 * subfolder flag, output folder, the regions and an error list.
 */
using System.Collections.Generic;
using DranoNiaCommon.Forms;

namespace PhotoCommon.Models
{
    /// <summary>
    /// 图片区域截取选项：每张图片截取同样的命名区域
    /// </summary>
    public class PictureExtractOption
    {
        public string PictureFileDir { get; set; }

        public bool ContainsSubFolder { get; set; }

        public string PictureFileSaveToDir { get; set; }

        public PictureBlocks Blocks { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can append without a null check.
        /// </summary>
        public List<string> ErrorMessages { get; set; } = new List<string>();
    }
}

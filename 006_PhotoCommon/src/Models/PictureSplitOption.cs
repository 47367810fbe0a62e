/*
 * Settings for splitting pictures into tiles: source and output folders, a subfolder flag, a tile
 * size whose unit depends on PhotoResizeType, and an error list that starts empty.
 */
using System.Collections.Generic;

namespace PhotoCommon.Models
{
    /// <summary>
    /// 图片切割选项：按像素或按百分比切成小图
    /// </summary>
    public class PictureSplitOption
    {
        public string PictureFileDir { get; set; }

        public bool ContainsSubFolder { get; set; }

        public string PictureFileSaveToDir { get; set; }

        public PhotoResizeType PhotoResizeType { get; set; }

        /// <summary>
        /// 每张小图的宽度和高度（像素，或按比例时的百分比）
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Uses the same unit as Width.
        /// </summary>
        public int Height { get; set; }

        public List<string> ErrorMessages { get; set; } = new List<string>();
    }
}

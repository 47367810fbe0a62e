/*
 * Bundles the options for resizing the pictures in a folder, and optionally its subfolders, into
 * another folder, plus how to reach the target size and what to fill or cut. ErrorMessages starts
 * as an empty list, so callers can append to it without creating it first.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PhotoCommon.Models
{
    public enum PhotoResizeType
    {
        FixSize,
        Rate,
    }

    public enum PhotoResizeMethod 
    { 
        Stretch,
        Cut,
        AddMargin
    }

    public enum CutLeftRight 
    {  
        Left,
        Center,
        Right
    }

    public enum CutTopBottom
    {
        Top,
        Center,
        Bottom
    }

    public class PhotoReSizeOption
    {
        
        public string PictureFileDir { get; set; }
        
        public bool ContainsSubFolder { get; set; }
        
        public string PictureFileSaveToDir { get; set; }
        ///缩放比例归类
        /// <summary>
        /// 按照固定尺寸 Stretch 伸展, Cut 裁剪，AddMargin 添加边框
        /// </summary>
        public PhotoResizeType PhotoResizeType { get; set; }

        public PhotoResizeMethod PhotoResizeMethod { get; set; }

        public int LongSize { get; set; }

        public int ShortSize { get; set; }


        /// <summary>
        /// Nullable, so "no background colour" can be told apart from any real colour.
        /// </summary>
        public Color? BackGroundColor { get; set; }

        public string BackGroundImageFile { get; set; }

        public CutLeftRight CutLeftRight { get; set; }

        public CutTopBottom CutTopBottom { get; set; }

        public List<string> ErrorMessages { get; set; } = new List<string>();

    }
}

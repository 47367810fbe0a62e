/*
 * Holds the settings for stamping text onto pictures: what text to draw and where it comes from,
 * how it looks, and which folders to read from and save to. It only stores values and has no logic
 * of its own.
 */
using DranoNiaCommon.Utils;
using System.Collections.Generic;
using System.Drawing;

namespace PhotoCommon.Models
{
    public enum TextWaterMarkFrom
    { 
        Custom,
        FileNameWithExt,
        FileNameWithoutExt,
        PhotoTakeTime,
        CustomTextFile
    }

    public class DrawTextOption
    {
        /// <summary>
        /// Starts with a fixed caption until a caller sets it.
        /// </summary>
        public string Text { get; set; } = "黑猫工具箱";

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add pairs without a null check.
        /// </summary>
        public List<KeyValuePair<string, string>> ReplacePairs { get; set; }= new List<KeyValuePair<string, string>>();

        public int Distance { get; set; } = 10;

        public int Alpha { get; set; } =160;

        public HtbPosition Position { get; set; } =HtbPosition.RightBottom;

        public Font Font { get; set;}

        public Color ForeColor { get; set; }

        /// <summary>
        /// 对图片文件进行绘制文本时需要给出目标文件夹
        /// </summary>
        public string PictureFileDir {  get; set; }

        public bool ContainsSubFolder { get; set; }

        /// <summary>
        /// 将文字绘制后的图片文件保存至指定位置
        /// </summary>
        public string PictureFileSaveToDir { get; set; }

        public TextWaterMarkFrom TextFrom { get; set; }

        public string PhotoTakeTimeFormat { get; set; }

        public string WaterImageFile { get; set; }

        public int WaterImageWidth {  get; set; }

        public int SampleImageWidth { get; set; }

        public int RotateAngle { get; set; }

    }
}

/*
 * Holds the settings for rotating or mirroring the pictures in a folder, optionally with its
 * subfolders. It only holds data, and ErrorMessages starts empty so it can be appended to
 * directly.
 */
using System.Collections.Generic;

namespace PhotoCommon.Models
{
    public class PictureRotateOption
    {
        public enum RotateCategory
        { 
            RotateToH,
            RotateToV,
            RotateCustom,
            MirrorH,//镜像翻转
            MirrorV
        }

        /// <summary>
        /// 对原始文件的操作路径
        /// </summary>
        public string PictureFileDir { get; set; }

        /// <summary>
        /// 要操作的文件是否在子目录里
        /// </summary>
        public bool ContainsSubFolder { get; set; }

        /// <summary>
        /// 保存路径，如果为空则以覆盖方式保存到原路径
        /// </summary>
        public string PictureFileSaveToDir { get; set; }

        /// <summary>
        /// Defaults to one turn, so a new option rotates once unless changed.
        /// </summary>
        public int RotateTimes { get; set; } = 1;

        public bool IsRotateRight { get; set; }

        /// <summary>
        /// 操作方式，旋转/调整位置（镜向翻转）
        /// </summary>
        public  RotateCategory RotateCatg { get; set; }

        public List<string> ErrorMessages { get; set; } = new List<string>();
    }
}

/*
 * Keeps named rectangles measured on an image of BaseImgSize and rescales them for an image of
 * another size. GetBlocksByRate scales every rectangle by one factor taken from the widths, and
 * Clone gives a copy whose dictionary can be edited without touching the original.
 */
using System.Drawing;

namespace DranoNiaCommon.Forms
{
    public class PictureBlocks
    {
        public Dictionary<string, Rectangle> Blocks { get; set; } = new Dictionary<string, Rectangle>();
        /// <summary>
        /// 根据此值比例化区域(当获取Block时使用图片当前大小)
        /// </summary>
        public Size BaseImgSize { get; set; }

        /// <summary>
        /// 按比例设置区域
        /// </summary>
        public bool RateSizeByBaseImgSize { get; set; } = true;

        /// <summary>
        /// 根据获取区域
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Rectangle> GetBlocksByRate(Size imgSize)
        {
            // A zero base width would make the division below fail, so the stored dictionary
            // itself is returned unscaled, and the caller then shares that instance.
            if (BaseImgSize.Width == 0)
                return Blocks;
            if (!RateSizeByBaseImgSize) return Blocks;

            // One factor from the widths scales both axes: base width 800 and image width 400 give
            // 0.5, turning (100, 50, 200, 80) into (50, 25, 100, 40).
            var rate = imgSize.Width * 1.0 / BaseImgSize.Width;

            Dictionary<string, Rectangle> ret = new Dictionary<string, Rectangle>();

            foreach (var item in Blocks)
            {
                Rectangle orgRect = item.Value;
                // Convert.ToInt32 rounds halves to the nearest even number, so 2.5 becomes 2 and
                // 3.5 becomes 4.
                var rect = new Rectangle(Convert.ToInt32(orgRect.X * rate),
                                         Convert.ToInt32(orgRect.Y * rate),
                                         Convert.ToInt32(orgRect.Width * rate),
                                         Convert.ToInt32(orgRect.Height * rate));
                ret.Add(item.Key, rect);
            }
            return ret;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public PictureBlocks Clone()
        {
            return new PictureBlocks()
            {
                BaseImgSize = this.BaseImgSize,
                RateSizeByBaseImgSize = this.RateSizeByBaseImgSize,                
                Blocks = new Dictionary<string, Rectangle>(this.Blocks),
            };
        }
    }
}

/*
 * Reads an electronic vehicle licence into a new row, but only when some block mentions 电子行驶证;
 * otherwise just the file name is set. Block texts are normalised in place first, then each label
 * is found by prefix, and its value is either the label block's trailing text or the next block. A
 * few fields are cleared afterwards when the value turns out to be the next label.
 */
using Fenratra.Core.Utils;
using PaddleOCRSharp;
using PictureOcrCore.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PictureOcrCore.Tools
{
    /// <summary>
    /// 机动车登记证书
    /// </summary>
    internal class VehicleRegistrationCertificateExtractor : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            DataRow dr = NewRow();

            SetRowValue(dr, "文件名", OriginalFile);

            foreach (var item in OcrResult.TextBlocks)
            {
                // This mutates the shared OCR blocks before any table is built, so full-width
                // brackets and spaces never reach the label matching.
                item.Text = item.Text.Replace("（", "(").Replace("）", ")").Replace(" ", "");
            }



            var electronicLicenseBlock = OcrResult.TextBlocks.FirstOrDefault(x => x.Text.Contains("电子行驶证"));

            if (electronicLicenseBlock != null)
            {
                ExtractDetail(dr);
            }

        }

        private void ExtractDetail(DataRow dr)
        {
            var table = new BlocksTable(OcrResult.TextBlocks, 0.45f);

            var allBlocks = table.GetAllBlocks().ToList();

            GetAndSetValue(dr, allBlocks, "车辆类型", false);

            GetAndSetValue(dr, allBlocks, "号牌号码", false);

            GetAndSetValue(dr, allBlocks, "使用性质", false);

            GetAndSetValue(dr, allBlocks, "状态", false);

            GetAndSetValue(dr, allBlocks, "所有人", false);


            // Owner fallback: the first block of the row holding 整备质量 or 总质量 is read with its
            // first three characters as the key.
            if (!HasValue(dr, "所有人"))
            {
                var block = allBlocks.FirstOrDefault(x => x.Text.StartsWith("整备质量") || x.Text.StartsWith("总质量"));

                if (block != null)
                {
                    var firstBlock = block.OwningRow.Blocks.First();

                    string key = StringUtils.Left(firstBlock.Text, 3);

                    var val = GetValueByKey(firstBlock, key, false);

                    SetRowValue(dr, "所有人", val);
                }

            }


            GetAndSetValue(dr, allBlocks, "品牌型号", false);

            GetAndSetValue(dr, allBlocks, "车辆识别代号", false);

            GetAndSetValue(dr, allBlocks, "发动机号码", false);

            GetAndSetValue(dr, allBlocks, "注册日期", false);

            GetAndSetValue(dr, allBlocks, "发证日期", false);

            GetAndSetValue(dr, allBlocks, "强制报废期止", false);

            // A value starting with the next label means this field was empty and the next block
            // was captured, so it is cleared.
            if (HasValue(dr, "强制报废期止") && ((string)dr["强制报废期止"]).StartsWith("车身颜色"))
            {
                SetRowValue(dr, "强制报废期止", string.Empty);
            }


            GetAndSetValue(dr, allBlocks, "车身颜色", false);

            GetAndSetValue(dr, allBlocks, "能源种类", false);

            GetAndSetValue(dr, allBlocks, "核定载人数", false);

            GetAndSetValue(dr, allBlocks, "外廓尺寸", false);

            if (HasValue(dr, "外廓尺寸"))
            {
                string size = (string)dr["外廓尺寸"];

                // Every "n" becomes "m", so "4800×1800×1500nm" reads "...mm".
                size = size.Replace("n", "m");

                SetRowValue(dr, "外廓尺寸", size);
            }

            GetAndSetValue(dr, allBlocks, "总质量", false);

            GetAndSetValue(dr, allBlocks, "整备质量", false);

            GetAndSetValue(dr, allBlocks, "核定载质量", false);

            // Same next-label guard as for 强制报废期止.
            if (HasValue(dr, "核定载质量") && ((string)dr["核定载质量"]).StartsWith("准牵引总质量"))
            {
                SetRowValue(dr, "核定载质量", string.Empty);
            }


            GetAndSetValue(dr, allBlocks, "准牵引总质量", false);


            GetAndSetValue(dr, allBlocks, "住址", false);

            GetAndSetValue(dr, allBlocks, "发证机关", false);

            GetAndSetValue(dr, allBlocks, "备注", false);

            GetAndSetValue(dr, allBlocks, "检验有效期至", false);

            GetAndSetValue(dr, allBlocks, "生成时间为", false);

        }


        private void GetAndSetValue(DataRow dr, List<Block> allBlocks, string key, bool fullRow = false)
        {
            // The first block whose text starts with the key wins; a missing label writes an empty
            // string.
            var block = allBlocks.FirstOrDefault(x => x.Text.StartsWith(key));

            if (block != null)
            {
                SetRowValue(dr, key, GetValueByKey(block, key, fullRow));
            }
            else
            {
                SetRowValue(dr, key, string.Empty);
            }

        }

        private string GetValueByKey(Block block, string key, bool fullRow = false)
        {
            List<string> vals = new List<string>();

            if (fullRow)
            {
                vals.AddRange(block.RightBlocks().Select(x => x.Text));
            }

            // A block equal to the key takes the next block's text, or nothing when there is none.
            if (block.Text == key)
            {
                if (!fullRow && block.NextBlock != null)
                {
                    vals.Insert(0, block.NextBlock.Text);
                }
            }
            else
            {
                // Label and value share one block here; for "号牌号码京A12345", Right is asked for 10 −
                // 4 = 6 characters.
                var str = StringUtils.Right(block.Text, block.Text.Length - key.Length);

                vals.Insert(0, str);
            }


            // With fullRow false at most one value is collected, so no comma appears.
            return string.Join(",", vals);
        }
    }
}

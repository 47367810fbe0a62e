/*
 * Reads a passport's fields by label. Blocks are sorted top to bottom by the Y of their first box
 * point, then left to right by X. Each of the ten labels is then looked up with the base
 * TryGetValue, and any text found is stored under the column of the same name.
 */
using Fenratra.Core.Utils;

using PaddleOCRSharp;

using System;
using System.Linq;

using TextBlock = PaddleOCRSharp.TextBlock;


namespace PictureOcrCore.Tools
{
    /// <summary>
    /// 中国护照识别
    /// </summary>
    public class PassportOfChinaExtractor : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            if (!IsResultDataInited)
            {
                AddColumn("文件名");
                AddColumn("护照号码");
                AddColumn("姓名");
                AddColumn("性别");
                AddColumn("国籍");
                AddColumn("出生地点");
                AddColumn("出生日期");
                AddColumn("签发地点");
                AddColumn("签发日期");
                AddColumn("有效期至");
                AddColumn("签发机关");
            }

            var dr = NewRow();
            SetRowValue(dr, "文件名", OriginalFile);

            // 先按y轴，再按x轴排序
            var allBlocks = OcrResult.TextBlocks.OrderBy(tb => tb.BoxPoints[0].Y).ThenBy(tb => tb.BoxPoints[0].X).ToList();


            // Only a label that is found writes its column; a missing label leaves that cell as
            // NewRow created it.
            Action<string> findAndReplaceValue = key =>
            {
                if (TryGetValue(allBlocks, key, out var text))
                {
                    SetRowValue(dr, key, text);
                }
            };

            findAndReplaceValue("护照号码");
            findAndReplaceValue("姓名");
            findAndReplaceValue("性别");
            findAndReplaceValue("国籍");
            findAndReplaceValue("出生地点");
            findAndReplaceValue("出生日期");
            findAndReplaceValue("签发地点");
            findAndReplaceValue("签发日期");
            findAndReplaceValue("有效期至");
            findAndReplaceValue("签发机关");
        }
    }
}

/*
 * Fills a new row from a visa's machine-readable zone: the OCR blocks go through
 * VisaMRZParser.Parse and its fields are copied into named columns.
 */
using PaddleOCRSharp;
using System.Data;
using PictureOcrCore.Utils;

namespace PictureOcrCore.Tools
{
    public class VisaMrzExtractor : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            DataRow dr = NewRow();

            SetRowValue(dr, "文件名", OriginalFile);

            var visaMrzData = VisaMRZParser.Parse(OcrResult.TextBlocks);


            SetRowValue(dr, "签证号码", visaMrzData.VisaNumber);

            SetRowValue(dr, "签证签发国", visaMrzData.VisaCountryName);

            SetRowValue(dr, "证件类型", visaMrzData.DocumentType);

            // Dates are written as yyyyMMdd, or null when the MRZ date could not be parsed.
            SetRowValue(dr, "签证有效期", visaMrzData.ExpiryDate?.ToString("yyyyMMdd"));

            SetRowValue(dr, "姓名", visaMrzData.Name);

            SetRowValue(dr, "性别", visaMrzData.Gender);

            SetRowValue(dr, "出生日期", visaMrzData.BirthDate?.ToString("yyyyMMdd"));

            SetRowValue(dr, "护照国籍", visaMrzData.PassportNationalityName);


        }
    }
}

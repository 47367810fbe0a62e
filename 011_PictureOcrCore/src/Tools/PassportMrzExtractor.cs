/*
 * Fills one row from PassportMRZParser.Parse on the OCR blocks. Dates are written as yyyyMMdd and
 * left null when they did not parse. No columns are declared here.
 */
using PictureOcrCore.Tools;



namespace PictureOcrCore.Tools
{
    public class PassportMrzExtractor : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            var dr = NewRow();
            SetRowValue(dr, "文件名", OriginalFile);
            var info = PassportMRZParser.Parse(OcrResult.TextBlocks);
            SetRowValue(dr, "姓名", info.Name);
            SetRowValue(dr, "性别", info.Gender);
            SetRowValue(dr, "国籍", info.CountryName);
            SetRowValue(dr, "出生日期", info.BirthDate?.ToString("yyyyMMdd"));
            SetRowValue(dr, "出生地", info.NationalityName);
            SetRowValue(dr, "护照号码", info.PassportNumber);
            SetRowValue(dr, "护照类型", info.DocumentType);
            SetRowValue(dr, "护照有效期", info.ExpiryDate?.ToString("yyyyMMdd"));
        }

    }
}

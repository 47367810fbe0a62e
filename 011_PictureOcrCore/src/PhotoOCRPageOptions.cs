/*
 * Holds the host-settable configuration for the picture/PDF text extraction module: an output
 * directory, an Excel sheet name, and delegates that report the selected detect and save types,
 * write results to Excel, and receive the comparison form. Each delegate has a default, so the
 * module runs unchanged until a host replaces it. ImageDetectType and ResultSaveType define the
 * option strings those delegates return by default. Aliased names share one string, so either name
 * matches the same selection.
 */
using System.Data;

namespace PictureOcrCore
{
    /// <summary>
    /// 图片/PDF 提取文本模块所依赖的外部交互都集中在这里。
    /// 宿主只需设置这些委托。
    /// </summary>
    public static class PhotoOCRPageOptions
    {
        /// <summary>
        /// 保存结果的目录（必须设置）
        /// </summary>
        public static string SaveToDir { get; set; } = string.Empty;

        /// <summary>
        /// 保存结果的 Excel 页签（SaveToExcel 参数）
        /// </summary>
        public static string SaveToFileSheetName { get; set; } = "识别结果";

        /// <summary>
        /// 当前选定的检测类型
        /// </summary>
        public static Func<List<string>> GetDetectTypes { get; set; } = () => ImageDetectType.All;

        /// <summary>
        /// 当前选定的保存方式
        /// </summary>
        public static Func<List<string>> GetResultSaveTypes { get; set; } = () => ResultSaveType.All;

        /// <summary>
        /// 把结果保存为 Excel 的实现
        /// </summary>
        public static Func<string, string, DataTable, string> SaveResultToExcel { get; set; } = (detectType, saveType, detectResult) =>
        {
            // The default implementation ignores detectType and saveType. With an empty SaveToDir,
            // Path.Combine returns only the timestamped file name, so the workbook is written
            // relative to the process's current directory.
            var resultFile = Path.Combine(SaveToDir, $"图片识别结果_{DateTime.Now:yyyy-MM-dd.HH.mm.ss}.xlsx");
            ClosedXmlCommon.ClosedXmlUtils.ExportDataTableToExcel(resultFile, detectResult, "文件名");
            // After export, the caller's DataTable loses both its rows and its columns, so read
            // anything still needed from it before calling.
            detectResult.Rows.Clear();
            detectResult.Columns.Clear();
            Console.WriteLine($"【{DateTime.Now:yyyy-MM-dd HH.mm.ss}】 全部完成。{resultFile}");
            DranoNiaCommon.Utils.GlobalData.ShowStatusText($"全部完成。{Path.GetFileName(resultFile)}", false);
            // Returns the full path of the written workbook.
            return resultFile;
        };

        /// <summary>
        /// 设置 ExcelCompareCore 窗体的回调
        /// </summary>
        public static Action<ExcelCompareCore.MainForm> SetExcelCompareForm { get; set; } = _ => { };
    }

    /// <summary>
    /// String keys for the detect modes. Each alias is a constant assigned from its primary name,
    /// so comparing a selection against either name gives equal strings.
    /// </summary>
    public static class ImageDetectType
    {
        public const string OcrText = "从图片/PDF中识别提取文本";
        public const string OcrPdfText = "从文字PDF中提取文本";
        public const string PdfText = OcrPdfText;
        public const string OcrOfdText = "从文字OFD中提取文本";
        public const string OfdText = OcrOfdText;

        public const string OcrIdCard = "身份证";
        public const string OcrID = OcrIdCard;
        public const string OcrElectronicInvoice = "电子发票(普通/增值税)";
        public const string OcrNormalReceipt = OcrElectronicInvoice;
        public const string OcrTrainTicket = "电子发票(铁路电子客票)";

        /// <summary>
        /// These two are static fields rather than constants, so their values can be reassigned at
        /// runtime. OcrVisaMRZ is not listed in All.
        /// </summary>
        public static string OcrPassportMRZ = "全球护照";
        public static string OcrVisaMRZ = "全球签证";
        public const string OcrPassportOfChina = "中国护照";
        public const string OcrPassportChina = OcrPassportOfChina;
        public const string OcrPassportOfChinaHY = "中国海员证";
        public const string OcrPassportChinaHY = OcrPassportOfChinaHY;

        public const string OcrRawResultWithPosition = "原始结果(带坐标)";
        public const string OcrOriginal = OcrRawResultWithPosition;
        public const string OcrTwPassCard = "台湾居民来往大陆通行证";
        public const string TaiwanPassId = OcrTwPassCard;

        public const string OcrDrivingLicense = "机动车驾驶证(电子版)";
        public const string DrivingLicense = OcrDrivingLicense;
        public const string OcrVehicleRegistrationCertificate = "机动车行驶证(电子版)";
        public const string VehicleRegistrationCertificate = OcrVehicleRegistrationCertificate;

        /// <summary>
        /// OcrTable is not listed in All, so the default GetDetectTypes never offers it.
        /// </summary>
        public const string OcrTable = "从图片中提取表格";

        /// <summary>
        /// Expression-bodied, so each read builds a fresh list of these twelve entries; a caller
        /// may modify the returned list without affecting later reads.
        /// </summary>
        internal static List<string> All =>
        [
            OcrText,
            PdfText,
            OfdText,
            OcrID,
            OcrPassportChina,
            OcrPassportChinaHY,
            OcrPassportMRZ,
            TaiwanPassId,
            DrivingLicense,
            OcrNormalReceipt,
            OcrTrainTicket,
            OcrOriginal,
        ];
    }

    public static class ResultSaveType
    {
        public const string ToSingleExcel = "合并结果到一个Excel文件";
        public const string SingleExcel = ToSingleExcel;
        public const string ToSingleFile = "合并结果到一个文本文件";
        public const string SingleText = ToSingleFile;
        public const string ToEveryTextFile = "每幅图片生成一个文本文件";
        public const string MultiplyText = ToEveryTextFile;

        /// <summary>
        /// Also rebuilt on every read, with the three save modes in this order.
        /// </summary>
        public static List<string> All =>
        [
            SingleExcel,
            SingleText,
            MultiplyText,
        ];
    }
}

/*
 * Reads Excel workbooks into DataTables of display strings and writes a DataTable back out as a
 * styled sheet, using ClosedXML. The readers that take a file path open the workbook through
 * OpenExcelFileForRead and pick one sheet by name or position, or every sheet. Each chosen sheet
 * goes to the worksheet extension ReadAllCellData, which builds string columns named by
 * ExcelUtils.IndexToColumn; SetFirstRowForColumnName can then turn the first row into column
 * names. ExportDataTableToExcel creates a workbook, writes column names to row 1 and data below
 * it, styles the sheet, sets the Comments property through UpdateFileProperties and saves.
 */
using Fenratra.Core.Utils;
using ClosedXML.Excel;
using System.Data;

namespace ClosedXmlCommon
{
    /// <summary>
    /// 使用ClosedXML需要添加以下Nuget包：
    /// PM> Install-Package DocumentFormat.OpenXml
    /// PM> Install-Package ClosedXML
    /// </summary>
    public static class ClosedXmlUtils
    {
        /// <summary>
        /// 读取Excel文件全部数据
        /// </summary>
        /// <param name="file">Excel文件路径</param>
        /// <param name="sheetName">Excel工作表名称,如果为null或空字符串,取文件所有工作表</param>
        /// <returns>返回每张工作表对应的一个DataTable</returns>
        public static List<DataTable> ReadAllCellData(string file, string? sheetName = null)
        {
            List<DataTable> data = new List<DataTable>();
            using XLWorkbook workbook = OpenExcelFileForRead(file);

            // A null or empty name reads every sheet; a name that matches no sheet gives an empty
            // list rather than null.
            if (!string.IsNullOrEmpty(sheetName))
            {
                var dt = ReadSheetAllCellData(workbook, sheetName);
                if (dt != null)
                {
                    data.Add(dt);
                }
            }
            else
            {
                foreach (var sheet in workbook.Worksheets)
                {
                    // Each sheet adds one table, in the workbook's sheet order, even when the
                    // sheet is empty.
                    data.Add(ReadAllCellData(sheet));
                }
            }
            return data;
        }

        /// <summary>
        /// 读取指定的工作表全部数据
        /// </summary>
        /// <param name="file">Excel文件路径</param>
        /// <param name="sheetIndex">工作表Index</param>
        /// <returns>工作表数据</returns>
        public static DataTable? ReadAllCellData(string file, int sheetIndex)
        {
            using XLWorkbook workbook = OpenExcelFileForRead(file);
            // The position is turned into a name so that the lookup by name in
            // ReadSheetAllCellData can be reused.
            var sheetName = workbook.Worksheet(sheetIndex)?.Name;
            return ReadSheetAllCellData(workbook, sheetName);
        }

        /// <summary>
        /// 用工作表第一行的每个单元格的值设置列名
        /// </summary>
        public static void SetFirstRowForColumnName(DataTable dt)
        {
            // An empty table is left unchanged.
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                foreach (DataColumn dc in dt.Columns)
                {
                    // The cast needs string columns, as those built by ReadAllCellData are; a null
                    // or empty first-row cell leaves that column's old name.
                    if (!row.IsNull(dc) && row[dc] != null && (string)row[dc] != string.Empty)
                        dc.ColumnName = row[dc].ToString();
                }
                // The row that supplied the names is removed, so the data then start at row index
                // 0.
                dt.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 更新Excel文件属性
        /// </summary>
        public static void UpdateFileProperties(this XLWorkbook workbook, Dictionary<string, string> properties)
        {
            string v;
            // Keys are matched by the dictionary's own comparer; absent keys leave the property
            // unchanged, and unknown keys are ignored.
            if (properties.TryGetValue("Author", out v))
                workbook.Properties.Author = v;
            if (properties.TryGetValue("Category", out v))
                workbook.Properties.Category = v;
            if (properties.TryGetValue("Comments", out v))
                workbook.Properties.Comments = v;
            if (properties.TryGetValue("Company", out v))
                workbook.Properties.Company = v;
            // Dates are parsed with the current culture; a value that fails to parse is skipped
            // without an error.
            if (properties.TryGetValue("Created", out v))
                if (DateTime.TryParse(v, out DateTime created))
                    workbook.Properties.Created = created;
            if (properties.TryGetValue("Keywords", out v))
                workbook.Properties.Keywords = v;
            if (properties.TryGetValue("LastModifiedBy", out v))
                workbook.Properties.LastModifiedBy = v;
            if (properties.TryGetValue("Manager", out v))
                workbook.Properties.Manager = v;
            if (properties.TryGetValue("Modified", out v))
                if (DateTime.TryParse(v, out DateTime modified))
                    workbook.Properties.Modified = modified;
            if (properties.TryGetValue("Status", out v))
                workbook.Properties.Status = v;
            if (properties.TryGetValue("Subject", out v))
                workbook.Properties.Subject = v;
            if (properties.TryGetValue("Title", out v))
                workbook.Properties.Title = v;
        }

        /// <summary>
        /// 读取工作表的全部单元格数据
        /// </summary>
        /// <param name="sheetName">工作表</param>
        /// <returns>DataTable</returns>
        private static DataTable? ReadSheetAllCellData(this XLWorkbook workbook, string? sheetName)
        {
            // A missing sheet gives null instead of an exception, which lets the callers decide
            // what to return.
            if (!workbook.TryGetWorksheet(sheetName, out IXLWorksheet? sheet))
            {
                return null;
            }
            return sheet.ReadAllCellData();
        }

        /// <summary>
        /// 读取工作表的全部已经使用过的单元格数据
        /// </summary>
        public static DataTable ReadAllCellData(this IXLWorksheet sheet, int? maxRowTo = null)
        {
            DataTable dt = new DataTable();
            dt.TableName = sheet.Name;
            // On a sheet with no used cell both counts are 0, so the table has a name but no
            // columns or rows.
            int totalRow = sheet.LastRowUsed()?.RowNumber() ?? 0;
            // A null or non-positive limit reads every used row; for example, a limit of 10 on a
            // sheet with 50 used rows reads 10, and a limit of 100 reads all 50.
            if (maxRowTo != null)
            {
                if (maxRowTo > 0)
                    totalRow = Math.Min(maxRowTo.Value, totalRow);
            }
            int totalColumn = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;
            for (int i = 1; i <= totalColumn; i++)
                dt.Columns.Add(ExcelUtils.IndexToColumn(i), typeof(string));
            // Reading starts at row 1 and column 1, so empty rows and columns before the first
            // used cell become empty strings.
            for (int i = 1; i <= totalRow; i++)
            {
                IXLRow row = sheet.Row(i);
                DataRow dr = dt.NewRow();
                for (int j = 1; j <= totalColumn; j++)
                {
                    // Sheet columns are 1-based and DataRow columns are 0-based, hence j - 1; the
                    // text is the cell as Excel displays it.
                    dr[j - 1] = row.Cell(j).GetFormattedString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 读取指定行的所有单元格数据
        /// </summary>
        public static List<string> ReadRowData(this IXLWorksheet sheet, int rowNo)
        {
            List<string> rowData = new List<string>();
            var row = sheet.Row(rowNo);
            // The count comes from this row's own last used cell, so lists for different rows can
            // differ in length, and an unused row gives an empty list.
            int totalColumn = row.LastCellUsed()?.WorksheetColumn().ColumnNumber() ?? 0;
            for (int i = 1; i <= totalColumn; i++)
            {
                rowData.Add(row.Cell(i).GetFormattedString());
            }
            return rowData;
        }

        /// <summary>
        /// 返回单元格的最原始的数值
        /// 需要使用LoadOptions.EvaluateFormulasOnLoad读取文件,这样才可以获取到单元格的计算结果
        /// </summary>
        public static object GetValue(this IXLCell cell)
        {
            // Blank and error cells, and any other kind, fall through to their formatted text.
            if (cell.DataType == XLDataType.Number)
                return cell.GetDouble();
            else if (cell.DataType == XLDataType.DateTime)
                return cell.GetDateTime();
            else if (cell.DataType == XLDataType.Boolean)
                return cell.GetBoolean();
            else if (cell.DataType == XLDataType.TimeSpan)
                return cell.GetTimeSpan();
            else if (cell.DataType == XLDataType.Text)
                return cell.GetString();
            else
                return cell.GetFormattedString();
        }

        /// <summary>
        /// 以只读模式加载excel工作簿
        /// </summary>
        public static XLWorkbook OpenExcelFileForRead(string excelFile)
        {
            // FileShare.ReadWrite lets a file that another program holds open still be read. The
            // workbook reads the whole stream, which is closed again here.
            using var stream = new FileStream(excelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new XLWorkbook(stream);
        }

        /// <summary>
        /// 创建excel工作簿
        /// </summary>
        public static XLWorkbook CreateWorkbook()
        {
            return new XLWorkbook();
        }

        /// <summary>
        /// 将DataTable数据导出到Excel文件
        /// </summary>
        /// <param name="saveToFile">Excel文件路径</param>
        /// <param name="dataTable">数据</param>
        /// <param name="filePathColumn">包含文件路径的列名</param>
        public static void ExportDataTableToExcel(string saveToFile, DataTable dataTable, string? filePathColumn = null)
        {
            // A table with no rows writes no file at all, not even a header row.
            if (dataTable.Rows.Count == 0)
                return;
            using XLWorkbook workbook = ClosedXmlUtils.CreateWorkbook();
            string sheetName = dataTable.TableName;
            if (string.IsNullOrEmpty(sheetName))
            {
                // With no table name, the file name without its extension names the sheet, e.g.
                // "report.xlsx" gives "report".
                sheetName = Path.GetFileNameWithoutExtension(saveToFile);
            }
            // 31 is Excel's limit on sheet-name length.
            IXLWorksheet worksheet = workbook.AddWorksheet(StringUtils.Left(sheetName, 31));
            DataColumn? urlColumn = null;
            //工作表第一行的内容是列名
            for (int j = 0; j < dataTable.Columns.Count; j++)
            {
                // Row 1 holds the column names, so data row i goes to sheet row i + 2.
                worksheet.Row(1).Cell(j + 1).Value = dataTable.Columns[j].ColumnName;
                //如果某列设置为链接列,代表某个文件的链接路径
                if (filePathColumn == dataTable.Columns[j].ColumnName)
                {
                    urlColumn = dataTable.Columns[j];
                }
            }
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                var row = dataTable.Rows[i];
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    //将数据填充到新的Excel中
                    if (!row.IsNull(j))
                    {
                        string? text = row[j]?.ToString();
                        // A link is made only when the value names an existing file; other values,
                        // including missing files, are written as plain text.
                        if (urlColumn == dataTable.Columns[j] && File.Exists(text))
                        {
                            IXLCell cell = worksheet.Row(i + 2).Cell(j + 1);
                            // The cell shows only the file name, while the hyperlink keeps the
                            // full path.
                            cell.Value = Path.GetFileName(text);
                            cell.SetHyperlink(new XLHyperlink(new Uri(text)));
                            cell.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            cell.Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                            cell.Style.Alignment.WrapText = true;
                        }
                        else
                            worksheet.Row(i + 2).Cell(j + 1).Value = text;
                    }
                }
            }
            //让工作表列宽自适应字体宽度
            worksheet.Columns().AdjustToContents();
            //给已经被赋值的单元格设置边框线
            worksheet.Range(worksheet.FirstCellUsed(), worksheet.LastCellUsed()).Cells().Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
            foreach (IXLRow row in worksheet.RowsUsed())
            {
                // Rows taller than 80 points, for example from wrapped link text, are capped at
                // 80.
                if (row.Height > 80)
                    row.Height = 80;
            }
            IXLCells firstRowUsedCells = worksheet.Row(1).CellsUsed();
            firstRowUsedCells.Style.Fill.BackgroundColor = XLColor.Yellow;
            firstRowUsedCells.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            firstRowUsedCells.Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Row(1).Height = 20;
            // Freezing row 1 keeps the column names in view while scrolling.
            worksheet.SheetView.FreezeRows(1);
            //填写文件属性
            Dictionary<string, string> properties = new Dictionary<string, string>();
            // Only Comments is set here, to a fixed text; all other properties keep the defaults
            // of a new workbook.
            properties.Add("Comments", "示例团队(微信：demo_team)");
            workbook.UpdateFileProperties(properties);
            //保存Excel
            workbook.SaveAs(saveToFile);
        }

    }
}

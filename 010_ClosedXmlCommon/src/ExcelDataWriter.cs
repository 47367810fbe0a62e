using ClosedXML.Excel;

namespace ClosedXmlCommon
{
    /// <summary>
    /// Writes rows one after another into the current sheet; RowIndex is the next row to be
    /// written, counting from 1.
    /// </summary>
    public class ExcelDataWriter : IDisposable
    {
        private XLWorkbook _workbook;
        private IXLWorksheet? _worksheet;
        public int RowIndex { get; private set; } = 1;

        public ExcelDataWriter()
        {
            _workbook = new XLWorkbook();
        }

        /// <summary>
        /// 创建工作表
        /// </summary>
        /// <param name="sheetName">工作表名称</param>
        public void CreateWorksheet(string sheetName)
        {
            // Names are cut to 28 characters to leave room for a "_n" suffix within the
            // 31-character limit. A suffix of 10 or more ("_10") can still push the name past 31.
            if (sheetName.Length > 28)
            {
                sheetName = sheetName.Substring(0, 28);
            }
            string newSheetName = sheetName;
            int i = 1;
            // Duplicate names, compared ignoring case as Excel does, get "_1", "_2" and so on until
            // the name is unique, e.g. "Data", then "Data_1".
            while (_workbook.Worksheets.Any(x => string.Equals(x.Name, newSheetName, StringComparison.OrdinalIgnoreCase)))
            {
                newSheetName = $"{sheetName}_{i++}";
            }

            _worksheet = _workbook.Worksheets.Add(newSheetName);
            // Switching to a new sheet restarts row numbering, so earlier sheets can no longer be
            // appended to through this writer.
            RowIndex = 1;
        }

        /// <summary>
        /// 写入表头
        /// </summary>
        public IXLRow WriteHeader(params string[] headers)
        {
            if (_worksheet == null)
            {
                throw new InvalidOperationException("Please create worksheet first.");
            }

            var row = WriteRow(headers);

            // When every header is empty, no cell is used and there is nothing to style.
            if (row.FirstCellUsed() == null)
            {
                return row;
            }
            var headerRowCells = _worksheet.Range(row.FirstCellUsed(), row.LastCellUsed()).Cells();
            headerRowCells.Style.Font.Bold = true;
            headerRowCells.Style.Fill.BackgroundColor = XLColor.LightYellow;
            return row;
        }

        /// <summary>
        /// 写入行数据
        /// </summary>
        public IXLRow WriteRow(params object[] values)
        {
            if (_worksheet == null)
            {
                throw new InvalidOperationException("Please create worksheet first.");
            }

            // The row counter moves forward even for an empty values array, which leaves a blank
            // row.
            IXLRow result = _worksheet.Row(RowIndex++);
            for (int index = 0; index < values.Length; index++)
            {
                object value = values[index];
                if (value == null)
                {
                    // A null value is written as an empty string, so the cell counts as used.
                    result.Cell(index + 1).Value = string.Empty;
                }
                else if (value is string)
                {
                    result.Cell(index + 1).Value = (string)value;
                }
                else if (value is int)
                {
                    result.Cell(index + 1).Value = (int)value;
                }
                else if (value is double)
                {
                    result.Cell(index + 1).Value = (double)value;
                }
                else if (value is DateTime)
                {
                    result.Cell(index + 1).Value = (DateTime)value;
                }
                else
                {
                    // Other types, such as decimal, long or bool, keep their kind: numbers stay
                    // numbers. Types Excel has no kind for are stored as text.
                    result.Cell(index + 1).Value = XLCellValue.FromObject(value);
                }
            }
            return result;
        }

        public void AutoFitColumnsAndSetGridLine()
        {
            if (_worksheet == null)
            {
                throw new InvalidOperationException("Please create worksheet first.");
            }

            //让工作表列宽自适应字体宽度
            _worksheet.Columns().AdjustToContents();
            // Call this after every row is written; rows added later get no borders and no width
            // fitting.
            _worksheet.Range(_worksheet.FirstCellUsed(), _worksheet.LastCellUsed()).Cells().Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

        }

        /// <summary>
        /// 保存Excel文件
        /// </summary>
        public void Save()
        {
            // Save only works for a workbook that has a file path; the new workbook created in the
            // constructor has none, so SaveAs must be used first.
            _workbook.Save();
        }

        /// <summary>
        /// 保存Excel文件
        /// </summary>
        /// <param name="file">文件路径</param>
        public void SaveAs(string file)
        {
            _workbook.SaveAs(file);
        }

        public void Dispose()
        {
            _workbook.Dispose();
        }
    }
}

/*
 * Writes comparison result grids into a new workbook, one sheet per ReportSheet, and saves it to
 * SaveToReportFilePath. Each sheet puts the left grid's columns first, then one yellow bordered
 * separator column, then the right grid's columns. The header rows hold the file names, the sheet
 * names (only when IsExcel is true) and the column titles. Data rows run to the longer grid, so
 * the shorter side is left blank. A cell whose grid style carries CompareCommon.ErrorCellBackColor
 * is filled red. The using block disposes the workbook after saving.
 */
using Fenratra.Core.Utils;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using DranoNia.NpoiCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ExcelCompareCore.Report
{
    class CompareResultReport
    {
        public static void GenerateReport(ReportOption opt)
        {
            using (var workbook = NPoiUtils.NewWorkbook())
            {
                foreach (var reportSheet in opt.Sheets)
                {
                    // The sheet name is cut to 30 characters to stay under Excel's 31-character
                    // limit. A name already used gets "_1", "_2" and so on.
                    string sheetName = StringUtils.Left(reportSheet.LeftSheet + "-" + reportSheet.RightSheet, 30);
                    for (var n = 1; workbook.GetSheet(sheetName) != null; n++)
                    {
                        // Twenty-eight characters plus "_" and a one-digit n give a 30-character
                        // name.
                        sheetName = StringUtils.Left(reportSheet.LeftSheet + "-" + reportSheet.RightSheet, 28) + "_" + n;
                    }

                    //创建新Sheet
                    ISheet sheet = workbook.CreateSheet(sheetName);

                    //错误单元格样式
                    ICellStyle errorCellStyle = sheet.Workbook.CreateCellStyle();
                    // One error style is created per sheet and shared by every flagged cell on it.
                    errorCellStyle.FillForegroundColor = HSSFColor.Red.Index;
                    errorCellStyle.FillPattern = FillPattern.SolidForeground;

                    //写入左侧行标题
                    int sheetRowIndex = 0;
                    var sheetRow = sheet.GetOrCreateRow(sheetRowIndex++);
                    sheetRow.GetOrCreateCell(0).SetCellValue(opt.LeftFile);
                    int leftColumnCount = reportSheet.LeftGrid.Columns.Count;
                    if (leftColumnCount == 0) leftColumnCount = 1;//防止没有找到列的情况下，只有一列
                    // The right title goes past the separator. With 3 left columns, the left side
                    // takes columns 0–2, the separator is 3 and the right side starts at 4. With 0
                    // left columns the separator is 1 and the right side starts at 2.
                    sheetRow.GetOrCreateCell(leftColumnCount + 1).SetCellValue(opt.RightFile);

                    //写入Sheet标题
                    if (opt.IsExcel)
                    {
                        sheetRow = sheet.GetOrCreateRow(sheetRowIndex++);
                        sheetRow.GetOrCreateCell(0).SetCellValue(reportSheet.LeftSheet);
                        sheetRow.GetOrCreateCell(leftColumnCount + 1).SetCellValue(reportSheet.RightSheet);
                    }

                    //写入批注行标题
                    sheetRow = sheet.GetOrCreateRow(sheetRowIndex++);
                    int startSheetCol = 0;
                    // The else branch moves the start to 1 so that the separator lands in column
                    // 1, matching the title position above.
                    if (reportSheet.LeftGrid.Columns.Count > 0)
                        SetSheetDataTitle(reportSheet.LeftGrid, sheetRow, ref startSheetCol);
                    else
                        startSheetCol = 1; //防止没有比较结果时，只有一列无标题

                    //分割列
                    var blackBorderCellStyle = sheet.Workbook.CreateCellStyle();
                    blackBorderCellStyle.FillForegroundColor = HSSFColor.Yellow.Index;
                    blackBorderCellStyle.FillPattern = FillPattern.SolidForeground;
                    blackBorderCellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                    blackBorderCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                    // The separator style is set as the column default because no value is written
                    // in it.
                    sheet.SetDefaultColumnStyle(startSheetCol, blackBorderCellStyle);
                    startSheetCol++;
                    SetSheetDataTitle(reportSheet.RightGrid, sheetRow, ref startSheetCol);
                    //写入数据
                    for (int iRow = 0; iRow < Math.Max(reportSheet.LeftGrid.Rows.Count, reportSheet.RightGrid.Rows.Count); iRow++)
                    {
                        // Each data row starts again at column 0 and follows the same column
                        // layout as the title row.
                        sheetRow = sheet.GetOrCreateRow(sheetRowIndex++);
                        startSheetCol = 0;
                        if (reportSheet.LeftGrid.Columns.Count == 0)
                        {
                            startSheetCol = 1; //防止没有比较结果时，只有一列无标题
                        }
                        else
                        {
                            if (iRow < reportSheet.LeftGrid.Rows.Count)
                                SetSheetRowValue(reportSheet.LeftGrid.Rows[iRow], sheetRow, ref startSheetCol, errorCellStyle);
                            else
                                startSheetCol += reportSheet.LeftGrid.Columns.Count;
                        }
                        // Steps over the separator column.
                        startSheetCol++;
                        if (iRow < reportSheet.RightGrid.Rows.Count)
                            SetSheetRowValue(reportSheet.RightGrid.Rows[iRow], sheetRow, ref startSheetCol, errorCellStyle);
                    }
                }
                workbook.Save(opt.SaveToReportFilePath);
            }
        }

        #region 设置Sheet
        /// <summary>
        /// Advances startSheetCol by one per grid column so that the caller can continue writing
        /// after these titles.
        /// </summary>
        static void SetSheetDataTitle(DataGridView dgv, IRow sheetRow, ref int startSheetCol)
        {
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                sheetRow.GetOrCreateCell(startSheetCol++).SetCellValue(dgvc.HeaderText);
            }
        }
        static void SetSheetRowValue(DataGridViewRow dgvr, IRow sheetRow, ref int startSheetCol, ICellStyle errorCellStyle)
        {
            // Columns are written in collection order, and the raw Value text is written, not
            // FormattedValue as in ReadDgvData.
            foreach (DataGridViewColumn item in dgvr.DataGridView.Columns)
            {
                var dgvc = dgvr.Cells[item.Index];
                var cell = sheetRow.GetOrCreateCell(startSheetCol);
                cell.SetCellValue(dgvc.Value?.ToString() ?? string.Empty);
                // Only the cell's own Style is checked, so a color set through a row or column
                // style does not mark the cell. Color equality also compares how the Color was
                // made, not only its ARGB.
                if (dgvc.Style.BackColor == CompareCommon.ErrorCellBackColor)
                    cell.CellStyle = errorCellStyle;
                startSheetCol++;
            }
        }
        #endregion
    }
    /// <summary>
    /// IsExcel decides whether the sheet-name row is written.
    /// </summary>
    class ReportOption
    {
        public bool IsExcel { get; set; }

        public string LeftFile { get; set; } = string.Empty;
        public string RightFile { get; set; } = string.Empty;

        public List<ReportSheet> Sheets { get; set; } = new List<ReportSheet>();

        public string SaveToReportFilePath { get; set; } = string.Empty;
    }
    /// <summary>
    /// GenerateReport reads both grids' Columns and Rows, so LeftGrid and RightGrid must not be
    /// null.
    /// </summary>
    class ReportSheet
    {
        public string LeftSheet { get; set; } = string.Empty;
        public string RightSheet { get; set; } = string.Empty;
        public DataGridView LeftGrid { get; set; }
        public DataGridView RightGrid { get; set; }
    }
}

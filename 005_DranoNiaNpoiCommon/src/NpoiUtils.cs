/*
 * Extension helpers for NPOI workbooks that open, save and enumerate sheets, cells, shapes,
 * headers/footers and comments, and that read or write sheet contents as DataTables. The
 * workbook-wide collectors all walk sheets through GetWorkSheets and then call a per-sheet
 * overload of the same name. ReadAllCellData opens a file, turns each chosen sheet into a
 * string-typed DataTable via ReadSheetAllCellData, and closes the workbook. SaveDataToFile does
 * the reverse, with one header row of column names followed by the data rows. The copy helpers
 * build on CopyCell, and the GetOrCreate helpers reuse existing rows and cells before creating new
 * ones.
 */
using Fenratra.Core.Utils;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DranoNia.NpoiCommon
{
    public static partial class NPoiUtils
    {
        public static IWorkbook OpenExcelFileForRead(string excelFile)
        {
            // The file is opened with FileShare.ReadWrite, so other processes can keep the
            // workbook open for reading and writing while it is loaded here.
            var workbook = new XSSFWorkbook(new FileStream(excelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), false);
            return workbook;
        }
        public static IWorkbook NewWorkbook()
        {
            var workbook = new XSSFWorkbook();
            return workbook;
        }
        public static IWorkbook OpenExcelFileForWrite(string excelFile)
        {
            // Differs from OpenExcelFileForRead only in asking for ReadWrite access to the file;
            // changes still reach disk only through Save or another write.
            var workbook = new XSSFWorkbook(new FileStream(excelFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite), false);
            return workbook;
        }
        /// <param name="wildcard">Use "*" as the wildcard to match any number of characters,
        /// and "?" as the wildcard to match a single character.</param>
        public static IEnumerable<ISheet> GetWorkSheets(this IWorkbook workbook, string wildcard = null)
        {
            // Lazy iterator: sheets are yielded by index in workbook order, and a null or empty
            // wildcard yields every sheet.
            for (int i = 0; i < workbook.NumberOfSheets; i++)
            {
                ISheet item = workbook.GetSheetAt(i);
                if (string.IsNullOrEmpty(wildcard))
                {
                    yield return item;
                    continue;
                }
                // Sheet names are matched against the wildcard case-insensitively.
                if (StringUtils.IsMatchWildcard(wildcard, item.SheetName, RegexOptions.IgnoreCase, true))
                {
                    yield return item;
                }
            }
        }

        public static void Save(this IWorkbook workbook, string saveToPath)
        {
            // FileMode.Create overwrites any existing file at the path, so the whole workbook
            // replaces its previous contents.
            using (var fs = new FileStream(saveToPath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs, false);
            }
        }

        public static IEnumerable<ICell> GetAllCells(this IWorkbook workbook)
        {
            // Unlike the per-sheet overload, this one collects eagerly, so all cells of all sheets
            // are gathered before the caller sees any of them.
            List<ICell> cells = new List<ICell>();
            foreach (var sheet in workbook.GetWorkSheets())
            {
                cells.AddRange(sheet.GetAllCells());
            }
            return cells;
        }

        public static IEnumerable<ICell> GetAllCells(this ISheet sheet)
        {
            // Only rows that exist in the sheet are visited; absent rows produce no cells.
            foreach (IRow row in sheet)
            {
                // LastCellNum is one past the last cell index and is negative for a row with no
                // cells, in which case the loop body never runs.
                for (int i = 0; i < row.LastCellNum; i++)
                {
                    ICell cell = row.GetCell(i);
                    if (cell == null)
                    {
                        continue;
                    }
                    yield return cell;
                }
            }
        }

        public static ICell GetOrCreateCell(this ISheet sheet, string cellAddress)
        {
            Fenratra.Core.Utils.CellAddress address = ExcelUtils.ConvertToCellAddress(cellAddress);
            // The converted address's Row and Column are each reduced by one before they are used
            // as NPOI's zero-based row and column indices.
            return sheet.GetOrCreateCell(address.Row - 1, address.Column - 1);
        }

        public static ICell GetOrCreateCell(this ISheet sheet, int rowNum, int colNum)
        {
            return sheet.GetOrCreateRow(rowNum).GetOrCreateCell(colNum);
        }

        public static IRow GetOrCreateRow(this ISheet sheet, int rowNum)
        {
            // An existing row is returned unchanged; a new row is created only when none exists at
            // that index.
            IRow row = sheet.GetRow(rowNum);
            if (row == null)
            {
                row = sheet.CreateRow(rowNum);
            }
            return row;
        }

        public static ICell GetOrCreateCell(this IRow row, int columnIndex)
        {
            // An existing cell keeps its value and style; a new blank cell is created only when
            // the slot is empty.
            ICell cell = row.GetCell(columnIndex);
            if (cell == null)
            {
                cell = row.CreateCell(columnIndex);
            }
            return cell;
        }

        public static IEnumerable<IShape> GetAllShapes(this IWorkbook workbook)
        {
            List<IShape> shapes = new List<IShape>();
            foreach (var sheet in workbook.GetWorkSheets())
            {
                shapes.AddRange(sheet.GetAllShapes());
            }
            return shapes;
        }

        public static IEnumerable<IShape> GetAllShapes(this ISheet sheet)
        {
            // XSSF drawings and HSSF patriarchs expose their shapes differently; a null patriarch
            // (no drawing on the sheet) or any other type gives an empty sequence.
            return sheet.DrawingPatriarch switch
            {
                XSSFDrawing drawing => drawing.GetShapes(),
                NPOI.HSSF.UserModel.HSSFPatriarch patriarch => patriarch.Children,
                _ => Enumerable.Empty<IShape>()
            };
        }

        public static IEnumerable<IHeaderFooter> GetAllHeaderFooters(this IWorkbook workbook)
        {
            var results = new List<IHeaderFooter>();
            foreach (var sheet in workbook.GetWorkSheets())
            {
                results.AddRange(sheet.GetAllHeaderFooters());
            }
            return results;
        }

        public static IEnumerable<IHeaderFooter> GetAllHeaderFooters(this ISheet sheet)
        {
            // Each sheet always contributes exactly two items, header first and then footer.
            yield return sheet.Header;
            yield return sheet.Footer;
        }

        public static IEnumerable<XSSFSimpleShape> GetAllSimpleShapes(this IWorkbook workbook)
        {
            // Keeps only XSSF simple shapes, so HSSF shapes and other XSSF shape kinds are
            // filtered out.
            return workbook.GetAllShapes().OfType<XSSFSimpleShape>();
        }

        public static IEnumerable<XSSFSimpleShape> GetAllSimpleShapes(this ISheet sheet)
        {
            return sheet.GetAllShapes().OfType<XSSFSimpleShape>();
        }

        public static IEnumerable<IComment> GetAllCellComments(this IWorkbook workbook)
        {
            List<IComment> comments = new List<IComment>();
            foreach (var sheet in workbook.GetWorkSheets())
            {
                // GetCellComments returns a map keyed by cell address; only the comment objects
                // are kept, in the map's order.
                comments.AddRange(sheet.GetCellComments().Values);
            }
            return comments;
        }

        /// <summary>
        /// A formula cell gives its cached result; other types fall to ToString.
        /// Numbers use the current culture's formatting.
        /// </summary>
        public static string GetValueAsString(this ICell cell)
        {
            if (cell == null)
            {
                return string.Empty;
            }
            // For a formula cell the switch uses the cached result type, so a cell holding =1+1
            // with a cached numeric 2 takes the Numeric branch and returns "2" without
            // re-evaluating.
            switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
            {
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                case CellType.Numeric:
                    return cell.NumericCellValue.ToString();
                case CellType.String:
                    return cell.StringCellValue;
                default:
                    // Error, Blank and other types fall back to the cell's own ToString, with null
                    // mapped to an empty string.
                    return cell.ToString() ?? string.Empty;
            }
        }
        public static object GetValue(this ICell cell)
        {
            if (cell == null)
            {
                // A null cell yields an empty string rather than null, so callers get a non-null
                // object for missing cells.
                return string.Empty;
            }
            switch (cell.CellType)
            {
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Formula:
                    // Formula cells return the formula text, not its computed value;
                    // GetValueAsString is the path that returns the cached result.
                    return cell.CellFormula;
                default:
                    // Blank, Error and any other type are read as rich text.
                    return cell.RichStringCellValue;
            }
        }
        /// <summary>
        /// 单元格要求是已经计算过，否则不正确
        /// </summary>
        public static string GetValueAsString(this CellValue cellValue)
        {
            if (cellValue == null)
            {
                return string.Empty;
            }
            // Unlike the ICell overload, this works on a CellValue produced by formula evaluation,
            // so there is no Formula case to unwrap.
            switch (cellValue.CellType)
            {
                case CellType.Boolean:
                    return cellValue.BooleanValue.ToString();
                case CellType.Numeric:
                    return cellValue.NumberValue.ToString();
                case CellType.String:
                    return cellValue.StringValue;
                default:
                    return cellValue.ToString();
            }
        }

        public static void SetSheetName(this ISheet sheet, string sheetName)
        {
            IWorkbook workbook = sheet.Workbook;
            // The sheet's index is found by its current name and then the rename goes through the
            // workbook.
            int indexOfSheet = workbook.GetSheetIndex(sheet.SheetName);
            workbook.SetSheetName(indexOfSheet, sheetName);
        }

        public static List<DataTable> ReadAllCellData(this string excelFile, string sheetName = null, bool formulaResult = false)
        {
            var dataTables = new List<DataTable>();
            // When a sheet name is given, only that sheet is read and a missing sheet leaves the
            // list empty; without a name every sheet becomes one table, in workbook order.
            IWorkbook workbook = NPoiUtils.OpenExcelFileForRead(excelFile);
            if (!string.IsNullOrEmpty(sheetName))
            {
                var res = ReadSheetAllCellData(workbook, sheetName, formulaResult);
                if (res != null)
                {
                    dataTables.Add(res);
                }
            }
            else
            {
                foreach (var sheet in workbook.GetWorkSheets())
                {
                    dataTables.Add(ReadSheetAllCellData(sheet, formulaResult));
                }
            }
            // The workbook is closed before the tables are returned; the tables hold copies of the
            // values as strings, not references into the workbook.
            workbook.Close();
            return dataTables;
        }

        private static DataTable ReadSheetAllCellData(IWorkbook workbook, string sheetName, bool formulaResult)
        {
            ISheet sheet = workbook.GetSheet(sheetName);
            if (sheet == null)
            {
                // A null here signals a missing sheet, and the caller skips adding it.
                return null;
            }
            return ReadSheetAllCellData(sheet, formulaResult);
        }

        private static DataTable ReadSheetAllCellData(ISheet sheet, bool formulaResult)
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = sheet.SheetName;
            // The cells are materialised once so they can be scanned for both the maximum row and
            // the maximum column.
            var cells = sheet.GetAllCells().ToList();
            if (!cells.Any())
            {
                // A sheet with no cells yields a table with its name but no columns or rows.
                return dataTable;
            }
            // The table size comes from the furthest cell in each direction: cells at A1 and C5
            // have indices (0,0) and (4,2), giving maxRowNum 5 and maxColNum 3.
            int maxRowNum = cells.Max(x => x.RowIndex) + 1;
            int maxColNum = cells.Max(x => x.ColumnIndex) + 1;
            for (int i = 1; i <= maxColNum; i++)
            {
                // Columns are named by passing the positions 1 through maxColNum to IndexToColumn,
                // and every column is typed as string.
                dataTable.Columns.Add(ExcelUtils.IndexToColumn(i), typeof(string));
            }
            for (int i = 0; i < maxRowNum; i++)
            {
                // Every sheet row up to maxRowNum gets a table row, so gaps in the sheet stay as
                // empty table rows and row positions line up with sheet row indices.
                IRow curRow = sheet.GetRow(i);
                var row = dataTable.NewRow();
                for (int j = 0; j < maxColNum; j++)
                {
                    ICell cell = null;
                    try
                    {
                        // A missing row or cell leaves that table cell unset; the continue inside
                        // the try moves on to the next column.
                        cell = curRow?.GetCell(j);

                        if (cell == null)
                        {
                            continue;
                        }
                        if (cell.CellType == CellType.Formula)
                        {
                            // With formulaResult the cached result is stored, otherwise the
                            // formula text, e.g. "SUM(A1:A3)".
                            if (formulaResult)
                            {
                                row[j] = NPoiUtils.GetValueAsString(cell);
                            }
                            else
                            {
                                row[j] = cell.CellFormula;
                            }
                        }
                        else
                        {
                            // Non-formula values come from GetValue and are stored into a
                            // string-typed column.
                            row[j] = cell.GetValue();
                        }
                    }
                    catch (InvalidOperationException) // 触发这个异常时说明出错的可能是单元格里存的一个HSSFError值，目前无法处理这种情形
                    {
                        var xssfCell = cell as XSSFCell;
                        if (!string.IsNullOrEmpty(xssfCell?.ErrorCellString))
                        {
                            row[j] = xssfCell.ErrorCellString;
                        }
                        else
                        {
                            // Failures with no error string are rethrown, so only cells that can
                            // report an error text are recovered.
                            throw;
                        }
                    }
                }
                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        public static void SaveDataToFile(DataTable dataTable, string saveToFile)
        {
            var workbook = new XSSFWorkbook();
            try
            {
                // The sheet is created with a default name, which is replaced only when the table
                // has a non-empty name.
                ISheet sheet = workbook.CreateSheet();
                if (!string.IsNullOrEmpty(dataTable.TableName))
                {
                    sheet.SetSheetName(dataTable.TableName);
                }
                // Row 0 holds the column names, so data row i is written to sheet row i + 1.
                IRow headerRow = sheet.GetOrCreateRow(0);
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    headerRow.GetOrCreateCell(i).SetCellValue(dataTable.Columns[i].ColumnName);
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    IRow dataRow = sheet.GetOrCreateRow(i + 1);
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        // Every value is written as its ToString text, so numbers and dates are
                        // stored as strings; a null value is passed through as a null string.
                        dataRow.GetOrCreateCell(j).SetCellValue(dataTable.Rows[i][j]?.ToString());
                    }
                }
                workbook.Save(saveToFile);
            }
            catch (Exception ex)
            {
                // The error is printed and then rethrown unchanged; the finally block closes the
                // workbook on both success and failure.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                throw;
            }
            finally
            {
                workbook.Close();
            }
        }

        public static void CopyRange(CellRangeAddress range, ISheet sourceSheet, ISheet destinationSheet, bool copyStyle)
        {
            // Source and destination use the same coordinates. A destination row is created for
            // every row in the range, even when the source row does not exist.
            for (int row = range.FirstRow; row <= range.LastRow; row++)
            {
                var sourceRow = sourceSheet.GetRow(row);
                if (destinationSheet.GetRow(row) == null)
                {
                    destinationSheet.CreateRow(row);
                }
                if (sourceRow != null)
                {
                    IRow otherRow = destinationSheet.GetRow(row);

                    // Columns stop at the end of the source row or of the range, whichever comes
                    // first. For range A1:C2 and a source row whose LastCellNum is 2, only columns
                    // 0 and 1 are copied.
                    for (int j = range.FirstColumn; j < sourceRow.LastCellNum && j <= range.LastColumn; j++)
                    {
                        // CreateCell makes a new destination cell in the slot, so whatever was
                        // there before is not reused.
                        otherRow.CreateCell(j);
                        CopyCell(sourceRow.GetCell(j), otherRow.GetCell(j), copyStyle);
                    }
                }
            }
        }

        /// <summary>
        /// Cells keep their offsets relative to the range start. For source B2:C3 and start cell
        /// E10, source (row 1, column 1) maps to (9,4) and (2,2) maps to (10,5). Unlike the other
        /// overload, destination rows are created only for source rows that exist.
        /// </summary>
        public static void CopyRange(ISheet sourceSheet, CellRangeAddress sourceRange, ISheet destinationSheet, ICell destinationStartCell, bool copyStyle)
        {
            for (int row = sourceRange.FirstRow; row <= sourceRange.LastRow; row++)
            {
                IRow sourceRow = sourceSheet.GetRow(row);
                if (sourceRow != null)
                {
                    int rowIndexInDestiSheet = (row - sourceRange.FirstRow) + destinationStartCell.RowIndex;
                    if (destinationSheet.GetRow(rowIndexInDestiSheet) == null)
                    {
                        destinationSheet.CreateRow(rowIndexInDestiSheet);
                    }
                    IRow otherRow = destinationSheet.GetRow(rowIndexInDestiSheet);

                    for (int j = sourceRange.FirstColumn; j < sourceRow.LastCellNum && j <= sourceRange.LastColumn; j++)
                    {
                        int colIndexInDestiSheet= (j - sourceRange.FirstColumn) + destinationStartCell.ColumnIndex;
                        otherRow.CreateCell(colIndexInDestiSheet);
                        CopyCell(sourceRow.GetCell(j), otherRow.GetCell(colIndexInDestiSheet), copyStyle);
                    }
                }
            }
        }

        public static void CopyColumn(string column, ISheet sourceSheet, ISheet destinationSheet, bool copyStyle)
        {
            int col = CellReference.ConvertColStringToIndex(column);
            // The range runs from row 0 to the source sheet's last row, within the single column
            // found from its letters.
            CopyRange(new CellRangeAddress(0, sourceSheet.LastRowNum, col, col), sourceSheet, destinationSheet, copyStyle);
        }

        public static void CopyCell(ICell source, ICell destination, bool copyStyle)
        {
            // If either cell is null, nothing is copied.
            if (destination != null && source != null)
            {
                if (copyStyle)
                {
                    destination.CellComment = source.CellComment;
                    // The style is cloned into a new style owned by the destination's workbook, so
                    // the copy also works when source and destination are in different workbooks.
                    ICellStyle newCellStyle = destination.Sheet.Workbook.CreateCellStyle();
                    newCellStyle.CloneStyleFrom(source.CellStyle);
                    destination.CellStyle = newCellStyle;
                }
                // The hyperlink is assigned whether or not copyStyle is set.
                destination.Hyperlink = source.Hyperlink;
                // Values are written only for String, Numeric and Formula sources; a formula is
                // copied as its text, not as its result.
                switch (source.CellType)
                {
                    case CellType.String:
                        destination.SetCellValue(source.StringCellValue);
                        break;
                    case CellType.Numeric:
                        destination.SetCellValue(source.NumericCellValue);
                        break;
                    case CellType.Formula:
                        destination.CellFormula = source.CellFormula;
                        break;
                }
            }
        }

        public static CellRangeAddress GetMergeInfo(ICell cell)
        {
            return GetMergeInfo(cell.Sheet, cell.RowIndex, cell.ColumnIndex);
        }

        public static CellRangeAddress GetMergeInfo(ISheet sheet, int row, int col)
        {
            // The first merged region that contains the cell is returned, tested inclusively on
            // all four edges.
            foreach (CellRangeAddress mergedRegion in sheet.MergedRegions)
            {
                if (row >= mergedRegion.FirstRow && row <= mergedRegion.LastRow
                    && col >= mergedRegion.FirstColumn && col <= mergedRegion.LastColumn)
                {
                    return mergedRegion;
                }
            }
            // A cell outside every merged region is reported as a one-cell range, e.g. row 3,
            // column 2 gives (3,3,2,2), so callers always receive a range.
            return new CellRangeAddress(row, row, col, col);
        }
    }
}

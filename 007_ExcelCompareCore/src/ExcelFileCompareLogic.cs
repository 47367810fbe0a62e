/*
 * Loads both workbooks as one DataTable per sheet and pairs the left and right tables for
 * comparison. GetCompareDataAsync runs the same synchronous work on a thread-pool thread. Both
 * sides are read with the sheet name and formula-result flag from the option. The tables are then
 * matched by sheet name, or only the first table of each side is taken when a sheet is given.
 */
using Fenratra.Core.Utils;
using DranoNia.NpoiCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ExcelCompareCore
{
    public class ExcelFileCompareLogic
    {
        #region 读入比较数据
        /// <summary>
        /// An exception from GetCompareData comes out of this await to the caller.
        /// </summary>
        public static async Task<List<DataPair<DataTable>>> GetCompareDataAsync(ExcelFileComparerOption option) => await Task.Run(() =>
        {
            return GetCompareData(option);
        });
        /// <summary>
        /// 获取比较数据
        /// </summary>
        public static List<DataPair<DataTable>> GetCompareData(ExcelFileComparerOption option)
        {
            List<DataPair<DataTable>> ret = [];
            // A read error is written to the console and handed on to the caller.
            try
            {
                Console.WriteLine("读入：" + option.LeftFilePath);
                // The left file is read first, so a failure there means the right file is never
                // read.
                List<DataTable> leftDataTables = option.LeftFilePath.ReadAllCellData(option.LeftFileSheet, option.CompareFormulaResult);
                Console.WriteLine("读入：" + option.RightFilePath);
                List<DataTable> rightDataTables = option.RightFilePath.ReadAllCellData(option.RightFileSheet, option.CompareFormulaResult);

                //比较每一行
                if (string.IsNullOrEmpty(option.LeftFileSheet))
                {
                    foreach (DataTable leftData in leftDataTables)
                    {

                        // Example: left sheets [A,B] and right sheets [B,C] give (A,null) and
                        // (B,B) here, and then (null,C) from the next loop. Left order comes
                        // first, followed by right-only sheets in right order.
                        var rightData = rightDataTables.FirstOrDefault(x => x.TableName == leftData.TableName);

                        ret.Add(new DataPair<DataTable>(leftData, rightData));
                    }
                    foreach (DataTable rightData in rightDataTables.Where(x => !leftDataTables.Any(y => y.TableName == x.TableName)))
                    {
                        ret.Add(new DataPair<DataTable>(null, rightData));
                    }
                }
                else //如果指定了sheet，则只比较指定的sheet
                {
                    // FirstOrDefault gives null for a side that read no table, so either half of
                    // this pair can be null.
                    ret.Add(new DataPair<DataTable>(leftDataTables.FirstOrDefault(), rightDataTables.FirstOrDefault()));
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
                // A bare throw keeps the original stack trace after the message is logged.
                throw;
            }
            return ret;
        }
        #endregion
    }
}

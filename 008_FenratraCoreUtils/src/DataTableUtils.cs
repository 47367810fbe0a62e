/*
 * Converts between a list of string rows and a DataTable. Going to a table, columns are named like
 * spreadsheet columns (A, B, C…) through ExcelUtils.IndexToColumn. Going back, every cell becomes
 * a string, and rows can be padded to a minimum width.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Fenratra.Core.Utils;

public static class DataTableUtils
{
    public static DataTable ConvertToDataTable(this List<List<string>> datas)
    {
        var dt = new DataTable();
        // An empty list yields a table with no columns and no rows.
        if (!datas.Any())
        {
            return dt;
        }

        // The column count is the length of the longest row, so every row fits, and shorter rows
        // leave their trailing cells unset. For example, rows of 2 and 3 items give columns A, B
        // and C.
        var maxColumnCount = datas.Max(x => x.Count());
        for (int i = 0; i < maxColumnCount; i++)
        {
            var columnName = ExcelUtils.IndexToColumn(i + 1);
            dt.Columns.Add(columnName);
        }
        
        foreach (var item in datas)
        {
            dt.Rows.Add(item.ToArray());
        }

        return dt;
    }

    /// <summary>
    /// 预警方案中，有些cell可能不存在，datatable对应的row不会包含这些列，
    /// 转换成list时，这些值可能为空，没有这些列了
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="minColumnCount"></param>
    /// <returns></returns>
    public static List<List<string>> ConvertToDataList(DataTable dt, int? minColumnCount = null)
    {
        var list = new List<List<string>>();
        foreach (DataRow dr in dt.Rows)
        {
            var row = new List<string>();
            foreach (DataColumn dc in dt.Columns)
            {
                // DBNull converts to an empty string through ToString, and null falls back to
                // String.Empty.
                row.Add(dr[dc]?.ToString() ?? String.Empty);
            }

            if (minColumnCount != null)
            {
                // Padding only appends: with 2 columns and minColumnCount 4 a row becomes ["x",
                // "y", "", ""], while rows that are already wide enough stay as they are.
                while (row.Count < minColumnCount)
                {
                    row.Add(String.Empty);
                }
            }
            
            list.Add(row);
        }
        
        return list;
    }
}

/*
 * Turns pasted text into a tab-separated table, working only when the key-value option is chosen
 * in the dropdown; choosing an option runs the base class's DoConvertAllDatas. ConvertData groups
 * "key:value" lines into records, AddRow widens a DataTable to fit each record, and
 * DataTableToString renders that table as text.
 */
using System.Data;
using System.Text;

namespace DataToolsCore.DataConverter.Rules
{
    public partial class TableConvertRule : ConvertRuleBase
    {
        private enum 变换种类
        {
            键值对数据变表格, Json数据变表格, Xml数据变表格
        }

        public TableConvertRule()
        {
            InitializeComponent();

            RuleHeadBar = this.ruleHeadBar1;

            cboInfoType.Items.Add(变换种类.键值对数据变表格);
            cboInfoType.Items.Add(变换种类.Json数据变表格);
            cboInfoType.Items.Add(变换种类.Xml数据变表格);
        }

        public override string ConvertData(int dataIndex, string originalData)
        {
            // With nothing selected this is null, and the Json and Xml choices also fall through
            // to the empty-string return.
            变换种类? variationType = (变换种类?)cboInfoType.SelectedItem;
            if (variationType == 变换种类.键值对数据变表格)
            {
                DataTable dataTable = new();

                Dictionary<string, string> rows = [];
                string[] lines = originalData.Split([Environment.NewLine, "\n"], StringSplitOptions.RemoveEmptyEntries);
                foreach (string row in lines)
                {
                    // The earliest separator wins and a line starting with one is skipped, so
                    // "a:1,2" gives key "a" and value "1,2".
                    int splitIndex = row.IndexOfAny([':', '：', '\t', ',']);
                    if (splitIndex > 0)
                    {
                        string key = row[..splitIndex].Trim();
                        string value = row[(splitIndex + 1)..].Trim();
                        // A repeated key closes the current record: lines "a:1", "b:2", "a:3"
                        // yield rows {a=1, b=2} and {a=3}.
                        if (!rows.ContainsKey(key))
                        {
                            rows.Add(key, value);
                        }
                        else
                        {
                            AddRow(dataTable, rows);
                            rows.Clear();
                            rows.Add(key, value);
                        }
                    }
                }
                // Flushes the last record; input with no usable line leaves a table without
                // columns, which renders as a single line break.
                if (rows.Count > 0)
                {
                    AddRow(dataTable, rows);
                }
                return DataTableToString(dataTable);
            }
            return string.Empty;
        }

        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }

        /// <summary>
        /// Columns are added on first sight, so earlier rows hold DBNull for later keys and print
        /// as empty cells.
        /// </summary>
        private void AddRow(DataTable table, Dictionary<string, string> row)
        {
            foreach (KeyValuePair<string, string> keyValuePair in row)
            {
                if (!table.Columns.Contains(keyValuePair.Key))
                {
                    table.Columns.Add(keyValuePair.Key);
                }
            }

            DataRow newRow = table.NewRow();
            foreach (KeyValuePair<string, string> keyValuePair in row)
            {
                newRow[keyValuePair.Key] = keyValuePair.Value;
            }
            table.Rows.Add(newRow);
        }
        /// <summary>
        /// Every header and cell is followed by a tab, so each output line ends with a trailing
        /// tab.
        /// </summary>
        private string DataTableToString(System.Data.DataTable dt)
        {
            StringBuilder stringBuilder = new();
            foreach (DataColumn col in dt.Columns)
            {
                stringBuilder.Append(col.ColumnName);
                stringBuilder.Append("\t");
            }
            stringBuilder.AppendLine();
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    stringBuilder.Append(row[col]);
                    stringBuilder.Append("\t");
                }
                stringBuilder.AppendLine();
            }
            return stringBuilder.ToString();
        }
    }
}

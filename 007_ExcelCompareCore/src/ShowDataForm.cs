/*
 * Shows string rows in a comparison-styled grid. InitCompareGrid has to run before DataSource is
 * set so that its binding handler numbers the rows and sizes the columns.
 */
using Fenratra.Core.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ExcelCompareCore
{
    public partial class ShowDataForm : Form
    {
        public ShowDataForm(List<List<string>> datas)
        {
            InitializeComponent();
            DataGridViewCom.InitCompareGrid(dgvMain);

            var dt = DataTableUtils.ConvertToDataTable(datas);

            dgvMain.DataSource = dt;
        }
    }
}

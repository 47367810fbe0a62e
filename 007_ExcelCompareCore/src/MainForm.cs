/*
 * Main window that hosts the Excel comparison control and an optional text-comparison tab. The
 * path, sheet and key properties forward straight to the Excel control, so a caller can set them
 * before showing the form. The constructor puts this window's footer in GlobalData and restores it
 * on close. Load builds the text tool only when ShowTextCompare is true.
 */
using AntdUI;
using DranoNiaCommon.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ExcelCompareCore
{
    public partial class MainForm : Form
    {
        public bool ShowFooter { get => formFooter1.Visible; set => formFooter1.Visible = value; }
        /// <summary>
        /// Load reads this only once, so it must be set before the form loads to have any effect.
        /// </summary>
        public bool ShowTextCompare { get => tpText.Visible; set => tpText.Visible = value; }

        public string LeftFilePath { get => compareExcelTool1.LeftFilePath; set => compareExcelTool1.LeftFilePath = value; }
        public string LeftFileSheet { get => compareExcelTool1.LeftFileSheet; set => compareExcelTool1.LeftFileSheet = value; }
        public string RightFilePath { get => compareExcelTool1.RightFilePath; set => compareExcelTool1.RightFilePath = value; }
        public string RightFileSheet { get => compareExcelTool1.RightFileSheet; set => compareExcelTool1.RightFileSheet = value; }

        /// <summary>
        /// The keys are passed on unchanged, and their meaning rests with the Excel comparison
        /// control.
        /// </summary>
        public void SetKeyCompareMode(params string[] keys)
        {
            compareExcelTool1.SetKeyCompareMode(keys);
        }
        public MainForm()
        {
            InitializeComponent();

            formFooter1.SetSoftwareInfo(GlobalData.SoftwareInfo);
            // The footer is published globally so other code can write status text to it, and the
            // previous footer gets it back when this window closes.
            var previousFooter = GlobalData.FormFooter;
            GlobalData.FormFooter = formFooter1;
            FormClosed += (s, e) => GlobalData.FormFooter = previousFooter;
            ToolFormUtils.SetText(this, GlobalData.SoftwareInfo, true);
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (ShowTextCompare)
            {
                var ctrl = new CompareTextTool() { Dock = DockStyle.Fill };
                tpText.Controls.Add(ctrl);
            }
            // Example: with the text tab hidden only one page is visible, so the tab strip is
            // hidden.
            if (tabControlMain.Pages.Count(x => x.Visible) < 2)
                tabControlMain.TabMenuVisible = false;
        }
    }
}

/*
 * Sends every file in one chosen folder to one chosen printer. On load the printer list is filled
 * from PrintUtils, with the system default preselected when it is among the listed printers and
 * the first entry otherwise. Clicking Print checks both inputs and then prints the folder's files
 * one by one while the button shows a loading state.
 */
using AntdUI;
using DranoNiaCommon.Utils;
using System;
using System.IO;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;

namespace DranoNiaCommon.Forms.PrintTool
{
    public partial class BatchPrintForm : Form
    {
        public string SourceDir
        {
            // Trimmed so that a path typed with surrounding spaces still resolves. The setter
            // stores the value untrimmed.
            get { return txtFileDir.Text.Trim(); }
            set { txtFileDir.Text = value; }
        }

        public BatchPrintForm()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Both checks return silently, with no message, when no printer is chosen or the
            // folder is empty or missing.
            if (string.IsNullOrEmpty(cboPrinters.Text)) { return; }
            if (string.IsNullOrEmpty(SourceDir) || !Directory.Exists(SourceDir)) { return; }
            btnPrint.Loading = true;
            try
            {
                // With no search pattern this lists only the top-level files, not subfolders. Each
                // file is printed in turn on the UI thread.
                foreach (var filePath in Directory.EnumerateFiles(SourceDir))
                {
                    if (string.IsNullOrEmpty(filePath)) { continue; }
                    if (!File.Exists(filePath)) { continue; }
                    PrintUtils.PrintFile(filePath, cboPrinters.Text);
                }
            }
            finally
            {
                // In finally so the button leaves its loading state even when a print throws; the
                // exception still propagates.
                btnPrint.Loading = false;
            }
        }

        private void BatchPrintForm_Load(object sender, EventArgs e)
        {
            var printers = PrintUtils.GetPhysicalPrinters();
            foreach (var printer in printers)
            {
                cboPrinters.Items.Add(printer);
            }
            var defaultPrinterName = PrintUtils.GetDefaultPrinterName();
            // The default is used only if it appears among the listed printers; the return skips
            // the first-item fallback.
            if (!string.IsNullOrEmpty(defaultPrinterName) && cboPrinters.Items.Contains(defaultPrinterName))
            {
                cboPrinters.SelectedValue = defaultPrinterName;
                return;
            }
            if (cboPrinters.Items.Count > 0)
            {
                cboPrinters.SelectedIndex = 0;
            }
        }
    }
}

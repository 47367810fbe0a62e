using DranoNiaCommon.Utils;

using System;
using System.Windows.Forms;

namespace PictureResizeCore
{
    public partial class PictureGroupExportForm : Form
    {
        /// <summary>
        /// The getter trims the text so that stray spaces never end up in the returned path.
        /// </summary>
        public string SaveToDirectory
        {
            get => txtSaveToPath.Text.Trim();
            set => txtSaveToPath.Text = value;
        }
        public bool IsMove
        {
            get => rdoMoveFile.Checked;
        }

        public PictureGroupExportForm()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// An empty path marks the field as an error and leaves the dialog open. A missing folder
        /// is created first, then checked again, so OK is only returned for a folder that exists;
        /// a folder that cannot be created is marked as an error too.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = txtSaveToPath.Text.Trim();
            if (string.IsNullOrEmpty(path))
            {
                txtSaveToPath.Status = AntdUI.TType.Error;
                return;
            }
            if (!System.IO.Directory.Exists(path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception)
                {
                }
            }
            if (!System.IO.Directory.Exists(path))
            {
                txtSaveToPath.Status = AntdUI.TType.Error;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A cancelled or invalid folder choice leaves the current text unchanged.
        /// </summary>
        private void txtSaveToPath_SuffixClick(object sender, MouseEventArgs e)
        {
            string folder = DialogUtils.ShowFolderBrowserDialog(this);
            if (!System.IO.Directory.Exists(folder))
            {
                return;
            }
            txtSaveToPath.Text = folder;
        }
    }
}

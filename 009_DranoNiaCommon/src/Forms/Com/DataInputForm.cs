/*
 * Modal dialog that asks for one line of text. The static ShowDialog builds the form with a title
 * and a placeholder. The OK button refuses blank input by marking the box as an error. Accepted
 * text is trimmed and left in the static InputText for the caller to read after an OK result.
 */
using System;
using System.Windows.Forms;

namespace DranoNiaCommon.Forms.Com
{
    public partial class DataInputForm : AntdUI.Window
    {
        public DataInputForm()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtInput.Text.Trim()))
            {
                txtInput.Status = AntdUI.TType.Error;
                return;
            }

            InputText = txtInput.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Static, so it is shared by every instance. It holds the last accepted value and is not
        /// reset on cancel.
        /// </summary>
        public static string InputText { get; set; } = string.Empty;

        public static DialogResult ShowDialog(IWin32Window owner, string title, string placeHolderText = "")
        {
            using DataInputForm form = new DataInputForm() { Text = title };
            form.pageHeader1.Text = title;
            form.txtInput.PlaceholderText = placeHolderText;
            form.txtInput.Focus();

            // The using declaration disposes the form after the modal call returns.
            return form.ShowDialog(owner);
        }
    }
}

namespace DranoNiaCommon.Forms.Com
{
    partial class DataInputForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pageHeader1 = new AntdUI.PageHeader();
            panel1 = new AntdUI.Panel();
            btnOK = new AntdUI.Button();
            btnCancel = new AntdUI.Button();
            txtInput = new AntdUI.Input();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pageHeader1
            // 
            pageHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            pageHeader1.Location = new System.Drawing.Point(0, 0);
            pageHeader1.Name = "pageHeader1";
            pageHeader1.Size = new System.Drawing.Size(395, 45);
            pageHeader1.TabIndex = 100;
            pageHeader1.Text = "pageHeader1";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(btnCancel);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 198);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(395, 51);
            panel1.TabIndex = 1;
            panel1.Text = "panel1";
            // 
            // btnOK
            // 
            btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            btnOK.Location = new System.Drawing.Point(285, 0);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(110, 51);
            btnOK.TabIndex = 2;
            btnOK.Text = "确定";
            btnOK.Type = AntdUI.TTypeMini.Primary;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.BorderWidth = 1F;
            btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            btnCancel.Location = new System.Drawing.Point(0, 0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(110, 51);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "取消";
            btnCancel.Click += btnCancel_Click;
            // 
            // txtInput
            // 
            txtInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtInput.Location = new System.Drawing.Point(12, 73);
            txtInput.Name = "txtInput";
            txtInput.Size = new System.Drawing.Size(371, 51);
            txtInput.TabIndex = 1;
            // 
            // DataInputForm
            // 
            AcceptButton = btnOK;
            AutoHandDpi = false;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(395, 249);
            Controls.Add(txtInput);
            Controls.Add(panel1);
            Controls.Add(pageHeader1);
            Name = "DataInputForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "DataInputForm";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private AntdUI.PageHeader pageHeader1;
        private AntdUI.Panel panel1;
        private AntdUI.Button btnOK;
        private AntdUI.Button btnCancel;
        private AntdUI.Input txtInput;
    }
}

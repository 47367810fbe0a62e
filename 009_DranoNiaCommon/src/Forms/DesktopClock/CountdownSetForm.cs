/*
 * A modal dialog that collects a countdown length as hours, minutes and seconds, plus a flag for
 * whether to show the system time. The caller reads the results through the four read-only
 * properties after `ShowDialog` returns OK. Enter and Esc map to the OK and Cancel buttons through
 * `AcceptButton` and `CancelButton`.
 */
namespace DranoNiaCommon.Forms.DesktopClock {
    using System;
    using System.Windows.Forms;
    public class CountdownSetForm : System.Windows.Forms.Form {
        /// <summary>
        /// Each spinner is limited to 0–90000 and steps by 5. The decimal value is converted to
        /// double so the caller can pass it straight to the `DateTime.Add*` methods.
        /// </summary>
        public double CountdownHours =>
            Convert.ToDouble(txtCountDownHours.Value);
        public double CountdownMinutes =>
            Convert.ToDouble(txtCountDownMinutes.Value);
        public double CountdownSeconds =>
            Convert.ToDouble(txtCountDownSeconds.Value);
        public bool ShowSystemTime => chkShowSystemTime.Checked;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private AntdUI.Button btnOK;
        private AntdUI.Button btnCancel;
        private AntdUI.InputNumber txtCountDownMinutes;
        private AntdUI.Checkbox chkShowSystemTime;
        private AntdUI.Panel panel2;
        private AntdUI.Label label1;
        private AntdUI.InputNumber txtCountDownSeconds;
        private AntdUI.InputNumber txtCountDownHours;
        public CountdownSetForm() { InitializeComponent(); }
        private void btnCancel_Click(object sender, EventArgs e) {
            // Setting `DialogResult` on a form shown with `ShowDialog` closes it and becomes the
            // value `ShowDialog` returns. The form is hidden, not disposed, so the caller can
            // reuse the instance.
            this.DialogResult = DialogResult.Cancel;
        }
        private void btnOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new AntdUI.Button();
            this.btnCancel = new AntdUI.Button();
            this.txtCountDownMinutes = new AntdUI.InputNumber();
            this.chkShowSystemTime = new AntdUI.Checkbox();
            this.panel2 = new AntdUI.Panel();
            this.txtCountDownSeconds = new AntdUI.InputNumber();
            this.txtCountDownHours = new AntdUI.InputNumber();
            this.label1 = new AntdUI.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // panel1
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 50);
            this.panel1.TabIndex = 0;

            // btnOK
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(259, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 50);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Type = AntdUI.TTypeMini.Primary;
            this.btnOK.WaveSize = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // btnCancel
            this.btnCancel.DefaultBack = System.Drawing.Color.LightGray;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 50);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.WaveSize = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.txtCountDownMinutes.BorderColor = System.Drawing.Color.Gray;
            this.txtCountDownMinutes.BorderWidth = 0F;
            this.txtCountDownMinutes.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtCountDownMinutes.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtCountDownMinutes.Location = new System.Drawing.Point(166, 2);
            this.txtCountDownMinutes.Maximum = new decimal(new int[] {
            90000,
            0,
            0,
            0});
            this.txtCountDownMinutes.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCountDownMinutes.Name = "txtCountDownMinutes";
            this.txtCountDownMinutes.SelectionStart = 2;
            this.txtCountDownMinutes.ShowControl = false;
            this.txtCountDownMinutes.Size = new System.Drawing.Size(92, 51);
            this.txtCountDownMinutes.SuffixText = "分钟";
            this.txtCountDownMinutes.TabIndex = 1;
            this.txtCountDownMinutes.Text = "25";
            this.txtCountDownMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCountDownMinutes.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.txtCountDownMinutes.WaveSize = 2;
            // 
            // chkShowSystemTime
            // 
            this.chkShowSystemTime.Checked = true;
            this.chkShowSystemTime.Location = new System.Drawing.Point(12, 82);
            this.chkShowSystemTime.Name = "chkShowSystemTime";
            this.chkShowSystemTime.Size = new System.Drawing.Size(174, 36);
            this.chkShowSystemTime.TabIndex = 2;
            this.chkShowSystemTime.Text = "显示系统时间";
            // 
            // panel2
            // 
            this.panel2.BorderWidth = 1F;
            this.panel2.Controls.Add(this.txtCountDownSeconds);
            this.panel2.Controls.Add(this.txtCountDownMinutes);
            this.panel2.Controls.Add(this.txtCountDownHours);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(375, 55);
            this.panel2.TabIndex = 3;
            this.panel2.Text = "panel2";
            // 
            // txtCountDownSeconds
            // 
            this.txtCountDownSeconds.BorderColor = System.Drawing.Color.Gray;
            this.txtCountDownSeconds.BorderWidth = 0F;
            this.txtCountDownSeconds.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtCountDownSeconds.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtCountDownSeconds.Location = new System.Drawing.Point(258, 2);
            this.txtCountDownSeconds.Maximum = new decimal(new int[] {
            90000,
            0,
            0,
            0});
            this.txtCountDownSeconds.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCountDownSeconds.Name = "txtCountDownSeconds";
            this.txtCountDownSeconds.SelectionStart = 1;
            this.txtCountDownSeconds.ShowControl = false;
            this.txtCountDownSeconds.Size = new System.Drawing.Size(92, 51);
            this.txtCountDownSeconds.SuffixText = "秒";
            this.txtCountDownSeconds.TabIndex = 2;
            this.txtCountDownSeconds.Text = "0";
            this.txtCountDownSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCountDownSeconds.WaveSize = 2;
            // 
            // txtCountDownHours
            // 
            this.txtCountDownHours.BorderColor = System.Drawing.Color.Gray;
            this.txtCountDownHours.BorderWidth = 0F;
            this.txtCountDownHours.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtCountDownHours.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtCountDownHours.Location = new System.Drawing.Point(74, 2);
            this.txtCountDownHours.Maximum = new decimal(new int[] {
            90000,
            0,
            0,
            0});
            this.txtCountDownHours.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCountDownHours.Name = "txtCountDownHours";
            this.txtCountDownHours.SelectionStart = 1;
            this.txtCountDownHours.ShowControl = false;
            this.txtCountDownHours.Size = new System.Drawing.Size(92, 51);
            this.txtCountDownHours.SuffixText = "小时";
            this.txtCountDownHours.TabIndex = 1;
            this.txtCountDownHours.Text = "0";
            this.txtCountDownHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCountDownHours.WaveSize = 2;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(7, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 51);
            this.label1.TabIndex = 0;
            this.label1.Text = "倒计时";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 215);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chkShowSystemTime);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CountdownSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置倒计时时间";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

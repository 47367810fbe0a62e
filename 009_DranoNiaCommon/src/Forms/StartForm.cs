/*
 * Shows a borderless splash window through one static instance, created when the class is first
 * used, whose label shows SoftwareNameCn when GlobalData.SoftwareInfo is set at that moment.
 */
using DranoNiaCommon.Utils;

namespace DranoNiaCommon.Forms
{
    /// <summary>
    /// 启动闪屏
    /// </summary>
    public class StartForm : Form
    {
        static StartForm _instance = new StartForm();

        private System.ComponentModel.IContainer components = null;
        private Label label1;

        public StartForm()
        {
            InitializeComponent();

            if (GlobalData.SoftwareInfo != null)
            {
                label1.Text = GlobalData.SoftwareInfo.SoftwareNameCn;
            }
        }


        public static void ShowSplash()
        {
            _instance.Show();

            // DoEvents processes pending window messages so the splash paints before control
            // returns to the caller.
            System.Windows.Forms.Application.DoEvents();
        }

        public static void CloseSplash()
        {
            _instance.Close();
        }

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
            label1 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.None;
            label1.Font = new Font("幼圆", 42F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.OrangeRed;
            label1.Location = new Point(126, 95);
            label1.Name = "label1";
            label1.Size = new Size(548, 261);
            label1.TabIndex = 0;
            label1.Text = "黑猫工具箱";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // StartForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(800, 450);
            Controls.Add(label1);
            Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.None;
            Name = "StartForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "StartForm";
            ResumeLayout(false);
        }
    }
}

/*
 * A borderless, always-on-top clock that a one-second timer redraws according to `_displayMode`.
 * In system mode it shows the date, weekday and time. In countdown mode it shows the time left
 * until `_countdownToDateTime`, which is set from `CountdownSetForm`. When the target passes, the
 * mode drops to None. The context menu on both labels changes the seconds format, the colours and
 * the mode, and every change takes effect on the next tick.
 */
namespace DranoNiaCommon.Forms.DesktopClock {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Fenratra.Core.Consts;
    using Fenratra.Core.Utils;
    using Fenratra.Winform.Com.Utils;
    public class DesktopTimeForm : AntdUI.BorderlessForm {
        private string _timeFormat = "HH:mm:ss";
        /// <summary>
        /// This is the moment the countdown reaches zero. It is only read when the mode is not
        /// SystemDateTime.
        /// </summary>
        public DateTime _countdownToDateTime;
        private DisplayMode _displayMode = DisplayMode.SystemDateTime;
        /// <summary>
        /// One dialog instance is reused, so its fields keep the last values entered between
        /// openings.
        /// </summary>
        private CountdownSetForm _countdownSetForm = new CountdownSetForm();
        private System.ComponentModel.IContainer components = null;
        private AntdUI.Panel panelMain;
        private AntdUI.Label lblTime;
        private AntdUI.Label lblDate;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowSecond;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetBgColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiForeColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiDisplayMode;
        private System.Windows.Forms.ToolStripMenuItem tsmiSystemDate;
        private System.Windows.Forms.ToolStripMenuItem tsmiCountdown;
        public DesktopTimeForm() {
            InitializeComponent();
            base.TopMost = true;
            FormMoveUtils.InitPanel(this.lblDate, this);
            FormMoveUtils.InitPanel(this.lblTime, this);
            // This fills the labels before the timer starts in Load, so the designer placeholder
            // text is never shown.
            this.timerMain_Tick(null, EventArgs.Empty);
        }
        private void DesktopTimeForm_Load(object sender, EventArgs e) {
            Win32Utils.SetFormNoFocus(this.Handle);
            this.timerMain.Enabled = true;
        }
        private void timerMain_Tick(object sender, EventArgs e) {
            if (_displayMode == DisplayMode.SystemDateTime) {
                var now = DateTime.Now;
                this.lblDate.Text = now.ToString("yyyy-MM-dd")
                    + " " + ConstBase<WeekDay, DayOfWeek>.GetByValue(now.DayOfWeek).Label1;
                this.lblTime.Text = now.ToString(_timeFormat);
            } else {
                var currentDateTime = DateTime.Now;
                // None also takes this branch. After a countdown ends, every tick rewrites the end
                // text and keeps the mode at None until the user picks a mode again.
                if (currentDateTime > _countdownToDateTime) {
                    this.lblDate.Text = "倒计时结束";
                    this.lblDate.Visible = true;
                    this.lblTime.Text = "00:00";
                    _displayMode = DisplayMode.None;
                    return;
                }
                // 计算倒计时
                TimeSpan ts = _countdownToDateTime - currentDateTime;
                // 小时格式化
                string hourFormat = @"hh\:mm\:ss";
                // Worked examples: 90061 s left gives "1天01:01:01", 3599 s gives "59:59" and 45 s
                // gives "45". The `hh` format shows only the hours part, which is why `d` is added
                // from 24 hours up.
                if (ts.TotalHours >= 24) {
                    hourFormat = @"d'天'hh\:mm\:ss";
                } else if (ts.TotalMinutes >= 60) {
                    hourFormat = @"hh\:mm\:ss";
                } else if (ts.TotalSeconds >= 60) {
                    hourFormat = @"mm\:ss";
                } else {
                    hourFormat = @"ss";
                }
                this.lblTime.Text = ts.ToString(hourFormat);
                // When the date label is visible it shows the full current date and time, not the
                // weekday form used in system mode.
                if (this.lblDate.Visible) {
                    this.lblDate.Text = currentDateTime.ToString(@"yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        private void tsmiShowSecond_CheckedChanged(object sender, EventArgs e) {
            // The format is only used in system mode and applies on the next tick.
            if (tsmiShowSecond.Checked) {
                _timeFormat = "HH:mm:ss";
            } else {
                _timeFormat = "HH:mm";
            }
        }
        private void tsmiSetBgColor_Click(object sender, EventArgs e) {
            var colorDialog = new ColorDialog() {
                Color = this.panelMain.BackColor,
                FullOpen = true,
            };
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                this.panelMain.BackColor = colorDialog.Color;
            }
        }
        private void tsmiForeColor_Click(object sender, EventArgs e) {
            var colorDialog = new ColorDialog() {
                Color = this.lblTime.ForeColor ?? this.ForeColor,
                FullOpen = true,
            };
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                this.lblTime.ForeColor = colorDialog.Color;
                this.lblDate.ForeColor = colorDialog.Color;
            }
        }
        private void tsmiClose_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void tsmiDisplayMode_DropDownOpening(object sender, EventArgs e) {
            // The check marks are recomputed each time the submenu opens. In None mode neither
            // item is checked.
            this.tsmiSystemDate.Checked = _displayMode == DisplayMode.SystemDateTime;
            this.tsmiCountdown.Checked = _displayMode == DisplayMode.Countdown;
        }
        private void tsmiSystemDate_Click(object sender, EventArgs e) {
            if (_displayMode == DisplayMode.SystemDateTime) {
                return;
            }
            _displayMode = DisplayMode.SystemDateTime;
            // This restores the date label, which the countdown settings may have hidden.
            this.lblDate.Visible = true;
        }
        private void tsmiCountdown_Click(object sender, EventArgs e) {
            // Picking countdown while one is running does nothing, so the user must switch modes
            // before setting a new length.
            if (_displayMode == DisplayMode.Countdown) {
                return;
            }
            // Top-most is turned off while the modal dialog is open and turned back on afterwards,
            // whether or not OK was pressed.
            base.TopMost = false;
            if (_countdownSetForm.ShowDialog() == DialogResult.OK) {
                // 倒计时
                _countdownToDateTime = DateTime.Now
                    .AddHours(_countdownSetForm.CountdownHours)
                    .AddMinutes(_countdownSetForm.CountdownMinutes)
                    .AddSeconds(_countdownSetForm.CountdownSeconds)
                    .AddSeconds(1);
                _displayMode = DisplayMode.Countdown;
                // This checkbox decides whether the tick writes the current date and time under
                // the countdown.
                this.lblDate.Visible = _countdownSetForm.ShowSystemTime;
            }
            base.TopMost = true;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new AntdUI.Panel();
            this.lblTime = new AntdUI.Label();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShowSecond = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetBgColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSystemDate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCountdown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDate = new AntdUI.Label();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Back = System.Drawing.Color.Chartreuse;
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.lblTime);
            this.panelMain.Controls.Add(this.lblDate);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(271, 157);
            this.panelMain.TabIndex = 0;
            this.panelMain.Text = "panel1";
            // 
            // lblTime
            // 
            this.lblTime.ContextMenuStrip = this.cmsMain;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.Location = new System.Drawing.Point(0, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(271, 106);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "12:32:44";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsMain
            // 
            this.cmsMain.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowSecond,
            this.toolStripSeparator2,
            this.tsmiSetBgColor,
            this.tsmiForeColor,
            this.tsmiDisplayMode,
            this.toolStripSeparator1,
            this.tsmiClose});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(153, 156);
            // 
            // tsmiShowSecond
            // 
            this.tsmiShowSecond.Checked = true;
            this.tsmiShowSecond.CheckOnClick = true;
            this.tsmiShowSecond.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowSecond.Name = "tsmiShowSecond";
            this.tsmiShowSecond.Size = new System.Drawing.Size(152, 28);
            this.tsmiShowSecond.Text = "显示秒";
            this.tsmiShowSecond.CheckedChanged += new System.EventHandler(this.tsmiShowSecond_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmiSetBgColor
            // 
            this.tsmiSetBgColor.Name = "tsmiSetBgColor";
            this.tsmiSetBgColor.Size = new System.Drawing.Size(152, 28);
            this.tsmiSetBgColor.Text = "背景色";
            this.tsmiSetBgColor.Click += new System.EventHandler(this.tsmiSetBgColor_Click);
            // 
            // tsmiForeColor
            // 
            this.tsmiForeColor.Name = "tsmiForeColor";
            this.tsmiForeColor.Size = new System.Drawing.Size(152, 28);
            this.tsmiForeColor.Text = "字体颜色";
            this.tsmiForeColor.Click += new System.EventHandler(this.tsmiForeColor_Click);
            // 
            // tsmiDisplayMode
            // 
            this.tsmiDisplayMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSystemDate,
            this.tsmiCountdown});
            this.tsmiDisplayMode.Name = "tsmiDisplayMode";
            this.tsmiDisplayMode.Size = new System.Drawing.Size(152, 28);
            this.tsmiDisplayMode.Text = "显示模式";
            this.tsmiDisplayMode.DropDownOpening += new System.EventHandler(this.tsmiDisplayMode_DropDownOpening);
            // 
            // tsmiSystemDate
            // 
            this.tsmiSystemDate.Name = "tsmiSystemDate";
            this.tsmiSystemDate.Size = new System.Drawing.Size(166, 28);
            this.tsmiSystemDate.Text = "系统时间";
            this.tsmiSystemDate.Click += new System.EventHandler(this.tsmiSystemDate_Click);
            // 
            // tsmiCountdown
            // 
            this.tsmiCountdown.Name = "tsmiCountdown";
            this.tsmiCountdown.Size = new System.Drawing.Size(166, 28);
            this.tsmiCountdown.Text = "倒计时";
            this.tsmiCountdown.Click += new System.EventHandler(this.tsmiCountdown_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(152, 28);
            this.tsmiClose.Text = "关闭";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // lblDate
            // 
            this.lblDate.ContextMenuStrip = this.cmsMain;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDate.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDate.Location = new System.Drawing.Point(0, 106);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(271, 51);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "label1";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerMain
            // 
            this.timerMain.Interval = 1000;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // DesktopTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.ClientSize = new System.Drawing.Size(271, 157);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "DesktopTimeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DesktopTimeForm";
            this.Load += new System.EventHandler(this.DesktopTimeForm_Load);
            this.panelMain.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

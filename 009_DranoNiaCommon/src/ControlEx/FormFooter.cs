#nullable enable
using System.Windows.Forms;
using Fenratra.Core.Utils;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;

namespace DranoNiaCommon.ControlEx
{
    public partial class FormFooter : UserControl
    {
        /// <summary>
        /// Null until SetSoftwareInfo runs; while it is null, ShowAboutForm and the help item do
        /// nothing and the privacy item falls back to the studio home page.
        /// </summary>
        private SoftwareInfo? _softwareInfo;

        public FormFooter()
        {
            InitializeComponent();
            lblInfos.Text = string.Empty;
            lblAuthor.Text = "Copyright © quadanex";
            // Load fires after construction, so a value the host already passed to SetSoftwareInfo
            // takes priority over GlobalData.
            Load += (s, e) =>
            {
                if (_softwareInfo is null && GlobalData.SoftwareInfo is not null)
                {
                    //如果软件未设置信息，清尝试从全局变量中加载
                    SetSoftwareInfo(GlobalData.SoftwareInfo);
                }
            };
        }


        public string? StatusText
        {
            get { return lblInfos.Text; }
            set { lblInfos.Text = value; }
        }

        public string? CopyRightText
        {
            get { return lblAuthor.Text; }
            set
            {
                // Null or empty hides the label but keeps its old text, so the getter still
                // returns the previous value.
                if (string.IsNullOrEmpty(value))
                {
                    lblAuthor.Visible = false;
                }
                else
                {
                    lblAuthor.Text = value;
                    lblAuthor.Visible = true;
                }
            }
        }

        public void SetSoftwareInfo(SoftwareInfo value)
        {
            if (value is null) return;
            _softwareInfo = value;
            lblAuthor.Text = _softwareInfo.CopyrightShort;
            // With donations on, the status label turns into a red clickable prompt that opens the
            // about form in Donate mode; if the clock timer is on, it overwrites this text.
            if (_softwareInfo.ShowDonate)
            {
                lblInfos.Text = "本软件免费使用。您可以点击这里通过捐助方式支持我们。";
                lblInfos.ForeColor = System.Drawing.Color.Red;
                lblInfos.Cursor = Cursors.Hand;
                lblInfos.Click += (s, e) =>
                {
                    ShowAboutForm(DisplayMode.Donate);
                };
            }
            tsmiDonate.Visible = _softwareInfo.ShowDonate;
            // IsRegistered is called only once, here, so registering later does not hide the
            // register item until SetSoftwareInfo runs again.
            tsmiRegister.Visible = _softwareInfo.NeedBuy;

            //如果已注册，隐藏注册
            if (_softwareInfo.NeedBuy && _softwareInfo.IsRegistered.Invoke())
            {
                tsmiRegister.Visible = false;
            }

            //帮助文档是否显示
            tsmiHelpDoc.Visible = !string.IsNullOrEmpty(value.HelpPage);
            //下载更新菜单
            if (value.DownloadUrls.Any())
            {
                tsmiDownloadSW.Visible = true;
                // With exactly one URL, the top item opens it directly; with two or more, for
                // example keys A and B, the top item gets sub-items A and B, each opening its own
                // URL.
                if (value.DownloadUrls.Count == 1)
                {
                    tsmiDownloadSW.Click += (s, e) =>
                    {
                        ProcessUtils.OpenUrl(value.DownloadUrls[0].Value);
                    };
                }
                else
                {
                    // Each iteration gets a fresh url variable, so every sub-item's lambda opens
                    // its own URL and not the last one in the list.
                    foreach (var url in value.DownloadUrls)
                    {
                        ToolStripMenuItem tsmi = new ToolStripMenuItem(url.Key);
                        tsmi.Click += (s, e) =>
                        {
                            ProcessUtils.OpenUrl(url.Value);
                        };
                        tsmiDownloadSW.DropDownItems.Add(tsmi);
                    }
                }
            }
            else
            {
                tsmiDownloadSW.Visible = false;
            }
        }

        private void lblAuthor_Click(object? sender, EventArgs e)
        {
            ProcessUtils.OpenUrl(StudioInfo.HomeUrl);
        }

        private void tsmiPrivacyPolicy_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_softwareInfo?.PrivacyPolicyUrl))
            {
                ProcessUtils.OpenUrl(_softwareInfo?.PrivacyPolicyUrl);
            }
            else
            {
                ProcessUtils.OpenUrl(StudioInfo.HomeUrl);
            }
        }

        private void tsmiContactAuthor_Click(object sender, EventArgs e)
        {
            ShowAboutForm(DisplayMode.ContactAuthor);
        }

        private void tsmiRegister_Click(object sender, EventArgs e)
        {
            ShowAboutForm(DisplayMode.Buy);
        }

        private void tsmiDonate_Click(object sender, EventArgs e)
        {
            ShowAboutForm(DisplayMode.Donate);
        }

        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            ProcessUtils.OpenUrl(StudioInfo.FeedbackUrl);
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            ShowAboutForm(DisplayMode.About);
        }

        public void ShowAboutForm(DisplayMode mode)
        {
            // The containing form serves as owner and icon source, so the footer is expected to
            // sit on a form; the using disposes the dialog once ShowDialog returns.
            if (_softwareInfo is null) return;
            using AboutForm form = new AboutForm(FindForm()!, _softwareInfo)
            {
                DisplayMode = mode,
                Icon = FindForm()!.Icon
            };
            form.ShowDialog();
        }


        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Point (0,0) with AboveRight anchors the menu at the button's top-left corner and
            // opens it upward.
            cmsMainMenu.Show(btnMenu, new System.Drawing.Point(0, 0), ToolStripDropDownDirection.AboveRight);
        }

        private void tsmiHelpDoc_Click(object sender, EventArgs e)
        {
            if (_softwareInfo is null) return;
            ProcessUtils.OpenUrl(_softwareInfo.HelpPage);
        }

        /// <summary>
        /// 显示系统时间
        /// </summary>
        public bool ShowSystemTime
        {
            get
            {
                return timerShowTime.Enabled;
            }
            set
            {
                // The designer sets the timer to 500 ms, so the shown second updates within half a
                // second; turning the clock off blanks the label and discards any status or
                // donation text.
                timerShowTime.Enabled = value;
                if (!value) lblInfos.Text = string.Empty;
            }
        }


        private void timerShowTime_Tick(object sender, EventArgs e)
        {
            lblInfos.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}

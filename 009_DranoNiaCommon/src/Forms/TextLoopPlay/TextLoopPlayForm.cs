/*
 * Shows a borderless, always-on-top window that scrolls text in an AntdUI Alert, styled from one
 * shared TextLoopConfigForm. The constructor adds a menu item for each built-in colour pair in
 * _innerStyle. It then installs UpdateLoop as the callback that copies text, font, colours and
 * speed from the config form onto the window, and runs it once. Style items write their colours
 * into the config form and call UpdateLoop. Looping starts on Load and stops when the window is
 * closed from the menu.
 */
using AntdUI;
using Fenratra.Winform.Com.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DranoNiaCommon.Forms.TextLoopPlay
{
    public partial class TextLoopPlayForm : BorderlessForm
    {
        /// <summary>
        /// Static fields are initialised before any instance field initialiser runs, so _innerStyle
        /// is already filled here although it is declared below.
        /// </summary>
        private TextLoopConfigForm _configForm = new TextLoopConfigForm(_innerStyle);

        /// <summary>
        /// In each pair, Key is the text colour and Value the background; the first entry gives
        /// white text on black.
        /// </summary>
        static Dictionary<string, KeyValuePair<Color, Color>> _innerStyle = new Dictionary<string, KeyValuePair<Color, Color>>
        {
            { "经典黑底白字", new KeyValuePair<Color, Color>(Color.White, Color.Black) },
            { "经典白底黑字", new KeyValuePair<Color, Color>(Color.Black, Color.White) },
            { "深蓝背景+浅灰文字", new KeyValuePair<Color, Color>(Color.FromArgb(236, 240, 241), Color.FromArgb(44, 62, 80)) },
            { "蓝色背景+白色文字", new KeyValuePair<Color, Color>(Color.White, Color.FromArgb(52, 152, 219)) },
            { "黄色背景+深蓝文字", new KeyValuePair<Color, Color>(Color.FromArgb(52, 73, 94), Color.FromArgb(241, 196, 15)) },
            { "红色背景+白色文字", new KeyValuePair<Color, Color>(Color.White, Color.FromArgb(231, 76, 60)) },
            { "绿色背景+白色文字", new KeyValuePair<Color, Color>(Color.White, Color.FromArgb(22, 160, 133)) },
            { "浅灰背景+深蓝文字", new KeyValuePair<Color, Color>(Color.FromArgb(44, 62, 80), Color.FromArgb(236, 240, 241)) },
            { "紫色背景+白色文字", new KeyValuePair<Color, Color>(Color.White, Color.FromArgb(155, 89, 182)) },
        };

        public TextLoopPlayForm()
        {
            InitializeComponent();
            FormMoveUtils.InitPanel(alertText, this);

            foreach (var item in _innerStyle)
            {
                // The item is painted in its own pair of colours, and switchStyle_Click reads them
                // back, so the item's colours are the only place the style is carried.
                var styleItem = new ToolStripMenuItem(item.Key)
                {
                    ForeColor = item.Value.Key,
                    BackColor = item.Value.Value
                };
                styleItem.Click += switchStyle_Click;
                this.tsmiStyles.DropDownItems.Add(styleItem);
            }

            _configForm.UpdateLoop = new Action(() =>
            {
                if (_configForm == null) { return; }
                alertText.Text = _configForm.LoopText;
                // Bold is the only style option; anything else uses Regular.
                FontStyle fontStyle = FontStyle.Regular;
                if (_configForm.TextFontBold)
                {
                    fontStyle = FontStyle.Bold;
                }
                alertText.Font = new Font(_configForm.TextFontName, _configForm.TextFontSize, fontStyle);
                alertText.ForeColor = _configForm.TextForeColor;
                // The background is applied to the form itself, not to alertText.
                BackColor = _configForm.TextBackColor;
                alertText.LoopSpeed = _configForm.LoopSpeed;
            });
            // Called once so the first display uses the config form's values instead of the
            // designer's placeholder text.
            _configForm.UpdateLoop();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            // TopMost is turned off so the modal dialog is not hidden behind this window, and
            // restored once the dialog closes.
            TopMost = false;
            _configForm.ShowDialog();
            TopMost = true;
        }

        private void TextLoopPlayForm_Load(object sender, EventArgs e)
        {
            alertText.Loop = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            alertText.Loop = false;
            Close();
        }

        private void alertText_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click toggles full screen just like the menu item.
            tsmiFullScreen_Click(sender, e);
        }

        private void tsmiFullScreen_Click(object sender, EventArgs e)
        {
            this.FullRestore();
            // IsFull is read after FullRestore, so the menu text matches the resulting state.
            if (IsFull)
            {
                tsmiFullScreen.Text = "退出全屏";
            }
            else
            {
                tsmiFullScreen.Text = "全屏";
            }
        }

        private void switchStyle_Click(object sender, EventArgs e)
        {
            if (_configForm.UpdateLoop == null) { return; }
            if (sender == null) { return; }
            // sender is one of the style items built in the constructor. Its colours are copied
            // into the config form, so later updates and the options dialog see the chosen style.
            var styleItem = (ToolStripMenuItem)sender;
            _configForm.TextForeColor = styleItem.ForeColor;
            _configForm.TextBackColor = styleItem.BackColor;
            _configForm.UpdateLoop();
        }
    }
}

using AntdUI;
using Label = AntdUI.Label;
using TabPage = AntdUI.TabPage;

namespace DranoNiaCommon.Forms
{
	partial class AboutForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer? components=null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            AntdUI.Tabs.StyleLine styleLine1 = new AntdUI.Tabs.StyleLine();
            AntdUI.Tabs.StyleLine styleLine2 = new AntdUI.Tabs.StyleLine();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            AntdUI.Tabs.StyleLine styleLine3 = new AntdUI.Tabs.StyleLine();
            tabControlMain = new AntdUI.Tabs();
            tpAbout = new AntdUI.TabPage();
            rtbSoftwareInfo = new AntdUI.Input();
            panel1 = new System.Windows.Forms.Panel();
            btnDeleteKey = new System.Windows.Forms.Button();
            btnDonate = new System.Windows.Forms.Button();
            btnBuyKey = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            tpBuy = new AntdUI.TabPage();
            panel5 = new System.Windows.Forms.Panel();
            pbBuyQrCode = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            btnRegisteCode = new System.Windows.Forms.Button();
            tpBuy2 = new AntdUI.TabPage();
            panel9 = new System.Windows.Forms.Panel();
            lblMachineCodeTips = new AntdUI.Label();
            txtMachineCode = new AntdUI.Input();
            label1 = new AntdUI.Label();
            pbBuyQrCode2 = new System.Windows.Forms.PictureBox();
            panel10 = new System.Windows.Forms.Panel();
            btnRegisteCode2 = new System.Windows.Forms.Button();
            tpRegister = new AntdUI.TabPage();
            lblMsg = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            txtMachineCode2 = new AntdUI.Input();
            btnCheckCode = new System.Windows.Forms.Button();
            txtRegisterCode = new AntdUI.Input();
            label2 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            button1 = new System.Windows.Forms.Button();
            tpDonate = new AntdUI.TabPage();
            tabControl1 = new AntdUI.Tabs();
            tabPage1 = new AntdUI.TabPage();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tabPage2 = new AntdUI.TabPage();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            panel6 = new System.Windows.Forms.Panel();
            lblDonateTips = new System.Windows.Forms.Label();
            tpContactAuthor = new AntdUI.TabPage();
            panel8 = new System.Windows.Forms.Panel();
            rtbContactAuthor = new AntdUI.Input();
            panel7 = new System.Windows.Forms.Panel();
            tabControl2 = new AntdUI.Tabs();
            tabPage3 = new AntdUI.TabPage();
            pictureBoxWX = new System.Windows.Forms.PictureBox();
            tabPage4 = new AntdUI.TabPage();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            lblTitle = new System.Windows.Forms.Label();
            tabControlMain.SuspendLayout();
            tpAbout.SuspendLayout();
            panel1.SuspendLayout();
            tpBuy.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbBuyQrCode).BeginInit();
            panel2.SuspendLayout();
            tpBuy2.SuspendLayout();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbBuyQrCode2).BeginInit();
            panel10.SuspendLayout();
            tpRegister.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            tpDonate.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            panel6.SuspendLayout();
            tpContactAuthor.SuspendLayout();
            panel8.SuspendLayout();
            panel7.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxWX).BeginInit();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            SuspendLayout();
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tpAbout);
            tabControlMain.Controls.Add(tpBuy);
            tabControlMain.Controls.Add(tpBuy2);
            tabControlMain.Controls.Add(tpRegister);
            tabControlMain.Controls.Add(tpDonate);
            tabControlMain.Controls.Add(tpContactAuthor);
            tabControlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlMain.Location = new System.Drawing.Point(0, 58);
            tabControlMain.Margin = new System.Windows.Forms.Padding(5);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.Pages.Add(tpAbout);
            tabControlMain.Pages.Add(tpBuy);
            tabControlMain.Pages.Add(tpBuy2);
            tabControlMain.Pages.Add(tpRegister);
            tabControlMain.Pages.Add(tpDonate);
            tabControlMain.Pages.Add(tpContactAuthor);
            tabControlMain.SelectedIndex = 3;
            tabControlMain.Size = new System.Drawing.Size(883, 536);
            tabControlMain.Style = styleLine1;
            tabControlMain.TabIndex = 0;
            tabControlMain.SelectedIndexChanged += tabControlMain_SelectedIndexChanged;
            // 
            // tpAbout
            // 
            tpAbout.Controls.Add(rtbSoftwareInfo);
            tpAbout.Controls.Add(panel1);
            tpAbout.Location = new System.Drawing.Point(-873, -487);
            tpAbout.Margin = new System.Windows.Forms.Padding(5);
            tpAbout.Name = "tpAbout";
            tpAbout.Padding = new System.Windows.Forms.Padding(5);
            tpAbout.Size = new System.Drawing.Size(873, 487);
            tpAbout.TabIndex = 0;
            tpAbout.Text = "关于软件";
            // 
            // rtbSoftwareInfo
            // 
            rtbSoftwareInfo.AutoScroll = true;
            rtbSoftwareInfo.BackColor = System.Drawing.Color.Linen;
            rtbSoftwareInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbSoftwareInfo.Location = new System.Drawing.Point(5, 5);
            rtbSoftwareInfo.Multiline = true;
            rtbSoftwareInfo.Name = "rtbSoftwareInfo";
            rtbSoftwareInfo.ReadOnly = true;
            rtbSoftwareInfo.Size = new System.Drawing.Size(863, 421);
            rtbSoftwareInfo.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnDeleteKey);
            panel1.Controls.Add(btnDonate);
            panel1.Controls.Add(btnBuyKey);
            panel1.Controls.Add(btnOK);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(5, 426);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(4);
            panel1.Size = new System.Drawing.Size(863, 56);
            panel1.TabIndex = 1;
            // 
            // btnDeleteKey
            // 
            btnDeleteKey.BackColor = System.Drawing.Color.Yellow;
            btnDeleteKey.Dock = System.Windows.Forms.DockStyle.Left;
            btnDeleteKey.Location = new System.Drawing.Point(376, 4);
            btnDeleteKey.Name = "btnDeleteKey";
            btnDeleteKey.Size = new System.Drawing.Size(186, 48);
            btnDeleteKey.TabIndex = 3;
            btnDeleteKey.Text = "删除注册码";
            btnDeleteKey.UseVisualStyleBackColor = false;
            btnDeleteKey.Click += btnDeleteKey_Click;
            // 
            // btnDonate
            // 
            btnDonate.Dock = System.Windows.Forms.DockStyle.Left;
            btnDonate.Location = new System.Drawing.Point(190, 4);
            btnDonate.Name = "btnDonate";
            btnDonate.Size = new System.Drawing.Size(186, 48);
            btnDonate.TabIndex = 2;
            btnDonate.Text = "赞助软件";
            btnDonate.UseVisualStyleBackColor = true;
            btnDonate.Click += btnDonate_Click;
            // 
            // btnBuyKey
            // 
            btnBuyKey.BackColor = System.Drawing.Color.LimeGreen;
            btnBuyKey.Dock = System.Windows.Forms.DockStyle.Left;
            btnBuyKey.Location = new System.Drawing.Point(4, 4);
            btnBuyKey.Name = "btnBuyKey";
            btnBuyKey.Size = new System.Drawing.Size(186, 48);
            btnBuyKey.TabIndex = 1;
            btnBuyKey.Text = "购买注册码";
            btnBuyKey.UseVisualStyleBackColor = false;
            btnBuyKey.Click += btnBuyKey_Click;
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            btnOK.Location = new System.Drawing.Point(697, 4);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(162, 48);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // tpBuy
            // 
            tpBuy.Controls.Add(panel5);
            tpBuy.Controls.Add(panel2);
            tpBuy.Location = new System.Drawing.Point(-875, -496);
            tpBuy.Margin = new System.Windows.Forms.Padding(5);
            tpBuy.Name = "tpBuy";
            tpBuy.Padding = new System.Windows.Forms.Padding(5);
            tpBuy.Size = new System.Drawing.Size(875, 496);
            tpBuy.TabIndex = 1;
            tpBuy.Text = "购买软件注册码";
            // 
            // panel5
            // 
            panel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel5.Controls.Add(pbBuyQrCode);
            panel5.Location = new System.Drawing.Point(82, 31);
            panel5.Name = "panel5";
            panel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel5.Size = new System.Drawing.Size(710, 361);
            panel5.TabIndex = 3;
            // 
            // pbBuyQrCode
            // 
            pbBuyQrCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            pbBuyQrCode.Location = new System.Drawing.Point(213, 0);
            pbBuyQrCode.Name = "pbBuyQrCode";
            pbBuyQrCode.Size = new System.Drawing.Size(282, 354);
            pbBuyQrCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbBuyQrCode.TabIndex = 0;
            pbBuyQrCode.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(btnRegisteCode);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(5, 423);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(4);
            panel2.Size = new System.Drawing.Size(865, 68);
            panel2.TabIndex = 2;
            // 
            // btnRegisteCode
            // 
            btnRegisteCode.BackColor = System.Drawing.Color.LimeGreen;
            btnRegisteCode.Dock = System.Windows.Forms.DockStyle.Right;
            btnRegisteCode.Location = new System.Drawing.Point(554, 4);
            btnRegisteCode.Name = "btnRegisteCode";
            btnRegisteCode.Size = new System.Drawing.Size(307, 60);
            btnRegisteCode.TabIndex = 0;
            btnRegisteCode.Text = "我已有注册码，注册软件";
            btnRegisteCode.UseVisualStyleBackColor = false;
            btnRegisteCode.Click += btnRegisteCode_Click;
            // 
            // tpBuy2
            // 
            tpBuy2.Controls.Add(panel9);
            tpBuy2.Controls.Add(panel10);
            tpBuy2.Location = new System.Drawing.Point(-873, -487);
            tpBuy2.Name = "tpBuy2";
            tpBuy2.Size = new System.Drawing.Size(873, 487);
            tpBuy2.TabIndex = 5;
            tpBuy2.Text = "购买软件注册码";
            // 
            // panel9
            // 
            panel9.Anchor = System.Windows.Forms.AnchorStyles.None;
            panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel9.Controls.Add(lblMachineCodeTips);
            panel9.Controls.Add(txtMachineCode);
            panel9.Controls.Add(label1);
            panel9.Controls.Add(pbBuyQrCode2);
            panel9.Location = new System.Drawing.Point(81, 11);
            panel9.Name = "panel9";
            panel9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel9.Size = new System.Drawing.Size(710, 361);
            panel9.TabIndex = 5;
            // 
            // lblMachineCodeTips
            // 
            lblMachineCodeTips.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMachineCodeTips.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMachineCodeTips.ForeColor = System.Drawing.Color.FromArgb(244, 67, 54);
            lblMachineCodeTips.Location = new System.Drawing.Point(282, 97);
            lblMachineCodeTips.Name = "lblMachineCodeTips";
            lblMachineCodeTips.Size = new System.Drawing.Size(426, 257);
            lblMachineCodeTips.TabIndex = 3;
            lblMachineCodeTips.Text = "请您在购买注册码时将上面的机器码提供给客服。客服将使用您的机器码生成注册码发送给您。一个注册码只能用于一台电脑。";
            lblMachineCodeTips.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtMachineCode
            // 
            txtMachineCode.BackColor = System.Drawing.Color.FromArgb(255, 235, 59);
            txtMachineCode.Dock = System.Windows.Forms.DockStyle.Top;
            txtMachineCode.Font = new System.Drawing.Font("微软雅黑", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            txtMachineCode.Location = new System.Drawing.Point(282, 36);
            txtMachineCode.Name = "txtMachineCode";
            txtMachineCode.SelectionStart = 8;
            txtMachineCode.Size = new System.Drawing.Size(426, 61);
            txtMachineCode.TabIndex = 2;
            txtMachineCode.Text = "12345678";
            txtMachineCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            label1.AutoSizeMode = AntdUI.TAutoSize.Height;
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Font = new System.Drawing.Font("微软雅黑", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label1.Location = new System.Drawing.Point(282, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(426, 36);
            label1.TabIndex = 1;
            label1.Text = "您的机器码";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbBuyQrCode2
            // 
            pbBuyQrCode2.Dock = System.Windows.Forms.DockStyle.Left;
            pbBuyQrCode2.Location = new System.Drawing.Point(0, 0);
            pbBuyQrCode2.Name = "pbBuyQrCode2";
            pbBuyQrCode2.Size = new System.Drawing.Size(282, 354);
            pbBuyQrCode2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbBuyQrCode2.TabIndex = 0;
            pbBuyQrCode2.TabStop = false;
            // 
            // panel10
            // 
            panel10.Controls.Add(btnRegisteCode2);
            panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel10.Location = new System.Drawing.Point(0, 419);
            panel10.Name = "panel10";
            panel10.Padding = new System.Windows.Forms.Padding(4);
            panel10.Size = new System.Drawing.Size(873, 68);
            panel10.TabIndex = 4;
            // 
            // btnRegisteCode2
            // 
            btnRegisteCode2.BackColor = System.Drawing.Color.LimeGreen;
            btnRegisteCode2.Dock = System.Windows.Forms.DockStyle.Right;
            btnRegisteCode2.Location = new System.Drawing.Point(562, 4);
            btnRegisteCode2.Name = "btnRegisteCode2";
            btnRegisteCode2.Size = new System.Drawing.Size(307, 60);
            btnRegisteCode2.TabIndex = 0;
            btnRegisteCode2.Text = "我已有注册码，注册软件";
            btnRegisteCode2.UseVisualStyleBackColor = false;
            btnRegisteCode2.Click += btnRegisteCode_Click;
            // 
            // tpRegister
            // 
            tpRegister.Controls.Add(lblMsg);
            tpRegister.Controls.Add(panel4);
            tpRegister.Controls.Add(panel3);
            tpRegister.Location = new System.Drawing.Point(5, 42);
            tpRegister.Margin = new System.Windows.Forms.Padding(5);
            tpRegister.Name = "tpRegister";
            tpRegister.Size = new System.Drawing.Size(873, 489);
            tpRegister.TabIndex = 2;
            tpRegister.Text = "注册软件";
            // 
            // lblMsg
            // 
            lblMsg.AutoSize = true;
            lblMsg.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Location = new System.Drawing.Point(262, 338);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new System.Drawing.Size(119, 32);
            lblMsg.TabIndex = 7;
            lblMsg.Text = "message";
            // 
            // panel4
            // 
            panel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(txtMachineCode2);
            panel4.Controls.Add(btnCheckCode);
            panel4.Controls.Add(txtRegisterCode);
            panel4.Controls.Add(label2);
            panel4.Location = new System.Drawing.Point(261, 45);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(351, 282);
            panel4.TabIndex = 6;
            // 
            // txtMachineCode2
            // 
            txtMachineCode2.BackColor = System.Drawing.Color.LightBlue;
            txtMachineCode2.Dock = System.Windows.Forms.DockStyle.Top;
            txtMachineCode2.Location = new System.Drawing.Point(0, 128);
            txtMachineCode2.Name = "txtMachineCode2";
            txtMachineCode2.PrefixText = "机器码";
            txtMachineCode2.ReadOnly = true;
            txtMachineCode2.Size = new System.Drawing.Size(349, 49);
            txtMachineCode2.TabIndex = 8;
            txtMachineCode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtMachineCode2.Visible = false;
            txtMachineCode2.WaveSize = 1;
            // 
            // btnCheckCode
            // 
            btnCheckCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            btnCheckCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnCheckCode.Location = new System.Drawing.Point(0, 211);
            btnCheckCode.Name = "btnCheckCode";
            btnCheckCode.Size = new System.Drawing.Size(349, 69);
            btnCheckCode.TabIndex = 7;
            btnCheckCode.Text = "点击校验注册码";
            btnCheckCode.UseVisualStyleBackColor = true;
            btnCheckCode.Click += btnCheckCode_Click;
            // 
            // txtRegisterCode
            // 
            txtRegisterCode.BorderColor = System.Drawing.Color.Blue;
            txtRegisterCode.Dock = System.Windows.Forms.DockStyle.Top;
            txtRegisterCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtRegisterCode.ForeColor = System.Drawing.Color.Blue;
            txtRegisterCode.Location = new System.Drawing.Point(0, 72);
            txtRegisterCode.MaxLength = 20;
            txtRegisterCode.Name = "txtRegisterCode";
            txtRegisterCode.PlaceholderText = "请在此处输入注册码";
            txtRegisterCode.SelectionStart = 8;
            txtRegisterCode.Size = new System.Drawing.Size(349, 56);
            txtRegisterCode.TabIndex = 6;
            txtRegisterCode.Text = "12345678";
            txtRegisterCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtRegisterCode.WaveSize = 2;
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Top;
            label2.Font = new System.Drawing.Font("微软雅黑", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label2.Location = new System.Drawing.Point(0, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(349, 72);
            label2.TabIndex = 5;
            label2.Text = "请在下方输入注册码";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            panel3.Controls.Add(button1);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 421);
            panel3.Name = "panel3";
            panel3.Padding = new System.Windows.Forms.Padding(4);
            panel3.Size = new System.Drawing.Size(873, 68);
            panel3.TabIndex = 3;
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.LimeGreen;
            button1.Dock = System.Windows.Forms.DockStyle.Left;
            button1.Location = new System.Drawing.Point(4, 4);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(384, 60);
            button1.TabIndex = 0;
            button1.Text = "我没有注册码，现在购买";
            button1.UseVisualStyleBackColor = false;
            button1.Click += btnBuyKey_Click;
            // 
            // tpDonate
            // 
            tpDonate.Controls.Add(tabControl1);
            tpDonate.Controls.Add(panel6);
            tpDonate.Location = new System.Drawing.Point(-875, -496);
            tpDonate.Name = "tpDonate";
            tpDonate.Size = new System.Drawing.Size(875, 496);
            tpDonate.TabIndex = 3;
            tpDonate.Text = "捐助软件";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Font = new System.Drawing.Font("Microsoft YaHei UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tabControl1.Location = new System.Drawing.Point(0, 68);
            tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabControl1.Name = "tabControl1";
            tabControl1.Pages.Add(tabPage1);
            tabControl1.Pages.Add(tabPage2);
            tabControl1.Size = new System.Drawing.Size(875, 428);
            tabControl1.Style = styleLine2;
            tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(pictureBox1);
            tabPage1.Location = new System.Drawing.Point(3, 47);
            tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(44, 38, 44, 38);
            tabPage1.Size = new System.Drawing.Size(869, 379);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "微信";
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Image = Properties.Resources.weixin_zan;
            pictureBox1.Location = new System.Drawing.Point(44, 38);
            pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(781, 303);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(pictureBox2);
            tabPage2.Location = new System.Drawing.Point(-867, -387);
            tabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(44, 38, 44, 38);
            tabPage2.Size = new System.Drawing.Size(867, 387);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "支付宝";
            // 
            // pictureBox2
            // 
            pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new System.Drawing.Point(44, 38);
            pictureBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(779, 311);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 1;
            pictureBox2.TabStop = false;
            // 
            // panel6
            // 
            panel6.Controls.Add(lblDonateTips);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(875, 68);
            panel6.TabIndex = 4;
            // 
            // lblDonateTips
            // 
            lblDonateTips.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDonateTips.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            lblDonateTips.Location = new System.Drawing.Point(0, 0);
            lblDonateTips.Name = "lblDonateTips";
            lblDonateTips.Size = new System.Drawing.Size(875, 68);
            lblDonateTips.TabIndex = 1;
            lblDonateTips.Text = "非常感谢";
            lblDonateTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpContactAuthor
            // 
            tpContactAuthor.Controls.Add(panel8);
            tpContactAuthor.Controls.Add(panel7);
            tpContactAuthor.Location = new System.Drawing.Point(-875, -496);
            tpContactAuthor.Name = "tpContactAuthor";
            tpContactAuthor.Size = new System.Drawing.Size(875, 496);
            tpContactAuthor.TabIndex = 4;
            tpContactAuthor.Text = "联系作者";
            // 
            // panel8
            // 
            panel8.Controls.Add(rtbContactAuthor);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(416, 0);
            panel8.Name = "panel8";
            panel8.Padding = new System.Windows.Forms.Padding(10);
            panel8.Size = new System.Drawing.Size(459, 496);
            panel8.TabIndex = 0;
            // 
            // rtbContactAuthor
            // 
            rtbContactAuthor.AutoScroll = true;
            rtbContactAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbContactAuthor.Location = new System.Drawing.Point(10, 10);
            rtbContactAuthor.Multiline = true;
            rtbContactAuthor.Name = "rtbContactAuthor";
            rtbContactAuthor.ReadOnly = true;
            rtbContactAuthor.Size = new System.Drawing.Size(439, 476);
            rtbContactAuthor.TabIndex = 0;
            // 
            // panel7
            // 
            panel7.Controls.Add(tabControl2);
            panel7.Dock = System.Windows.Forms.DockStyle.Left;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(416, 496);
            panel7.TabIndex = 0;
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage3);
            tabControl2.Controls.Add(tabPage4);
            tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl2.Location = new System.Drawing.Point(0, 0);
            tabControl2.Name = "tabControl2";
            tabControl2.Pages.Add(tabPage3);
            tabControl2.Pages.Add(tabPage4);
            tabControl2.Size = new System.Drawing.Size(416, 496);
            tabControl2.Style = styleLine3;
            tabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(pictureBoxWX);
            tabPage3.Location = new System.Drawing.Point(3, 40);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(410, 453);
            tabPage3.TabIndex = 0;
            tabPage3.Text = "作者微信";
            // 
            // pictureBoxWX
            // 
            pictureBoxWX.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBoxWX.Image = global::DranoNiaCommon.Properties.Resources.weixin;
            pictureBoxWX.Location = new System.Drawing.Point(3, 3);
            pictureBoxWX.Name = "pictureBoxWX";
            pictureBoxWX.Size = new System.Drawing.Size(404, 447);
            pictureBoxWX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxWX.TabIndex = 1;
            pictureBoxWX.TabStop = false;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(pictureBox3);
            tabPage4.Location = new System.Drawing.Point(-408, -456);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(408, 456);
            tabPage4.TabIndex = 1;
            tabPage4.Text = "微信公众号";
            // 
            // pictureBox3
            // 
            pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox3.Image = global::DranoNiaCommon.Properties.Resources.公众号二维码;
            pictureBox3.Location = new System.Drawing.Point(0, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(408, 456);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.RoyalBlue;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(883, 58);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Excel助理";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnOK;
            ClientSize = new System.Drawing.Size(883, 594);
            Controls.Add(tabControlMain);
            Controls.Add(lblTitle);
            Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(5);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "关于软件";
            tabControlMain.ResumeLayout(false);
            tpAbout.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tpBuy.ResumeLayout(false);
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbBuyQrCode).EndInit();
            panel2.ResumeLayout(false);
            tpBuy2.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbBuyQrCode2).EndInit();
            panel10.ResumeLayout(false);
            tpRegister.ResumeLayout(false);
            tpRegister.PerformLayout();
            panel4.ResumeLayout(false);
            panel3.ResumeLayout(false);
            tpDonate.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            panel6.ResumeLayout(false);
            tpContactAuthor.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel7.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxWX).EndInit();
            tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ResumeLayout(false);
        }

		#endregion

		private AntdUI.Tabs tabControlMain;
		private TabPage tpAbout;
		private TabPage tpBuy;
		private TabPage tpRegister;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panel1;
		private Input rtbSoftwareInfo;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnBuyKey;
		private System.Windows.Forms.PictureBox pbBuyQrCode;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnRegisteCode;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label2;
		private Input txtRegisterCode;
		private System.Windows.Forms.Button btnCheckCode;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Panel panel5;
		private TabPage tpDonate;
		private Tabs tabControl1;
		private TabPage tabPage1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private TabPage tabPage2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblDonateTips;
		private System.Windows.Forms.Button btnDonate;
		private TabPage tpContactAuthor;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel7;
		private Input rtbContactAuthor;
		private Tabs tabControl2;
		private TabPage tabPage3;
		private System.Windows.Forms.PictureBox pictureBoxWX;
		private TabPage tabPage4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private TabPage tpBuy2;
		private System.Windows.Forms.Panel panel9;
		private Input txtMachineCode;
		private Label label1;
		private System.Windows.Forms.PictureBox pbBuyQrCode2;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button btnRegisteCode2;
        private Label lblMachineCodeTips;
        private System.Windows.Forms.Button btnDeleteKey;
        private Input txtMachineCode2;
    }
}

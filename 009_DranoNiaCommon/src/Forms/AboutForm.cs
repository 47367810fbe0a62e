/*
 * Shows a modal dialog whose tabs present software details, purchase QR codes and device code,
 * registration, donation and contact information, all driven by one SoftwareInfo instance. The
 * constructor runs the designer setup and then InitSoftwareInfo. That method removes the optional
 * tabs, adds back only those the SoftwareInfo flags call for, fills texts and images, and builds
 * the info text. The DisplayMode setter then picks the starting tab, so it must run after
 * construction, which ShowForm does through its object initializer. Registering or deleting a key
 * changes SoftwareInfo state and rebuilds the shown text, and each tab change rewrites the window
 * caption.
 */
using AntdUI;
using Fenratra.Core.Utils;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;

namespace DranoNiaCommon.Forms
{
	/// <summary>
	/// 关于窗口
	/// </summary>
	public partial class AboutForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigned once in the constructor; every method reads binding type, flags and texts from
		/// it.
		/// </summary>
		private SoftwareInfo _softwareInfo;

		/// <summary>
		/// Write-only. Buy, OnlyForCurrentSoftware and DemoVersion all lead to a purchase tab, and
		/// any value not listed falls back to the about tab.
		/// </summary>
		public DisplayMode DisplayMode
		{
			set
			{
				if (value is DisplayMode.Buy or DisplayMode.OnlyForCurrentSoftware or DisplayMode.DemoVersion)
				{
					// Machine and Usb binding use the tab that shows the device code; other
					// binding types use the plain QR code tab.
					tabControlMain.SelectedTab = _softwareInfo.BindType==BindType.Machine || _softwareInfo.BindType == BindType.Usb ? tpBuy2 : tpBuy;
				}
				else if (value == DisplayMode.Registe)
				{
					tabControlMain.SelectedTab = tpRegister;
				}
				else if (value == DisplayMode.Donate)
				{
					tabControlMain.SelectedTab = tpDonate;
				}
				else if (value == DisplayMode.ContactAuthor)
				{
					tabControlMain.SelectedTab = tpContactAuthor;
				}
				else
				{
					tabControlMain.SelectedTab = tpAbout;
				}
			}
		}

		/// <summary>
		/// ShowDialog blocks until the dialog closes.
		/// </summary>
		public static void ShowForm(System.Windows.Forms.Form owner, DisplayMode displayMode = DisplayMode.About)
		{
			var aboutForm = new AboutForm(owner)
			{
				DisplayMode = displayMode,
			};
			aboutForm.ShowDialog();
		}

		/// <summary>
		/// Uses the shared GlobalData.SoftwareInfo.
		/// </summary>
		public AboutForm(System.Windows.Forms.Form owner) : this(owner, GlobalData.SoftwareInfo) { }

		public AboutForm(System.Windows.Forms.Form owner, SoftwareInfo softwareInfo)
		{
			InitializeComponent();
			// Set after InitializeComponent so the device code boxes can be copied from but not
			// edited.
			this.txtMachineCode.ReadOnly = true;
			this.txtMachineCode2.ReadOnly = true;
			this.Owner = owner;
			_softwareInfo = softwareInfo;
			// Must follow the _softwareInfo assignment, because InitSoftwareInfo reads it.
			InitSoftwareInfo();
		}

		/// <summary>
		/// Also called after a key is deleted, so it first resets texts, buttons and tabs, and each
		/// call starts from the same reduced tab set.
		/// </summary>
		private void InitSoftwareInfo()
		{
			this.txtRegisterCode.Text = string.Empty;
			this.lblMsg.Text = string.Empty;
			this.lblTitle.Text = _softwareInfo.SoftwareNameCn;
			// Stays hidden unless NeedBuy is set and the software is already registered.
			this.btnDeleteKey.Visible = false;
			this.btnDonate.Visible = _softwareInfo.ShowDonate;
			this.btnBuyKey.Visible = _softwareInfo.NeedBuy;
			this.tabControlMain.Pages.Remove(this.tpBuy);
			this.tabControlMain.Pages.Remove(this.tpRegister);
			this.tabControlMain.Pages.Remove(this.tpBuy2);
			this.tabControlMain.Pages.Remove(this.tpDonate);
			if (_softwareInfo.ShowDonate)
			{
				this.lblDonateTips.Text = "如果本软件能够帮助到您，我们感到非常荣幸。\r\n非常感谢您的支持，使我们能够持续改善软件。";
				this.tabControlMain.Pages.Add(tpDonate);
			}
			if (_softwareInfo.NeedBuy)
			{
				if (_softwareInfo.BuyQrCode != null)
				{
					// Both purchase tabs get the same image, and the bundled resource is used when
					// none is supplied.
					this.pbBuyQrCode.Image=this.pbBuyQrCode2.Image = _softwareInfo.BuyQrCode;
				}
				else
				{
					this.pbBuyQrCode.Image = this.pbBuyQrCode2.Image = global::DranoNiaCommon.Properties.Resources.weixin;
				}

				// When registered, the purchase and register tabs stay removed and the buy button
				// is replaced by the delete button.
				if (_softwareInfo.IsRegistered())
				{
					this.btnBuyKey.Visible = false;
					this.btnDeleteKey.Visible = true;
				}
				else
				{
					if (_softwareInfo.BindType == BindType.Machine)
					{
						this.lblMachineCodeTips.Text = "请您在购买注册码后尽快将上面的机器码提供给客服。\r\n";
						this.lblMachineCodeTips.Text += "客服将使用您的机器码生成注册码发送给您。\r\n";
						this.lblMachineCodeTips.Text += "请注意：注册码仅能用于生成机器码的电脑，不能用于其他电脑。";
						// A null device key shows as empty text.
						this.txtMachineCode.Text = this.txtMachineCode2.Text = _softwareInfo.ReadOrCreateDeviceKey(_softwareInfo.SoftwareNameEn) ?? "";
						this.txtMachineCode2.Visible = true;
						this.tabControlMain.Pages.Add(tpBuy2);
					}
					else if (_softwareInfo.BindType == BindType.Usb)
					{
						this.lblMachineCodeTips.Text = "请您在购买注册码后，请尽快插入U盘，并将生成的优盘码提供给客服。\r\n";
						this.lblMachineCodeTips.Text += "客服将使用您的优盘码生成注册码发送给您。\r\n";
						this.lblMachineCodeTips.Text += "请注意：优盘码仅能用于插入此U盘的电脑，不能用于其他电脑。";
						this.txtMachineCode.Text = this.txtMachineCode2.Text = _softwareInfo.ReadOrCreateDeviceKey(_softwareInfo.SoftwareNameEn) ?? "";
						this.txtMachineCode2.Visible = true;
						this.tabControlMain.Pages.Add(tpBuy2);
					}
					else
					{
						this.tabControlMain.Pages.Add(tpBuy);
					}
					// Added only when purchase is needed and no key is registered.
					this.tabControlMain.Pages.Add(tpRegister);
				}
			}
			BuildAboutInfo();
			// Sets the caption for the starting tab; the null arguments are harmless because the
			// handler does not read them.
			tabControlMain_SelectedIndexChanged(null, null);
		}

		private void BuildAboutInfo()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine($"版本：v{_softwareInfo.BigVersion}.{_softwareInfo.SmallVersion}");
			sb.AppendLine($"作者：{StudioInfo.Author}");
			sb.AppendLine($"{_softwareInfo.Copyright}");
			sb.AppendLine($"    微信：sample_wx_id");
			sb.AppendLine($"作者邮箱：support@contact.example");
			sb.AppendLine();
			// An optional callback appends registration details.
			if (_softwareInfo.BuildRegisterInfoInAboutForm != null)
			{
				sb.AppendLine(_softwareInfo.BuildRegisterInfoInAboutForm());
			}

			this.rtbSoftwareInfo.Text = sb.ToString();

			sb.Clear();
			sb.AppendLine($"    作者：{StudioInfo.Author}");
			sb.AppendLine($"    微信：sample_wx_id");
			sb.AppendLine($"邮箱地址：support@contact.example");
			sb.AppendLine();
			sb.AppendLine($"👉 扫描作者微信二维码添加作者微信或通过上面的邮箱地址联系作者。");
			sb.AppendLine($"👉 扫描公众号二维码及时获取最新信息。");
			this.rtbContactAuthor.Text = sb.ToString();
		}

		private void btnBuyKey_Click(object sender, EventArgs e)
		{
			tabControlMain.SelectedTab = _softwareInfo.BindType == BindType.Machine || _softwareInfo.BindType == BindType.Usb ? tpBuy2 : tpBuy;
		}

		private void btnRegisteCode_Click(object sender, EventArgs e)
		{
			tabControlMain.SelectedTab = tpRegister;
		}

		private void btnCheckCode_Click(object sender, EventArgs e)
		{
			// On success the code is stored, the about text is rebuilt to show the new
			// registration, and OnRegistered is notified if it is set.
			if (_softwareInfo.ValidateRegisterCode(this.txtRegisterCode.Text))
			{
				_softwareInfo.Register(this.txtRegisterCode.Text);
				this.lblMsg.Text = "注册成功！";
				BuildAboutInfo();
				if (_softwareInfo.OnRegistered != null)
				{
					_softwareInfo.OnRegistered();
				}
			}
			else
			{
				this.lblMsg.Text = "注册码错误！";
			}
		}

		private void rtbSoftwareInfo_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			ProcessUtils.OpenUrl(e.LinkText);
		}

		private void tabControlMain_SelectedIndexChanged(object? sender, IntEventArgs e)
		{
			// No caption update when no tab is selected.
			if (tabControlMain.SelectedTab == null)
			{
				return;
			}
			// For example, with the register tab selected the caption becomes "注册软件 - " followed
			// by DisplayTitle.
			this.Text = this.tabControlMain.SelectedTab.Text + " - " + _softwareInfo.DisplayTitle;
		}

		private void btnDonate_Click(object sender, EventArgs e)
		{
			tabControlMain.SelectedTab = tpDonate;
		}

        private void btnDeleteKey_Click(object sender, EventArgs e)
        {
			_softwareInfo.DeleteKey();
			// Rebuilds tabs and buttons from the now unregistered state, which brings back the
			// purchase and register tabs when NeedBuy is set.
			InitSoftwareInfo();
        }
    }
}

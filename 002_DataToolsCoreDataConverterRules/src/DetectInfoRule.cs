/*
 * Extracts mobile numbers, licence plates or e-mail addresses from each data string, depending on
 * the type chosen in the combo box, and returns the matches one per line. ConvertData runs one of
 * three scans: a sliding window over digits, a fixed-position pattern check, or a split into
 * tokens. Changing the selection reruns the conversion through DoConvertAllDatas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DataToolsCore.DataConverter.Rules
{
	public class DetectInfoRule : ConvertRuleBase
	{
		private System.ComponentModel.IContainer components;
		private RuleHeadBar ruleHeadBar1;
		private System.Windows.Forms.ComboBox cboInfoType;

		/// <summary>
		/// 提取信息种类
		/// </summary>
		private enum 提取信息种类
		{
			手机号,
			车牌号,
			邮箱地址
		}

		public DetectInfoRule()
		{
			InitializeComponent();
			//该规则需关联规则头
			RuleHeadBar = ruleHeadBar1;

			// No item is selected here. Until the user picks one, no branch in ConvertData matches
			// and the result is empty.
			cboInfoType.Items.Add(提取信息种类.手机号);
			cboInfoType.Items.Add(提取信息种类.车牌号);
			cboInfoType.Items.Add(提取信息种类.邮箱地址);
		}

		/// <summary>
		/// 转换一条数据
		/// </summary>
		/// <param name="dataIndex"></param>
		/// <param name="originalData"></param>
		/// <returns></returns>
		public override string ConvertData(int dataIndex, string originalData)
		{
			List<string> list = new List<string>();
			if (cboInfoType.SelectedItem is 提取信息种类.手机号)
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Spaces and hyphens are dropped first, so "138-1234-5678" reads as one digit run.
				// Any other character ends the run.
				originalData = originalData.Replace(" ", "").Replace("-", "");

				for (int i = 0; i < originalData.Length; i++)
				{
					char item = originalData[i];
					if (item >= '0' && item <= '9')
					{
						stringBuilder.Append(item);
						// A run is emitted as soon as it has 11 digits starting with 13 to 19. A run
						// of 11 digits that starts otherwise drops its first digit, so a mobile
						// number right after another number is still found.
						if (stringBuilder.Length == 11)
						{
							if (stringBuilder[0] == '1' && stringBuilder[1] >= '3')
							{
								list.Add(stringBuilder.ToString());
								stringBuilder.Clear();
							}
							else
							{
								// For example, in "0213812345678" the windows "02138123456" and
								// "21381234567" each lose their first digit, and then
								// "13812345678" is emitted.
								stringBuilder.Remove(0, 1);
							}
						}
					}
					else
					{
						stringBuilder.Clear();
					}
				}
			}
			else if (cboInfoType.SelectedItem is 提取信息种类.车牌号)
			{
				string provinces = "京沪津渝鲁冀晋蒙辽吉黑苏浙皖闽赣豫湘鄂粤桂琼川贵云藏陕甘青宁新港澳台";//中中间字符后面有一个点号，要去掉
				string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				string digits = "0123456789";
				foreach (char province in provinces)
				{
					originalData = originalData.Replace($"{province}·", $"{province}");
				}
				// Line breaks are removed, so a plate split across two lines is still seen whole.
				originalData = originalData.Replace("\r", "").Replace("\n", "");
				for (int j = 0; j < originalData.Length; j++)
				{
					char c = originalData[j];
					// A match needs a province character, an uppercase letter and at least six
					// more characters after it. Lowercase letters do not match.
					if (provinces.Contains(c.ToString()) && j + 6 < originalData.Length && letters.Contains(originalData[j + 1].ToString()))
					{
						if (originalData[j + 2] == '·' || originalData[j + 2] == '-')
						{
							StringBuilder plate = new StringBuilder();
							plate.Append(c);
							plate.Append(originalData[j + 1]);
							plate.Append('·');
							// Takes up to six letters or digits after the separator and stops at
							// the first other character. The output always uses '·' after the
							// letter, so "粤B-12345" becomes "粤B·12345".
							for (int k = j + 3; k < originalData.Length && k < j + 9; k++)
							{
								string ch = originalData[k].ToString();
								if (!letters.Contains(ch) && !digits.Contains(ch))
								{
									break;
								}
								plate.Append(ch);
							}

							list.Add(plate.ToString());
						}
					}
				}
			}
			else if (cboInfoType.SelectedItem is 提取信息种类.邮箱地址)
			{
				// "@", ".", "-" and "_" are not separators, so addresses stay whole. Tokens
				// containing "@" are trimmed, and empty ones are dropped.
				string separator = " \r\n\t,;#!`~$%^&*()=+[]{};:'\"?/\\，。；【】^";
				list = (from x in originalData.Split(separator.ToArray())
					   where x.Contains("@")
					   select x.Trim() into x
					   where !string.IsNullOrEmpty(x)
					   select x).ToList();
			}

			// Matches keep the order in which they were found, and duplicates are kept.
			return string.Join(Environment.NewLine, list);
		}

		/// <summary>
		/// 选择类型修改了，重新转换
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DoConvertAllDatas(object sender, EventArgs e)
		{
			DoConvertAllDatas();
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
			this.ruleHeadBar1 = new RuleHeadBar();
			this.cboInfoType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// ruleHeadBar1
			// 
			this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
			this.ruleHeadBar1.DeleteRule = null;
			this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ruleHeadBar1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
			this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ruleHeadBar1.MoveDown = null;
			this.ruleHeadBar1.MoveUp = null;
			this.ruleHeadBar1.Name = "ruleHeadBar1";
			this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3);
			this.ruleHeadBar1.RuleName = "提取特定信息";
			this.ruleHeadBar1.RuleNo = 9;
			this.ruleHeadBar1.Size = new System.Drawing.Size(572, 45);
			this.ruleHeadBar1.TabIndex = 0;
			// 
			// cboInfoType
			// 
			this.cboInfoType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboInfoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInfoType.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.cboInfoType.FormattingEnabled = true;
			this.cboInfoType.Location = new System.Drawing.Point(21, 55);
			this.cboInfoType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.cboInfoType.Name = "cboInfoType";
			this.cboInfoType.Size = new System.Drawing.Size(533, 32);
			this.cboInfoType.TabIndex = 2;
			this.cboInfoType.SelectedIndexChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// DetectInfoRule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboInfoType);
			this.Controls.Add(this.ruleHeadBar1);
			this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "DetectInfoRule";
			this.Size = new System.Drawing.Size(572, 101);
			this.ResumeLayout(false);
		}
	}
}

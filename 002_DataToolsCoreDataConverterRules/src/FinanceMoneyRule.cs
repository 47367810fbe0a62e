/*
 * Splits each data string on '\n', passes each trimmed line to EcanRMB.CmycurD and joins the
 * results with the system line break.
 */
using System;
using System.Linq;
using DranoNiaCommon.Utils;

namespace DataToolsCore.DataConverter.Rules
{
	public class FinanceMoneyRule : ConvertRuleBase
	{
		private System.ComponentModel.IContainer components;
		private RuleHeadBar ruleHeadBar1;

		public static readonly string ToolName = "金额转财务大写";
		#region 初始化
		public FinanceMoneyRule()
		{
			InitializeComponent();
			//该规则需关联规则头
			RuleHeadBar = ruleHeadBar1;
			// Sets the header name from ToolName after the designer code has run.
			RuleHeadBar.RuleName = ToolName;
		}
		#endregion

		/// <summary>
		/// 转换一条数据
		/// </summary>
		/// <param name="dataIndex"></param>
		/// <param name="originalData"></param>
		/// <returns></returns>
		public override string ConvertData(int dataIndex, string originalData)
		{
			// Trim also removes a '\r' left over from splitting on '\n'. An empty input still
			// yields one piece and so one call.
			var arr = from x in originalData.Split('\n')
					  select EcanRMB.CmycurD(x.Trim());
			return string.Join(Environment.NewLine, arr);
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
			this.ruleHeadBar1.RuleName = "金额转财务大写";
			this.ruleHeadBar1.RuleNo = 9;
			this.ruleHeadBar1.Size = new System.Drawing.Size(438, 45);
			this.ruleHeadBar1.TabIndex = 0;
			// 
			// FinanceMoneyRule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ruleHeadBar1);
			this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FinanceMoneyRule";
			this.Size = new System.Drawing.Size(438, 98);
			this.ResumeLayout(false);
		}
	}
}

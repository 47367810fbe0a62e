namespace PictureOcrCore.Forms;

partial class PluginManageForm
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
        this.lstPlugins = new System.Windows.Forms.ListBox();
        this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnNoPlugin = new System.Windows.Forms.Button();
        this.btnAdd = new System.Windows.Forms.Button();
        this.btnDelete = new System.Windows.Forms.Button();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // lstPlugins
        // 
        this.lstPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstPlugins.IntegralHeight = false;
        this.lstPlugins.Name = "lstPlugins";
        this.lstPlugins.DoubleClick += new System.EventHandler(this.btnOK_Click);
        // 
        // panelButtons
        // 
        this.panelButtons.Controls.Add(this.btnOK);
        this.panelButtons.Controls.Add(this.btnNoPlugin);
        this.panelButtons.Controls.Add(this.btnAdd);
        this.panelButtons.Controls.Add(this.btnDelete);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.panelButtons.Name = "panelButtons";
        this.panelButtons.Width = 150;
        // 
        // buttons
        // 
        this.btnOK.Size = new System.Drawing.Size(140, 36);
        this.btnOK.Text = "使用选中插件";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        this.btnNoPlugin.Size = new System.Drawing.Size(140, 36);
        this.btnNoPlugin.Text = "不使用插件";
        this.btnNoPlugin.Click += new System.EventHandler(this.btnNoPlugin_Click);
        this.btnAdd.Size = new System.Drawing.Size(140, 36);
        this.btnAdd.Text = "添加插件...";
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        this.btnDelete.Size = new System.Drawing.Size(140, 36);
        this.btnDelete.Text = "删除插件";
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // PluginManageForm
        // 
        this.ClientSize = new System.Drawing.Size(560, 360);
        this.Controls.Add(this.lstPlugins);
        this.Controls.Add(this.panelButtons);
        this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PluginManageForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "扩展插件";
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.ListBox lstPlugins;
    private System.Windows.Forms.FlowLayoutPanel panelButtons;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnNoPlugin;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnDelete;
}

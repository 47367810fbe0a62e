/*
 * Lets the user pick, add or delete plugin zip files kept in a Plugins folder under the app data
 * directory, and reports the choice through SelectedPlugin. The list shows file names only, and
 * each handler rebuilds the full path by joining the name with PluginDir. LoadPlugins refreshes
 * the list after every add or delete. Both exit buttons set DialogResult to OK, so the caller
 * tells the two choices apart by whether SelectedPlugin is empty.
 */
using DranoNiaCommon.Utils;

namespace PictureOcrCore.Forms;

/// <summary>
/// 扩展插件管理：插件是含 Main.cs（和 BlockInfos.json）的 zip 文件，放在软件数据目录的 Plugins 文件夹中
/// </summary>
public partial class PluginManageForm : Form
{
    public PluginManageForm()
    {
        InitializeComponent();
        LoadPlugins();
    }

    /// <summary>
    /// 选中的插件文件；不使用插件时为空
    /// </summary>
    public string SelectedPlugin { get; private set; } = string.Empty;

    private static string PluginDir
    {
        get
        {
            var dir = Path.Combine(GlobalData.SoftwareInfo.AppDataDir, "Plugins");
            // Runs on every access, so the folder exists before any listing, copy or delete.
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    private void LoadPlugins()
    {
        lstPlugins.Items.Clear();
        foreach (var file in Directory.GetFiles(PluginDir, "*.zip").OrderBy(x => x))
        {
            lstPlugins.Items.Add(Path.GetFileName(file));
        }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        var files = DialogUtils.ShowOpenFilesDialog(this, "扩展插件(*.zip)|*.zip");
        if (files == null)
        {
            return;
        }
        foreach (var file in files)
        {
            // Overwrites a plugin with the same file name already in the folder.
            File.Copy(file, Path.Combine(PluginDir, Path.GetFileName(file)), true);
        }
        LoadPlugins();
        lstPlugins.SelectedItem = Path.GetFileName(files.Last());
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (lstPlugins.SelectedItem is string name
            && MessageBox.Show(this, $"删除插件 {name}？", Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
        {
            File.Delete(Path.Combine(PluginDir, name));
            LoadPlugins();
        }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // The list's DoubleClick is wired to this handler too.
        if (lstPlugins.SelectedItem is not string name)
        {
            MessageBox.Show(this, "请选择一个插件。", Text);
            return;
        }
        SelectedPlugin = Path.Combine(PluginDir, name);
        DialogResult = DialogResult.OK;
    }

    private void btnNoPlugin_Click(object sender, EventArgs e)
    {
        SelectedPlugin = string.Empty;
        DialogResult = DialogResult.OK;
    }
}

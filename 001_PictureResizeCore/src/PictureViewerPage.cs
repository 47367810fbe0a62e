/*
 * A WinForms user control that shows the pictures in one folder one at a time, with paging, zoom,
 * rotate, mirror and delete. It also lets the user tag each picture with named groups. Opening a
 * folder saves the previous folder's group map, then loads the new folder's map from a hidden JSON
 * file into _pictureGroup and the group selector. Showing a file loads it into the picture box,
 * then sizes and centres it. It also re-selects the file's groups while the selection handler is
 * detached. Group edits only change the in-memory map, which is written back when another folder
 * is opened or the hosting form closes.
 */
using DranoNiaCommon.Utils;
using System.IO;
using System.Text;
using Fenratra.Core;
using Fenratra.Core.Utils;
using AntdUI;
using DranoNiaCommon.Forms.Com;
using DranoNiaCommon.Utils.AntdUI;

namespace PictureResizeCore;

public class PictureViewerPage : UserControl
{
    /// <summary>
    /// 当前文件
    /// </summary>
    private string _currentFile = string.Empty;

    /// <summary>
    /// Folder whose group file was loaded; SavePictureGroupInfo writes back into this folder.
    /// </summary>
    private string _currentDirectory = string.Empty;

    /// <summary>
    /// 原本的窗体标题
    /// </summary>
    private string originalFormText = string.Empty;

    /// <summary>
    /// Keyed by group name; each set holds the exact path strings of the files tagged with that
    /// group, as listed when the folder was opened.
    /// </summary>
    private readonly Dictionary<string, HashSet<string>> _pictureGroup = new Dictionary<string, HashSet<string>>();
    /// <summary>
    /// Files of the opened folder in paging order; page N shows _showFiles[N - 1]. Null until a
    /// folder is opened.
    /// </summary>
    private List<string> _showFiles;


    public PictureViewerPage()
    {
        InitializeComponent();

        // Menu entries on the "..." dropdown beside the group selector.
        var dropdownHelper = new DropdownHelper(dropdownGroup);
        dropdownHelper.AddItem("创建分组", (key) => { ShowNewGroupForm(); });
        dropdownHelper.AddItem("按照分组导出图片", key => { ExportPicturesByGroup(); });
    }

    /// <summary>
    /// 保存图片分组信息到文件
    /// </summary>
    private void SavePictureGroupInfo()
    {
        // Nothing is written for an empty map, or before any folder has been opened, since
        // _currentDirectory is then empty.
        if (_pictureGroup.Any() && Directory.Exists(_currentDirectory))
        {
            var js = JsonUtils.Serialize(_pictureGroup);
            File.WriteAllText(GetPictureGroupFile(_currentDirectory), js, Encoding.UTF8);
        }
    }

    private string GetPictureGroupFile(string dir)
    {
        return Path.Combine(dir, ".picture_group.pvp");
    }

    /// <summary>
    /// 加载分组信息
    /// </summary>
    private void LoadPictureGroupInfo(string dir)
    {
        // Saving must come before the clear and before _currentDirectory changes; otherwise the
        // old map would be lost or written into the new folder.
        SavePictureGroupInfo();
        _pictureGroup.Clear();
        this.selGroups.Items.Clear();
        _currentDirectory = dir;
        var filename = GetPictureGroupFile(dir);
        if (!File.Exists(filename))
            return;

        var js = File.ReadAllText(filename, Encoding.UTF8);
        // A null result leaves the map and the selector empty.
        var items = JsonUtils.Deserialize<Dictionary<string, HashSet<string>>>(js);
        if (items != null)
        {
            foreach (var item in items)
            {
                if (!_pictureGroup.ContainsKey(item.Key))
                    _pictureGroup.Add(item.Key, item.Value);
            }

            this.selGroups.Items.AddRange(_pictureGroup.Keys.ToArray());
        }
    }

    private void btnZoomUp_Click(object sender, EventArgs e)
    {
        // Changing Value runs ChangeZoom through ValueChanged. With auto zoom checked, ChangeZoom
        // replaces this step with the fitted rate.
        this.numImgZoomRate.Value += 5;
    }

    private void btnZoomDn_Click(object sender, EventArgs e)
    {
        this.numImgZoomRate.Value -= 5;
    }

    private void btnNextPage_Click(object sender, EventArgs e)
    {
        // Stepping past either end wraps around inside ShowFileByIndex.
        ShowFileByIndex(Convert.ToInt32(txtPageNo.Value) + 1);
    }

    private void btnPrevPage_Click(object sender, EventArgs e)
    {
        ShowFileByIndex(Convert.ToInt32(txtPageNo.Value) - 1);
    }

    private void txtPageNo_ValueChanged(object sender, DecimalEventArgs e)
    {
        ShowFileByIndex(Convert.ToInt32(e.Value));
    }

    private void ShowFileByIndex(int index)
    {
        if (_showFiles == null || !_showFiles.Any())
            return;

        // Page numbers are 1-based and wrap: with 10 files, index 0 becomes 10 and index 11
        // becomes 1.
        if (index <= 0)
            index = _showFiles.Count;
        if (index > _showFiles.Count)
            index = 1;

        var openFile = _showFiles[index - 1];
        ShowFileToForm(openFile);
        txtPageNo.Value = index;
        // Suffix and maximum are refreshed on every show, because delete and move-export shrink
        // the list.
        this.txtPageNo.SuffixText = $"/ {_showFiles.Count}";
        this.txtPageNo.Maximum = _showFiles.Count;
    }

    private void numImgZoomRate_ValueChanged(object sender, DecimalEventArgs e)
    {
        ChangeZoom();
    }

    /// <summary>
    /// 获取当前缩放比例
    /// </summary>
    private decimal GetZoomRate()
    {
        // The control holds a percentage, so 150 becomes 1.5.
        return this.numImgZoomRate.Value / 100;
    }

    private void ChangeZoom()
    {
        var image = pictureBox.Image;
        if (image == null)
            return;

        decimal rate = 1;
        if (this.chkAutoZoom.Checked)
        {
            // Fit ratio: a 1600x900 image in an 800x600 panel gives min(0.5, 0.667) = 0.5, shown
            // as 50%.
            rate = Math.Min(Convert.ToDecimal(panelForPicBox.ClientSize.Width) / image.Width, Convert.ToDecimal(panelForPicBox.ClientSize.Height) / image.Height);
            // Capped at 1, so small images are only ever shown at full size and never enlarged.
            rate = Math.Min(rate, 1);
            // Detached while writing the rounded percentage, so the write does not re-enter
            // ChangeZoom.
            this.numImgZoomRate.ValueChanged -= numImgZoomRate_ValueChanged;
            numImgZoomRate.Value = Math.Round(rate * 100, 0);
            this.numImgZoomRate.ValueChanged += numImgZoomRate_ValueChanged;
        }
        else
        {
            rate = GetZoomRate();
        }

        // Sizes are truncated to whole pixels; the box's Zoom mode scales the image to fill it.
        this.pictureBox.Size = new Size((int)(image.Width * rate), (int)(image.Height * rate));
        ShowPictureInCenter();
    }

    private void btnOpenFolder_Click(object sender, EventArgs e)
    {
        // A cancelled dialog or a folder that no longer exists leaves everything unchanged.
        var dir = DialogUtils.ShowFolderBrowserDialog(this.FindForm());
        if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            return;

        // Groups are switched first, so the previous folder's map is saved under the previous
        // folder.
        LoadPictureGroupInfo(dir);
        // The picture is cleared here because ShowFileByIndex returns early on an empty folder.
        pictureBox.Image = null;
        _showFiles = PictureFileUtils.GetAllPictureFiles(dir, SearchOption.TopDirectoryOnly).ToList();
        this.ShowFileByIndex(1);
    }

    private void ShowFileToForm(string openFile)
    {
        if (!File.Exists(openFile))
            return;

        // Paths that are not pictures are ignored and the current display stays.
        if (PictureFileUtils.IsPicture(openFile))
        {
            using var fs = new FileStream(openFile, FileMode.Open, FileAccess.Read);
            var img = ImageFileUtils.LoadImageWithOrientation(fs);
            // The previous image is disposed before it is replaced.
            pictureBox.Image?.Dispose();
            pictureBox.Image = img;
            ChangeZoom();
            var form = this.FindForm();
            if (form != null)
                form.Text = $"{originalFormText} - {Path.GetFileName(openFile)} ({img.Width}x{img.Height}) {FileUtils.GetFileDisplaySize(openFile, 1)}";

            //设置选中的分组
            this.selGroups.SelectedValueChanged -= selGroups_SelectedValueChanged;
            // The handler is off here; clearing the selection with it attached would untag the
            // previous _currentFile from every group.
            this.selGroups.SelectedValue = new string[] { };
            _currentFile = openFile;

            // The file's groups are found by exact path match across all groups.
            var groups = _pictureGroup.Where(x => x.Value.Contains(openFile)).Select(x => x.Key).ToArray();
            this.selGroups.SelectedValue = groups;
            this.selGroups.SelectedValueChanged += selGroups_SelectedValueChanged;
        }
    }

    private void panelForPicBox_ClientSizeChanged(object sender, EventArgs e)
    {
        // Auto zoom recomputes the fit on resize; otherwise only the position changes.
        if (this.chkAutoZoom.Checked)
            ChangeZoom();
        else
            ShowPictureInCenter();
    }

    private void ShowPictureInCenter()
    {
        // Centred when smaller than the panel; for example, panel 1000 wide and box 600 gives Left
        // 200. When larger, the box is pinned at 0 so the panel scrolls from the top-left.
        if (pictureBox.Size.Width < panelForPicBox.ClientSize.Width)
            pictureBox.Left = (panelForPicBox.ClientSize.Width - pictureBox.Size.Width) / 2;
        else
            pictureBox.Left = 0;

        if (pictureBox.Size.Height < panelForPicBox.ClientSize.Height)
            pictureBox.Top = (panelForPicBox.ClientSize.Height - pictureBox.Size.Height) / 2;
        else
            pictureBox.Top = 0;
    }

    /// <summary>
    /// Keys run the same handlers as the toolbar buttons, with null arguments. Returning true marks
    /// the key as handled, so the focused control does not also receive it.
    /// </summary>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
    {
        if (keyData == Keys.Right || keyData == Keys.PageDown)
        {
            btnNextPage_Click(null, null);
            return true;
        }

        if (keyData == Keys.Left || keyData == Keys.PageUp)
        {
            btnPrevPage_Click(null, null);
            return true;
        }

        if (keyData == Keys.Add || keyData == Keys.Oemplus)
        {
            btnZoomUp_Click(null, null);
            return true;
        }

        if (keyData == Keys.Subtract || keyData == Keys.OemMinus)
        {
            btnZoomDn_Click(null, null);
            return true;
        }

        if (keyData == Keys.Delete)
        {
            btnDelete_Click(null, null);
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (_showFiles == null)
            return;

        var dr = MessageBox.Show(this.FindForm(), "确认删除当前文件吗？\r\n" + _currentFile, "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (dr == DialogResult.OK)
        {
            try
            {
                // A file already gone is still removed from the list below.
                if (File.Exists(_currentFile))
                    File.Delete(_currentFile);
            }
            catch (Exception exception)
            {
                // On failure the list and page stay as they were.
                AntdUI.Message.error(this.FindForm(), "删除失败：" + exception.Message);
                return;
            }

            _showFiles.Remove(_currentFile);
            _currentFile = string.Empty;
            // If the deleted file was last, for example page 5 of 5, the page moves to 4.
            // Otherwise the same page number now shows the following file.
            if (txtPageNo.Value > _showFiles.Count && _showFiles.Count > 0)
                txtPageNo.Value = _showFiles.Count;

            // When the list is empty, the page is reset and the picture cleared; ShowFileByIndex
            // then returns early.
            if (_showFiles.Count == 0)
            {
                txtPageNo.Value = 1;
                pictureBox.Image = null;
            }

            ShowFileByIndex(Convert.ToInt32(txtPageNo.Value));
        }
    }

    private void chkAutoZoom_CheckedChanged(object sender, BoolEventArgs e)
    {
        ChangeZoom();
    }

    private void PictureViewerPage_Load(object sender, EventArgs e)
    {
        // The title is captured once; the control must already be on a form when Load fires.
        this.originalFormText = this.FindForm().Text;
        // Saving on close covers the last folder opened, since only opening another folder saves
        // otherwise.
        this.FindForm().FormClosing += (s, x) => { SavePictureGroupInfo(); };
    }

    private void ShowNewGroupForm()
    {
        var dr = DataInputForm.ShowDialog(this.FindForm(), "请输入分组名称");
        if (dr == DialogResult.OK)
        {
            var groupName = DataInputForm.InputText;
            if (string.IsNullOrEmpty(groupName))
            {
                AntdUI.Message.error(this.FindForm(), "分组名称不能为空");
                return;
            }

            // Names are compared with the dictionary's default comparer, so a name differing only
            // in case counts as a new group.
            if (_pictureGroup.ContainsKey(groupName))
            {
                AntdUI.Message.error(this.FindForm(), "分组名称已存在");
                return;
            }

            _pictureGroup.Add(groupName, new HashSet<string>());
            this.selGroups.Items.Add(groupName);

            // The new group is appended to the current selection, so groups already chosen stay
            // selected.
            var list = new List<string>();
            foreach (var obj in (object[])this.selGroups.SelectedValue)
            {
                list.Add((string)obj);
            }

            list.Add(groupName);
            this.selGroups.SelectedValue = list.ToArray();
        }
    }

    /// <summary>
    /// 按照分组导出所有图片
    /// </summary>
    private void ExportPicturesByGroup()
    {
        // With no groups there is nothing to export and no dialog is shown.
        if (_pictureGroup.Count == 0)
            return;

        var form = new PictureGroupExportForm();
        var dr = form.ShowDialog();
        if (dr != DialogResult.OK)
            return;

        foreach (var kv in _pictureGroup)
        {
            var groupName = kv.Key;
            var groupDir = Path.Combine(form.SaveToDirectory, groupName);
            Directory.CreateDirectory(groupDir);

            // Listed files that no longer exist are skipped. ToList takes a copy, so removing from
            // kv.Value during the move does not disturb this loop.
            var files = kv.Value.Where(x => File.Exists(x)).ToList();
            foreach (var file in files)
            {
                // A name already in the folder gets a number, so earlier exports are kept.
                var newFile = FileUtils.FileNameAddNoIfExists(Path.Combine(groupDir, Path.GetFileName(file)));
                // Moving also drops the file from its group and from the page list; copying leaves
                // both as they were.
                if (form.IsMove)
                {
                    File.Move(file, newFile);
                    kv.Value.Remove(file);
                    _showFiles.Remove(file);
                }
                else
                {
                    File.Copy(file, newFile);
                }
            }
        }

        MessageBox.Show(this, "分组图片导出结束。");
    }

    private void selGroups_SelectedValueChanged(object sender, ObjectsEventArgs e)
    {
        // With no file shown, for example just after a delete, selection changes do not tag
        // anything.
        if (string.IsNullOrEmpty(_currentFile))
            return;

        // The selection decides membership: the current file is added to each selected group and
        // removed from every other group.
        foreach (var kv in _pictureGroup)
        {
            if (e.Value.Contains(kv.Key))
            {
                kv.Value.Add(_currentFile);
            }
            else
            {
                kv.Value.Remove(_currentFile);
            }
        }
    }

    private void btnRotateLeft_Click(object sender, EventArgs e)
    {
        if (pictureBox.Image != null)
        {
            // The in-memory image is turned, written over the file, and then reloaded so that
            // size, zoom and title match the saved file.
            ImageFileUtils.Rotate(pictureBox.Image, false);
            ImageFileUtils.SaveImageWithHighQuality(pictureBox.Image, _currentFile);
            ShowFileToForm(_currentFile);
        }
    }

    private void btnRotateRight_Click(object sender, EventArgs e)
    {
        if (pictureBox.Image != null)
        {
            ImageFileUtils.Rotate(pictureBox.Image, true);
            ImageFileUtils.SaveImageWithHighQuality(pictureBox.Image, _currentFile);
            ShowFileToForm(_currentFile);
        }
    }

    private void btnMirror_Click(object sender, EventArgs e)
    {
        if (pictureBox.Image != null)
        {
            // Flips the image horizontally, then saves and reloads it as the rotate handlers do.
            pictureBox.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
            ImageFileUtils.SaveImageWithHighQuality(pictureBox.Image, _currentFile);
            ShowFileToForm(_currentFile);
        }
    }

    #region Designer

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

    #endregion
    /// <summary>
    /// 组件必需的变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private AntdUI.Panel panel1;
    private AntdUI.Button btnOpenFolder;
    private AntdUI.Panel panelPaging;
    private AntdUI.InputNumber txtPageNo;
    private AntdUI.Button btnNextPage;
    private AntdUI.Button btnPrevPage;
    private AntdUI.Panel panelZoom;
    private AntdUI.InputNumber numImgZoomRate;
    private AntdUI.Button btnZoomUp;
    private AntdUI.Button btnZoomDn;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Panel panelForPicBox;
    private AntdUI.Button btnDelete;
    private AntdUI.Checkbox chkAutoZoom;
    private AntdUI.SelectMultiple selGroups;
    private AntdUI.Panel panel2;
    private AntdUI.Dropdown dropdownGroup;
    private AntdUI.Button btnRotateRight;
    private AntdUI.Button btnRotateLeft;
    private AntdUI.Button btnMirror;

    /// <summary>
    /// Builds the bottom toolbar docked under the scrolling picture panel and wires every handler.
    /// The zoom input accepts 10 to 500 percent and starts at 100; the page input has a minimum of
    /// 1.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureViewerPage));
        panel1 = new AntdUI.Panel();
        btnRotateRight = new AntdUI.Button();
        btnRotateLeft = new AntdUI.Button();
        panel2 = new AntdUI.Panel();
        selGroups = new AntdUI.SelectMultiple();
        dropdownGroup = new AntdUI.Dropdown();
        panelPaging = new AntdUI.Panel();
        txtPageNo = new AntdUI.InputNumber();
        btnNextPage = new AntdUI.Button();
        btnPrevPage = new AntdUI.Button();
        chkAutoZoom = new AntdUI.Checkbox();
        panelZoom = new AntdUI.Panel();
        numImgZoomRate = new AntdUI.InputNumber();
        btnZoomDn = new AntdUI.Button();
        btnZoomUp = new AntdUI.Button();
        btnDelete = new AntdUI.Button();
        btnOpenFolder = new AntdUI.Button();
        pictureBox = new System.Windows.Forms.PictureBox();
        panelForPicBox = new System.Windows.Forms.Panel();
        btnMirror = new AntdUI.Button();
        panel1.SuspendLayout();
        panel2.SuspendLayout();
        panelPaging.SuspendLayout();
        panelZoom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
        panelForPicBox.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.BackColor = Color.Transparent;
        panel1.Controls.Add(btnMirror);
        panel1.Controls.Add(btnRotateRight);
        panel1.Controls.Add(btnRotateLeft);
        panel1.Controls.Add(panel2);
        panel1.Controls.Add(panelPaging);
        panel1.Controls.Add(chkAutoZoom);
        panel1.Controls.Add(panelZoom);
        panel1.Controls.Add(btnDelete);
        panel1.Controls.Add(btnOpenFolder);
        panel1.Dock = DockStyle.Bottom;
        panel1.Location = new Point(0, 527);
        panel1.Margin = new Padding(2, 3, 2, 3);
        panel1.Name = "panel1";
        panel1.Size = new Size(1013, 51);
        panel1.TabIndex = 0;
        panel1.Text = "panel1";
        // 
        // btnRotateRight
        // 
        btnRotateRight.Dock = DockStyle.Left;
        btnRotateRight.IconRatio = 0.9F;
        btnRotateRight.IconSvg = resources.GetString("btnRotateRight.IconSvg");
        btnRotateRight.Location = new Point(591, 0);
        btnRotateRight.Margin = new Padding(2, 3, 2, 3);
        btnRotateRight.Name = "btnRotateRight";
        btnRotateRight.Size = new Size(40, 51);
        btnRotateRight.TabIndex = 15;
        btnRotateRight.Click += btnRotateRight_Click;
        // 
        // btnRotateLeft
        // 
        btnRotateLeft.Dock = DockStyle.Left;
        btnRotateLeft.IconRatio = 0.9F;
        btnRotateLeft.IconSvg = resources.GetString("btnRotateLeft.IconSvg");
        btnRotateLeft.Location = new Point(551, 0);
        btnRotateLeft.Margin = new Padding(2, 3, 2, 3);
        btnRotateLeft.Name = "btnRotateLeft";
        btnRotateLeft.Size = new Size(40, 51);
        btnRotateLeft.TabIndex = 14;
        btnRotateLeft.Click += btnRotateLeft_Click;
        // 
        // panel2
        // 
        panel2.BorderWidth = 1F;
        panel2.Controls.Add(selGroups);
        panel2.Controls.Add(dropdownGroup);
        panel2.Dock = DockStyle.Right;
        panel2.Location = new Point(696, 0);
        panel2.Name = "panel2";
        panel2.padding = new Padding(3, 3, 3, 3);
        panel2.Size = new Size(317, 51);
        panel2.TabIndex = 13;
        panel2.Text = "panel2";
        // 
        // selGroups
        // 
        selGroups.BorderWidth = 0F;
        selGroups.Dock = DockStyle.Fill;
        selGroups.DropDownArrow = true;
        selGroups.List = true;
        selGroups.Location = new Point(63, 1);
        selGroups.Margin = new Padding(2, 3, 2, 3);
        selGroups.MaxLength = 50;
        selGroups.Name = "selGroups";
        selGroups.PlaceholderText = "未分组";
        selGroups.Placement = TAlignFrom.TL;
        selGroups.PrefixText = "选择分组";
        selGroups.Size = new Size(253, 49);
        selGroups.TabIndex = 12;
        selGroups.SelectedValueChanged += selGroups_SelectedValueChanged;
        // 
        // dropdownGroup
        // 
        dropdownGroup.Dock = DockStyle.Left;
        dropdownGroup.Location = new Point(1, 1);
        dropdownGroup.Name = "dropdownGroup";
        dropdownGroup.Placement = TAlignFrom.TL;
        dropdownGroup.Size = new Size(62, 49);
        dropdownGroup.TabIndex = 14;
        dropdownGroup.Text = "...";
        dropdownGroup.Type = AntdUI.TTypeMini.Default;
        // 
        // panelPaging
        // 
        panelPaging.BorderColor = Color.Blue;
        panelPaging.BorderWidth = 1F;
        panelPaging.Controls.Add(txtPageNo);
        panelPaging.Controls.Add(btnNextPage);
        panelPaging.Controls.Add(btnPrevPage);
        panelPaging.Dock = DockStyle.Left;
        panelPaging.Location = new Point(381, 0);
        panelPaging.Name = "panelPaging";
        panelPaging.padding = new Padding(0, 3, 0, 3);
        panelPaging.Size = new Size(170, 51);
        panelPaging.TabIndex = 8;
        panelPaging.Text = "panel2";
        // 
        // txtPageNo
        // 
        txtPageNo.Dock = DockStyle.Fill;
        txtPageNo.Location = new Point(40, 1);
        txtPageNo.Margin = new Padding(2, 3, 2, 3);
        txtPageNo.Maximum = 9000M;
        txtPageNo.Minimum = 1M;
        txtPageNo.Name = "txtPageNo";
        txtPageNo.Padding = new Padding(0, 2, 0, 2);
        txtPageNo.ShowControl = false;
        txtPageNo.Size = new Size(90, 49);
        txtPageNo.SuffixText = "/ 99";
        txtPageNo.TabIndex = 3;
        txtPageNo.Text = "2";
        txtPageNo.TextAlign = HorizontalAlignment.Right;
        txtPageNo.Value = 2M;
        txtPageNo.ValueChanged += txtPageNo_ValueChanged;
        // 
        // btnNextPage
        // 
        btnNextPage.Dock = DockStyle.Right;
        btnNextPage.IconRatio = 0.9F;
        btnNextPage.IconSvg = resources.GetString("btnNextPage.IconSvg");
        btnNextPage.Location = new Point(130, 1);
        btnNextPage.Margin = new Padding(2, 3, 2, 3);
        btnNextPage.Name = "btnNextPage";
        btnNextPage.Size = new Size(39, 49);
        btnNextPage.TabIndex = 2;
        btnNextPage.Click += btnNextPage_Click;
        // 
        // btnPrevPage
        // 
        btnPrevPage.Dock = DockStyle.Left;
        btnPrevPage.IconRatio = 0.9F;
        btnPrevPage.IconSvg = resources.GetString("btnPrevPage.IconSvg");
        btnPrevPage.Location = new Point(1, 1);
        btnPrevPage.Margin = new Padding(2, 3, 2, 3);
        btnPrevPage.Name = "btnPrevPage";
        btnPrevPage.Size = new Size(39, 49);
        btnPrevPage.TabIndex = 1;
        btnPrevPage.Click += btnPrevPage_Click;
        // 
        // chkAutoZoom
        // 
        chkAutoZoom.Dock = DockStyle.Left;
        chkAutoZoom.Location = new Point(298, 0);
        chkAutoZoom.Margin = new Padding(2, 3, 2, 3);
        chkAutoZoom.Name = "chkAutoZoom";
        chkAutoZoom.Size = new Size(83, 51);
        chkAutoZoom.TabIndex = 11;
        chkAutoZoom.Text = "自动缩小";
        chkAutoZoom.CheckedChanged += chkAutoZoom_CheckedChanged;
        // 
        // panelZoom
        // 
        panelZoom.BorderColor = Color.Blue;
        panelZoom.BorderWidth = 1F;
        panelZoom.Controls.Add(numImgZoomRate);
        panelZoom.Controls.Add(btnZoomDn);
        panelZoom.Controls.Add(btnZoomUp);
        panelZoom.Dock = DockStyle.Left;
        panelZoom.Location = new Point(128, 0);
        panelZoom.Name = "panelZoom";
        panelZoom.padding = new Padding(0, 3, 0, 3);
        panelZoom.Size = new Size(170, 51);
        panelZoom.TabIndex = 9;
        panelZoom.Text = "panel2";
        // 
        // numImgZoomRate
        // 
        numImgZoomRate.Dock = DockStyle.Fill;
        numImgZoomRate.Increment = 3M;
        numImgZoomRate.Location = new Point(1, 1);
        numImgZoomRate.Margin = new Padding(2, 3, 2, 3);
        numImgZoomRate.Maximum = 500M;
        numImgZoomRate.Minimum = 10M;
        numImgZoomRate.Name = "numImgZoomRate";
        numImgZoomRate.Padding = new Padding(0, 2, 0, 2);
        numImgZoomRate.ShowControl = false;
        numImgZoomRate.Size = new Size(74, 49);
        numImgZoomRate.SuffixText = "%";
        numImgZoomRate.TabIndex = 3;
        numImgZoomRate.Text = "100";
        numImgZoomRate.TextAlign = HorizontalAlignment.Right;
        numImgZoomRate.Value = 100M;
        numImgZoomRate.ValueChanged += numImgZoomRate_ValueChanged;
        // 
        // btnZoomDn
        // 
        btnZoomDn.Dock = DockStyle.Right;
        btnZoomDn.IconRatio = 0.9F;
        btnZoomDn.IconSvg = resources.GetString("btnZoomDn.IconSvg");
        btnZoomDn.Location = new Point(75, 1);
        btnZoomDn.Margin = new Padding(2, 3, 2, 3);
        btnZoomDn.Name = "btnZoomDn";
        btnZoomDn.Size = new Size(47, 49);
        btnZoomDn.TabIndex = 1;
        btnZoomDn.Click += btnZoomDn_Click;
        // 
        // btnZoomUp
        // 
        btnZoomUp.Dock = DockStyle.Right;
        btnZoomUp.IconRatio = 0.9F;
        btnZoomUp.IconSvg = resources.GetString("btnZoomUp.IconSvg");
        btnZoomUp.Location = new Point(122, 1);
        btnZoomUp.Margin = new Padding(2, 3, 2, 3);
        btnZoomUp.Name = "btnZoomUp";
        btnZoomUp.Size = new Size(47, 49);
        btnZoomUp.TabIndex = 2;
        btnZoomUp.Click += btnZoomUp_Click;
        // 
        // btnDelete
        // 
        btnDelete.Dock = DockStyle.Left;
        btnDelete.IconRatio = 0.9F;
        btnDelete.IconSvg = resources.GetString("btnDelete.IconSvg");
        btnDelete.Location = new Point(64, 0);
        btnDelete.Margin = new Padding(2, 3, 2, 3);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(64, 51);
        btnDelete.TabIndex = 10;
        btnDelete.Text = "删除";
        btnDelete.Click += btnDelete_Click;
        // 
        // btnOpenFolder
        // 
        btnOpenFolder.Dock = DockStyle.Left;
        btnOpenFolder.IconRatio = 0.9F;
        btnOpenFolder.IconSvg = resources.GetString("btnOpenFolder.IconSvg");
        btnOpenFolder.Location = new Point(0, 0);
        btnOpenFolder.Margin = new Padding(2, 3, 2, 3);
        btnOpenFolder.Name = "btnOpenFolder";
        btnOpenFolder.Size = new Size(64, 51);
        btnOpenFolder.TabIndex = 0;
        btnOpenFolder.Text = "打开";
        btnOpenFolder.Click += btnOpenFolder_Click;
        // 
        // pictureBox
        // 
        pictureBox.Location = new Point(2, 3);
        pictureBox.Margin = new Padding(2, 3, 2, 3);
        pictureBox.Name = "pictureBox";
        pictureBox.Size = new Size(368, 257);
        pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox.TabIndex = 1;
        pictureBox.TabStop = false;
        // 
        // panelForPicBox
        // 
        panelForPicBox.AutoScroll = true;
        panelForPicBox.Controls.Add(pictureBox);
        panelForPicBox.Dock = DockStyle.Fill;
        panelForPicBox.Location = new Point(0, 0);
        panelForPicBox.Margin = new Padding(2, 3, 2, 3);
        panelForPicBox.Name = "panelForPicBox";
        panelForPicBox.Size = new Size(1013, 527);
        panelForPicBox.TabIndex = 2;
        panelForPicBox.ClientSizeChanged += panelForPicBox_ClientSizeChanged;
        // 
        // btnMirror
        // 
        btnMirror.Dock = DockStyle.Left;
        btnMirror.IconRatio = 0.9F;
        btnMirror.IconSvg = resources.GetString("btnMirror.IconSvg");
        btnMirror.Location = new Point(631, 0);
        btnMirror.Margin = new Padding(2, 3, 2, 3);
        btnMirror.Name = "btnMirror";
        btnMirror.Size = new Size(40, 51);
        btnMirror.TabIndex = 16;
        btnMirror.Click += btnMirror_Click;
        // 
        // PictureViewerPage
        // 
        AutoScaleDimensions = new SizeF(7F, 17F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(panelForPicBox);
        Controls.Add(panel1);
        Margin = new Padding(2, 3, 2, 3);
        Name = "PictureViewerPage";
        Size = new Size(1013, 578);
        Load += PictureViewerPage_Load;
        panel1.ResumeLayout(false);
        panel2.ResumeLayout(false);
        panelPaging.ResumeLayout(false);
        panelZoom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
        panelForPicBox.ResumeLayout(false);
        ResumeLayout(false);
    }
}

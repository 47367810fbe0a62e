/*
 * Lets the user open an image, or a PDF turned into page images by the ConvertPdfToPictures
 * delegate, and drag rectangles over it that are kept as named areas in PictureBlocks. Mouse
 * handlers build each rectangle in picture-box pixels, divide it by the zoom rate so it is stored
 * in base-image pixels, and add it to both Blocks and the grid. The paint handler multiplies the
 * areas back by the current rate, so zooming needs no change to stored data. The grid is the
 * editable copy, and UpdateFinished rebuilds Blocks from its rows before saving to JSON or closing
 * with OK.
 */
using Fenratra.Core.Utils;
using DranoNiaCommon.Utils;
using System.ComponentModel;
using System.Drawing;
using System.Text.Json;

namespace DranoNiaCommon.Forms
{
    public partial class PictureAreaForm : Form
    {
        /// <summary>
        /// 开始选中的点
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// 当前绘制的区域
        /// </summary>
        private Rectangle currentRect;
        /// <summary>
        /// 选择的区域
        /// </summary>
        private Rectangle selectedRect;
        /// <summary>
        /// 绘制状态
        /// </summary>
        private bool isDrawing;

        /// <summary>
        /// 弹出打开PDF文件,将PDF转换为图像
        /// </summary>
        public Func<string, Task<List<string>>> ConvertPdfToPictures { get; set; }
        /// <summary>
        /// 是否可以打开PDF文件
        /// </summary>
        public bool CanOpenPdf { get; set; } = false;

        /// <summary>
        /// Replaces the form's PictureBlocks with the given object and refills the grid with one
        /// row per entry, the rectangle in colArea and the key in colName, so grid and Blocks start
        /// out in the same order.
        /// </summary>
        public void SetAreas(PictureBlocks blocks)
        {
            PictureBlocks = blocks;
            dgvAreas.Rows.Clear();
            foreach (var item in PictureBlocks.Blocks)
            {
                dgvAreas.Rows.Add(item.Value, item.Key);
            }
        }

        private string openedImgFile = string.Empty;
        /// <summary>
        /// The setter ignores a path that does not exist, so the previous image, its path and
        /// BaseImgSize stay in place.
        /// </summary>
        public string ImgFile
        {
            get
            {
                return openedImgFile;
            }
            set
            {
                if (File.Exists(value))
                {
                    openedImgFile = value;
                    using var stream = new FileStream(value, FileMode.Open, FileAccess.Read);
                    Image img = ImageFileUtils.LoadImageWithOrientation(stream);
                    pictureBoxMain.Image = img;
                    // Areas are stored in this image's pixel coordinates, and ChangeZoom then
                    // sizes the box to the current rate.
                    PictureBlocks.BaseImgSize = img.Size;
                    ChangeZoom();
                }
            }
        }

        //原始图像PDF文件
        private string openedPdfFile = string.Empty;

        /// <summary>
        /// Page image paths returned by ConvertPdfToPictures; index 0 holds page 1.
        /// </summary>
        List<string> pdfPages = new List<string>();

        public PictureBlocks PictureBlocks { get; private set; } = new PictureBlocks();

        public PictureAreaForm()
        {
            InitializeComponent();
            // Paging stays hidden until a PDF with at least one page is shown; AllowDrop enables
            // the DragEnter and DragDrop handlers.
            panelPaging.Visible = false;
            pictureBoxMain.Cursor = Cursors.Cross;
            pictureBoxMain.AllowDrop = true;
            // The areas are formatted here as RectangleConverter writes them: Mono's converter,
            // which the grid would call, throws without a culture.
            dgvAreas.CellFormatting += (s, e) =>
            {
                if (e.Value is Rectangle r)
                {
                    // For example, Rectangle(10, 20, 30, 40) is shown as "10, 20, 30, 40".
                    e.Value = $"{r.X}, {r.Y}, {r.Width}, {r.Height}";
                    e.FormattingApplied = true;
                }
            };
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string jsonFile = DialogUtils.ShowOpenFileDialog(this, "配置文件|*.json", "保存区域配置文件");

            // A cancelled dialog gives a path that does not exist, so nothing is loaded.
            if (!File.Exists(jsonFile))
            {
                return;
            }
            PictureBlocks? blocks = JsonSerializer.Deserialize<PictureBlocks>(File.ReadAllText(jsonFile));
            // A JSON document holding null deserializes to null and leaves the current areas
            // untouched; otherwise Invalidate redraws the loaded areas.
            if (blocks != null)
            {
                SetAreas(blocks);
                pictureBoxMain.Invalidate();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Runs first so names edited in the grid, and the rows deleted there, are in Blocks
            // before the count check and serialization.
            UpdateFinished();

            if (PictureBlocks.Blocks.Count == 0)
            {
                MessageBox.Show("没有选择区域");
                return;
            }

            string jsonFile = DialogUtils.ShowSaveFileDialog(this, "配置文件|*.json", "保存区域配置文件");

            if (string.IsNullOrEmpty(jsonFile))
            {
                return;
            }

            string json = JsonSerializer.Serialize(PictureBlocks);
            File.WriteAllText(jsonFile, json);
        }

        /// <summary>
        /// 打开图片
        /// </summary>
        private async void btnOpenPic_Click(object sender, EventArgs e)
        {
            string types = "图像文件|*.jpeg;*.png;*.jpg;*.bmp";
            // The PDF filter is offered only when CanOpenPdf is set.
            if (CanOpenPdf)
                types += "|PDF文件|*.pdf";

            string openFile = DialogUtils.ShowOpenFileDialog(this, types);
            await ShowFileToFormAsync(openFile);
        }

        /// <summary>
        /// 将图像或PDF显示到窗体中
        /// </summary>
        /// <param name="openFile"></param>
        public async Task ShowFileToFormAsync(string openFile)
        {
            if (!File.Exists(openFile))
            {
                return;
            }
            // Any existing file that is not a picture takes the PDF path, whatever its extension.
            if (PictureFileUtils.IsPicture(openFile))
            {
                ImgFile = openFile;
                // After the image loads, the PDF state is cleared and paging is hidden.
                openedPdfFile = string.Empty;
                pdfPages.Clear();
                panelPaging.Visible = false;
            }
            else
            {
                // With no ConvertPdfToPictures delegate the path is recorded but nothing new is
                // shown.
                openedPdfFile = openFile;
                // 处理PDF文件
                if (ConvertPdfToPictures != null)
                {
                    // 弹出打开PDF文件,将PDF转换为图像
                    pdfPages = await ConvertPdfToPictures.Invoke(openFile);
                    // An empty page list returns before any page is shown.
                    if (pdfPages.Count == 0)
                    {
                        return;
                    }
                    ShowPdfPage(1);
                    // For a 12-page PDF the page box reads "/ 12".
                    txtPageNo.SuffixText = $"/ {pdfPages.Count}";
                    panelPaging.Visible = true;
                }
            }
        }

        /// <summary>
        /// 显示PDF页面
        /// </summary>
        /// <param name="pageNo"></param>
        private void ShowPdfPage(int pageNo)
        {
            // Clamps pageNo to 1..pdfPages.Count: with 12 pages, 0 becomes 1 and 13 becomes 12.
            // Sets the page box, then loads that page's image.
            if (pageNo < 1)
            {
                pageNo = 1;
            }
            if (pdfPages.Count < pageNo)
            {
                pageNo = pdfPages.Count;
            }
            txtPageNo.Value = pageNo;
            ImgFile = pdfPages[pageNo - 1];
        }

        private void pictureBoxMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The start point stays in picture-box pixels; currentRect begins as a zero-size
                // rectangle in base pixels.
                startPoint = e.Location;
                currentRect = ToBaseRectangle(startPoint.X, startPoint.Y, 0, 0);
                isDrawing = true;
            }
        }

        private void pictureBoxMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (pictureBoxMain.Image == null)
            {
                return;
            }
            if (isDrawing)
            {
                // Sorts the two corners so a drag in any direction works, then clamps them to the
                // scaled image. Example at rate 0.5 with a 2000x1000 image, limits 1000x500: a
                // drag from (900,400) to (1100,100) gives corners (900,100) and (1000,400), size
                // 100x300, stored as (1800,200,200,600).
                decimal r = GetZoomRate();
                int x = Math.Min(startPoint.X, e.X);
                int y = Math.Min(startPoint.Y, e.Y);
                x = Math.Max(0, x);
                y = Math.Max(0, y);
                int x1 = Math.Max(startPoint.X, e.X);
                int y1 = Math.Max(startPoint.Y, e.Y);
                x1 = Math.Min(Convert.ToInt32(pictureBoxMain.Image.Width * r), x1);
                y1 = Math.Min(Convert.ToInt32(pictureBoxMain.Image.Height * r), y1);
                int width = Math.Abs(x1 - x);
                int height = Math.Abs(y1 - y);
                currentRect = ToBaseRectangle(x, y, width, height);
                pictureBoxMain.Invalidate();
            }
        }

        private void pictureBoxMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDrawing && e.Button == MouseButtons.Left)
            {
                // Drawing ends before the size check, so a rejected click also ends it. The limit
                // applies in base pixels: at 200% a drag must be at least 12 screen pixels wide,
                // at 50% only 3.
                isDrawing = false;
                // 过滤掉点击而没有拖动鼠标的矩形区域
                if (currentRect.Width <= 5 || currentRect.Height <= 5)
                {
                    return;
                }
                string name = GetNewAreaName();
                // GetNewAreaName returns a key not yet in Blocks, so Add does not hit a duplicate.
                // Selecting the new row raises SelectionChanged with isDrawing already false,
                // which marks the area blue.
                PictureBlocks.Blocks.Add(name, currentRect);
                int row = dgvAreas.Rows.Add(currentRect, name);
                dgvAreas.Rows[row].Selected = true;
                currentRect = Rectangle.Empty;
                pictureBoxMain.Invalidate();
            }
        }

        /// <summary>
        /// Divides by the rate and truncates. At 150%, x = 100 gives 66, which
        /// ToCurrentRateRectangle maps back to 99, so a round trip can lose a pixel.
        /// numImgZoomRate's minimum of 10 keeps the rate from being zero.
        /// </summary>
        private Rectangle ToBaseRectangle(int x, int y, int width, int height)
        {
            decimal r = GetZoomRate();
            return new Rectangle(
                (int)(x / r),
                (int)(y / r),
                (int)(width / r),
                (int)(height / r));
        }

        private Rectangle ToCurrentRateRectangle(Rectangle rect)
        {
            decimal r = GetZoomRate();
            return new Rectangle(
                (int)(rect.X * r),
                (int)(rect.Y * r),
                (int)(rect.Width * r),
                (int)(rect.Height * r));
        }

        /// <summary>
        /// 获取一个没有重复的名称
        /// </summary>
        /// <returns></returns>
        private string GetNewAreaName()
        {
            // Starts at Count + 1 and counts up past taken names: with "区域1" and "区域3" present it
            // tries 区域3, then returns 区域4.
            int i = PictureBlocks.Blocks.Count + 1;
            while (PictureBlocks.Blocks.ContainsKey($"区域{i}"))
            {
                i++;
            }
            return $"区域{i}";
        }

        private void pictureBoxMain_Paint(object sender, PaintEventArgs e)
        {
            // Stored areas are drawn red, and blue when equal by value to the grid's selected
            // rectangle; the area being dragged is drawn blue. All are scaled to the current rate.
            foreach (var b in PictureBlocks.Blocks)
            {
                Color c = Color.Red;
                if (!isDrawing && selectedRect == b.Value)
                {
                    c = Color.Blue;
                }

                using var pen = new Pen(c, 2);
                e.Graphics.DrawRectangle(pen, ToCurrentRateRectangle(b.Value));
            }
            if (isDrawing && currentRect != Rectangle.Empty)
            {
                using var pen = new Pen(Color.Blue, 2);
                e.Graphics.DrawRectangle(pen, ToCurrentRateRectangle(currentRect));
            }
        }

        /// <summary>
        /// 确定修正
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UpdateFinished();
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 更新表格的修改
        /// </summary>
        private void UpdateFinished()
        {
            // The grid is the source of truth: Blocks is cleared and refilled in row order, taking
            // each name from colName and each rectangle from the read-only colArea.
            PictureBlocks.Blocks.Clear();
            foreach (DataGridViewRow row in dgvAreas.Rows)
            {
                string? name = row.Cells[colName.Index].Value?.ToString();
                if (string.IsNullOrEmpty(name) || PictureBlocks.Blocks.ContainsKey(name))
                {
                    // An empty or repeated name gets a new one. GetNewAreaName counts the partly
                    // rebuilt Blocks, and the loop keeps the result unique among the entries
                    // added so far.
                    name = GetNewAreaName();
                }
                // The cast holds because colArea cells are read-only and only ever get a Rectangle
                // from Rows.Add.
                PictureBlocks.Blocks.Add(name, (Rectangle)row.Cells[colArea.Index].Value);
            }
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing rows changes SelectedRows during the
            // loop. Each Blocks entry is removed by the key in its name cell.
            List<DataGridViewRow> list = dgvAreas.SelectedRows.Cast<DataGridViewRow>().ToList();
            foreach (var row in list)
            {
                PictureBlocks.Blocks.Remove((string)row.Cells[colName.Index].Value);
                dgvAreas.Rows.Remove(row);
            }
            pictureBoxMain.Invalidate();
        }

        private void tsmiClear_Click(object sender, EventArgs e)
        {
            dgvAreas.Rows.Clear();
            PictureBlocks.Blocks.Clear();
            pictureBoxMain.Invalidate();
        }

        private void cmsRectList_Opening(object sender, CancelEventArgs e)
        {
            // Delete needs a selected row and Clear needs any row.
            tsmiDelete.Enabled = dgvAreas.SelectedRows.Count > 0;
            tsmiClear.Enabled = dgvAreas.Rows.Count > 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnZoomUp_Click(object sender, EventArgs e)
        {
            // Changes the rate by 5 percentage points; ValueChanged then calls ChangeZoom.
            numImgZoomRate.Value += 5;
        }

        private void btnZoomDn_Click(object sender, EventArgs e)
        {
            numImgZoomRate.Value -= 5;
        }

        private void numImgZoomRate_ValueChanged(object sender, AntdUI.DecimalEventArgs e)
        {
            ChangeZoom();
        }

        /// <summary>
        /// 获取缩放比例
        /// </summary>
        /// <returns></returns>
        private decimal GetZoomRate()
        {
            // Turns the percentage into a factor: 100 gives 1, 150 gives 1.5.
            return numImgZoomRate.Value / 100;
        }

        /// <summary>
        /// 修改缩放比例
        /// </summary>
        private void ChangeZoom()
        {
            decimal rate = GetZoomRate();
            Image? img = pictureBoxMain.Image;
            if (img == null)
            {
                return;
            }
            // With SizeMode Zoom the image fills the resized box, and Panel1's AutoScroll supplies
            // scrollbars once it grows past the panel.
            pictureBoxMain.Size = new Size((int)(img.Width * rate), (int)(img.Height * rate));
        }

        private void dgvAreas_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while dragging so the highlight does not change mid-draw; selectedRect is
            // cleared before the checks, so an empty selection removes the highlight.
            if (isDrawing)
            {
                return;
            }
            selectedRect = Rectangle.Empty;
            if (dgvAreas.SelectedCells.Count == 0)
            {
                return;
            }
            // Uses the first selected cell's row because MultiSelect is false. Mono selects a row
            // added with Rows.Add(values) before it sets the values, so an empty cell is skipped.
            if (dgvAreas.SelectedCells[0].OwningRow.Cells[colArea.Name].Value is not Rectangle rect)
            {
                return;
            }
            selectedRect = rect;
            pictureBoxMain.Invalidate();
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // ShowPdfPage clamps the result, so Previous on page 1 and Next on the last page stay
            // put.
            ShowPdfPage(Convert.ToInt32(txtPageNo.Value) - 1);
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            ShowPdfPage(Convert.ToInt32(txtPageNo.Value) + 1);
        }

        private void chkAutoZoom_CheckedChanged(object sender, AntdUI.BoolEventArgs e)
        {
            // Stored in PictureBlocks, so the setting is saved to JSON along with the areas.
            PictureBlocks.RateSizeByBaseImgSize = chkAutoZoom.Checked;
        }

        /// <summary>
        /// 拖放文件时，先检查文件是否符合要求
        /// </summary>
        private void pictureBoxMain_DragEnter(object sender, DragEventArgs e)
        {
            // 检查拖放的数据是否是文件
            if (e.Data == null || !e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // 获取文件路径
            string[]? files = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Only the first dropped file is checked. Copy is allowed for a picture, or for a .pdf
            // when CanOpenPdf is set.
            if (files == null || files.Length == 0 || !File.Exists(files[0]))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (PictureFileUtils.IsPicture(files[0]))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            // Any other file falls through without this handler setting an effect.
            string ext = Path.GetExtension(files[0]).ToLower();
            if (CanOpenPdf && string.Equals(ext, ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
        }

        /// <summary>
        /// 拖放文件时
        /// </summary>
        private async void pictureBoxMain_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first file is opened; ShowFileToFormAsync checks again that it exists and
            // picks image or PDF handling.
            string[]? files = e.Data?.GetData(DataFormats.FileDrop) as string[];
            if (files == null || files.Length == 0)
            {
                return;
            }
            await ShowFileToFormAsync(files[0]);
        }
    }
}

/*
 * Tests the picture-size program's batch pages and its viewer on pictures made here, whose left
 * half is red and right half blue, so a pixel shows which part was kept. The constructor creates
 * in (with sub) and out folders, installs SoftwareInfo and loads the logging setup. Page hosts a
 * new page on the hidden form with both folders filled in, and Run clicks OK and waits up to 20
 * seconds for 结束 in the log. SizeOf and Pixel open output files only briefly. Dispose disposes the
 * host and deletes the folders.
 */
using System.Drawing.Imaging;
using System.IO;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;
using PictureResizeCore;
using Xunit;

namespace Tests;

/// <summary>The picture-size program's pages, driven through their controls on pictures made here.</summary>
public sealed class PictureResizeTests : IDisposable
{
    private readonly TextWriter _console = Console.Out;
    private readonly TempDir _dir = new();
    private Form _host = null!;
    private string _in;
    private string _out;

    public PictureResizeTests()
    {
        UiThread.Run(() =>
        {
            _host = new Form();
            GlobalData.SoftwareInfo = new SoftwareInfo { SoftwareNameCn = "图片尺寸工具", SoftwareNameEn = "PictureResizeTest" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Lifetime };
            _in = Path.Combine(_dir.Path, "in");
            _out = Path.Combine(_dir.Path, "out");
            Directory.CreateDirectory(Path.Combine(_in, "sub"));
            Directory.CreateDirectory(_out);
            NLogSetup.Load();
        });
    }

    public void Dispose()
    {
        UiThread.Run(() =>
        {
            _host.Dispose();
            Console.SetOut(_console);
            _dir.Dispose();
            AppData.Remove(GlobalData.SoftwareInfo);
        });
    }

    /// <summary>A picture whose left half is red and right half blue; a .jpg stores no resolution, as many pictures.</summary>
    private string Picture(string relative, int width, int height)
    {
        var file = Path.Combine(_in, relative);
        using var bmp = new Bitmap(width, height);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.Blue);
            g.FillRectangle(Brushes.Red, 0, 0, width / 2, height);
        }
        // The format follows the extension: .jpg is saved as JPEG, .bmp as bitmap and anything
        // else as PNG.
        bmp.Save(file, file.EndsWith(".jpg") ? ImageFormat.Jpeg : file.EndsWith(".bmp") ? ImageFormat.Bmp : ImageFormat.Png);
        return file;
    }

    /// <summary>
    /// Each call adds a new page to the same host, with in as the source folder and out as the
    /// target.
    /// </summary>
    private T Page<T>() where T : UserControl, new()
    {
        var page = new T { Dock = DockStyle.Fill };
        _host.Controls.Add(page);
        Ui.Field<AntdUI.Input>(page, "txtPath").Text = _in;
        Ui.Field<AntdUI.Input>(page, "txtSaveToDir").Text = _out;
        return page;
    }

    private static void Run(UserControl page)
    {
        var log = Ui.Field<RichTextBox>(page, "rtbLog");
        Ui.Click(Ui.Field<Button>(page, "btnOK"));
        // Any earlier 结束 in the log ends the wait at once, which is why tests that run a page
        // again clear its log first.
        Ui.Pump(() => log.Text.Contains("结束"), 20000);
    }

    private static Size SizeOf(string file)
    {
        // Image.FromFile keeps the file open until the image is disposed; using releases it, so
        // the file can later be rewritten or deleted.
        using var img = Image.FromFile(file);
        return img.Size;
    }

    private static Color Pixel(string file, int x, int y)
    {
        using var bmp = new Bitmap(file);
        return bmp.GetPixel(x, y);
    }

    [Fact]
    public void Resize_ByPixels_SwapsForPortrait_AndKeepsTheSubfolder()
    {
        UiThread.Run(() =>
        {
            Picture("land.png", 400, 300);
            Picture("sub/port.png", 300, 400);
            var page = Page<PictureDimensionsPage>();
            // The long side is set to 200 and the short one to 150; the 300 x 400 portrait picture
            // becomes 150 x 200, its sides swapped, in the same subfolder.
            Ui.Field<NumericUpDown>(page, "nudLongSize").Value = 200;
            Ui.Field<NumericUpDown>(page, "nudShortSize").Value = 150;

            Run(page);

            Assert.Equal(new Size(200, 150), SizeOf(Path.Combine(_out, "land.png")));
            Assert.Equal(new Size(150, 200), SizeOf(Path.Combine(_out, "sub", "port.png")));
            Assert.Contains("批量调整图片尺寸结束", Ui.Field<RichTextBox>(page, "rtbLog").Text);
        });
    }

    [Fact]
    public void Resize_ByPercent_AndCutOrMargin()
    {
        UiThread.Run(() =>
        {
            Picture("wide.png", 400, 200);
            var page = Page<PictureDimensionsPage>();
            // At 50% a 400 x 200 picture becomes 200 x 100.
            Ui.Field<RadioButton>(page, "rdoFixRate").Checked = true;
            Ui.Field<NumericUpDown>(page, "nudLongSize").Value = 50;
            Ui.Field<NumericUpDown>(page, "nudShortSize").Value = 50;
            Run(page);
            Assert.Equal(new Size(200, 100), SizeOf(Path.Combine(_out, "wide.png")));

            // 200 x 200 from a 400 x 200 picture: cutting the left side keeps the blue right half.
            Ui.Field<RadioButton>(page, "rdoFixSize").Checked = true;
            Ui.Field<NumericUpDown>(page, "nudLongSize").Value = 200;
            Ui.Field<NumericUpDown>(page, "nudShortSize").Value = 200;
            Ui.Field<RadioButton>(page, "rdoCut").Checked = true;
            Ui.Field<ComboBox>(page, "cboCutLR").SelectedItem = "仅左侧";
            // Cleared so that Run waits for this run's end mark and not the last one's.
            Ui.Field<RichTextBox>(page, "rtbLog").Clear();
            Run(page);
            // wide.png already exists in out, so this run writes wide_1.png and the next writes
            // wide_2.png.
            var cut = Path.Combine(_out, "wide_1.png");
            Assert.Equal(new Size(200, 200), SizeOf(cut));
            // Cutting 200 px from the left of the 400 px width keeps x 200 to 399, the blue half,
            // so x = 10 in the result is blue.
            Assert.Equal(Color.Blue.ToArgb(), Pixel(cut, 10, 100).ToArgb());

            // Margin: the picture fitted to the width, the margin colour above and below.
            Ui.Field<RadioButton>(page, "rdoAddMargin").Checked = true;
            Ui.Field<Button>(page, "btnMarginColor").BackColor = Color.White;
            Ui.Field<RichTextBox>(page, "rtbLog").Clear();
            Run(page);
            var margin = Path.Combine(_out, "wide_2.png");
            // The picture is scaled to 200 x 100 inside a 200 x 200 output, so row 5 is margin; x
            // = 20 in the middle row lies in the red left half.
            Assert.Equal(Color.White.ToArgb(), Pixel(margin, 100, 5).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), Pixel(margin, 20, 100).ToArgb());
        });
    }

    [Fact]
    public void Resize_SameSourceAndTarget_IsRefusedWithAMessage()
    {
        UiThread.Run(() =>
        {
            Picture("a.png", 40, 40);
            var page = Page<PictureDimensionsPage>();
            // The trailing slash still names the source folder, so the run is refused with one
            // dialog and nothing is written to in.
            Ui.Field<AntdUI.Input>(page, "txtSaveToDir").Text = _in + "/";
            Assert.Equal(1, Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(page, "btnOK"))));
            Assert.Single(Directory.GetFiles(_in));
        });
    }

    [Fact]
    public void Split_ByPixels_MergesASmallRemainder_AndByPercent()
    {
        UiThread.Run(() =>
        {
            Picture("sub/strip.jpg", 305, 100);
            var page = Page<PictureSplitPage>();
            Ui.Field<AntdUI.InputNumber>(page, "nudWidth").Value = 100;
            Ui.Field<AntdUI.InputNumber>(page, "nudHeight").Value = 100;
            Run(page);
            // 305 px cut into 100 px pieces leaves 5 px over; that remainder joins the last piece,
            // giving 100, 100 and 105 with no fourth piece.
            Assert.Equal(new[] { 100, 100, 105 }, Enumerable.Range(1, 3).Select(i => SizeOf(Path.Combine(_out, "sub", $"strip_{i}.jpg")).Width));
            Assert.False(File.Exists(Path.Combine(_out, "sub", "strip_4.jpg")));
            // A piece of a JPEG is a JPEG.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Path.Combine(_out, "sub", "strip_1.jpg")).Take(2));

            Ui.Field<RadioButton>(page, "rdoFixRate").Checked = true;
            Ui.Field<AntdUI.InputNumber>(page, "nudWidth").Value = 50;
            Ui.Field<AntdUI.InputNumber>(page, "nudHeight").Value = 100;
            Ui.Field<AntdUI.Input>(page, "txtSaveToDir").Text = Path.Combine(_dir.Path, "half");
            Directory.CreateDirectory(Path.Combine(_dir.Path, "half"));
            Ui.Field<RichTextBox>(page, "rtbLog").Clear();
            Run(page);
            // 50% of 305 px is 152.5, so the pieces are 152 and 153 px wide, and 100% of the
            // height keeps 100 px.
            Assert.Equal(new Size(152, 100), SizeOf(Path.Combine(_dir.Path, "half", "sub", "strip_1.jpg")));
            Assert.Equal(new Size(153, 100), SizeOf(Path.Combine(_dir.Path, "half", "sub", "strip_2.jpg")));
        });
    }

    [Fact]
    public void Extract_CutsTheNamedAreasOutOfEveryPicture()
    {
        UiThread.Run(() =>
        {
            Picture("a.png", 400, 200);
            Picture("b.png", 200, 100);
            var page = Page<PictureExtractPage>();
            // As the area picker's OK hands them back: measured on a 400 px wide sample.
            var areas = new PictureBlocks { BaseImgSize = new Size(400, 200) };
            areas.Blocks["左"] = new Rectangle(0, 0, 100, 100);
            // _detectAreas is a private field, set by reflection where the area picker's OK would
            // set it.
            typeof(PictureExtractPage).GetField("_detectAreas", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.SetValue(page, areas);

            Run(page);

            Assert.Equal(new Size(100, 100), SizeOf(Path.Combine(_out, "a_左.png")));
            Assert.Equal(new Size(50, 50), SizeOf(Path.Combine(_out, "b_左.png")));
            Assert.Equal(Color.Red.ToArgb(), Pixel(Path.Combine(_out, "b_左.png"), 25, 25).ToArgb());
        });
    }

    [Fact]
    public void FileSize_CompressesUnderTheTarget_KeepingTheSubfolder()
    {
        UiThread.Run(() =>
        {
            // A noisy 600 x 600 JPEG is far above 30 KB; as libgdiplus writes it, it stores no resolution.
            var file = Path.Combine(_in, "sub", "noise.jpg");
            // The fixed seed gives the same noise on every run, and random pixels compress poorly,
            // so the JPEG starts well above the target.
            var random = new Random(1);
            using (var bmp = new Bitmap(600, 600))
            {
                for (var x = 0; x < 600; x++)
                    for (var y = 0; y < 600; y++)
                        bmp.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                bmp.Save(file, ImageFormat.Jpeg);
            }
            Assert.True(new FileInfo(file).Length > 30 * 1024);
            var page = Page<PictureFileSizePage>();
            Ui.Field<AntdUI.InputNumber>(page, "txtNewFileSize").Value = 30;

            Run(page);

            var result = new FileInfo(Path.Combine(_out, "sub", "noise.jpg"));
            Assert.True(result.Exists);
            // The target is given in KB; the result must be a non-empty file of at most 30 × 1024
            // bytes.
            Assert.InRange(result.Length, 1, 30 * 1024);
        });
    }

    [Fact]
    public void Viewer_MakesAGroup_ForTheShownPicture_SavesLoadsAndExportsIt()
    {
        UiThread.Run(() =>
        {
            var a = Picture("a.png", 40, 30);
            var b = Picture("b.bmp", 40, 30);
            var page = new PictureViewerPage { Dock = DockStyle.Fill };
            _host.Controls.Add(page);
            _host.Show();
            // Invokes a private instance method of the page by name through reflection.
            object Call(string method, params object[] args) =>
                typeof(PictureViewerPage).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(page, args);

            // As btnOpenFolder does once its folder dialog returns.
            Call("LoadPictureGroupInfo", _in);
            // The shown list is set directly to a and b; ShowFileByIndex counts from 1, so 1 shows
            // a and 2 shows b.
            typeof(PictureViewerPage).GetField("_showFiles", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .SetValue(page, new List<string> { a, b });
            Call("ShowFileByIndex", 1);

            // The group name is typed into the prompt and confirmed with its OK button.
            Ui.Modal(() => Call("ShowNewGroupForm"), prompt =>
            {
                Ui.Field<AntdUI.Input>(prompt, "txtInput").Text = "家人";
                Ui.Click(Ui.Field<AntdUI.Button>(prompt, "btnOK"));
            });

            // Loading a folder saves the groups of the one shown before.
            Call("LoadPictureGroupInfo", _in);
            // The groups are written as JSON to .picture_group.pvp in the folder, mapping each
            // group name to its set of file paths.
            var saved = Fenratra.Core.Utils.JsonUtils.Deserialize<Dictionary<string, HashSet<string>>>(File.ReadAllText(Path.Combine(_in, ".picture_group.pvp")))!;
            Assert.Equal(new[] { a }, saved["家人"]);
            Assert.Equal(new object[] { "家人" }, Ui.Field<AntdUI.SelectMultiple>(page, "selGroups").Items.Cast<object>());

            // The group is exported (copied) into a folder of its name under the folder typed in.
            var export = Path.Combine(_out, "export");
            // Export first gives a folder under the file a, which cannot be made, and sees the
            // field marked as an error with the window still open; it then gives the real folder,
            // and the closing callback sets OK.
            void Export() => Ui.Modal(() => Call("ExportPicturesByGroup"), form =>
            {
                // A folder that cannot be made is marked, and the window stays open.
                var path = Ui.Field<AntdUI.Input>(form, "txtSaveToPath");
                path.Text = Path.Combine(a, "x");
                Ui.Click(Ui.Field<AntdUI.Button>(form, "btnOK"));
                Assert.Equal(AntdUI.TType.Error, path.Status);
                path.Text = export;
                Ui.Click(Ui.Field<AntdUI.Button>(form, "btnOK"));
            }, done => done.DialogResult = DialogResult.OK);
            Export();
            Assert.True(File.Exists(Path.Combine(export, "家人", "a.png")));
            Assert.True(File.Exists(a));
            // A second export keeps the first one's copy.
            Export();
            // The earlier copy is kept, so the second one is named a_1.png.
            Assert.True(File.Exists(Path.Combine(export, "家人", "a_1.png")));

            // Rotating and mirroring write the shown picture back; deleting asks first.
            Call("ShowFileByIndex", 1);
            Ui.Click(Ui.Field<Control>(page, "btnRotateLeft"));
            // Turning 40 x 30 left gives 30 x 40; the mirror then keeps that size.
            Assert.Equal(new Size(30, 40), SizeOf(a));
            Ui.Click(Ui.Field<Control>(page, "btnMirror"));
            Assert.Equal(new Size(30, 40), SizeOf(a));
            // A bitmap file is written back as a bitmap.
            Call("ShowFileByIndex", 2);
            Ui.Click(Ui.Field<Control>(page, "btnRotateLeft"));
            // A bitmap file begins with "BM".
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(b), 0, 2));
            Call("ShowFileByIndex", 1);
            // Deleting asks one question; once it is answered the file is gone.
            Assert.Equal(1, Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Control>(page, "btnDelete"))));
            Assert.False(File.Exists(a));
        });
    }
}

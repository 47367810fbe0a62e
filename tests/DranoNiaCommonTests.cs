/*
 * Runs every check on the shared UI thread through UiThread.Run. Tests that need a SoftwareInfo
 * get it from NewSoftware, which gives it a unique English name and keeps it in _software so that
 * Dispose can remove its stored data. In tests that never call NewSoftware, _software stays null.
 * Everything else builds its own windows or values and disposes them inside the test.
 */
using System.Text.Json;
using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;
using Xunit;

namespace Tests;

public sealed class DranoNiaCommonTests : IDisposable
{
    private SoftwareInfo? _software;

    /// <summary>
    /// Keeps the new instance in _software, so Dispose removes the data stored under its unique
    /// name.
    /// </summary>
    private SoftwareInfo NewSoftware(BindType bindType) => _software = new()
    {
        SoftwareNameCn = "测试",
        SoftwareNameEn = "Test" + Guid.NewGuid().ToString("N"),
        NeedBuy = true,
        BindType = bindType,
    };

    /// <summary>
    /// _software is still null here for tests that never called NewSoftware.
    /// </summary>
    public void Dispose() => AppData.Remove(_software);

    [Theory]
    [InlineData(BindType.Machine)]
    [InlineData(BindType.Lifetime)]
    public void Licence_WrongCodeIsRefused_AndStaysUnregistered(BindType bindType)
    {
        UiThread.Run(() =>
        {
            var info = NewSoftware(bindType);
            GlobalData.SoftwareInfo = info;
            using var about = new AboutForm(null!, info);

            // The same made-up code is tried for each bind type. It is refused in both cases, and
            // the title still says trial.
            Ui.Field<AntdUI.Input>(about, "txtRegisterCode").Text = "ABCD1234";
            Ui.Click(Ui.Field<System.Windows.Forms.Button>(about, "btnCheckCode"));

            Assert.Equal("注册码错误！", Ui.Field<System.Windows.Forms.Label>(about, "lblMsg").Text);
            Assert.False(info.IsRegistered());
            Assert.Contains("试用版", info.DisplayTitle);
        });
    }

    [Fact]
    public void Licence_TrialCanUseUntilItsDaysRunOut()
    {
        UiThread.Run(() =>
        {
            var info = NewSoftware(BindType.Machine);
            info.FreeUseDays = 7;
            Assert.True(info.CanUse());
            // A fresh trial reports all seven free days as left.
            Assert.Equal(7, info.LeftDays());
            info.FreeUseDays = -1;
            // With a negative number of free days, the trial can no longer be used.
            Assert.False(info.CanUse());
        });
    }

    [Fact]
    public void PictureBlocks_JsonRoundTrip_AndScaleByWidth()
    {
        UiThread.Run(() =>
        {
            var blocks = new PictureBlocks { BaseImgSize = new Size(800, 600) };
            blocks.Blocks["姓名"] = new Rectangle(100, 60, 40, 20);
            // Serialising to JSON and back keeps the base size and every named rectangle.
            var read = JsonSerializer.Deserialize<PictureBlocks>(JsonSerializer.Serialize(blocks))!;

            Assert.Equal(blocks.Blocks["姓名"], read.Blocks["姓名"]);
            // 400×300 is half of the 800×600 base, so (100, 60, 40, 20) scales to (50, 30, 20,
            // 10).
            Assert.Equal(new Rectangle(50, 30, 20, 10), read.GetBlocksByRate(new Size(400, 300))["姓名"]);
            read.RateSizeByBaseImgSize = false;
            // With scaling by base size off, the rectangle comes back as stored.
            Assert.Equal(new Rectangle(100, 60, 40, 20), read.GetBlocksByRate(new Size(400, 300))["姓名"]);
        });
    }

    [Fact]
    public void PageUtils_GetPageRange_ParsesListsAndRanges()
    {
        UiThread.Run(() =>
        {
            // Spaces are ignored and ranges are expanded, so 1-3 gives 1, 2, 3. The result is
            // sorted in ascending order.
            Assert.Equal(new[] { 1, 2, 3, 5, 8 }, PageUtils.GetPageRange(" 5, 1-3 ,8"));
            // "*" and an empty string both give an empty list.
            Assert.Empty(PageUtils.GetPageRange("*"));
            Assert.Empty(PageUtils.GetPageRange(""));
        });
    }

    [Fact]
    public void LogBox_KeepsConsoleWriteLineOutput()
    {
        UiThread.Run(() =>
        {
            using var form = new Form();
            var box = new RichTextBox();
            form.Controls.Add(box);
            var old = Console.Out;
            try
            {
                box.SetConsoleOutput();
                Console.Write("a");
                Console.WriteLine();
                Console.WriteLine(42);
            }
            finally
            {
                // Console.Out belongs to the whole process, so it is restored even if a write
                // throws, so that later tests are not affected.
                Console.SetOut(old);
            }

            // Line endings are normalised before comparing. The Write and the first WriteLine make
            // up one line, "a".
            Assert.Equal("a\n42\n", box.Text.Replace("\r\n", "\n"));
        });
    }

    [Fact]
    public void DesktopClock_CountsDownFromTheSetTime()
    {
        UiThread.Run(() =>
        {
            using var clock = new DranoNiaCommon.Forms.DesktopClock.DesktopTimeForm();
            clock.Show();
            // The clock's own countdown settings window is filled in directly, then the menu item
            // starts the countdown.
            var set = Ui.Field<DranoNiaCommon.Forms.DesktopClock.CountdownSetForm>(clock, "_countdownSetForm");
            Ui.Field<AntdUI.InputNumber>(set, "txtCountDownMinutes").Value = 2;
            Ui.Field<AntdUI.InputNumber>(set, "txtCountDownSeconds").Value = 5;

            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<ToolStripMenuItem>(clock, "tsmiCountdown")));
            var time = Ui.Field<AntdUI.Label>(clock, "lblTime");
            // Pumps messages until the display shows 02:0… or 3000 ms have passed.
            Ui.Pump(() => time.Text.StartsWith("02:0"), 3000);

            // The setting is 2 minutes 5 seconds, i.e. 02:05. One second either side is allowed,
            // for the timer ticking before or after the read.
            Assert.Matches(@"^02:0[4-6]$", time.Text);
        });
    }

    [Fact]
    public void Banner_ShowsWhatItsConfigWindowSets()
    {
        UiThread.Run(() =>
        {
            using var banner = new DranoNiaCommon.Forms.TextLoopPlay.TextLoopPlayForm();
            banner.Show();
            // The second argument handles the modal config window: it fills in the text and speed,
            // then clicks btnExit, after which the banner shows them.
            Ui.Modal(() => Ui.Click(Ui.Field<ToolStripMenuItem>(banner, "tsmiOptions")), config =>
            {
                Ui.Field<AntdUI.Input>(config, "txtLoopText").Text = "欢迎光临";
                Ui.Field<AntdUI.InputNumber>(config, "txtLoopSpeed").Value = 3;
                Ui.Click(Ui.Field<AntdUI.Button>(config, "btnExit"));
            });
            var text = Ui.Field<AntdUI.Alert>(banner, "alertText");
            Assert.Equal("欢迎光临", text.Text);
            Assert.Equal(3, text.LoopSpeed);

            // A preset from the style menu colours the text and the window.
            Ui.Click(Ui.Field<ToolStripMenuItem>(banner, "tsmiStyles").DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "红色背景+白色文字"));
            Assert.Equal(Color.White.ToArgb(), text.ForeColor.ToArgb());
            // This preset's background is RGB (231, 76, 60).
            Assert.Equal(Color.FromArgb(231, 76, 60), banner.BackColor);
        });
    }
}

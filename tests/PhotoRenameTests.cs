/*
 * Tests the photo-rename flow by making 16 x 16 JPEGs in a temp folder, writing their EXIF
 * DateTimeOriginal with the external exiftool program and setting file write times. It then drives
 * a PhotoRenamePage, hosted on a hidden form, through its private controls. The constructor
 * installs a fresh SoftwareInfo before the page is created, and Dispose removes that app data
 * again. Each page test runs in UiThread.Run: it fills the fields, clicks OK while answering
 * dialogs with Yes, pumps until the page is enabled again and then checks the paths that result.
 */
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;
using PhotoCommon.Utils;
using PhotoFileRenameCore;
using Xunit;

namespace Tests;

/// <summary>The photo-rename program's page on JPEGs whose EXIF dates are written here with exiftool.</summary>
public sealed class PhotoRenameTests : IDisposable
{
    private readonly TempDir _dir = new();
    private Form _host = null!;
    private PhotoRenamePage _page = null!;

    public PhotoRenameTests()
    {
        UiThread.Run(() =>
        {
            // The Guid suffix gives each test instance its own English name, so settings saved
            // under one test's name are not read by the next; Dispose removes them by the same
            // SoftwareInfo.
            GlobalData.SoftwareInfo = new SoftwareInfo { SoftwareNameCn = "照片文件批量改名", SoftwareNameEn = "PhotoRenameTest" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Lifetime };
            _host = new Form();
            _page = new PhotoRenamePage { Dock = DockStyle.Fill };
            _host.Controls.Add(_page);
        });
    }

    /// <summary>
    /// The host goes first, releasing the page and its controls; the temp folder is deleted after
    /// that, and the app data is removed last.
    /// </summary>
    public void Dispose() => UiThread.Run(() =>
    {
        _host.Dispose();
        _dir.Dispose();
        AppData.Remove(GlobalData.SoftwareInfo);
    });

    /// <summary>
    /// Writes a blank JPEG at the path under the temp folder. A non-null exifDate, in EXIF's
    /// "yyyy:MM:dd HH:mm:ss" form, is then stamped in place by exiftool, and the call waits for it
    /// to exit. With null the JPEG carries no date tag at all.
    /// </summary>
    private string Jpeg(string relative, string? exifDate)
    {
        var file = _dir.File(relative);
        using (var bmp = new Bitmap(16, 16)) bmp.Save(file, ImageFormat.Jpeg);
        if (exifDate != null)
        {
            // UseShellExecute is false, so exiftool is started directly and must be on the PATH;
            // the quotes keep the tag argument and a path with spaces as single arguments.
            using var exiftool = Process.Start(new ProcessStartInfo("exiftool", $"-q -overwrite_original \"-DateTimeOriginal={exifDate}\" \"{file}\"") { UseShellExecute = false })!;
            exiftool.WaitForExit();
        }
        return file;
    }

    [Fact]
    public void DateRule_ExifFirst_ElseTheEarlierFileDate()
    {
        var withExif = Jpeg("a.jpg", "2020:01:02 03:04:05");
        var without = Jpeg("b.jpg", null);
        // The file was only just created, so its creation time is the run's present time and this
        // 2019 write time is the earlier file date.
        File.SetLastWriteTime(without, new DateTime(2019, 5, 6, 7, 8, 9));

        Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), PhotoFileUtils.GetPhotoTime(withExif));
        Assert.Equal(new DateTime(2019, 5, 6, 7, 8, 9), PhotoFileUtils.GetPhotoTime(without));
    }

    [Fact]
    public void Page_RenamesByDateTaken_IntoDateFolders_WithPrefixAndClashNumber()
    {
        UiThread.Run(() =>
        {
            Jpeg("a.jpg", "2020:01:02 03:04:05");
            Jpeg("sub/b.jpg", "2020:01:02 03:04:05");
            Jpeg("c.jpg", "2021:12:31 23:59:58");
            // Undated: its file date names it, kept through the mark's write.
            File.SetLastWriteTime(Jpeg("d.jpg", null), new DateTime(2017, 8, 9, 10, 11, 12));
            // A video with no media-created date: the file date names it, and it moves to the video folder.
            File.SetLastWriteTime(_dir.File("v.mp4", "not really a video"), new DateTime(2018, 3, 4, 5, 6, 7));
            Ui.Field<CheckBox>(_page, "chkMoveToVideoDirectory").Checked = true;
            Ui.Field<AntdUI.Input>(_page, "txtPath").Text = _dir.Path;
            Ui.Field<AntdUI.Input>(_page, "txtPrefix").Text = "IMG_";
            Ui.Field<AntdUI.Input>(_page, "txtMark").Text = "家庭";

            // Only the length is compared, so the digits of the live sample (the current time) do
            // not matter: an 8-digit folder, a separator and "IMG_yyyyMMdd_HHmmss.jpg" come to 8 +
            // 1 + 23 = 32 characters.
            Assert.Equal(Path.Combine("20261214", "IMG_20261214_074301.jpg").Length, Ui.Field<Label>(_page, "lblFileNameSample").Text.Length);
            // The page asks for confirmation before renaming; every dialog gets Yes, and the page
            // being enabled again marks the end of the run.
            Ui.AnswerDialogs(() =>
            {
                Ui.Click(Ui.Field<Button>(_page, "btnOK"));
                Ui.Pump(() => _page.Enabled);
            }, DialogResult.Yes);

            // The video is named from its 2018-03-04 05:06:07 write time with the prefix and lands
            // in 视频 under the chosen folder.
            Assert.True(File.Exists(Path.Combine(_dir.Path, "视频", "IMG_20180304_050607.mp4")));
            // Paths are made relative, given forward slashes and sorted, so the check depends
            // neither on the platform separator nor on enumeration order.
            var names = Directory.GetFiles(_dir.Path, "*.jpg", SearchOption.AllDirectories).Select(f => f.Substring(_dir.Path.Length + 1).Replace('\\', '/')).OrderBy(x => x);
            // a.jpg and sub/b.jpg share one timestamp, so one of them gets the _1 suffix; sorting
            // means the test does not fix which one. The mark text appears in none of the names.
            Assert.Equal(new[] { "20170809/IMG_20170809_101112.jpg", "20200102/IMG_20200102_030405.jpg", "20200102/IMG_20200102_030405_1.jpg", "20211231/IMG_20211231_235958.jpg" }, names);
            // sub held only b.jpg; once that moved into its date folder, the emptied folder is
            // gone.
            Assert.False(Directory.Exists(Path.Combine(_dir.Path, "sub")));
        });
    }

    [Fact]
    public void Page_OtherDatePatterns_AndAWrongPathGivesItsMessage()
    {
        UiThread.Run(() =>
        {
            Jpeg("a.jpg", "2020:01:02 03:04:05");
            Ui.Field<AntdUI.Input>(_page, "txtPath").Text = Path.Combine(_dir.Path, "missing");
            // A folder that does not exist gives exactly one message dialog and renames nothing.
            Assert.Equal(1, Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(_page, "btnOK"))));
            Assert.True(File.Exists(Path.Combine(_dir.Path, "a.jpg")));

            Ui.Field<AntdUI.Input>(_page, "txtPath").Text = _dir.Path;
            // The second name pattern and year-month folders turn 2020:01:02 03:04:05 into
            // 202001/2020-01-02 03.04.05.jpg.
            Ui.Field<RadioButton>(_page, "rdoFileNameDateTimePattern2").Checked = true;
            Ui.Field<RadioButton>(_page, "rdoSubDirectoryDatePatternYYYYMM").Checked = true;
            Ui.AnswerDialogs(() =>
            {
                Ui.Click(Ui.Field<Button>(_page, "btnOK"));
                Ui.Pump(() => _page.Enabled);
            }, DialogResult.Yes);

            Assert.True(File.Exists(Path.Combine(_dir.Path, "202001", "2020-01-02 03.04.05.jpg")));
        });
    }
}

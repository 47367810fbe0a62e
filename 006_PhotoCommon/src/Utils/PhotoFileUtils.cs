/*
 * Renames and moves photo files according to their capture time. The constructor collects matching
 * files from the source folder once. RenamePhotoFiles then handles each file in turn: it reads the
 * time through the Windows shell, optionally writes a mark into the Subject property, builds a new
 * name and target folder from the settings, moves the file and raises FileRenamed. GetPhotoTime
 * and GetNewFileName are static, and the watermark code also uses GetPhotoTime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.WindowsAPICodePack.Shell;
using Fenratra.Core.Utils;
using PhotoCommon.Utils;

namespace PhotoCommon.Utils;

public class PhotoFileUtils : RenameBaseUtil
{
    private RenameSettingsModel setting;
    public List<string> PhotoFileList { get; }

    /// <summary>
    /// The file list is filled only here, so files added to the folder later are not picked up by
    /// RenamePhotoFiles.
    /// </summary>
    public PhotoFileUtils(RenameSettingsModel setting)
    {
        PhotoFileList = new List<string>();
        this.setting = setting;
        InitFileList(setting.SrcFilePath);
    }

    /// <summary>
    /// 获取照片拍摄时间
    /// </summary>
    /// <param name="srcFile"></param>
    /// <param name="setting"></param>
    /// <returns></returns>
    public static DateTime GetPhotoTime(string srcFile, RenameSettingsModel setting = null)
    {
        bool ok = false;
        DateTime result = DateTime.MinValue;
        //计算文件上次修改日期非拍摄日期（在写入标记前读取，写入会改变修改日期）
        FileInfo fileInfo = new FileInfo(srcFile);
        fileInfo.Refresh();
        try
        {
            // The shell's ItemDate is used when present. Any exception while opening or reading it
            // falls back to the file times below.
            using (var shell = ShellObject.FromParsingName(srcFile))
            {
                var mediaDate = shell.Properties.System.ItemDate.Value;
                if (mediaDate.HasValue)
                {
                    ok = true;
                    result = mediaDate.Value;
                }

                try
                {
                    if (setting != null && !string.IsNullOrEmpty(setting.PhotoMark))
                    {
                        // Writing the mark is a side effect of reading the time. If it fails, the
                        // error is only logged and the returned time is unaffected.
                        shell.Properties.System.Subject.Value = setting.PhotoMark;
                    }
                }
                catch (Exception markError)
                {
                    Console.WriteLine(markError.Message);
                }
            }
        }
        catch
        {
            ok = false;
            result = DateTime.MinValue;
        }


        //包括 lastWriteTime creationTime比较 取最小
        if (!ok)
        {
            // The fallback takes the earlier of the last-write and creation times.
            result = fileInfo.LastWriteTime;
            if (fileInfo.CreationTime.CompareTo(result) < 0)
            {
                result = fileInfo.CreationTime;
            }
        }

        return result;
    }

    //设置目录+文件名称
    private void RenamePhotoFile(string srcFile)
    {
        FileInfo fileInfo = new FileInfo(srcFile);
        DateTime photoTime = GetPhotoTime(srcFile, setting);
        string directory = string.Empty;

        //精简需要
        if (setting.DeleteOriginalDirectory)
        {
            // With DeleteOriginalDirectory, every file is moved into the source root, which
            // flattens subfolders so they can be removed afterwards once empty.
            directory = setting.SrcFilePath;
        }
        else
        {
            directory = fileInfo.DirectoryName;
        }

        if (!string.IsNullOrEmpty(setting.SubDirectoryDatePattern))
        {
            //避免子目录陷阱
            string dirName = photoTime.ToString(setting.SubDirectoryDatePattern);
            //已经包含 subpath 不再重计算了 不然代码会死掉
            if (!directory.EndsWith("\\" + dirName))
            {
                // The date folder is added only when the path does not already end in it, so a
                // file already sorted into its date folder is not nested one level deeper on a
                // rerun.
                directory += "\\" + dirName;
            }
        }

        string newFileName = GetNewFileName(fileInfo, photoTime, setting);
        FileUtils.Move(srcFile, directory, newFileName);
    }

    public static string GetNewFileName(FileInfo srcFileInfo, DateTime photoTime, RenameSettingsModel setting)
    {
        //全名去除后缀以及文件名自身 设置名称格式 文件名 yyyy:MM:dd HH-mm-ss
        string fileName = srcFileInfo.Name;
        // Cuts the extension off the name; Extension includes the dot.
        fileName = fileName.Remove(fileName.Length - srcFileInfo.Extension.Length, srcFileInfo.Extension.Length);
        string dateStr = null;
        if (string.IsNullOrEmpty(setting.FileNameDateTimePattern))
        {
            dateStr = fileName;
        }
        else
        {
            dateStr = photoTime.ToString(setting.FileNameDateTimePattern);
        }

        //构造文件名
        StringBuilder sb = new StringBuilder();
        // Example: IMG_1.jpg with Prefix P_, an empty date pattern and an empty Suffix gives
        // P_IMG_1.jpg. With PrefixUseOrgFileName and a date pattern, the name becomes IMG_1_
        // followed by the formatted time.
        if (setting.PrefixUseOrgFileName)
        {
            sb.Append(fileName).Append("_");
        }
        else
        {
            sb.Append(setting.Prefix);
        }

        sb.Append(dateStr);
        if (setting.SuffixUseOrgFileName)
        {
            sb.Append("_").Append(fileName);
        }
        else
        {
            sb.Append(setting.Suffix);
        }

        sb.Append(srcFileInfo.Extension);

        string samplePath = string.Empty;
        if (setting.SampleDisplay && !string.IsNullOrEmpty(setting.SubDirectoryDatePattern))
        {
            // With SampleDisplay, the date subfolder and a backslash are placed before the name,
            // so a preview shows which folder the file would go to.
            samplePath = photoTime.ToString(setting.SubDirectoryDatePattern);
            samplePath += "\\";
        }

        return samplePath + sb.ToString();
    }

    /// <summary>
    /// Each pattern is searched separately, so the list is grouped by extension and covers common
    /// camera raw formats as well as HEIC.
    /// </summary>
    private void InitFileList(string srcDir)
    {
        SearchOption searchOption = setting.ContainsSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        //jpg file - 标准化
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.jpg", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.jpeg", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.jpe", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.heic", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.png", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.bmp", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.gif", searchOption));
        //相机原始文件 未经压缩的文件
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.nef", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.arw", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.cr2", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.cr3", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.rw2", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.raf", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.pef", searchOption));
        PhotoFileList.AddRange(Directory.GetFiles(srcDir, "*.dng", searchOption));
    }

    public void RenamePhotoFiles()
    {
        foreach (string srcFile in PhotoFileList)
        {
            try
            {
                RenamePhotoFile(srcFile);
            }
            catch (Exception ex)
            {
                // A failing file is logged to the console and the loop carries on. FileRenamed is
                // still raised for it, so progress counts every file.
                Console.WriteLine(ex.Message);
            }

            RaiseFileRenamed(srcFile);
        }

        //如果不存在则清空空目录操作 精简需要
        if (setting.DeleteOriginalDirectory)
        {
            // Runs once after all moves and removes folders left empty by flattening.
            FileUtils.DeleteEmptyDir(setting.SrcFilePath);
        }
    }
}

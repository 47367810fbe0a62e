/*
 * Renames video files under a source folder after the time each was recorded, and moves them into
 * a target folder. The constructor builds the file list once, so files added later are not seen.
 * RenameVideoFiles then passes each listed file to RenameVideoFile and reports it. All naming and
 * folder choices come from the settings object held for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.WindowsAPICodePack.Shell;

using Fenratra.Core.Utils;
using PhotoCommon.Models;
namespace PhotoCommon.Utils
{
    public class VideoFileUtils :RenameBaseUtil
    {
        private RenameSettingsModel setting;
        public List<string> VideoFileList { get; }

        private string videoDir = string.Empty;

        public VideoFileUtils(RenameSettingsModel setting)
        {
            VideoFileList = new List<string>();
            this.setting = setting;
            InitFileList(setting.SrcFilePath);

            // Target folder for the move-to-video option: a subfolder of the source, with a
            // trailing backslash.
            videoDir = Path.Combine(setting.SrcFilePath,@$"{setting.MoveToVideoDirectoryName}\");

        }

        private void RenameVideoFile(string srcFile)
        {
            FileInfo fi = new FileInfo(srcFile);
            string srcFileName = fi.Name;

            DateTime? videoTime = null;

            using (ShellObject shellObj = ShellObject.FromParsingName(srcFile))
            {
                // Uses the shell's date property when present, and otherwise the earlier of the
                // write and creation times, so videoTime is never null below.
                videoTime = shellObj.Properties.System.ItemDate.Value;
                if (videoTime == null)
                {
                    videoTime = fi.LastWriteTime;
                    if (fi.CreationTime.CompareTo(videoTime) < 0)
                    {
                        videoTime = fi.CreationTime;
                    }
                }

                // A failure to set the title is only logged, so the file is still renamed and
                // moved.
                try
                {
                    if (!string.IsNullOrEmpty(setting.PhotoMark))
                    {
                        shellObj.Properties.System.Title.Value = setting.PhotoMark;
                    }

                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }

            // The new name is Prefix, then the formatted time, then Suffix, then the original
            // extension with its dot. Unless both conditions hold, the original name is kept.
            if (setting.VideoFileRename && !string.IsNullOrEmpty(setting.FileNameDateTimePattern))
            {
                string fileNewName = videoTime.Value.ToString(setting.FileNameDateTimePattern);
                srcFileName = $"{setting.Prefix}{fileNewName}{setting.Suffix}{fi.Extension}";
            }

            // Moving gathers every file into the video folder. Deleting the original directory
            // flattens files into the source root. Otherwise each file stays in its own folder.
            string dir = string.Empty;
            //照片移动动作优先于删除未转换的原目录
            if (setting.MoveToVideoDirectory)
            {
                dir = videoDir;
            }
            else if (setting.DeleteOriginalDirectory)
            {
                dir = setting.SrcFilePath;
            }
            else
            {
                dir = fi.DirectoryName;
            }

            if (!setting.MoveToVideoDirectory)
            {

                // The EndsWith check keeps a file already inside a folder named X from landing in
                // X\X.
                if (!string.IsNullOrEmpty(setting.SubDirectoryDatePattern))
                {
                    //不支持照片动作时，才会使用子目录保存
                    string subDir = videoTime.Value.ToString(setting.SubDirectoryDatePattern);
                    //检验一下 如果目标目录已经是了 子目录，那么就不再使用了
                    if (!dir.EndsWith($"\\{subDir}"))
                        dir = dir + $"\\{subDir}";
                }

            }

            FileUtils.Move(srcFile, dir, srcFileName);

        }

        private void InitFileList(string srcDir)
        {
            SearchOption search = setting.ContainsSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

            VideoFileList.AddRange(Directory.GetFiles(srcDir, "*.mov", search));
            VideoFileList.AddRange(Directory.GetFiles(srcDir, "*.avi", search));
            VideoFileList.AddRange(Directory.GetFiles(srcDir, "*.mp4", search));
            VideoFileList.AddRange(Directory.GetFiles(srcDir, "*.mpg", search));
            VideoFileList.AddRange(Directory.GetFiles(srcDir, "*.mpeg", search));
            VideoFileList.AddRange(Directory.GetFiles(srcDir, "*.3gp", search));


        }

        /// <summary>
        /// An exception on one file is logged and the loop goes on. RaiseFileRenamed is called for
        /// every listed file whether or not it succeeded.
        /// </summary>
        public void RenameVideoFiles()
        {
            foreach (string file in VideoFileList)
            {
                try
                {
                    RenameVideoFile(file);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                RaiseFileRenamed(file);
            }


            // Runs once, after all files have been processed.
            if (setting.DeleteOriginalDirectory)
            {
                FileUtils.DeleteEmptyDir(setting.SrcFilePath);
            }

            
        }

    }
}

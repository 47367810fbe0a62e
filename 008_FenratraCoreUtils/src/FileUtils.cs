/*
 * File-system helpers covering several jobs: display sizes built on FileSize, filtered
 * enumeration, moving with a numbered name on conflict, and structure-preserving copies. They also
 * provide an option-driven tree copy, removal of empty directories, attribute flags, extension and
 * name checks, and dialog filter strings. The single-file Copy and CopyAsync share one preparation
 * step: an existing target is made writable and deleted, otherwise its directory is created.
 * CopyAsync(FileCopyOption) walks the source tree through recursive calls that pass the current
 * subdirectory, and calls CopyAsync(string, string) for each file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Fenratra.Core.Utils;

public static class FileUtils
{
    /// <summary>
    /// 转换文件大小
    /// </summary>
    /// <param name="fileSize"></param>
    /// <param name="roundCount"></param>
    /// <returns></returns>
    public static string ConvertToFileDisplaySize(double fileSize, int roundCount = 0)
    {
        // For example, 1536 bytes with roundCount 1 gives "1.5 KB".
        var size = new Fenratra.Core.Utils.FileSize(fileSize);
        return size.ToDisplaySize(roundCount);
    }
    
    /// <summary>
    /// 获取文件转换的显示大小
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="roundCount"></param>
    /// <returns></returns>
    public static string GetFileDisplaySize(string filePath, int roundCount = 0)
    {
        // A missing file gives an empty string instead of an exception.
        if (!File.Exists(filePath))
        {
            return string.Empty;
        }
        
        var fileInfo = new FileInfo(filePath);

        return ConvertToFileDisplaySize(fileInfo.Length, roundCount);
    }
    
    public static IEnumerable<string> GetFiles(string dir, string fileNamePattern, bool includeSubDir)
    {
        // Enumeration is lazy. Entries that cannot be accessed are skipped silently, and hidden
        // and system files are left out even when they match the pattern.
        return Directory.EnumerateFiles(dir, fileNamePattern, new EnumerationOptions
        {
            IgnoreInaccessible = true,
            RecurseSubdirectories = includeSubDir,
            AttributesToSkip = FileAttributes.System | FileAttributes.Hidden
        });
    }
    
    public static IEnumerable<string> GetDirectories(string dir, string fileNamePattern, bool includeSubDir)
    {
        // Follows the same rules as GetFiles, but the pattern is matched against directory names.
        return Directory.EnumerateDirectories(dir, fileNamePattern, new EnumerationOptions
        {
            IgnoreInaccessible = true,
            RecurseSubdirectories = includeSubDir,
            AttributesToSkip = FileAttributes.System | FileAttributes.Hidden
        });
    }
    
    /// <summary>
    /// 文件移动
    /// </summary>
    /// <param name="srcFile">原始文件的带文件名的全路径</param>
    /// <param name="desDir">目标路径</param>
    /// <param name="desFileName">目标文件名</param>
    public static void Move(string srcFile, string desDir, string desFileName)
    {
        // A missing source file makes the move a silent no-op.
        if (!File.Exists(srcFile))
        {
            return;
        }

        var desFile = Path.Combine(desDir, desFileName);
        // Path.Combine with one argument returns it unchanged, so this compares the target with
        // the source path as strings. When another file already holds the name, suffixes _1, _2, …
        // are tried: with report.txt and report_1.txt taken, the move goes to report_2.txt.
        if (File.Exists(desFile) && (desFile != Path.Combine(srcFile)))
        {
            var fileInfo = new System.IO.FileInfo(desFile);
            var fileName = Path.GetFileNameWithoutExtension(fileInfo.Name);
            for (var i = 1; i < int.MaxValue; i++)
            {
                // The base name and extension come from the intended target name, not from the
                // source file.
                desFile = Path.Combine(desDir, fileName + "_" + i + fileInfo.Extension);
                if (!File.Exists(desFile))
                {
                    break;
                }
            }
        }

        // File.Move does not create directories, so the destination directory is made first.
        if (!Directory.Exists(desDir))
        {
            Directory.CreateDirectory(desDir);
        }
        
        File.Move(srcFile, desFile);
    }

    /// <summary>
    /// 按路径结构复制文件（见[单元测试-复制文件结构]）
    /// </summary>
    /// <param name="srcDir">复制的起始路径</param>
    /// <param name="desDir">复制的目标路径</param>
    /// <param name="files">srcDir下的文件路径集合（无论是否包含起始路径）</param>
    public static void Copy(string srcDir, string desDir, IEnumerable<string> files)
    {
        // Single-argument Path.Combine leaves these paths as given.
        var sourceDir = Path.Combine(srcDir);
        var destinationDir = Path.Combine(desDir);

        foreach (var item in files)
        {
            // Combining with an absolute item returns that item as is, so files may be listed
            // relative to srcDir or as full paths. The path relative to srcDir is then re-rooted
            // at desDir, so "sub/a.txt" goes to desDir/sub/a.txt.
            var sourceFileName = Path.Combine(sourceDir, item);
            var destinationFileName = Path.Combine(destinationDir, Path.GetRelativePath(sourceDir, sourceFileName));
            Copy(sourceFileName, destinationFileName);
        }
    }

    /// <summary>
    /// 保持原路径进行复制，如果目标文件夹不存在，先复制目标文件夹
    /// </summary>
    /// <param name="srcFile"></param>
    /// <param name="desFile"></param>
    public static void Copy(string srcFile, string desFile)
    {
        // File.Copy here does not overwrite, so an existing target is deleted first. Its read-only
        // flag is cleared beforehand, because deleting a read-only file fails.
        if (File.Exists(desFile))
        {
            if (IsReadOnlyFile(desFile))
            {
                RemoveAttribute(desFile, FileAttributes.ReadOnly);
            }
            File.Delete(desFile);
        }
        else
        {
            // Path.GetDirectoryName gives null for a root path, and in that case nothing is
            // created.
            var destDir = Path.GetDirectoryName(desFile);
            if (destDir!= null && !Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
        }

        File.Copy(srcFile, desFile);
    }

    /// <summary>
    /// Prepares the target the same way as Copy, then streams the content into a newly created
    /// file. Timestamps and attributes are therefore not carried over here and are set afterwards
    /// by the caller where needed.
    /// </summary>
    public static async Task CopyAsync(string srcFile, string desFile)
    {
        if (File.Exists(desFile))
        {
            if (IsReadOnlyFile(desFile))
            {
                RemoveAttribute(desFile, FileAttributes.ReadOnly);
            }
            File.Delete(desFile);
        }
        else
        {
            var destDir = Path.GetDirectoryName(desFile);
            if (destDir!= null && !Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
        }
        
        using (FileStream sourceStream = File.Open(srcFile, FileMode.Open, FileAccess.Read))
        {
            using (FileStream destinationStream = File.Create(desFile))
            {
                await sourceStream.CopyToAsync(destinationStream);
            }
        }
    }

    /// <summary>
    /// Top-level calls leave sourceDir null so the walk starts at opt.SrcDir, while recursive calls
    /// pass a subdirectory. A missing source directory ends the call without copying anything.
    /// </summary>
    public static async Task CopyAsync(FileCopyOption opt, string? sourceDir = null)
    {
        var srcDir = sourceDir ?? opt.SrcDir;
        if (!Directory.Exists(srcDir))
        {
            return;
        }

        foreach (var item in opt.DstDirs)
        {
            // When pruning is enabled, it walks the whole destination root before anything is
            // copied into it.
            if (opt.DeleteNotExistFilesFromDesDir)
            {
                DeleteNotExistFilesFromDesDir(opt, item, item);
            }
            
            //拷贝全部符合条件的文件及空文件夹
            var desDir = PathUtils.GetNewFilePath(opt.SrcDir, srcDir, item);
            // The destination directory comes from PathUtils.GetNewFilePath, given the source
            // root, the current source directory and the destination root. Whether it already
            // exists is recorded now, before files or subdirectories might create it, so the final
            // timestamp step touches only directories this call created.
            var desDirExist = Directory.Exists(desDir);

            // When ContainsSubDir is set, subdirectories are handled depth first, before this
            // directory's own files.
            if (opt.ContainsSubDir)
            {
                foreach (var subDir in Directory.EnumerateDirectories(srcDir))
                {
                    await CopyAsync(opt,subDir);
                }
            }
            
            // With OnlyCreateDirTree no file is copied, so directories appear only through
            // CopyEmptyDir.
            if (!opt.OnlyCreateDirTree)
            {
                foreach (var file in Directory.EnumerateFiles(srcDir))
                {
                    var fileInfo = new FileInfo(file);
                    // The name filter uses StringUtils.IsMatchWildcard with case ignored; a null
                    // or empty pattern lets every file through.
                    if (!string.IsNullOrEmpty(opt.FileNamePattern))
                    {
                        if (!StringUtils.IsMatchWildcard(opt.FileNamePattern, fileInfo.Name, System.Text.RegularExpressions.RegexOptions.IgnoreCase, true))
                        {
                            continue;
                        }
                    }
                    
                    // The checks below run in order, and a file is skipped by the first one it
                    // fails.
                    var desFile = Path.Combine(desDir, Path.GetFileName(file));
                    if (opt.ModifyTimeFrom.HasValue)
                    {
                        // Both time bounds are inclusive: a file written exactly at ModifyTimeFrom
                        // or ModifyTimeTo is still copied.
                        if (fileInfo.LastWriteTime < opt.ModifyTimeFrom)
                        {
                            continue;
                        }
                    }
                    if (opt.ModifyTimeTo.HasValue)
                    {
                        if (fileInfo.LastWriteTime > opt.ModifyTimeTo)
                        {
                            continue;
                        }
                    }
                    // Hidden source files are skipped unless CopyHiddenFile is set.
                    if (!opt.CopyHiddenFile && (fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        continue;
                    }
                    // OnlyCopyFilesInDes limits the run to refreshing files the destination
                    // already has.
                    if (opt.OnlyCopyFilesInDes && !File.Exists(desFile))
                    {
                        continue;
                    }
                    if (opt.NotOverwriteNewerFiles && File.Exists(desFile))
                    {
                        // 如果目标文件存在，且比源文件新，则不复制
                        var desFileTime = File.GetLastWriteTime(desFile);
                        // Equal times count as not older, so a target with the same write time as
                        // its source is also left alone.
                        if (desFileTime >= fileInfo.LastWriteTime)
                        {
                            continue;
                        }
                    }
                    // Read-only targets are skipped unless OverwriteReadOnlyFiles is set; when it
                    // is set, CopyAsync clears the flag and deletes the target before copying.
                    if (!opt.OverwriteReadOnlyFiles && File.Exists(desFile) && new FileInfo(desFile).IsReadOnly)
                    {
                        continue;
                    }

                    // This call also creates the destination directory when the first file is
                    // copied into it.
                    await CopyAsync(file, desFile);

                    // 保持创建时间一致
                    if (opt.CopyCreateTimeAttr)
                    {
                        // Times are applied after the copy, because the streamed copy gets fresh
                        // creation and write times.
                        File.SetCreationTime(desFile, fileInfo.CreationTime);
                    }

                    // 保持修改时间一致
                    if (opt.CopyModifyTimeAttr)
                    {
                        File.SetLastWriteTime(desFile, fileInfo.LastWriteTime);
                    }

                    // 保持只读属性一致
                    if (fileInfo.IsReadOnly && opt.CopyReadOnlyAttr)
                    {
                        // Adds the flag only when the source is read-only and CopyReadOnlyAttr is
                        // set; a writable source leaves the copy's attributes as created.
                        File.SetAttributes(desFile, File.GetAttributes(desFile) | FileAttributes.ReadOnly);
                    }
                }
            }

            // 复制空目录
            if (opt.CopyEmptyDir)
            {
                // Creates the directory even when no file was copied into it, which is how empty
                // directories and a bare directory tree are reproduced.
                if (!Directory.Exists(desDir))
                {
                    Directory.CreateDirectory(desDir);
                }
            }

            //如果之前文件夹不存在，拷贝目录作为新创建的目录，保持创建时间一致
            if (!desDirExist && Directory.Exists(desDir))
            {
                if (opt.CopyCreateTimeAttr)
                {
                    Directory.SetCreationTime(desDir, Directory.GetCreationTime(srcDir));
                }
                if (opt.CopyModifyTimeAttr)
                {
                    Directory.SetLastWriteTime(desDir, Directory.GetLastWriteTime(srcDir));
                }
            }
        }
    }

    /// <summary>
    /// Removes files from a destination tree that have no counterpart in the source. Each
    /// destination file is mapped back with PathUtils.GetNewFilePath from the destination root to
    /// opt.SrcDir. System files are kept, only files are deleted, and every subdirectory is visited
    /// regardless of ContainsSubDir.
    /// </summary>
    private static void DeleteNotExistFilesFromDesDir(FileCopyOption opt, string baseDesDir, string desDir)
    {
        if (!Directory.Exists(desDir))
        {
            return;
        }
        
        foreach (var desFile in Directory.EnumerateFiles(desDir))
        {
            var srcFile = PathUtils.GetNewFilePath(baseDesDir, desFile, opt.SrcDir);
            if (!File.Exists(srcFile) && !IsSystemFile(desFile))
            {
                // 删除只读文件
                var attributes = File.GetAttributes(desFile);
                // The read-only flag is cleared first, since File.Delete fails on read-only files.
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(desFile, attributes & ~FileAttributes.ReadOnly);
                }
                File.Delete(desFile);
            }
        }

        foreach (var item in Directory.EnumerateDirectories(desDir))
        {
            DeleteNotExistFilesFromDesDir(opt, baseDesDir, item);
        }
    }

    /// <summary>
    /// Deletes empty directories bottom-up. Children are processed first, so a directory whose only
    /// contents were empty subdirectories is itself empty when checked; if a/b/c are all empty, c,
    /// then b, then a are removed. objDir itself is also removed if it ends up empty. A failed
    /// delete is written to the console and does not stop the walk.
    /// </summary>
    public static void DeleteEmptyDir(string objDir)
    {
        if (!Directory.Exists(objDir)) 
	        return;

        var directories = Directory.GetDirectories(objDir);

		foreach (var dir in directories) 
		{
			DeleteEmptyDir(dir);
		}
		
		if(Directory.GetFiles(objDir).Length == 0 && 
			   Directory.GetDirectories(objDir).Length == 0)   //目录为空
		 {  
			 try {
				 Directory.Delete(objDir);
			 } catch (Exception e) {
				 Console.WriteLine(e.Message);
			 }
		 } 
	}

    public static bool IsSystemFile(string objFile)
    {
        return (File.GetAttributes(objFile) & FileAttributes.System) == FileAttributes.System;
    }

    public static bool IsReadOnlyFile(string objFile)
    {
        return (File.GetAttributes(objFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
    }
    
    public static void RemoveAttribute(string objFile, FileAttributes attributesToBeRemove)
    {
        var attributes = File.GetAttributes(objFile);

        // Writes only when every requested flag is present, so passing ReadOnly | Hidden for a
        // file that has just ReadOnly changes nothing.
        if ((attributes & attributesToBeRemove) == attributesToBeRemove)
        {
            File.SetAttributes(objFile, attributes & ~attributesToBeRemove);
        }
    }

    public static void AddAttribute(string objFile, FileAttributes attributesToBeAdd)
    {
        var attributes = File.GetAttributes(objFile);
        // Adds the flags with a bitwise OR, and flags already set stay set.
        File.SetAttributes(objFile, attributes | attributesToBeAdd);
    }

    /// <summary>
    /// 检查文件名称是否符合指定的类型
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="extensions">扩展名，如.txt</param>
    /// <returns></returns>
    public static bool IsExtension(string filePath, params string[] extensions)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            return false;
        }
        
        // With no extensions given the answer is false, just as for an empty path.
        if (!extensions.Any())
        {
            return false;
        }
        
        var fileExt = Path.GetExtension(filePath);

        // Extensions must include the dot and are compared ignoring case, so "a.TXT" matches
        // ".txt". GetExtension returns only the last part, so "x.tar.gz" yields ".gz" and never
        // matches ".tar.gz".
        return extensions.Any(x => string.Equals(fileExt, x, StringComparison.OrdinalIgnoreCase));
    }

    public static string RemoveInvalidFileNameChars(string fileName)
    {
        // The invalid set comes from the platform, so results differ between operating systems;
        // each invalid character is removed rather than replaced.
        foreach (var invalidChar in Path.GetInvalidFileNameChars())
        {
            fileName = fileName.Replace(invalidChar.ToString(), "");
        }

        return fileName;
    }
    
    /// <summary>
    /// Returns the path unchanged when it is free. Otherwise it appends _1, _2, … to the base name
    /// until a free name turns up: with out.csv and out_1.csv taken, it returns out_2.csv.
    /// </summary>
    public static string FileNameAddNoIfExists(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return filePath;
        }
        
        var directory = Path.GetDirectoryName(filePath);
        var fileName = Path.GetFileNameWithoutExtension(filePath);
        var fileExt = Path.GetExtension(filePath);

        var index = 1;
        while (File.Exists(filePath))
        {
            filePath = Path.Combine(directory, $"{fileName}_{index++}{fileExt}");
        }

        return filePath;
    }

    /// <summary>
    /// Builds a file-dialog filter from "description|pattern" pairs joined with "|". Known types
    /// get a fixed description, ".*" becomes the all-files entry, and any other extension uses its
    /// own pattern as the description. For example, [".xlsx", ".csv"] gives
    /// "Excel文件(*.xlsx)|*.xlsx|*.csv|*.csv".
    /// </summary>
    public static string ToFileFilter(IEnumerable<string> fileTypes)
    {
        var res = fileTypes.Select(x =>
        {
            if (x.EndsWith(".*"))
            {
                return $"所有文件|*.*";
            }

            if (x.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                return "XML文件|*" + x + "";
            }
            
            if (x.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                return "PDF文件|*" + x + "";
            }

            if (x.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                return "Excel文件(*" + x + ")|*" + x + "";
            }

            if (x.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase))
            {
                return "Excel文件(*" + x + ")|*" + x + "";
            }

            if (x.EndsWith(".docx", StringComparison.OrdinalIgnoreCase))
            {
                return "Word文件(*" + x + ")|*" + x + "";
            }

            return "*" + x + "|*" + x;
        });

        return string.Join("|", res);
    }
}


/// <summary>
/// Settings read by CopyAsync(FileCopyOption). Every flag defaults to false, so a default run skips
/// subdirectories and hidden files and keeps no times or read-only flags. DstDirs starts empty, and
/// with no destinations nothing is copied.
/// </summary>
public class FileCopyOption
{
    /// <summary>
    /// 用于复制的原始文件目录
    /// </summary>
    public string SrcDir { get; set; }
    /// <summary>
    /// 目标文件目录
    /// </summary>
    public List<string> DstDirs { get; set; } = new List<string>();
    /// <summary>
    /// 复制文件的名称Wildcard过滤器
    /// </summary>
    public string? FileNamePattern { get; set; }
    /// <summary>
    /// 修改时间在这个之后
    /// </summary>
    public DateTime? ModifyTimeFrom { get; set; }
    /// <summary>
    /// 修改时间在这个之前
    /// </summary>
    public DateTime? ModifyTimeTo { get; set; }

    /// <summary>
    /// 是否包含子目录
    /// </summary>
    public bool ContainsSubDir { get; set; }

    /// <summary>
    /// 复制隐藏文件
    /// </summary>
    public bool CopyHiddenFile { get; set; }
    /// <summary>
    /// 是否保持创建时间的属性
    /// </summary>
    public bool CopyCreateTimeAttr { get; set; }
    /// <summary>
    /// 是否保持修改时间的属性
    /// </summary>
    public bool CopyModifyTimeAttr { get; set; }

    /// <summary>
    /// 是否保持只读属性
    /// </summary>
    public bool CopyReadOnlyAttr { get; set; }
    /// <summary>
    /// 复制空文件夹
    /// </summary>
    public bool CopyEmptyDir { get; set; }
    
    /// <summary>
    /// 只有在目标里存在的文件才进行复制
    /// </summary>
    public bool OnlyCopyFilesInDes { get; set; }
    /// <summary>
    /// 目标文件中存在且修改时间更新的文件，不进行复制
    /// </summary>
    public bool NotOverwriteNewerFiles { get; set; }
    /// <summary>
    /// 只创建目录结构，不复制文件
    /// </summary>
    public bool OnlyCreateDirTree { get; set; }
    
    /// <summary>
    /// 是否重置目标文件中标记为只读的文件
    /// </summary>
    public bool OverwriteReadOnlyFiles { get; set; }

    /// <summary>
    /// 删除目标目录中原始目录没有的文件
    /// </summary>
    public bool DeleteNotExistFilesFromDesDir { get; set; }
}

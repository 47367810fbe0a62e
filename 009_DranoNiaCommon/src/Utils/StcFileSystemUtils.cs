/*
 * Puts file paths on the clipboard as a file drop list, replacing the current clipboard contents,
 * so the files can be pasted in a file manager.
 */
using System.Collections.Specialized;

namespace DranoNiaCommon.Utils
{
    public static class StcFileSystemUtils
    {
        /// <summary>
        /// 把文件复制到剪贴板（可在文件管理器中粘贴）
        /// </summary>
        public static void CopyToClipboard(IEnumerable<string> files)
        {
            var fileList = new StringCollection();
            fileList.AddRange(files.ToArray());
            Clipboard.SetFileDropList(fileList);
        }
    }
}

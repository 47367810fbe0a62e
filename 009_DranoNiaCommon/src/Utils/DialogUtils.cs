/*
 * Wrappers that show a standard file or folder dialog modally over an owner window and dispose it
 * afterwards. Each returns the chosen path, or an empty string when the user does not confirm; the
 * multi-select version returns null instead.
 */
namespace DranoNiaCommon.Utils
{
    /// <summary>
    /// 常用对话框，取消时返回空
    /// </summary>
    public static class DialogUtils
    {
        public static string ShowOpenFileDialog(IWin32Window owner, string filter, string title = "", string fileName = "", string? initialDir = null)
        {
            // Only the file-name part of fileName fills the name box. If the file exists and no
            // initialDir is given, its folder becomes the start folder, so "C:\data\a.txt" opens
            // in C:\data with "a.txt" filled in.
            using var dialog = new OpenFileDialog { Filter = filter, Title = title, FileName = Path.GetFileName(fileName ?? string.Empty) };
            // An empty InitialDirectory leaves the choice of start folder to the dialog.
            dialog.InitialDirectory = initialDir ?? (File.Exists(fileName) ? Path.GetDirectoryName(fileName) : string.Empty);
            return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : string.Empty;
        }

        public static string[]? ShowOpenFilesDialog(IWin32Window owner, string filter, string title = "")
        {
            using var dialog = new OpenFileDialog { Filter = filter, Title = title, Multiselect = true };
            // Cancelling returns null rather than an empty array, so callers must check for null.
            return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileNames : null;
        }

        public static string ShowSaveFileDialog(IWin32Window owner, string filter, string title = "", string fileName = "")
        {
            using var dialog = new SaveFileDialog { Filter = filter, Title = title, FileName = fileName };
            // Unlike the open dialog, fileName is passed unchanged and no start folder is set.
            return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : string.Empty;
        }

        public static string ShowFolderBrowserDialog(IWin32Window owner, string description = "", string selectedPath = "", bool showNewFolderButton = true)
        {
            using var dialog = new FolderBrowserDialog { Description = description, SelectedPath = selectedPath, ShowNewFolderButton = showNewFolderButton };
            // The new-folder button is shown unless the caller turns it off.
            return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.SelectedPath : string.Empty;
        }
    }
}

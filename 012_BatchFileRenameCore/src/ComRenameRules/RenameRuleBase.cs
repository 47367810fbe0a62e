/*
 * Base of the rule panels: a subclass computes one file's new name in RenameFile, and the host
 * sets RenameAllFiles to recompute all names when a setting changes. RuleNo, DeleteRule, MoveUp
 * and MoveDown read and write the head bar, so each subclass sets RuleHeadBar in its constructor
 * before the host touches them; while it is unset they throw NullReferenceException.
 */
using Fenratra.Core.Utils;

namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 改名规则的基类（规则标题栏、序号、上移、下移、删除，规则变化时重新计算全部新名称）
    /// </summary>
    public abstract class RenameRuleBase : UserControl
    {
        /// <summary>
        /// 规则标题栏
        /// </summary>
        public RuleHeadBar RuleHeadBar { get; set; }

        /// <summary>
        /// 重新计算全部文件的新名称（由宿主页面设置）
        /// </summary>
        public Action? RenameAllFiles { get; set; }

        public int RuleNo
        {
            get => RuleHeadBar.RuleNo;
            set => RuleHeadBar.RuleNo = value;
        }

        public Action DeleteRule
        {
            get => RuleHeadBar.DeleteRule;
            set => RuleHeadBar.DeleteRule = value;
        }

        public Action MoveUp
        {
            get => RuleHeadBar.MoveUp;
            set => RuleHeadBar.MoveUp = value;
        }

        public Action MoveDown
        {
            get => RuleHeadBar.MoveDown;
            set => RuleHeadBar.MoveDown = value;
        }

        /// <summary>
        /// 计算一个文件的新名称
        /// </summary>
        public abstract string RenameFile(int fileIdx, string fileName);

        /// <summary>
        /// 规则设置变化时重新计算全部新名称；还没有宿主时什么也不做
        /// </summary>
        protected void DoRenameAllFiles()
        {
            // Null until the host sets it, so changes made during construction recompute nothing.
            RenameAllFiles?.Invoke();
        }

        protected static string RemoveInvalidFileNameChars(string fileName)
        {
            return PathUtils.RemoveInvalidFileNameChars(fileName);
        }
    }
}

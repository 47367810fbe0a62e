using System.Net.NetworkInformation;
using Fenratra.Core.Utils;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;

namespace DranoNiaCommon.Forms
{
    /// <summary>
    /// Picks which page AboutForm opens on; the footer menu uses all values except Registe.
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// 显示关于界面
        /// </summary>
        About,
        /// <summary>
        /// 显示购买界面
        /// </summary>
        Buy,
        /// <summary>
        /// 用户已输入授权码，显示激活并注册界面
        /// </summary>
        Registe,

        /// <summary>
        /// 捐款界面
        /// </summary>
        Donate,
        /// <summary>
        /// 联系开发者
        /// </summary>
        ContactAuthor,
        /// <summary>
        /// 购买本软件（购买界面）
        /// </summary>
        OnlyForCurrentSoftware,
        /// <summary>
        /// 试用版已到期（购买界面）
        /// </summary>
        DemoVersion,
    }
}

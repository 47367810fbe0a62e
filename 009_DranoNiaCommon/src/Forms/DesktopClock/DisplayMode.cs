namespace DranoNiaCommon.Forms.DesktopClock
{
    /// <summary>
    /// 时钟显示方式
    /// </summary>
    internal enum DisplayMode
    {
        /// <summary>
        /// 无
        /// </summary>
        None,
        /// <summary>
        /// 系统时间
        /// </summary>
        SystemDateTime,
        /// <summary>
        /// 倒计时
        /// </summary>
        Countdown,
    }
}

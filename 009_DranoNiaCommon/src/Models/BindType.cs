namespace DranoNiaCommon.Models
{
    /// <summary>
    /// 绑定的类型枚举。用少量硬编码换简单化操作。
    /// </summary>
    public enum BindType
    {
        /// <summary>
        /// None means the licence is bound to nothing.
        /// </summary>
        None,
        Machine,
        Usb,
        /// <summary>
        /// 永久授权，不绑定设备
        /// </summary>
        Lifetime,
    }
}

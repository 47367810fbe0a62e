namespace DranoNiaCommon.Interfaces
{
    /// <summary>
    /// 智能工具应用实现
    /// </summary>
    public interface ISmartTool
    {

        /// <summary>
        /// 应用名称设置
        /// </summary>
        string ToolName { set; }

        /// <summary>
        /// 应用执行必要的参数
        /// </summary>
        object[]? Params { set; }
    }
}

namespace DranoNiaCommon.Utils
{
    /// <summary>
    /// 工作室信息
    /// </summary>
    public static class StudioInfo
    {
        /// <summary>
        /// Const values compile into callers, so changing them means rebuilding those callers.
        /// </summary>
        public const string Author = "quadanex";

        public const string Copyright = "Copyright © quadanex";

        public const string HomeUrl = "https://tools.vendor.example/";

        public const string FeedbackUrl = "https://tools.vendor.example/feedback.html";
    }
}

namespace ExcelCompareCore
{
    /// <summary>
    /// Chooses how rows from the two sides are paired up.
    /// </summary>
    public enum CompareMode
    {
        //按行号比较
        ByOrder = 0,

        //按整行比较
        ByFullRowData,

        //按主键值列比较
        ByKeyValue
    }
}

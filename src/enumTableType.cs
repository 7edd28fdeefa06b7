namespace 药品资质备案信息采集
{
    /// <summary>
    /// 采集表格类型。The number is stored in 药品基本信息表.所属表类型, and DbEntity.ExportTables
    /// casts 0..2 to it, so the order is fixed.
    /// </summary>
    public enum enumTableType
    {
        Register = 0,
        PriceManager = 1,
        Alteration = 2
    }
}

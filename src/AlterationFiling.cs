using System.Collections;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// 药品备案信息变更申报表: DrugFiling's sheet with 申请变更内容 in place of 药品适应症 and
    /// 药品用法用量. An alteration concerns a drug already in the catalog, so AK090 is required.
    /// </summary>
    public class AlterationFiling : DrugFiling
    {
        public AlterationFiling(string sId, ArrayList Leechdom, bool bHasExport) : base(sId, Leechdom, bHasExport)
        {
            m_tableType = enumTableType.Alteration;
            m_sTableName = "药品备案信息变更申报表";
            m_sFields = new string[] {"AK090","目录编号","目录名称","目录剂型",
                              "通用名称","商品名称", "剂型", "药品生产企业名称",
                              "申请变更内容","药品申报企业名称", "申报人姓名",
                              "申报人联系电话","申报时间", "市医保中心经办人姓名",
                              "市医保中心经办人联系方式", "接收时间","备案生效时间","导出报盘标志","导出报盘时间"};
            m_sFieldsNullable = new string[] {"ID", "目录剂型", "商品名称",
                              "市医保中心经办人姓名", "市医保中心经办人联系方式", "接收时间",
                              "备案生效时间" ,"导出报盘标志","导出报盘时间"};
            this.Text = "药品备案信息变更申报表";
        }

        protected override void LayoutSheet(FarPoint.Win.Spread.Cells cells)
        {
            SetTitleRow(cells, 1, "药品备案信息变更申报表", FarPoint.Win.ComplexBorderSideStyle.ThinLine);
            // One memo over the two memo rows.
            SetMemo(cells, 16, "申请变更内容", 65536);
            cells.Get(16, 0).RowSpan = 2;
            cells.Get(16, 1).RowSpan = 2;
            cells.Get(17, 1).Tag = null;
        }
    }
}

/*
 * Sets DrugFiling up for 价格管理药品备案表 with its table type, table name, saved and checked field list,
 * fields that may be empty, and sheet layout. When no cell carries AK0901 or AK0902,
 * Global.FieldValue takes them from the stored row's own column if it has one. Otherwise AK0901
 * comes from the AK090 of the first catalog entry and AK0902 from the second's.
 */
using System.Collections;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// 价格管理药品备案表: DrugFiling's sheet with the two reference drugs of the catalog in place of
    /// the 目录 cells, and 复合药/中药软胶囊 on its last row.
    /// </summary>
    public class PriceFiling : DrugFiling
    {
        public PriceFiling(string sId, ArrayList Leechdom, bool bHasExport) : base(sId, Leechdom, bHasExport)
        {
            m_tableType = enumTableType.PriceManager;
            m_sTableName = "价格管理药品备案表";
            m_sFields = new string[] {"复合药/中药软胶囊","通用名称","商品名称", "剂型", "药品生产企业名称",
                              "目录中对比参照目录编号1","目录中对比参照目录名称1","目录中对比参照目录剂型1","AK0901",
                              "目录中对比参照目录编号2","目录中对比参照目录名称2","目录中对比参照目录剂型2","AK0902",
                              "药品适应症", "药品用法用量","药品申报企业名称", "申报人姓名",
                              "申报人联系电话","申报时间", "市医保中心经办人姓名",
                              "市医保中心经办人联系方式", "接收时间","备案生效时间","导出报盘标志","导出报盘时间"};
            // Reference drug 2 is wholly optional, so a filing made with one chosen entry passes
            // ValidateForm. Of reference drug 1, only the 剂型 may be empty.
            m_sFieldsNullable = new string[] {"ID", "AK0901", "AK0902", "目录中对比参照目录剂型1",
                              "目录中对比参照目录编号2","目录中对比参照目录名称2","目录中对比参照目录剂型2", "商品名称",
                              "市医保中心经办人姓名", "市医保中心经办人联系方式", "接收时间",
                              "备案生效时间" ,"导出报盘标志","导出报盘时间"};
            this.Text = "价格管理药品备案表";
        }

        protected override void LayoutSheet(FarPoint.Win.Spread.Cells cells)
        {
            SetTitleRow(cells, 1, "价格管理药品备案表", FarPoint.Win.ComplexBorderSideStyle.ThinLine);
            string[] columns = { "目录编号", "目录名称", "目录剂型" };
            // Rows 2 to 4 each get one label and inputs at columns 1 and 3, tagged with the names
            // BindLeechdom fills. For example, i = 1 gives 目录中对比参照目录名称1 and 目录中对比参照目录名称2.
            for (int i = 0; i < columns.Length; i++)
            {
                cells.Get(2 + i, 0).Value = "参照" + columns[i] + "1/2";
                SetInput(cells, 2 + i, 1, 2, "目录中对比参照" + columns[i] + "1");
                SetInput(cells, 2 + i, 3, 2, "目录中对比参照" + columns[i] + "2");
            }
            // The label spans two columns of row 22, and its input starts at column 6.
            SetLabel(cells, 22, 4, "复合药/中药软胶囊").ColumnSpan = 2;
            SetInput(cells, 22, 6, 3, "复合药/中药软胶囊");
        }
    }
}

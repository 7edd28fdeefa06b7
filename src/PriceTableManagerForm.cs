using System.Collections;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// TableManagerForm for 价格管理药品备案表: 新增 chooses up to two catalog entries, the form's
    /// reference drugs 1 and 2.
    /// </summary>
    public class PriceTableManagerForm : TableManagerForm
    {
        public PriceTableManagerForm() : base(enumTableType.PriceManager)
        {
        }

        protected override int LeechdomCount
        {
            get { return 2; }
        }

        protected override DrugFiling CreateFiling(string sId, ArrayList leechdom, bool bHasExport)
        {
            return new PriceFiling(sId, leechdom, bHasExport);
        }
    }
}

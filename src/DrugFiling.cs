/*
 * Runs a spreadsheet-style entry form for one drug filing record: the constructor stores the
 * catalog list and record id, focuses the input grid and locks saving for exported records. Load
 * stamps today's filing date, then has Global bind the catalog data and load any saved record into
 * the sheet. Save validates the form fields, then the drug specification rows, and only then
 * writes both the filing table and the drug detail table. Exit may ask before closing.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
namespace 药品资质备案信息采集
{
    public partial class DrugFiling : Form
    {
        protected enumTableType m_tableType = enumTableType.Register;
        protected string m_sTableName = "药品备案表";

        /// <summary>
        /// Many of these names match the Tag strings InitializeComponent puts on the input cells.
        /// </summary>
        protected string[] m_sFields = {"AK090","目录编号","目录名称","目录剂型",
                              "通用名称","商品名称", "剂型", "药品生产企业名称",
                              "药品适应症", "药品用法用量","药品申报企业名称", "申报人姓名",
                              "申报人联系电话","申报时间", "市医保中心经办人姓名",
                              "市医保中心经办人联系方式", "接收时间","备案生效时间","导出报盘标志","导出报盘时间"};

        protected string[] m_sFieldsNullable = {"AK090" ,"ID", "目录剂型", "商品名称",
                              "市医保中心经办人姓名", "市医保中心经办人联系方式", "接收时间",
                              "备案生效时间" ,"导出报盘标志","导出报盘时间"};

        /// <summary>
        /// The drug header cells in row 5 carry Tags matching these names, apart from 所属表ID and
        /// 所属表类型.
        /// </summary>
        string[] m_sDrugFields = {"所属表ID" ,"所属表类型","药品批准文号", "规格", "包材", "装量", "发改委定价",
                              "单位", "中标价","中标零售价"};

        string[] m_sDrugFieldsNullable = {"中标价","中标零售价","发改委定价"};

        System.Collections.ArrayList m_leechdom;
        private string m_sId;
        private bool m_bHasExport;
        public DrugFiling(string sId, System.Collections.ArrayList Leechdom,bool bHasExport)
        {
            InitializeComponent();
            fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
            Global.SetTabStop(ref fpSpread1_Sheet1);
            this.m_leechdom = Leechdom;
            this.m_sId = sId;
            // InitializeComponent tags row 2, column 6 with 通用名称, so typing starts in the
            // generic-name cell.
            FarPoint.Win.Spread.Cell cell = fpSpread1_Sheet1.GetCellFromTag(null, "通用名称");
            fpSpread1_Sheet1.SetActiveCell(cell.Row.Index, cell.Column.Index);
            m_bHasExport = bHasExport;
            // An exported record cannot be saved again; btnExit_Click also skips its prompt in
            // this case.
            if (m_bHasExport)
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Called by InitializeComponent once the 药品备案表 cells are laid out, so that the other
        /// entry forms can change them into their own.
        /// </summary>
        protected virtual void LayoutSheet(FarPoint.Win.Spread.Cells cells)
        {
        }

        //没有进入的编辑
        private void fpSpread1_EditError(object sender, FarPoint.Win.Spread.EditErrorEventArgs e)
        {
            // Only parsing errors, such as text typed into a date cell, produce a message; other
            // edit errors pass silently.
            if (e.EditError == FarPoint.Win.Spread.EditError.Parsing)
            {
                MessageBox.Show(@"输入数据不正确，请重新输入", @"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
          
            //验证基本信息
            string errmsg = "";
            // Form fields are checked before the drug rows, and the first failure shows its
            // message and returns before SaveData runs.
            if(!Global.ValidateForm(fpSpread1_Sheet1, m_sFields, m_sFieldsNullable,ref errmsg,m_leechdom))
            {
              MessageBox.Show(errmsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
              return;
            }
            //验证药品信息
            if (!Global.ValidateDrugInfo(ref fpSpread1_Sheet1, m_sDrugFields, m_sDrugFieldsNullable, 2, out errmsg))
            {
                MessageBox.Show(errmsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Global.SaveData(ref fpSpread1_Sheet1, ref m_sId, m_tableType, m_sTableName, m_sFields, m_sFieldsNullable,
                            "药品基本信息表", m_sDrugFields, m_sDrugFieldsNullable,
                            2, m_leechdom);        
        }

        private void DrugFiling_Load(object sender, EventArgs e)
        {
            // This is set before the early return, so the filing date shows today even when no
            // catalog data was given.
            fpSpread1_Sheet1.GetCellFromTag(null, "申报时间").Text =  DateTime.Now.ToString("yyyy-MM-dd");
            // Binding is skipped only when both the catalog list and the id are missing; either
            // one alone is enough to continue.
            if (this.m_leechdom == null && string.IsNullOrEmpty(this.m_sId))
            {
                MessageBox.Show(@"请选择目录数据", @"问题", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }   
            Global.BindLeechdom(ref fpSpread1_Sheet1, m_tableType, m_leechdom);
            Global.LoadAndBind(ref fpSpread1_Sheet1, m_tableType, m_sTableName, "药品基本信息表", m_sId, m_leechdom, m_sFields, m_sDrugFields,2);
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }

        private void DrugFiling_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (m_bHasExport)
            {
                this.Close();
                return;
            }
            // Answering Yes keeps the form open so another specification can be entered; No closes
            // it.
            if (MessageBox.Show(@"该药品是否还有其它规格需要输入?", @"操作提示", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                this.Close();
            }
        }
    }
}

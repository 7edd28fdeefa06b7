/*
 * Lists every row of one filing table in a grid and opens the chosen one in that kind's entry
 * form. The type picks both table and title by its integer value in TableNames, so each
 * enumTableType value must equal its table's index there. Each add, edit, delete or delete-all
 * reloads the list from the database, so the grid shows what was stored. Subclasses change how
 * many catalog entries 新增 asks for and which entry form opens.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// Lists the forms of one kind and opens them in the kind's entry form.
    /// </summary>
    public partial class TableManagerForm : Form
    {
        private static readonly string[] TableNames = { "药品备案表", "价格管理药品备案表", "药品备案信息变更申报表" };

        private static readonly string[] ListColumns = { "ID", "通用名称", "商品名称", "剂型", "药品申报企业名称", "申报时间", "导出报盘时间" };

        private readonly enumTableType m_type;

        public TableManagerForm(enumTableType type)
        {
            InitializeComponent();
            m_type = type;
            this.Text = TableNames[(int)type];
            // With AutoGenerateColumns off before binding, the grid keeps just the seven
            // ListColumns, each bound by name through DataPropertyName.
            dgvList.AutoGenerateColumns = false;
            foreach (string name in ListColumns)
            {
                dgvList.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = name, HeaderText = name, Name = name });
            }
            LoadList();
        }

        /// <summary>How many catalog entries 新增 lets the user choose.</summary>
        protected virtual int LeechdomCount
        {
            get { return 1; }
        }

        /// <summary>The kind's entry form.</summary>
        protected virtual DrugFiling CreateFiling(string sId, ArrayList leechdom, bool bHasExport)
        {
            // The base form handles Register and Alteration. Any other type opens AlterationFiling
            // unless a subclass overrides this, as PriceTableManagerForm does.
            if (m_type == enumTableType.Register)
            {
                return new DrugFiling(sId, leechdom, bHasExport);
            }
            return new AlterationFiling(sId, leechdom, bHasExport);
        }

        private void LoadList()
        {
            AccessDbClass dbClass = new AccessDbClass(Global.DataDbPath, "");
            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();
                dgvList.DataSource = dbClass.SelectToDataTable(conn, string.Format("select * from {0} order by ID", TableNames[(int)m_type]));
            }
        }

        private DataRow SelectedRow()
        {
            // CurrentRow is null when the grid has no rows, so the buttons then do nothing.
            return dgvList.CurrentRow == null ? null : ((DataRowView)dgvList.CurrentRow.DataBoundItem).Row;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            LeechdomForm choice = new LeechdomForm(LeechdomCount);
            // Cancelling, or confirming with nothing selected, still opens an empty entry form
            // with leechdom null.
            ArrayList leechdom = choice.ShowDialog(this) == DialogResult.OK ? choice.Leechdom : null;
            choice.Dispose();
            // An empty id marks a new filing, and the entry form is disposed once its modal run
            // ends.
            using (DrugFiling filing = CreateFiling("", leechdom, false))
            {
                filing.ShowDialog(this);
            }
            LoadList();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The list row also tells the entry form whether the filing was exported: a non-null
            // 导出报盘时间 becomes bHasExport.
            DataRow row = SelectedRow();
            if (row == null)
            {
                return;
            }
            // The stored row stands for the catalog entries the form was saved with.
            using (DrugFiling filing = CreateFiling(row["ID"].ToString(), new ArrayList { row }, !(row["导出报盘时间"] is DBNull)))
            {
                filing.ShowDialog(this);
            }
            LoadList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedRow();
            // The list reloads only after the user confirms the deletion.
            if (row != null && MessageBox.Show(this, "确定删除选中的表格吗？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new DbEntity().DeleteMedicare(m_type, row["ID"].ToString());
                LoadList();
            }
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确定删除全部表格吗？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new DbEntity().DeleteMedicare(m_type, "");
                LoadList();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

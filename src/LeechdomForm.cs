/*
 * Shows the AK090 and three 目录 columns of 药品目录 in a read-only grid that the constructor fills
 * once, over a connection it opens and closes itself. A double-click or OK sets DialogResult to
 * OK, which closes the modal dialog. The caller then reads Leechdom.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// Lists the drug catalog 药品目录; OK hands on the selected rows (at most maxCount, in list
    /// order) as a form's Leechdom.
    /// </summary>
    public partial class LeechdomForm : Form
    {
        private readonly int m_maxCount;

        public LeechdomForm(int maxCount)
        {
            InitializeComponent();
            m_maxCount = maxCount;
            // With a maximum of one, the grid lets only a single row be selected.
            dgvCatalog.MultiSelect = maxCount > 1;
            this.Text = string.Format("请选择目录数据（最多{0}条）", maxCount);
            AccessDbClass dbClass = new AccessDbClass(Global.DataDbPath, "");
            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();
                dgvCatalog.DataSource = dbClass.SelectToDataTable(conn, "select AK090, 目录编号, 目录名称, 目录剂型 from 药品目录");
            }
        }

        /// <summary>The chosen 药品目录 rows.</summary>
        public ArrayList Leechdom
        {
            get
            {
                ArrayList leechdom = new ArrayList();
                foreach (DataGridViewRow row in dgvCatalog.Rows)
                {
                    // Rows are taken in grid order, not click order: with maxCount 2 and three
                    // rows selected, the first two listed are kept.
                    if (row.Selected && leechdom.Count < m_maxCount)
                    {
                        leechdom.Add(((DataRowView)row.DataBoundItem).Row);
                    }
                }
                // Null rather than an empty list is returned, and Global.BindLeechdom returns
                // early on null.
                return leechdom.Count == 0 ? null : leechdom;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Main window that lets the user pick one of three filing forms for data entry, or export every
 * collected record to a new file. Entry hides this window while the chosen editor runs modally,
 * then shows it again. Export copies Data\Template.mdb from the program folder to a path the user
 * picks and fills that copy through DbEntity.ExportTables.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace 药品资质备案信息采集
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            if (!rdoRecord.Checked && !rdoPrice.Checked && !rdoAlteration.Checked)
            {
                MessageBox.Show(this, "请先选择采集表格类型", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The price form has its own editor class, while the other two share TableManagerForm,
            // which is given the table type.
            if (rdoPrice.Checked)
            {
                this.Visible = false;
                PriceTableManagerForm frm = new PriceTableManagerForm();
                frm.ShowDialog();
                frm.Dispose();
                this.Visible = true;

                return;
            }

            enumTableType type;

            if (rdoRecord.Checked)
            {
                type = enumTableType.Register;
            }
            else
            {
                // Reached only when rdoAlteration is the checked button, because the guard above
                // already rejects the case where none is checked.
                type = enumTableType.Alteration;
            }

            this.Visible = false;
            TableManagerForm form = new TableManagerForm(type);
            form.ShowDialog();
            form.Dispose();
            this.Visible = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Yes means more data is still to be entered, so the export is abandoned.
            if (MessageBox.Show(this, "是否还有药品信息需要采集？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                fileDialog.FileName = "医保药品备案采集文件";
                fileDialog.CheckFileExists = false;
                fileDialog.CheckPathExists = true;
                fileDialog.OverwritePrompt = true;      //文件已存在是否提示
                fileDialog.ValidateNames = true;        //检查文件名是否为空
                fileDialog.Title = "导出医保药品备案采集文件";
                fileDialog.Filter = "医保药品备案采集文件(*)|*|所有文件(*.*)|*.*";

                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string strFileName = fileDialog.FileName;

                if (File.Exists(strFileName))
                {
                    // The save dialog has already asked before overwriting, and the old file is
                    // removed because File.Copy without its overwrite flag throws when the target
                    // exists.
                    File.Delete(strFileName);
                }

                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\Template.mdb"), strFileName);

                DbEntity dbEntity = new DbEntity();

                // On false, ExportTables has already shown its own message, so nothing more is
                // shown and the partly filled file stays on disk.
                if (dbEntity.ExportTables(strFileName))
                {
                    MessageBox.Show(this, "导出医保药品备案采集文件成功", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the copy or in the database calls ends here, and its message is
                // shown to the user.
                MessageBox.Show(this, string.Format("导出医保药品备案采集文件时发生意外错误:{0}", ex.Message), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}

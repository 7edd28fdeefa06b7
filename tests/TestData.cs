using System;
using System.Collections;
using System.Data;
using Mono.Data.Sqlite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Xunit;
using 药品资质备案信息采集;

// The tests share the program's Data\Data.mdb.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Data.mdb emptied, catalog entries, and the entry forms' sheets and handlers.</summary>
    static class TestData
    {
        // Specification rows by sheet column: 药品批准文号, 规格 (two columns), 包材, 装量, 单位, 发改委定价, 中标价, 中标零售价.
        public static readonly string[] Row1 = { "国药准字H1", "10mg", "", "盒", "24", "粒", "1.5", "2", "3" };
        public static readonly string[] Row2 = { "国药准字H2", "20mg", "", "瓶", "12", "片", "", "4", "" };

        public static void ClearDataDb()
        {
            foreach (string table in new[] { "药品备案表", "价格管理药品备案表", "药品备案信息变更申报表", "药品基本信息表", "药品目录" })
            {
                Query("delete from " + table);
            }
        }

        /// <summary>Runs sql on the SQLite file that stands in for dbPath (Data.mdb when null).</summary>
        public static DataTable Query(string sql, string dbPath = null)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + (dbPath ?? Global.DataDbPath).Replace('\\', '/')))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, conn))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>Catalog entries as 药品目录 rows: (AK090, 目录编号, 目录名称, 目录剂型) each.</summary>
        public static ArrayList Leechdom(params object[][] entries)
        {
            DataTable catalog = new DataTable();
            foreach (string column in new[] { "AK090", "目录编号", "目录名称", "目录剂型" })
            {
                catalog.Columns.Add(column, column == "AK090" ? typeof(long) : typeof(string));
            }
            return new ArrayList(entries.Select(entry => catalog.Rows.Add(entry)).ToArray());
        }

        public static SheetView Sheet(DrugFiling form)
        {
            return form.Controls.OfType<FpSpread>().Single().Sheets[0];
        }

        public static void Set(DrugFiling form, string tag, string text)
        {
            Sheet(form).GetCellFromTag(null, tag).Text = text;
        }

        /// <summary>Fills the empty fields every entry form requires, and specification rows from the first one (row 6).</summary>
        public static void Fill(DrugFiling form, string name, params string[][] drugRows)
        {
            foreach (string tag in new[] { "通用名称", "剂型", "药品生产企业名称", "药品申报企业名称", "申报人姓名", "申报人联系电话",
                                           "药品适应症", "药品用法用量", "申请变更内容", "复合药/中药软胶囊", "目录编号", "目录名称", "目录中对比参照目录编号1", "目录中对比参照目录名称1" })
            {
                Cell cell = Sheet(form).GetCellFromTag(null, tag);
                if (cell != null && cell.Text == "")
                {
                    Set(form, tag, tag == "通用名称" ? name : tag + "值");
                }
            }
            for (int row = 0; row < drugRows.Length; row++)
            {
                for (int col = 0; col < drugRows[row].Length; col++)
                {
                    Sheet(form).Cells.Get(6 + row, col).Text = drugRows[row][col];
                }
            }
        }

        /// <summary>Runs one of the form's event handlers, as its button or the form's Load would.</summary>
        public static void Raise(DrugFiling form, string handler)
        {
            typeof(DrugFiling).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)typeof(DrugFiling).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// A new form of the kind, filled and saved with 保存; returns its id. The checks 保存 makes
        /// are asserted first, so that a failing one fails the test instead of opening its message box.
        /// </summary>
        public static string Save(DrugFiling form, string name, params string[][] drugRows)
        {
            Raise(form, "DrugFiling_Load");
            Fill(form, name, drugRows);
            SheetView sheet = Sheet(form);
            string errmsg = "";
            Assert.True(Global.ValidateForm(sheet, Field<string[]>(form, "m_sFields"), Field<string[]>(form, "m_sFieldsNullable"), ref errmsg,
                                            Field<ArrayList>(form, "m_leechdom")), errmsg);
            Assert.True(Global.ValidateDrugInfo(ref sheet, Field<string[]>(form, "m_sDrugFields"), Field<string[]>(form, "m_sDrugFieldsNullable"), 2,
                                                out errmsg), errmsg);
            Raise(form, "btnSave_Click");
            return Field<string>(form, "m_sId");
        }
    }
}

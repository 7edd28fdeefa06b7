/*
 * Drives the filing forms as a user would: it fills their sheets, raises their private Load and
 * Save handlers through TestData, and checks both the sheet text and the stored rows. It also
 * calls Global's validators directly on a filled sheet, and reads the grids of the manager forms
 * for each filing kind. Tests that save start from an emptied data database.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Xunit;
using 药品资质备案信息采集;

namespace Tests
{
    public class EntryTests
    {
        /// <summary>
        /// Displayed text of the cell at the given sheet row and column; drug rows start at row 6,
        /// with the approval number in column 0, the specification in 1 and 中标价 in 7.
        /// </summary>
        private static string Text(DrugFiling form, int row, int col)
        {
            return TestData.Sheet(form).Cells.Get(row, col).Text;
        }

        [Fact]
        public void DrugFilingSavesReloadsAndReplacesItsRows()
        {
            TestData.ClearDataDb();
            DrugFiling form = new DrugFiling("", TestData.Leechdom(new object[] { 1001L, "X001", "阿莫西林", "胶囊剂" }), false);
            string id = TestData.Save(form, "阿莫西林胶囊", TestData.Row1, TestData.Row2);

            // After saving, the sheet shows the catalog entry's number and today's date in
            // yyyy-MM-dd form.
            Assert.Equal("X001", TestData.Sheet(form).GetCellFromTag(null, "目录编号").Text);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), TestData.Sheet(form).GetCellFromTag(null, "申报时间").Text);
            Assert.Equal(new object[] { 1001L, "阿莫西林胶囊", DateTime.Today }, TestData.Query("select AK090, 通用名称, 申报时间 from 药品备案表").Rows[0].ItemArray);

            // Reopened by ID with no catalog entry, Load reads the filing back from the database.
            // Row 8 is empty, so only the two saved drug rows are loaded.
            DrugFiling reopened = new DrugFiling(id, null, false);
            TestData.Raise(reopened, "DrugFiling_Load");
            Assert.Equal("阿莫西林胶囊", TestData.Sheet(reopened).GetCellFromTag(null, "通用名称").Text);
            Assert.Equal(new[] { "国药准字H1", "10mg", "2", "国药准字H2", "20mg", "" },
                         new[] { Text(reopened, 6, 0), Text(reopened, 6, 1), Text(reopened, 6, 7), Text(reopened, 7, 0), Text(reopened, 7, 1), Text(reopened, 8, 0) });

            // Saving after an edit replaces the drug rows rather than adding to them: the rows
            // ordered by ID read 10mg then 30mg, with no 20mg left. AK090 keeps 1001, though the
            // reopened form had no entry.
            TestData.Sheet(reopened).Cells.Get(7, 1).Text = "30mg";
            TestData.Raise(reopened, "btnSave_Click");
            Assert.Equal(new[] { "10mg", "30mg" }, TestData.Query("select 规格 from 药品基本信息表 order by ID").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(1001L, TestData.Query("select AK090 from 药品备案表").Rows[0][0]);

            // A form opened with true as its third argument has its 保存 button disabled.
            Assert.False(new DrugFiling(id, null, true).Controls.OfType<Button>().Single(b => b.Text == "保存").Enabled);
        }

        [Fact]
        public void ValidationNamesTheMissingOrWrongField()
        {
            DrugFiling form = new DrugFiling("", null, false);
            // The name is left empty, and the second drug row has an empty 规格 in its second place.
            TestData.Fill(form, "", TestData.Row1, new[] { "国药准字H2", "", "", "瓶", "12", "片" });
            SheetView sheet = TestData.Sheet(form);
            string[] drugFields = TestData.Field<string[]>(form, "m_sDrugFields"), drugNullable = TestData.Field<string[]>(form, "m_sDrugFieldsNullable");
            string errmsg = "";

            // ValidateForm fails on the empty name and puts 通用名称 in its message.
            Assert.False(Global.ValidateForm(sheet, TestData.Field<string[]>(form, "m_sFields"), TestData.Field<string[]>(form, "m_sFieldsNullable"), ref errmsg, null));
            Assert.Contains("通用名称", errmsg);

            // ValidateDrugInfo checks two rows and numbers them from 1 in its message, so the
            // empty 规格 of the second row is reported as 第2条.
            Assert.False(Global.ValidateDrugInfo(ref sheet, drugFields, drugNullable, 2, out errmsg));
            Assert.Contains("第2条药品信息的“规格”", errmsg);

            sheet.Cells.Get(7, 1).Text = "20mg";
            // A 中标价 that is not a number is rejected even though 规格 is now filled.
            sheet.Cells.Get(7, 7).Text = "十元";
            Assert.False(Global.ValidateDrugInfo(ref sheet, drugFields, drugNullable, 2, out errmsg));
            Assert.Contains("“中标价”", errmsg);

            // An empty 中标价 passes, so the field may be blank while a non-number may not.
            sheet.Cells.Get(7, 7).Text = "";
            Assert.True(Global.ValidateDrugInfo(ref sheet, drugFields, drugNullable, 2, out errmsg));
        }

        [Fact]
        public void AlterationRequiresACatalogEntryAndKeepsItWhenEdited()
        {
            TestData.ClearDataDb();
            AlterationFiling form = new AlterationFiling("", null, false);
            // No catalog entry is given, so validation fails and names AK090.
            TestData.Fill(form, "布洛芬", TestData.Row1);
            string errmsg = "";
            Assert.False(Global.ValidateForm(TestData.Sheet(form), TestData.Field<string[]>(form, "m_sFields"), TestData.Field<string[]>(form, "m_sFieldsNullable"), ref errmsg, null));
            Assert.Contains("AK090", errmsg);

            // Saved with a catalog entry, the alteration row stores its ID 1002 as AK090.
            string id = TestData.Save(new AlterationFiling("", TestData.Leechdom(new object[] { 1002L, "X002", "布洛芬", "片剂" }), false), "布洛芬", TestData.Row1);
            DataRow stored = TestData.Query("select * from 药品备案信息变更申报表").Rows[0];
            Assert.Equal(new object[] { 1002L, "申请变更内容值" }, new[] { stored["AK090"], stored["申请变更内容"] });

            // 修改 hands the stored row on as the form's entry.
            DrugFiling edited = new AlterationFiling(id, new ArrayList { stored }, false);
            // Load and Save keep AK090 at 1002 while 通用名称 changes to 布洛芬片.
            TestData.Raise(edited, "DrugFiling_Load");
            TestData.Set(edited, "通用名称", "布洛芬片");
            TestData.Raise(edited, "btnSave_Click");
            Assert.Equal(new object[] { 1002L, "布洛芬片" }, TestData.Query("select AK090, 通用名称 from 药品备案信息变更申报表").Rows[0].ItemArray);
        }

        [Fact]
        public void PriceFilingTakesTwoReferenceDrugs()
        {
            TestData.ClearDataDb();
            // With two catalog rows, the first fills reference 1 and the second reference 2.
            PriceFiling form = new PriceFiling("", TestData.Leechdom(new object[] { 1003L, "Z003", "六味地黄丸", "丸剂" }, new object[] { 1004L, "Z004", "杞菊地黄丸", "丸剂" }), false);
            string id = TestData.Save(form, "复方丸", TestData.Row1);

            Assert.Equal("杞菊地黄丸", TestData.Sheet(form).GetCellFromTag(null, "目录中对比参照目录名称2").Text);
            // The column 复合药/中药软胶囊 is quoted with backticks because its name contains a slash.
            Assert.Equal(new object[] { "Z003", 1003L, "Z004", 1004L, "复合药/中药软胶囊值" },
                         TestData.Query("select 目录中对比参照目录编号1, AK0901, 目录中对比参照目录编号2, AK0902, `复合药/中药软胶囊` from 价格管理药品备案表").Rows[0].ItemArray);

            PriceFiling reopened = new PriceFiling(id, null, false);
            TestData.Raise(reopened, "DrugFiling_Load");
            // Reopened by ID, the form reads the first reference name back from the database.
            Assert.Equal("六味地黄丸", TestData.Sheet(reopened).GetCellFromTag(null, "目录中对比参照目录名称1").Text);
            Assert.Equal("国药准字H1", Text(reopened, 6, 0));
        }

        [Fact]
        public void ManagerFormsListTheFormsOfTheirKind()
        {
            TestData.ClearDataDb();
            TestData.Save(new DrugFiling("", TestData.Leechdom(new object[] { 1001L, "X001", "甲", "" }), false), "甲", TestData.Row1);
            TestData.Save(new DrugFiling("", TestData.Leechdom(new object[] { 1002L, "X002", "乙", "" }), false), "乙", TestData.Row1);
            TestData.Save(new PriceFiling("", TestData.Leechdom(new object[] { 1003L, "Z003", "丙", "" }), false), "丙", TestData.Row1);

            // Each manager form lists only its own kind: two register filings, the one price
            // filing, and no alteration filings.
            Assert.Equal(new[] { "甲", "乙" }, Listed(new TableManagerForm(enumTableType.Register)));
            Assert.Equal(new[] { "丙" }, Listed(new PriceTableManagerForm()));
            Assert.Empty(Listed(new TableManagerForm(enumTableType.Alteration)));
        }

        /// <summary>
        /// Names from the form's only DataGridView, read through the DataTable bound as its
        /// DataSource.
        /// </summary>
        private static string[] Listed(TableManagerForm form)
        {
            DataGridView grid = form.Controls.OfType<DataGridView>().Single();
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["通用名称"].ToString()).ToArray();
        }
    }
}

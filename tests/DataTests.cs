/*
 * Tests DbEntity against the data database. Each test first empties it with TestData.ClearDataDb,
 * then saves filings through the forms. ExportTables is checked by reading the tables it writes
 * into a fresh copy of the template .mdb. DeleteMedicare is checked by what is left in the filing
 * tables and in 药品基本信息表.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using 药品资质备案信息采集;

namespace Tests
{
    public class DataTests
    {
        [Fact]
        public void ExportWritesARowPerSpecificationRowOfEveryForm()
        {
            TestData.ClearDataDb();
            // The name 甲's holds an apostrophe, and the register assertion expects it back
            // unchanged, so the export must carry a quote inside a value. Saving Row1 and Row2
            // gives this filing two specification rows.
            TestData.Save(new DrugFiling("", TestData.Leechdom(new object[] { 1001L, "X001", "阿莫西林", "胶囊剂" }), false), "甲's", TestData.Row1, TestData.Row2);
            TestData.Save(new DrugFiling("", TestData.Leechdom(new object[] { 1002L, "X002", "布洛芬", "片剂" }), false), "乙", TestData.Row1);
            // A price filing given two catalog rows; the export expects 1003 and 1004 as AK0901
            // and AK0902, and 丁 as the second reference name.
            TestData.Save(new PriceFiling("", TestData.Leechdom(new object[] { 1003L, "Z003", "丙", "丸剂" }, new object[] { 1004L, "Z004", "丁", "丸剂" }), false), "丙", TestData.Row2);
            // A catalog row with a DBNull ID and empty strings. Its exported AK0901, AK0902 and
            // reference name come out blank, so the expected line "戊 10mg   " ends in three
            // spaces: string.Join puts an empty string between each pair of the five values.
            TestData.Save(new PriceFiling("", TestData.Leechdom(new object[] { DBNull.Value, "", "", "" }), false), "戊", TestData.Row1);
            TestData.Save(new AlterationFiling("", TestData.Leechdom(new object[] { 1005L, "X005", "己", "片剂" }), false), "己", TestData.Row1, TestData.Row2);
            // Save returns the new filing's ID, which the next line uses to clear its stored
            // AK090.
            string blank = TestData.Save(new AlterationFiling("", TestData.Leechdom(new object[] { 1006L, "X006", "庚", "片剂" }), false), "庚", TestData.Row1);
            // With AK090 null in the source row, the exported 庚 row has an empty Ak090, so its
            // expected line starts with a space.
            TestData.Query("update 药品备案信息变更申报表 set AK090 = null where ID = " + blank);
            string file = Path.GetTempFileName();
            // ExportTables writes into a temporary copy of Data/Template.mdb next to the test
            // binary, so the template itself is never written; the copy is deleted at the end.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Template.mdb"), file, true);

            Assert.True(new DbEntity().ExportTables(file));

            DataTable register = TestData.Query("select Ak090, 通用名称, 规格, 中标价, 发改委定价, 申报时间 from 药品备案表", file);
            // One exported row per specification row: 甲's gives two lines (Row1 priced "2 1.5",
            // Row2 "4 0") and 乙 gives one. The lines are sorted before comparing because the query
            // has no order by.
            Assert.Equal(new[] { "1001 甲's 10mg 2 1.5", "1001 甲's 20mg 4 0", "1002 乙 10mg 2 1.5" },
                         register.Rows.Cast<DataRow>().Select(r => string.Join(" ", r[0], r[1], r[2], r[3], r[4])).OrderBy(s => s));
            // Every exported register row carries today's date as its 申报时间.
            Assert.All(register.Rows.Cast<DataRow>(), r => Assert.Equal(DateTime.Today, r["申报时间"]));
            DataTable price = TestData.Query("select 通用名称, 规格, AK0901, AK0902, 目录中对比参照目录名称2 from 价格管理药品备案表 order by 通用名称", file);
            Assert.Equal(new[] { "丙 20mg 1003 1004 丁", "戊 10mg   " }, price.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            DataTable alteration = TestData.Query("select Ak090, 通用名称, 规格, 申请变更内容 from 药品备案信息变更申报表 order by 通用名称, 规格", file);
            Assert.Equal(new[] { "1005 己 10mg 申请变更内容值", "1005 己 20mg 申请变更内容值", " 庚 10mg 申请变更内容值" }, alteration.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // After the export, every row of each source table in the data database has a DateTime
            // in 导出报盘时间.
            foreach (string table in new[] { "药品备案表", "价格管理药品备案表", "药品备案信息变更申报表" })
            {
                Assert.All(TestData.Query("select 导出报盘时间 from " + table).Rows.Cast<DataRow>(), r => Assert.IsType<DateTime>(r[0]));
            }
            File.Delete(file);
        }

        [Fact]
        public void DeleteMedicareRemovesOneFormOrEveryFormOfItsKind()
        {
            TestData.ClearDataDb();
            string first = TestData.Save(new DrugFiling("", TestData.Leechdom(new object[] { 1001L, "X001", "甲", "" }), false), "甲", TestData.Row1, TestData.Row2);
            string second = TestData.Save(new DrugFiling("", TestData.Leechdom(new object[] { 1002L, "X002", "乙", "" }), false), "乙", TestData.Row1);
            string price = TestData.Save(new PriceFiling("", TestData.Leechdom(new object[] { 1003L, "Z003", "丙", "" }), false), "丙", TestData.Row1);

            // Deleting by ID removes that filing and both of its 药品基本信息表 rows (from Row1 and
            // Row2). Rows of the other register filing (type 0) and of the price filing (type 1)
            // are kept.
            new DbEntity().DeleteMedicare(enumTableType.Register, first);

            Assert.Equal(second, TestData.Query("select ID from 药品备案表").Rows.Cast<DataRow>().Single()[0].ToString());
            Assert.Equal(new[] { "0 " + second, "1 " + price }, TestData.Query("select 所属表类型, 所属表ID from 药品基本信息表 order by 所属表类型")
                                                            .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));

            // An empty ID removes every Register filing and its drug rows; the price filing and
            // its drug row stay.
            new DbEntity().DeleteMedicare(enumTableType.Register, "");

            Assert.Empty(TestData.Query("select * from 药品备案表").Rows);
            Assert.Equal("1", TestData.Query("select 所属表类型 from 药品基本信息表").Rows.Cast<DataRow>().Single()[0].ToString());
            Assert.Single(TestData.Query("select * from 价格管理药品备案表").Rows);
        }
    }
}

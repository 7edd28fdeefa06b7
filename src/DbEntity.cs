/*
 * Moves drug filing records out of the local Access database Data\Data.mdb under the program
 * folder, either by deleting them or by copying them into a separate export database. Each record
 * lives in one of three parent tables chosen by an enumTableType value. Its detail rows live in
 * 药品基本信息表, linked back by 所属表ID (the parent's ID) and 所属表类型 (the enum's integer value).
 * ExportTables walks all three parent tables, loads each parent's detail rows through
 * getTableBaseInfo, and passes both to InsertExportTable, which writes one flattened row per
 * detail row. Every method opens its own OleDb connection and builds SQL text with string.Format.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// Holds no state, because each call builds its own AccessDbClass and connection, so an
    /// instance can be created per operation as MainForm does.
    /// </summary>
    class DbEntity
    {
        /// <summary>
        /// 删除表记录
        /// </summary>
        /// <param name="tableType">表类型。备案表，变更表等</param>
        /// <param name="id">删除的表所属的ID</param>
        public void DeleteMedicare(enumTableType tableType, string id)
        {
            // Register and PriceManager map to their own tables, and any other enum value is
            // treated as the change-report table.
            string strTableName;
            switch (tableType)
            {
                case enumTableType.Register:
                    strTableName = "药品备案表";
                    break;
                case enumTableType.PriceManager:
                    strTableName = "价格管理药品备案表";
                    break;
                default:
                    strTableName = "药品备案信息变更申报表";
                    break;
            }

            // The path is resolved against the application base directory, not the working
            // directory, so the database must sit in a Data subfolder beside the executable.
            string strDbConn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\Data.mdb");
            AccessDbClass dbClass = new AccessDbClass(strDbConn, "");

            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();

                string strSQL;

                //先删除药品基本信息表
                if (id == "")
                {
                    // An empty id deletes every detail row of this table type, not just the rows
                    // of one record.
                    strSQL = string.Format("delete from 药品基本信息表 where 所属表类型={0}", (int)tableType);
                }
                else
                {
                    // id is placed in the SQL unquoted, so it must be the numeric ID text of a
                    // parent row.
                    strSQL = string.Format("delete from 药品基本信息表 where 所属表ID={0} and 所属表类型={1}", id, (int)tableType);
                }
                // Detail rows are deleted first, so no detail row is left whose 所属表ID names a
                // parent that is already gone.
                dbClass.ExecuteSQLNonquery(conn, strSQL);

                if (id == "")
                {
                    // As in the first step, an empty id clears the whole parent table.
                    strSQL = string.Format("delete from {0}", strTableName);
                }
                else
                {
                    strSQL = string.Format("delete from {0} where ID={1} ", strTableName, id);
                }

                dbClass.ExecuteSQLNonquery(conn, strSQL);
            }
        }

        /// <summary>
        /// Returns true after all three parent tables have been copied, or false as soon as one
        /// parent row has no detail rows. The caller must first place a copy of Template.mdb at
        /// exportFileName, because only inserts are issued against it. Rows already written and
        /// flags already reset before an early return stay as they are.
        /// </summary>
        public bool ExportTables(string exportFileName)
        {
            string strDbConn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\Data.mdb");
            AccessDbClass dbClass = new AccessDbClass(strDbConn, "");

            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                // This connection serves the parent-table reads and the flag updates, while detail
                // rows are read on separate connections inside getTableBaseInfo.
                conn.Open();
                //先导出主表数据，然后导出药品基本信息表
                for (int i = 0; i < 3; ++i)
                {
                    string strTableName = "";
                    // The loop index 0, 1, 2 is cast straight to enumTableType, so this depends on
                    // the three table types having those underlying values.
                    enumTableType tableType = (enumTableType)i;
                    switch (tableType)
                    {
                        case enumTableType.Register:
                            strTableName = "药品备案表";
                            break;
                        case enumTableType.PriceManager:
                            strTableName = "价格管理药品备案表";
                            break;
                        default:
                            strTableName = "药品备案信息变更申报表";
                            break;
                    }

                    // The whole parent table is exported, whatever its 导出报盘标志 values are.
                    string strSQL = string.Format("select * from {0} ", strTableName);
                    DataTable tableInfo = dbClass.SelectToDataTable(conn, strSQL);

                    for (int row = 0; row < tableInfo.Rows.Count; ++row)
                    {
                        // The ID is read as text and spliced into SQL; parent ID 5 of type value 1
                        // gives "所属表ID=5 and 所属表类型=1".
                        DataTable tableBaseInfo = getTableBaseInfo(tableType, tableInfo.Rows[row]["ID"].ToString());

                        // A parent with zero detail rows would produce no output row, so export
                        // stops here with a message naming the table rather than dropping that
                        // record.
                        if (tableBaseInfo.Rows.Count == 0)
                        {
                            MessageBox.Show(strTableName + "必须填写至少一条药品信息才能导出报盘!");
                            return false;
                        }
                        else
                        {
                            // Reopens the export file for every parent row, and each call appends
                            // one row per detail row.
                            InsertExportTable(exportFileName, tableType, tableInfo.Rows[row], tableBaseInfo);
                        }
                    }

                    // Runs only after every row of this table was written, and affects all rows of
                    // the table: 导出报盘标志 becomes false and 导出报盘时间 the database's current time from
                    // Access now().
                    strSQL = string.Format("update {0} set 导出报盘标志=false, 导出报盘时间=now()", strTableName);
                    dbClass.ExecuteSQLNonquery(conn, strSQL);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns all detail rows of one parent, matched on both the owner ID and the table type's
        /// integer value, so equal IDs in different parent tables stay apart.
        /// </summary>
        private DataTable getTableBaseInfo(enumTableType tableType, string ownerId)
        {
            DataTable result;

            string strDbConn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\Data.mdb");
            AccessDbClass dbClass = new AccessDbClass(strDbConn, "");

            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();
                string strSQL = string.Format("select * from 药品基本信息表 where 所属表ID={0} and 所属表类型={1}", ownerId, (int)tableType);
                result = dbClass.SelectToDataTable(conn, strSQL);
            }

            return result;
        }

        /// <summary>
        /// Writes one row per row of tableBaseInfo into the export table named like the parent
        /// table, copying the parent's fields into each. For a parent with three detail rows, three
        /// rows are inserted that differ only in approval number, specification, packaging, fill,
        /// unit and prices.
        /// </summary>
        private void InsertExportTable(string exportFileName, enumTableType tableType, DataRow tableInfo, DataTable tableBaseInfo)
        {
            // Targets the export file, not Data.mdb, so the table names used here must exist in
            // the template copied there.
            AccessDbClass dbClass = new AccessDbClass(exportFileName, "");

            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();

                string strSQL = "";

                for (int i = 0; i < tableBaseInfo.Rows.Count; ++i)
                {
                    // The switch sits inside the loop, so strSQL is rebuilt from its template and
                    // overwritten on every pass.
                    switch (tableType)
                    {
                        case enumTableType.Register:
                            
                            // Unquoted slots ({0}, {21}, {24}, {25}) receive a bare number, the
                            // literal null or a cdate(...) expression. All other slots, the three
                            // prices included, are wrapped in single quotes as text.
                            strSQL = @"insert into 药品备案表 (Ak090, 目录编号, 目录名称, 目录剂型, 通用名称, 商品名称, 剂型, 药品批准文号, 规格, 包材, 装量, 单位, 药品生产企业名称, 
中标价, 中标零售价, 发改委定价, 药品适应症, 药品用法用量, 药品申报企业名称, 申报人姓名, 申报人联系电话, 申报时间, 市医保中心经办人姓名, 
市医保中心经办人联系方式, 接收时间, 备案生效时间)
values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', 
'{16}', '{17}', '{18}', '{19}', '{20}', {21}, '{22}', '{23}', {24}, {25} )";

                            // A blank Ak090 becomes the SQL keyword null, and otherwise its value
                            // goes in as it is. Dates follow the same rule: a blank 申报时间 gives
                            // null, and a filled one gives cdate('<its text>') so that Access
                            // parses the date. Text fields pass through Global.EscapeString before
                            // they go inside quotes.
                            strSQL = string.Format(strSQL,   //0
                                                            tableInfo["Ak090"].ToString().Trim() == "" ? "null" : tableInfo["Ak090"],  //1
                                                            Global.EscapeString(tableInfo["目录编号"].ToString()),   //2
                                                            Global.EscapeString(tableInfo["目录名称"].ToString()),   //3
                                                            Global.EscapeString(tableInfo["目录剂型"].ToString()),   //4
                                                            Global.EscapeString(tableInfo["通用名称"].ToString()),   //5
                                                            Global.EscapeString(tableInfo["商品名称"].ToString()),   //6
                                                            Global.EscapeString(tableInfo["剂型"].ToString()),   //7
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["药品批准文号"].ToString()),   //8
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["规格"].ToString()),   //9
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["包材"].ToString()),   //10
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["装量"].ToString()),   //11
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["单位"].ToString()),   //12
                                                            Global.EscapeString(tableInfo["药品生产企业名称"].ToString()),   //13

                                                            tableBaseInfo.Rows[i]["中标价"],   //14
                                                            tableBaseInfo.Rows[i]["中标零售价"],   //15
                                                            tableBaseInfo.Rows[i]["发改委定价"],   //16

                                                            Global.EscapeString(tableInfo["药品适应症"].ToString()),   //17
                                                            Global.EscapeString(tableInfo["药品用法用量"].ToString()),   //18
                                                            Global.EscapeString(tableInfo["药品申报企业名称"].ToString()),   //19
                                                            Global.EscapeString(tableInfo["申报人姓名"].ToString()),   //20
                                                            Global.EscapeString(tableInfo["申报人联系电话"].ToString()),   //21
                                                            tableInfo["申报时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["申报时间"]),   //22
                                                            Global.EscapeString(tableInfo["市医保中心经办人姓名"].ToString()),   //23
                                                            Global.EscapeString(tableInfo["市医保中心经办人联系方式"].ToString()),   //24
                                                            tableInfo["接收时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["接收时间"]),   //25
                                                            tableInfo["备案生效时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["备案生效时间"])   //26
                                );
                            break;
                        case enumTableType.PriceManager:
                            // The column 复合药/中药软胶囊 is wrapped in backticks because its name
                            // contains a slash. The unquoted slots here are {16} and {20} for
                            // AK0901 and AK0902, and {26}, {29} and {30} for the three dates.
                            strSQL = @"insert into 价格管理药品备案表 (`复合药/中药软胶囊`, 通用名称, 商品名称, 剂型, 药品批准文号, 规格, 包材, 装量, 单位, 药品生产企业名称, 
中标价, 中标零售价, 发改委定价, 目录中对比参照目录编号1, 目录中对比参照目录名称1, 目录中对比参照目录剂型1, AK0901, 
目录中对比参照目录编号2, 目录中对比参照目录名称2, 目录中对比参照目录剂型2, AK0902, 药品适应症, 药品用法用量, 药品申报企业名称, 申报人姓名, 
申报人联系电话, 申报时间, 市医保中心经办人姓名, 市医保中心经办人联系方式, 接收时间, 备案生效时间)
values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', 
{16}, '{17}', '{18}', '{19}', {20}, '{21}', '{22}', '{23}', '{24}', '{25}', {26}, '{27}', '{28}', {29}, {30} )";

                            // Unlike the other two branches, 中标价 passes through
                            // Global.EscapeString here. AK0901 and AK0902 become null when blank.
                            strSQL = string.Format(strSQL,  //0
                                                            Global.EscapeString(tableInfo["复合药/中药软胶囊"].ToString()),   //1
                                                            Global.EscapeString(tableInfo["通用名称"].ToString()),   //2
                                                            Global.EscapeString(tableInfo["商品名称"].ToString()),   //3
                                                            Global.EscapeString(tableInfo["剂型"].ToString()),   //4
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["药品批准文号"].ToString()),   //5
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["规格"].ToString()),   //6
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["包材"].ToString()),   //7
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["装量"].ToString()),   //8
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["单位"].ToString()),   //9
                                                            Global.EscapeString(tableInfo["药品生产企业名称"].ToString()),   //10

                                                            Global.EscapeString(tableBaseInfo.Rows[i]["中标价"].ToString()),   //11
                                                            tableBaseInfo.Rows[i]["中标零售价"],   //12
                                                            tableBaseInfo.Rows[i]["发改委定价"],   //13
                                                            Global.EscapeString(tableInfo["目录中对比参照目录编号1"].ToString()),   //14
                                                            Global.EscapeString(tableInfo["目录中对比参照目录名称1"].ToString()),   //15
                                                            Global.EscapeString(tableInfo["目录中对比参照目录剂型1"].ToString()),   //16
                                                            tableInfo["AK0901"].ToString().Trim() == "" ? "null" : tableInfo["AK0901"],  //17
                                                            Global.EscapeString(tableInfo["目录中对比参照目录编号2"].ToString()),   //18
                                                            Global.EscapeString(tableInfo["目录中对比参照目录名称2"].ToString()),   //19
                                                            Global.EscapeString(tableInfo["目录中对比参照目录剂型2"].ToString()),   //20
                                                            tableInfo["AK0902"].ToString().Trim() == "" ? "null" : tableInfo["AK0902"],   //21

                                                            Global.EscapeString(tableInfo["药品适应症"].ToString()),   //22
                                                            Global.EscapeString(tableInfo["药品用法用量"].ToString()),   //23
                                                            Global.EscapeString(tableInfo["药品申报企业名称"].ToString()),   //24
                                                            Global.EscapeString(tableInfo["申报人姓名"].ToString()),   //25
                                                            Global.EscapeString(tableInfo["申报人联系电话"].ToString()),   //26
                                                            tableInfo["申报时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["申报时间"]),   //27
                                                            Global.EscapeString(tableInfo["市医保中心经办人姓名"].ToString()),   //28
                                                            Global.EscapeString(tableInfo["市医保中心经办人联系方式"].ToString()),   //29
                                                            tableInfo["接收时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["接收时间"]),   //30
                                                            tableInfo["备案生效时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["备案生效时间"])   //31
                                );
                            break;
                        default:
                            // Same shape as the Register insert, with 申请变更内容 in place of
                            // indication and usage. The unquoted slots are {0} for Ak090 and {20},
                            // {23} and {24} for the dates.
                            strSQL = @"insert into 药品备案信息变更申报表 (Ak090, 目录编号, 目录名称, 目录剂型, 通用名称, 商品名称, 剂型, 药品批准文号, 规格, 包材, 装量, 单位, 药品生产企业名称, 
中标价, 中标零售价, 发改委定价, 申请变更内容, 药品申报企业名称, 申报人姓名, 申报人联系电话, 申报时间, 市医保中心经办人姓名, 
市医保中心经办人联系方式, 接收时间, 备案生效时间)
values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', 
'{16}', '{17}', '{18}', '{19}', {20}, '{21}', '{22}', {23}, {24} )";

                            // string.Format fills placeholders by position, so the argument order
                            // must match the column list exactly, and adding a column means adding
                            // a placeholder and an argument at the same index.
                            strSQL = string.Format(strSQL,   //0
                                                            tableInfo["Ak090"].ToString().Trim() == "" ? "null" : tableInfo["Ak090"],  //1
                                                            Global.EscapeString(tableInfo["目录编号"].ToString()),   //2
                                                            Global.EscapeString(tableInfo["目录名称"].ToString()),   //3
                                                            Global.EscapeString(tableInfo["目录剂型"].ToString()),   //4
                                                            Global.EscapeString(tableInfo["通用名称"].ToString()),   //5
                                                            Global.EscapeString(tableInfo["商品名称"].ToString()),   //6
                                                            Global.EscapeString(tableInfo["剂型"].ToString()),   //7
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["药品批准文号"].ToString()),   //8
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["规格"].ToString()),   //9
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["包材"].ToString()),   //10
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["装量"].ToString()),   //11
                                                            Global.EscapeString(tableBaseInfo.Rows[i]["单位"].ToString()),   //12
                                                            Global.EscapeString(tableInfo["药品生产企业名称"].ToString()),   //13

                                                            tableBaseInfo.Rows[i]["中标价"],   //14
                                                            tableBaseInfo.Rows[i]["中标零售价"],   //15
                                                            tableBaseInfo.Rows[i]["发改委定价"],   //16
                                                            Global.EscapeString(tableInfo["申请变更内容"].ToString()),   //17
                                                            Global.EscapeString(tableInfo["药品申报企业名称"].ToString()),   //18
                                                            Global.EscapeString(tableInfo["申报人姓名"].ToString()),   //19
                                                            Global.EscapeString(tableInfo["申报人联系电话"].ToString()),   //20
                                                            tableInfo["申报时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["申报时间"]),   //21
                                                            Global.EscapeString(tableInfo["市医保中心经办人姓名"].ToString()),   //22
                                                            Global.EscapeString(tableInfo["市医保中心经办人联系方式"].ToString()),   //23
                                                            tableInfo["接收时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["接收时间"]),   //24
                                                            tableInfo["备案生效时间"].ToString().Trim() == "" ? "null" : string.Format("cdate('{0}')", tableInfo["备案生效时间"])   //25
                                );
                            break;
                    }

                    // An exception from this insert propagates out of ExportTables to its caller.
                    dbClass.ExecuteSQLNonquery(conn, strSQL);
                }
            }
        }
    }
}

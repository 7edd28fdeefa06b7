using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using FarPoint.Win.Spread;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// The entry logic shared by the three forms. A form's fields are the cells tagged with their
    /// names; its specification rows lie between the rows tagged DrugBegin and DrugEnd, each field
    /// in the column of the DrugBegin row's cell with that tag. Leechdom holds the 药品目录 rows
    /// chosen for the form.
    /// </summary>
    static class Global
    {
        public static readonly string DataDbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\Data.mdb");

        private static readonly string[] PriceFields = { "中标价", "中标零售价", "发改委定价" };

        private static readonly string[] LeechdomColumns = { "目录编号", "目录名称", "目录剂型" };

        /// <summary>
        /// Tab stops only at the cells a user fills in: unlocked field cells and specification cells.
        /// </summary>
        public static void SetTabStop(ref SheetView sheet)
        {
            int begin = FindRow(sheet, "DrugBegin"), end = FindRow(sheet, "DrugEnd");
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    Cell cell = sheet.Cells.Get(row, col);
                    cell.TabStop = !cell.Locked && (cell.Tag != null || (row > begin && row < end));
                }
            }
        }

        /// <summary>
        /// Puts the catalog entries into the 目录 cells: the first entry for Register and Alteration,
        /// the first two into reference drugs 1 and 2 for PriceManager.
        /// </summary>
        public static void BindLeechdom(ref SheetView sheet, enumTableType type, ArrayList leechdom)
        {
            if (leechdom == null)
            {
                return;
            }
            int count = type == enumTableType.PriceManager ? 2 : 1;
            for (int i = 0; i < leechdom.Count && i < count; i++)
            {
                foreach (string column in LeechdomColumns)
                {
                    string tag = type == enumTableType.PriceManager ? "目录中对比参照" + column + (i + 1) : column;
                    Cell cell = sheet.GetCellFromTag(null, tag);
                    object value = EntryValue((DataRow)leechdom[i], column);
                    if (cell != null && value != null)
                    {
                        cell.Text = Convert.ToString(value);
                    }
                }
            }
        }

        /// <summary>Every field outside the nullable list must have a value.</summary>
        public static bool ValidateForm(SheetView sheet, string[] fields, string[] nullable, ref string errmsg, ArrayList leechdom)
        {
            foreach (string field in fields)
            {
                if (Array.IndexOf(nullable, field) < 0 && Convert.ToString(FieldValue(sheet, field, leechdom)).Trim() == "")
                {
                    errmsg = string.Format("“{0}”不能为空", field);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each specification row that is not wholly empty must fill every field outside the nullable
        /// list, and a filled price must be a number. The first skip drug fields are not on the sheet.
        /// </summary>
        public static bool ValidateDrugInfo(ref SheetView sheet, string[] drugFields, string[] nullable, int skip, out string errmsg)
        {
            errmsg = "";
            List<string[]> rows = ReadDrugRows(sheet, drugFields, skip);
            for (int number = 1; number <= rows.Count; number++)
            {
                string[] texts = rows[number - 1];
                for (int i = skip; texts != null && i < drugFields.Length; i++)
                {
                    double price;
                    if (texts[i] == "" && Array.IndexOf(nullable, drugFields[i]) < 0)
                    {
                        errmsg = string.Format("第{0}条药品信息的“{1}”不能为空", number, drugFields[i]);
                        return false;
                    }
                    if (texts[i] != "" && Array.IndexOf(PriceFields, drugFields[i]) >= 0 && !double.TryParse(texts[i], out price))
                    {
                        errmsg = string.Format("第{0}条药品信息的“{1}”必须是数字", number, drugFields[i]);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts the form (id comes back) or updates the form with id, then replaces its
        /// specification rows by the sheet's non-empty ones. A field with no cell and no entry value
        /// keeps what the table holds.
        /// </summary>
        public static void SaveData(ref SheetView sheet, ref string id, enumTableType type, string tableName, string[] fields, string[] nullable,
                                    string drugTableName, string[] drugFields, string[] drugNullable, int skip, ArrayList leechdom)
        {
            AccessDbClass dbClass = new AccessDbClass(DataDbPath, "");
            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();
                List<string> names = new List<string>();
                List<object> values = new List<object>();
                foreach (string field in fields)
                {
                    object value = FieldValue(sheet, field, leechdom);
                    if (value != null)
                    {
                        names.Add(field);
                        values.Add(value);
                    }
                }
                if (string.IsNullOrEmpty(id))
                {
                    dbClass.ExecuteSQLNonquery(conn, InsertSQL(tableName, names), values.ToArray());
                    id = dbClass.SelectToDataTable(conn, string.Format("select max(ID) from {0}", tableName)).Rows[0][0].ToString();
                }
                else
                {
                    values.Add(Convert.ToInt32(id));
                    dbClass.ExecuteSQLNonquery(conn, string.Format("update {0} set `{1}`=? where ID=?", tableName, string.Join("`=?, `", names)), values.ToArray());
                }

                dbClass.ExecuteSQLNonquery(conn, string.Format("delete from {0} where 所属表ID=? and 所属表类型=?", drugTableName), Convert.ToInt32(id), (int)type);
                foreach (string[] texts in ReadDrugRows(sheet, drugFields, skip))
                {
                    // Empty cells are left out, so their columns take the table's defaults.
                    names = new List<string> { drugFields[0], drugFields[1] };
                    values = new List<object> { Convert.ToInt32(id), (int)type };
                    for (int i = skip; texts != null && i < drugFields.Length; i++)
                    {
                        if (texts[i] != "")
                        {
                            names.Add(drugFields[i]);
                            values.Add(texts[i]);
                        }
                    }
                    if (texts != null)
                    {
                        dbClass.ExecuteSQLNonquery(conn, InsertSQL(drugTableName, names), values.ToArray());
                    }
                }
            }
        }

        /// <summary>For a non-empty id, puts the stored form and its specification rows on the sheet.</summary>
        public static void LoadAndBind(ref SheetView sheet, enumTableType type, string tableName, string drugTableName, string id, ArrayList leechdom,
                                       string[] fields, string[] drugFields, int skip)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            AccessDbClass dbClass = new AccessDbClass(DataDbPath, "");
            using (OleDbConnection conn = new OleDbConnection(dbClass.ConnString))
            {
                conn.Open();
                DataTable form = dbClass.SelectToDataTable(conn, string.Format("select * from {0} where ID=?", tableName), Convert.ToInt32(id));
                foreach (string field in fields)
                {
                    Cell cell = sheet.GetCellFromTag(null, field);
                    if (cell != null && form.Rows.Count > 0)
                    {
                        cell.Value = form.Rows[0][field] is DBNull ? null : form.Rows[0][field];
                    }
                }

                DataTable drugs = dbClass.SelectToDataTable(conn, string.Format("select * from {0} where 所属表ID=? and 所属表类型=? order by ID", drugTableName),
                                                            Convert.ToInt32(id), (int)type);
                int begin = FindRow(sheet, "DrugBegin"), end = FindRow(sheet, "DrugEnd");
                for (int row = 0; row < drugs.Rows.Count && begin + 1 + row < end; row++)
                {
                    for (int i = skip; i < drugFields.Length; i++)
                    {
                        object value = drugs.Rows[row][drugFields[i]];
                        sheet.Cells.Get(begin + 1 + row, FindColumn(sheet, begin, drugFields[i])).Value = value is DBNull ? null : value;
                    }
                }
            }
        }

        /// <summary>Makes text safe inside a single-quoted SQL literal.</summary>
        public static string EscapeString(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>
        /// A field's value: its cell's (DBNull when empty), else the matching entry's, else null.
        /// </summary>
        private static object FieldValue(SheetView sheet, string field, ArrayList leechdom)
        {
            Cell cell = sheet.GetCellFromTag(null, field);
            if (cell != null)
            {
                return cell.Text.Trim() == "" ? DBNull.Value : cell.Value;
            }
            if (leechdom == null || leechdom.Count == 0)
            {
                return null;
            }
            // A form's own stored row carries the field itself; AK0901 and AK0902 are the AK090 of
            // the first and second catalog entry.
            object value = EntryValue((DataRow)leechdom[0], field);
            int index = field.StartsWith("AK090") && field.Length == 6 ? field[5] - '1' : 0;
            if (value == null && index < leechdom.Count)
            {
                value = EntryValue((DataRow)leechdom[index], field.Substring(0, 5));
            }
            return value;
        }

        private static object EntryValue(DataRow entry, string column)
        {
            return entry.Table.Columns.Contains(column) ? entry[column] : null;
        }

        private static string InsertSQL(string tableName, List<string> names)
        {
            return string.Format("insert into {0} (`{1}`) values ({2})", tableName, string.Join("`, `", names),
                                 string.Join(", ", names.ConvertAll(name => "?")));
        }

        private static int FindRow(SheetView sheet, string tag)
        {
            for (int row = 0; row < sheet.RowCount; row++)
            {
                if (Equals(sheet.Rows.Get(row).Tag, tag))
                {
                    return row;
                }
            }
            return -1;
        }

        private static int FindColumn(SheetView sheet, int row, string tag)
        {
            for (int col = 0; col < sheet.ColumnCount; col++)
            {
                if (Equals(sheet.Cells.Get(row, col).Tag, tag))
                {
                    return col;
                }
            }
            return -1;
        }

        /// <summary>The trimmed texts of each specification row, indexed like drugFields; null for a wholly empty row.</summary>
        private static List<string[]> ReadDrugRows(SheetView sheet, string[] drugFields, int skip)
        {
            List<string[]> rows = new List<string[]>();
            int begin = FindRow(sheet, "DrugBegin"), end = FindRow(sheet, "DrugEnd");
            for (int row = begin + 1; row < end; row++)
            {
                string[] texts = new string[drugFields.Length];
                bool empty = true;
                for (int i = skip; i < drugFields.Length; i++)
                {
                    texts[i] = sheet.Cells.Get(row, FindColumn(sheet, begin, drugFields[i])).Text.Trim();
                    empty = empty && texts[i] == "";
                }
                rows.Add(empty ? null : texts);
            }
            return rows;
        }
    }
}

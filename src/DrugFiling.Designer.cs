namespace 药品资质备案信息采集
{
    partial class DrugFiling
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static FarPoint.Win.ComplexBorder SideBorder(FarPoint.Win.ComplexBorderSideStyle style)
        {
            return new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(style));
        }

        private static FarPoint.Win.ComplexBorder SideBorder(FarPoint.Win.ComplexBorderSideStyle left, FarPoint.Win.ComplexBorderSideStyle top,
                                                             FarPoint.Win.ComplexBorderSideStyle right, FarPoint.Win.ComplexBorderSideStyle bottom)
        {
            return new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(left), new FarPoint.Win.ComplexBorderSide(top),
                                                  new FarPoint.Win.ComplexBorderSide(right), new FarPoint.Win.ComplexBorderSide(bottom));
        }

        private static FarPoint.Win.LineBorder FrameBorder()
        {
            return new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
        }

        private static System.Drawing.Font CellFont()
        {
            return new System.Drawing.Font("宋体", 11F);
        }

        //标题行
        protected static void SetTitleRow(FarPoint.Win.Spread.Cells cells, int row, string text, FarPoint.Win.ComplexBorderSideStyle bottom)
        {
            FarPoint.Win.ComplexBorderSideStyle none = FarPoint.Win.ComplexBorderSideStyle.None;
            FarPoint.Win.ComplexBorderSideStyle thin = FarPoint.Win.ComplexBorderSideStyle.ThinLine;
            FarPoint.Win.Spread.Cell cell = cells.Get(row, 0);
            cell.Border = SideBorder(thin, none, none, bottom);
            cell.ColumnSpan = 12;
            cell.Font = new System.Drawing.Font("宋体", 18F);
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.Value = text;
            for (int col = 1; col <= 5; col++)
            {
                cells.Get(row, col).Border = col == 5 ? SideBorder(none, none, thin, bottom) : SideBorder(none, none, none, bottom);
                if (col != 2)
                {
                    cells.Get(row, col).Font = CellFont();
                }
            }
            for (int col = 6; col <= 9; col++)
            {
                cells.Get(row, col).Font = CellFont();
            }
        }

        //只读的说明单元格
        protected static FarPoint.Win.Spread.Cell SetLabel(FarPoint.Win.Spread.Cells cells, int row, int col, string text)
        {
            FarPoint.Win.Spread.Cell cell = cells.Get(row, col);
            cell.Border = FrameBorder();
            cell.Font = CellFont();
            cell.Locked = true;
            cell.TabStop = false;
            cell.Value = text;
            return cell;
        }

        private static void SetFramed(FarPoint.Win.Spread.Cells cells, int row, int col)
        {
            FarPoint.Win.Spread.Cell cell = cells.Get(row, col);
            cell.Border = FrameBorder();
            cell.Font = CellFont();
        }

        //输入单元格
        protected static FarPoint.Win.Spread.Cell SetInput(FarPoint.Win.Spread.Cells cells, int row, int col, int span, string tag)
        {
            FarPoint.Win.Spread.Cell cell = cells.Get(row, col);
            cell.Border = FrameBorder();
            cell.ColumnSpan = span;
            cell.Font = CellFont();
            cell.Tag = tag;
            return cell;
        }

        protected static void SetMemo(FarPoint.Win.Spread.Cells cells, int row, string tag, int maxLength)
        {
            SetLabel(cells, row, 0, tag);
            FarPoint.Win.Spread.CellType.TextCellType memoCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            memoCellType.MaxLength = maxLength;
            memoCellType.Multiline = true;
            memoCellType.WordWrap = true;
            FarPoint.Win.Spread.Cell cell = cells.Get(row, 1);
            cell.Border = FrameBorder();
            cell.CellType = memoCellType;
            cell.ColumnSpan = 8;
            cell.Font = CellFont();
            cell.Tag = tag;
            for (int col = 3; col <= 7; col++)
            {
                SetFramed(cells, row, col);
            }
            cells.Get(row, 8).Font = CellFont();
            cells.Get(row, 9).Font = CellFont();
        }

        private static void SetCaption(FarPoint.Win.Spread.Cells cells, int row, int col, string text)
        {
            FarPoint.Win.Spread.Cell cell = cells.Get(row, col);
            cell.Border = SideBorder(FarPoint.Win.ComplexBorderSideStyle.ThinLine, FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                                     FarPoint.Win.ComplexBorderSideStyle.None, FarPoint.Win.ComplexBorderSideStyle.ThinLine);
            cell.Font = CellFont();
            cell.Locked = true;
            cell.Value = text;
        }

        private static FarPoint.Win.Spread.Cell SetEntry(FarPoint.Win.Spread.Cells cells, int row, int col)
        {
            FarPoint.Win.Spread.Cell cell = cells.Get(row, col);
            cell.Border = SideBorder(FarPoint.Win.ComplexBorderSideStyle.None, FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                                     FarPoint.Win.ComplexBorderSideStyle.ThinLine, FarPoint.Win.ComplexBorderSideStyle.ThinLine);
            return cell;
        }

        private static FarPoint.Win.Spread.CellType.DateTimeCellType CreateDateCellType(System.ComponentModel.ComponentResourceManager resources,
                                                                                        string calendarKey, System.DateTime defaultValue)
        {
            FarPoint.Win.Spread.CellType.DateTimeCellType dateCellType = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            dateCellType.Calendar = (System.Globalization.Calendar)resources.GetObject(calendarKey);
            dateCellType.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateCellType.DateDefault = defaultValue;
            dateCellType.DateSeparator = "-";
            dateCellType.DropDownButton = true;
            dateCellType.MaximumTime = System.TimeSpan.Parse("23:59:59.9999999");
            dateCellType.SimpleEdit = true;
            dateCellType.TimeDefault = defaultValue;
            return dateCellType;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugFiling));
            FarPoint.Win.ComplexBorderSideStyle none = FarPoint.Win.ComplexBorderSideStyle.None;
            FarPoint.Win.ComplexBorderSideStyle thin = FarPoint.Win.ComplexBorderSideStyle.ThinLine;
            FarPoint.Win.Spread.Cell cell;
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 药品备案表, Row 0, Column 0, 北京市基本医疗保险、工伤保险和生育保险";
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.ClipboardPasteToFill = true;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpSpread1.EditModePermanent = true;
            this.fpSpread1.EditModeReplace = true;
            this.fpSpread1.EnableCrossSheetReference = false;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.MoveActiveOnFocus = false;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(1018, 650);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripInsertTab = false;
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditError += new FarPoint.Win.Spread.EditErrorEventHandler(this.fpSpread1_EditError);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "药品备案表";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 12;
            this.fpSpread1_Sheet1.RowCount = 23;
            this.fpSpread1_Sheet1.AllowNoteEdit = false;
            this.fpSpread1_Sheet1.AllowTableCorner = true;
            this.fpSpread1_Sheet1.AutoCalculation = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.AutoSortFrozenRows = false;
            this.fpSpread1_Sheet1.AutoSortTrailingFrozenRows = false;
            this.fpSpread1_Sheet1.AutoUpdateNotes = false;
            FarPoint.Win.Spread.Cells cells = this.fpSpread1_Sheet1.Cells;

            SetTitleRow(cells, 0, "北京市基本医疗保险、工伤保险和生育保险", none);
            SetTitleRow(cells, 1, "药品备案表", thin);

            //目录信息
            SetLabel(cells, 2, 0, "目录编号");
            cell = cells.Get(2, 1);
            cell.Border = FrameBorder();
            cell.CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            cell.ColumnSpan = 4;
            cell.Font = CellFont();
            cell.NoteIndicatorColor = System.Drawing.Color.Blue;
            cell.Tag = "目录编号";
            SetFramed(cells, 2, 3);
            SetFramed(cells, 2, 4);
            SetLabel(cells, 2, 5, "通用名称");
            SetInput(cells, 2, 6, 3, "通用名称").NoteIndicatorColor = System.Drawing.Color.Blue;
            SetFramed(cells, 2, 7);
            cells.Get(2, 8).Font = CellFont();
            FarPoint.Win.Spread.CellType.RichTextCellType noteCellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
            noteCellType.Multiline = true;
            noteCellType.WordWrap = true;
            cell = cells.Get(2, 9);
            cell.CellType = noteCellType;
            cell.ColumnSpan = 3;
            cell.Font = CellFont();
            cell.ForeColor = System.Drawing.Color.DarkCyan;
            cell.Locked = true;
            cell.RowSpan = 21;
            cell.Value = resources.GetString("resource.Value");
            cells.Get(2, 10).Value = "1、“目录编号”西药填写“X……”，中成药填写“Z……”，民族药填写“M……”。";

            SetLabel(cells, 3, 0, "目录名称");
            SetInput(cells, 3, 1, 4, "目录名称");
            SetFramed(cells, 3, 3);
            SetFramed(cells, 3, 4);
            SetLabel(cells, 3, 5, "商品名称");
            SetInput(cells, 3, 6, 3, "商品名称").NoteIndicatorColor = System.Drawing.Color.Blue;
            SetFramed(cells, 3, 7);
            cells.Get(3, 8).Font = CellFont();
            cells.Get(3, 9).Font = CellFont();

            SetLabel(cells, 4, 0, "目录剂型");
            SetInput(cells, 4, 1, 4, "目录剂型");
            SetFramed(cells, 4, 3);
            SetFramed(cells, 4, 4);
            SetLabel(cells, 4, 5, "剂型");
            SetInput(cells, 4, 6, 3, "剂型");
            SetFramed(cells, 4, 7);
            cells.Get(4, 8).Font = CellFont();
            cells.Get(4, 9).Font = CellFont();

            //药品规格表头
            SetLabel(cells, 5, 0, "药品批准文号").Tag = "药品批准文号";
            cell = SetLabel(cells, 5, 1, "规格");
            cell.ColumnSpan = 2;
            cell.Tag = "规格";
            SetLabel(cells, 5, 3, "包材").Tag = "包材";
            SetLabel(cells, 5, 4, "装量").Tag = "装量";
            SetLabel(cells, 5, 5, "单位").Tag = "单位";
            SetLabel(cells, 5, 6, "发改委定价").Tag = "发改委定价";
            SetLabel(cells, 5, 7, "中标价").Tag = "中标价";
            SetLabel(cells, 5, 8, "中标零售价").Tag = "中标零售价";
            cells.Get(5, 9).Font = CellFont();

            //药品规格明细
            for (int row = 6; row <= 15; row++)
            {
                FarPoint.Win.ComplexBorderSideStyle top = row == 6 ? thin : none;
                cells.Get(row, 0).Border = row == 6 ? SideBorder(thin) : SideBorder(thin, none, thin, thin);
                cells.Get(row, 0).Font = CellFont();
                for (int col = 1; col <= 8; col++)
                {
                    cell = cells.Get(row, col);
                    cell.Border = SideBorder(none, top, thin, thin);
                    if (col == 1)
                    {
                        cell.ColumnSpan = 2;
                    }
                    if (col >= 6)
                    {
                        cell.CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                    }
                    cell.Font = CellFont();
                }
                if (row <= 11)
                {
                    cells.Get(row, 9).Font = CellFont();
                }
            }

            SetMemo(cells, 16, "药品适应症", 65536);
            SetMemo(cells, 17, "药品用法用量", 65536);

            SetLabel(cells, 18, 0, "药品生产企业名称");
            SetInput(cells, 18, 1, 8, "药品生产企业名称");
            for (int col = 3; col <= 7; col++)
            {
                SetFramed(cells, 18, col);
            }
            cells.Get(18, 8).Font = CellFont();
            cells.Get(18, 9).Font = CellFont();

            SetLabel(cells, 19, 0, "药品申报企业名称");
            SetInput(cells, 19, 1, 8, "药品申报企业名称").HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            for (int col = 3; col <= 7; col++)
            {
                SetFramed(cells, 19, col);
            }
            cells.Get(19, 8).Font = CellFont();
            cells.Get(19, 9).Font = CellFont();

            //申报人
            SetLabel(cells, 20, 0, "申报人");
            SetCaption(cells, 20, 1, "姓名：     ");
            cell = SetEntry(cells, 20, 2);
            cell.ColumnSpan = 2;
            cell.Locked = false;
            cell.Tag = "申报人姓名";
            SetFramed(cells, 20, 3);
            SetCaption(cells, 20, 4, "联系方式：");
            SetEntry(cells, 20, 5).Tag = "申报人联系电话";
            SetCaption(cells, 20, 6, "申报时间");
            cells.Get(20, 6).TabStop = false;
            cell = SetEntry(cells, 20, 7);
            cell.CellType = CreateDateCellType(resources, "dateTimeCellType4.Calendar", new System.DateTime(2011, 3, 8, 0, 0, 0, 0));
            cell.ColumnSpan = 2;
            cell.Tag = "申报时间";
            cells.Get(20, 8).Font = CellFont();
            cells.Get(20, 9).Font = CellFont();

            //市医保中心经办人
            SetLabel(cells, 21, 0, "市医保中心经办人");
            SetCaption(cells, 21, 1, "姓名：      ");
            cell = SetEntry(cells, 21, 2);
            cell.ColumnSpan = 2;
            cell.Locked = true;
            cell.Tag = "市医保中心经办人姓名";
            SetFramed(cells, 21, 3);
            SetCaption(cells, 21, 4, "联系方式：");
            cell = SetEntry(cells, 21, 5);
            cell.Locked = true;
            cell.Tag = "市医保中心经办人联系方式";
            SetCaption(cells, 21, 6, "接收时间");
            cells.Get(21, 6).TabStop = false;
            cell = SetEntry(cells, 21, 7);
            cell.CellType = CreateDateCellType(resources, "dateTimeCellType5.Calendar", new System.DateTime(2011, 3, 8, 17, 31, 1, 0));
            cell.ColumnSpan = 2;
            cell.Locked = true;
            cell.Tag = "接收时间";
            cells.Get(21, 8).Font = CellFont();
            cells.Get(21, 9).Font = CellFont();

            SetLabel(cells, 22, 0, "备案生效时间");
            cell = cells.Get(22, 1);
            cell.Border = FrameBorder();
            cell.CellType = CreateDateCellType(resources, "dateTimeCellType6.Calendar", new System.DateTime(2011, 3, 8, 17, 31, 12, 0));
            cell.ColumnSpan = 3;
            cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            cell.Locked = true;
            cell.Tag = "备案生效时间";
            cells.Get(22, 3).Border = FrameBorder();
            cell = cells.Get(22, 4);
            cell.Border = FrameBorder();
            cell.ColumnSpan = 5;
            cell.Locked = true;
            for (int col = 5; col <= 7; col++)
            {
                cells.Get(22, col).Border = FrameBorder();
            }

            LayoutSheet(cells);

            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            float[] columnWidths = { 144F, 70F, 56F, 97F, 88F, 143F, 94F, 91F, 83F, 72F, 34F, 44F };
            for (int col = 0; col < columnWidths.Length; col++)
            {
                this.fpSpread1_Sheet1.Columns.Get(col).Width = columnWidths[col];
            }
            this.fpSpread1_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.LockBackColor = System.Drawing.SystemColors.Control;
            this.fpSpread1_Sheet1.NullBackColor = System.Drawing.SystemColors.Window;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            for (int row = 0; row < this.fpSpread1_Sheet1.RowCount; row++)
            {
                float height = 25F;
                if (row == 0)
                {
                    height = 28F;
                }
                else if (row == 1)
                {
                    height = 29F;
                }
                else if (row == 16 || row == 17)
                {
                    height = 57F;
                }
                this.fpSpread1_Sheet1.Rows.Get(row).Height = height;
                if (row == 5)
                {
                    this.fpSpread1_Sheet1.Rows.Get(row).Tag = "DrugBegin";
                }
                else if (row >= 6 && row <= 11)
                {
                    this.fpSpread1_Sheet1.Rows.Get(row).Tag = "";
                }
                else if (row == 16)
                {
                    this.fpSpread1_Sheet1.Rows.Get(row).Tag = "DrugEnd";
                }
            }
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.Both;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(847, 665);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(926, 665);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // DrugFiling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 699);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.fpSpread1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "DrugFiling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品备案表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DrugFiling_FormClosing);
            this.Load += new System.EventHandler(this.DrugFiling_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}

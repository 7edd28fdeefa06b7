// Stand-in for FarPoint Spread for Windows Forms (FarPoint.Win, FarPoint.Win.Spread and its
// .Model and .CellType namespaces), the commercial grid control that no registry serves. It holds
// only the members this program calls: a sheet of cells with spans, borders, fonts, colours, tags
// and cell types, drawn by FpSpread, which lets a user click or Tab to a cell and type into it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win
{
    public enum ComplexBorderSideStyle { None, ThinLine }

    /// <summary>What a cell's Border property holds: it draws itself along the cell's edges.</summary>
    public abstract class Border
    {
        internal abstract void Paint(Graphics g, Rectangle r);
    }

    public class ComplexBorderSide
    {
        public ComplexBorderSide(ComplexBorderSideStyle style)
        {
            Style = style;
        }

        public ComplexBorderSideStyle Style { get; private set; }
    }

    public class ComplexBorder : Border
    {
        private readonly ComplexBorderSide left, top, right, bottom;

        public ComplexBorder(ComplexBorderSide side) : this(side, side, side, side)
        {
        }

        public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            if (left.Style == ComplexBorderSideStyle.ThinLine) g.DrawLine(Pens.Black, r.Left, r.Top, r.Left, r.Bottom - 1);
            if (top.Style == ComplexBorderSideStyle.ThinLine) g.DrawLine(Pens.Black, r.Left, r.Top, r.Right - 1, r.Top);
            if (right.Style == ComplexBorderSideStyle.ThinLine) g.DrawLine(Pens.Black, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            if (bottom.Style == ComplexBorderSideStyle.ThinLine) g.DrawLine(Pens.Black, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        }
    }

    public class LineBorder : Border
    {
        private readonly Color color;

        public LineBorder(Color color)
        {
            this.color = color;
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            using (Pen pen = new Pen(color))
            {
                g.DrawRectangle(pen, r.Left, r.Top, r.Width - 1, r.Height - 1);
            }
        }
    }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    public enum SelectionUnit { Normal, Cell }
}

namespace FarPoint.Win.Spread.CellType
{
    public abstract class EditBaseCellType
    {
        public bool WordWrap { get; set; }
        public bool DropDownButton { get; set; }

        internal virtual bool IsMultiline
        {
            get { return false; }
        }

        /// <summary>Turns typed text into the cell's value; throws FormatException when it can't.</summary>
        internal virtual object Parse(string text)
        {
            return text;
        }

        internal virtual string Format(object value)
        {
            return Convert.ToString(value);
        }
    }

    public class TextCellType : EditBaseCellType
    {
        public int MaxLength { get; set; }
        public bool Multiline { get; set; }

        internal override bool IsMultiline
        {
            get { return Multiline; }
        }
    }

    public class RichTextCellType : TextCellType
    {
    }

    public class DateTimeCellType : EditBaseCellType
    {
        public DateTimeCellType()
        {
            DateSeparator = "/";
        }

        public System.Globalization.Calendar Calendar { get; set; }
        public Color CalendarSurroundingDaysColor { get; set; }
        public DateTime DateDefault { get; set; }
        public string DateSeparator { get; set; }
        public TimeSpan MaximumTime { get; set; }
        public bool SimpleEdit { get; set; }
        public DateTime TimeDefault { get; set; }

        internal override object Parse(string text)
        {
            return DateTime.Parse(text.Replace(DateSeparator, "-"), System.Globalization.CultureInfo.InvariantCulture).Date;
        }

        internal override string Format(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("yyyy'" + DateSeparator + "'MM'" + DateSeparator + "'dd") : Convert.ToString(value);
        }
    }
}

namespace FarPoint.Win.Spread
{
    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    public enum SelectionBlockOptions { Cells }

    public enum TabStripPolicy { AsNeeded, Always, Never }

    public enum SelectionStyles { Both }

    public enum CellHorizontalAlignment { General, Left, Center, Right }

    public enum EditError { Parsing }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    public class EditErrorEventArgs : EventArgs
    {
        public EditErrorEventArgs(int row, int column, EditError editError)
        {
            Row = row;
            Column = column;
            EditError = editError;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public EditError EditError { get; private set; }
    }

    public delegate void EditErrorEventHandler(object sender, EditErrorEventArgs e);

    public class StyleInfo
    {
        public Color BackColor { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public string Parent { get; set; }
    }

    public class Row
    {
        public Row(int index)
        {
            Index = index;
            Height = 20F;
        }

        public int Index { get; private set; }
        public float Height { get; set; }
        public object Tag { get; set; }
    }

    public class Column
    {
        public Column(int index)
        {
            Index = index;
            Width = 60F;
        }

        public int Index { get; private set; }
        public float Width { get; set; }
        public bool Resizable { get; set; }
    }

    /// <summary>Rows or columns, each made when it is first asked for.</summary>
    public abstract class Lines<T>
    {
        private readonly Dictionary<int, T> items = new Dictionary<int, T>();

        protected abstract T Create(int index);

        public T Get(int index)
        {
            T item;
            if (!items.TryGetValue(index, out item))
            {
                items[index] = item = Create(index);
            }
            return item;
        }
    }

    public class Rows : Lines<Row>
    {
        protected override Row Create(int index)
        {
            return new Row(index);
        }
    }

    public class Columns : Lines<Column>
    {
        public Column Default { get; } = new Column(-1);

        protected override Column Create(int index)
        {
            return new Column(index);
        }
    }

    public class Header
    {
        /// <summary>
        /// Only stored here: this stub never draws row or column headers, so cell (0,0) starts at
        /// the control's top-left corner, whereas FarPoint Spread draws a header whenever it is
        /// visible.
        /// </summary>
        public bool Visible { get; set; }
        public Columns Columns { get; } = new Columns();
    }

    public class Cell
    {
        private readonly SheetView sheet;
        private readonly int row, column;
        private object value;

        internal Cell(SheetView sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            ColumnSpan = 1;
            RowSpan = 1;
            TabStop = true;
        }

        public Row Row
        {
            get { return sheet.Rows.Get(row); }
        }

        public Column Column
        {
            get { return sheet.Columns.Get(column); }
        }

        public Border Border { get; set; }
        public int ColumnSpan { get; set; }
        public int RowSpan { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public bool Locked { get; set; }
        public bool TabStop { get; set; }
        public object Tag { get; set; }
        public EditBaseCellType CellType { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                sheet.CellChanged(this);
            }
        }

        /// <summary>The value as shown; set, it is parsed by the cell type (a date cell throws FormatException on a non-date).</summary>
        public string Text
        {
            get { return value == null ? "" : CellType == null ? Convert.ToString(value) : CellType.Format(value); }
            set { Value = string.IsNullOrEmpty(value) ? null : CellType == null ? value : CellType.Parse(value); }
        }
    }

    public class Cells
    {
        private readonly SheetView sheet;
        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();

        internal Cells(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cell Get(int row, int column)
        {
            Cell cell;
            long key = ((long)row << 32) | (uint)column;
            if (!cells.TryGetValue(key, out cell))
            {
                cells[key] = cell = new Cell(sheet, row, column);
            }
            return cell;
        }
    }

    public class SheetView : ISupportInitialize
    {
        public SheetView()
        {
            Reset();
        }

        internal FpSpread Owner { get; set; }

        public string SheetName { get; set; }
        /// <summary>
        /// ReferenceStyle and AutoCalculation are only stored: this stub has no formulas and never
        /// calculates, unlike FarPoint Spread.
        /// </summary>
        public Model.ReferenceStyle ReferenceStyle { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool AllowNoteEdit { get; set; }
        public bool AllowTableCorner { get; set; }
        public bool AutoCalculation { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool AutoSortFrozenRows { get; set; }
        public bool AutoSortTrailingFrozenRows { get; set; }
        public bool AutoUpdateNotes { get; set; }
        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public Header ColumnHeader { get; private set; }
        public Header RowHeader { get; private set; }
        public StyleInfo DefaultStyle { get; private set; }
        public Color LockBackColor { get; set; }
        public Color NullBackColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public SelectionStyles SelectionStyle { get; set; }
        public Model.SelectionUnit SelectionUnit { get; set; }
        public int ActiveRowIndex { get; private set; }
        public int ActiveColumnIndex { get; private set; }

        public void Reset()
        {
            Cells = new Cells(this);
            Rows = new Rows();
            Columns = new Columns();
            ColumnHeader = new Header();
            RowHeader = new Header();
            DefaultStyle = new StyleInfo { BackColor = SystemColors.Window };
            RowCount = ColumnCount = 0;
        }

        /// <summary>The first cell after startCell (or from the top, row by row, when it is null) whose Tag equals tag.</summary>
        public Cell GetCellFromTag(Cell startCell, string tag)
        {
            bool started = startCell == null;
            for (int row = 0; row < RowCount; row++)
            {
                for (int col = 0; col < ColumnCount; col++)
                {
                    Cell cell = Cells.Get(row, col);
                    if (started && Equals(cell.Tag, tag))
                    {
                        return cell;
                    }
                    started = started || cell == startCell;
                }
            }
            return null;
        }

        public void SetActiveCell(int row, int column)
        {
            if (Owner != null)
            {
                Owner.CommitEdit();
            }
            ActiveRowIndex = row;
            ActiveColumnIndex = column;
            if (Owner != null)
            {
                Owner.BeginEdit();
            }
        }

        internal void CellChanged(Cell cell)
        {
            if (Owner != null)
            {
                Owner.CellChanged(cell);
            }
        }

        /// <summary>For each position, the cell whose span covers it (the cell itself where none does).</summary>
        internal Cell[,] Anchors()
        {
            Cell[,] anchors = new Cell[RowCount, ColumnCount];
            for (int row = 0; row < RowCount; row++)
            {
                for (int col = 0; col < ColumnCount; col++)
                {
                    if (anchors[row, col] != null)
                    {
                        continue;
                    }
                    Cell cell = Cells.Get(row, col);
                    for (int r = row; r < Math.Min(RowCount, row + cell.RowSpan); r++)
                    {
                        for (int c = col; c < Math.Min(ColumnCount, col + cell.ColumnSpan); c++)
                        {
                            if (anchors[r, c] == null)
                            {
                                anchors[r, c] = cell;
                            }
                        }
                    }
                }
            }
            return anchors;
        }

        internal Rectangle Bounds(Cell cell)
        {
            int x = 0, y = 0, width = 0, height = 0;
            for (int col = 0; col < cell.Column.Index + cell.ColumnSpan && col < ColumnCount; col++)
            {
                int w = (int)Columns.Get(col).Width;
                if (col < cell.Column.Index) x += w; else width += w;
            }
            for (int row = 0; row < cell.Row.Index + cell.RowSpan && row < RowCount; row++)
            {
                int h = (int)Rows.Get(row).Height;
                if (row < cell.Row.Index) y += h; else height += h;
            }
            return new Rectangle(x, y, width, height);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class SheetViewCollection : List<SheetView>
    {
        private readonly FpSpread owner;

        internal SheetViewCollection(FpSpread owner)
        {
            this.owner = owner;
        }

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView sheet in sheets)
            {
                sheet.Owner = owner;
                Add(sheet);
            }
        }
    }

    /// <summary>Shows its first sheet and edits the active cell in a text box laid over it.</summary>
    public class FpSpread : Control, ISupportInitialize
    {
        private readonly TextBox editor = new TextBox();
        private Cell editing;
        private bool committing;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            DoubleBuffered = true;
            editor.BorderStyle = BorderStyle.None;
            editor.Visible = false;
            editor.LostFocus += delegate { CommitEdit(); };
            Controls.Add(editor);
        }

        public event CellClickEventHandler CellClick;
        public event EditErrorEventHandler EditError;

        public SheetViewCollection Sheets { get; private set; }
        public bool AllowUserZoom { get; set; }
        public bool ClipboardPasteToFill { get; set; }
        public bool EditModePermanent { get; set; }
        public bool EditModeReplace { get; set; }
        public bool EnableCrossSheetReference { get; set; }
        /// <summary>
        /// Both scroll bar policies are only stored; this stub draws no scroll bars at all, while
        /// FarPoint Spread shows them according to these policies.
        /// </summary>
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public bool MoveActiveOnFocus { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }
        public bool TabStripInsertTab { get; set; }
        /// <summary>
        /// This stub draws no sheet tab strip and ignores these settings; FarPoint Spread shows
        /// tabs for its sheets according to TabStripPolicy.
        /// </summary>
        public TabStripPolicy TabStripPolicy { get; set; }

        private SheetView Sheet
        {
            get { return Sheets.Count > 0 ? Sheets[0] : null; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Opens the editor on the active cell when it is unlocked.</summary>
        internal void BeginEdit()
        {
            Cell cell = Sheet.Cells.Get(Sheet.ActiveRowIndex, Sheet.ActiveColumnIndex);
            editing = cell.Locked ? null : cell;
            editor.Visible = editing != null;
            if (editing != null)
            {
                Rectangle r = Sheet.Bounds(cell);
                bool multiline = cell.CellType != null && cell.CellType.IsMultiline;
                TextCellType textType = cell.CellType as TextCellType;
                editor.Multiline = multiline;
                editor.AcceptsReturn = multiline;
                editor.WordWrap = multiline;
                editor.MaxLength = textType != null && textType.MaxLength > 0 ? textType.MaxLength : 32767;
                editor.Font = cell.Font ?? Font;
                editor.BackColor = Sheet.SelectionBackColor.IsEmpty ? SystemColors.Window : Sheet.SelectionBackColor;
                editor.Bounds = new Rectangle(r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4);
                editor.Text = cell.Text;
                if (EditModeReplace)
                {
                    editor.SelectAll();
                }
                if (Focused || ContainsFocus)
                {
                    editor.Focus();
                }
            }
            Invalidate();
        }

        /// <summary>Puts the editor's text into the cell; a text the cell type can't read raises EditError and the cell keeps its value.</summary>
        internal void CommitEdit()
        {
            if (editing == null || committing || editor.Text == editing.Text)
            {
                return;
            }
            committing = true;
            try
            {
                editing.Text = editor.Text;
            }
            catch (FormatException)
            {
                editor.Text = editing.Text;
                if (EditError != null)
                {
                    EditError(this, new EditErrorEventArgs(editing.Row.Index, editing.Column.Index, Spread.EditError.Parsing));
                }
            }
            finally
            {
                committing = false;
            }
            Invalidate();
        }

        internal void CellChanged(Cell cell)
        {
            if (cell == editing && !committing)
            {
                editor.Text = cell.Text;
            }
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (editor.Visible)
            {
                editor.Focus();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Cell[,] anchors = Sheet.Anchors();
            for (int row = 0; row < Sheet.RowCount; row++)
            {
                for (int col = 0; col < Sheet.ColumnCount; col++)
                {
                    Cell cell = anchors[row, col];
                    if (cell.Row.Index == row && cell.Column.Index == col && Sheet.Bounds(cell).Contains(e.Location))
                    {
                        if (CellClick != null)
                        {
                            CellClick(this, new CellClickEventArgs(row, col));
                        }
                        Sheet.SetActiveCell(row, col);
                        return;
                    }
                }
            }
        }

        /// <summary>Tab and Shift+Tab move to the next or previous cell whose TabStop is true.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & ~Keys.Shift) != Keys.Tab || Sheet == null)
            {
                return base.ProcessDialogKey(keyData);
            }
            int step = (keyData & Keys.Shift) != 0 ? -1 : 1;
            int count = Sheet.RowCount * Sheet.ColumnCount;
            int position = Sheet.ActiveRowIndex * Sheet.ColumnCount + Sheet.ActiveColumnIndex;
            Cell[,] anchors = Sheet.Anchors();
            for (int i = 1; i <= count; i++)
            {
                int p = ((position + step * i) % count + count) % count;
                int row = p / Sheet.ColumnCount, col = p % Sheet.ColumnCount;
                Cell cell = anchors[row, col];
                if (cell.Row.Index == row && cell.Column.Index == col && cell.TabStop)
                {
                    Sheet.SetActiveCell(row, col);
                    return true;
                }
            }
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            SheetView sheet = Sheet;
            g.Clear(sheet.NullBackColor.IsEmpty ? SystemColors.Window : sheet.NullBackColor);
            Cell[,] anchors = sheet.Anchors();
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    Cell cell = anchors[row, col];
                    if (cell.Row.Index != row || cell.Column.Index != col)
                    {
                        continue;
                    }
                    Rectangle r = sheet.Bounds(cell);
                    Color back = cell.Locked && !sheet.LockBackColor.IsEmpty ? sheet.LockBackColor : sheet.DefaultStyle.BackColor;
                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, r);
                    }
                    g.DrawRectangle(Pens.LightGray, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (cell.Border != null)
                    {
                        cell.Border.Paint(g, r);
                    }
                    TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                    bool wrap = cell.CellType != null && (cell.CellType.WordWrap || cell.CellType.IsMultiline);
                    flags |= wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
                    flags |= cell.HorizontalAlignment == CellHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                           : cell.HorizontalAlignment == CellHorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
                    Rectangle text = Rectangle.Inflate(r, -2, -2);
                    TextRenderer.DrawText(g, cell.Text, cell.Font ?? Font, text, cell.ForeColor.IsEmpty ? ForeColor : cell.ForeColor, flags);
                }
            }
        }
    }
}

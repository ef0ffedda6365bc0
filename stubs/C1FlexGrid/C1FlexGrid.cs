// Stand-in for the ComponentOne FlexGrid control (assembly C1.Win.C1FlexGrid), which no package
// registry here serves. It holds only the members that FrmCollationRst calls and hands the
// displaying on to a DataGridView inside it: grid row 0 is the fixed header row (the column
// headers) and grid column 0 the fixed column (the row headers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowSortingEnum
    {
        None = 0,
    }

    public enum TextAlignEnum
    {
        CenterCenter = 4,
    }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private int fixedCols = 1;
        private string columnInfo = "";

        public C1FlexGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(grid);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Styles = new CellStyleCollection();
        }

        public bool AllowEditing
        {
            get { return !grid.ReadOnly; }
            set { grid.ReadOnly = !value; }
        }

        /// <summary>Only None exists, so the columns are never sortable.</summary>
        public AllowSortingEnum AllowSorting { get; set; }

        /// <summary>
        /// Column layout; the first two comma-separated numbers are the column count and the count
        /// of fixed columns, the rest is not read.
        /// </summary>
        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value;
                string[] parts = value.Split(',');
                int count = int.Parse(parts[0]);
                // The fixed-column count is capped at one, so "9,2" gives one row-header column
                // and eight grid columns; the ComponentOne grid can hold more than one fixed
                // column.
                fixedCols = Math.Min(int.Parse(parts[1]), 1);
                grid.RowHeadersVisible = fixedCols > 0;
                grid.Columns.Clear();
                for (int c = fixedCols; c < count; c++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    grid.Columns.Add(col);
                }
            }
        }

        /// <summary>Style layout, kept as set.</summary>
        public string StyleInfo { get; set; }

        public RowCollection Rows { get; private set; }

        public ColumnCollection Cols { get; private set; }

        public CellStyleCollection Styles { get; private set; }

        public void SetData(int row, int col, object value)
        {
            if (row == 0 && col < fixedCols)
                grid.TopLeftHeaderCell.Value = value;
            else if (row == 0)
                grid.Columns[col - fixedCols].HeaderText = Convert.ToString(value);
            else if (col < fixedCols)
                grid.Rows[row - 1].HeaderCell.Value = value;
            else
                grid.Rows[row - 1].Cells[col - fixedCols].Value = value;
        }

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            grid.Rows[row - 1].Cells[col - fixedCols].Style = style.Style;
        }

        public void BeginInit()
        {
            ((ISupportInitialize)grid).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)grid).EndInit();
        }

        public class RowCollection
        {
            private readonly C1FlexGrid owner;
            private int defaultSize;

            internal RowCollection(C1FlexGrid owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Height of new rows. Mono's DataGridView draws no text in a row lower than its font
            /// needs, so a row is never made lower than that.
            /// </summary>
            public int DefaultSize
            {
                get { return defaultSize; }
                set
                {
                    defaultSize = value;
                    owner.grid.RowTemplate.Height = Math.Max(value, owner.Font.Height + 6);
                }
            }

            public int Count
            {
                get { return owner.grid.Rows.Count + 1; }
            }

            public Row this[int index]
            {
                get { return new Row(owner, index); }
            }

            public Row Add()
            {
                owner.grid.Rows.Add();
                return this[Count - 1];
            }

            public void RemoveRange(int index, int count)
            {
                for (int i = 0; i < count; i++)
                {
                    owner.grid.Rows.RemoveAt(index - 1);
                }
            }
        }

        public class Row
        {
            private readonly C1FlexGrid owner;
            private readonly int index;

            internal Row(C1FlexGrid owner, int index)
            {
                this.owner = owner;
                this.index = index;
            }

            public int Height
            {
                get { return index == 0 ? owner.grid.ColumnHeadersHeight : owner.grid.Rows[index - 1].Height; }
                set
                {
                    if (index == 0)
                        owner.grid.ColumnHeadersHeight = value;
                    else
                        owner.grid.Rows[index - 1].Height = value;
                }
            }

            public string Caption
            {
                set { owner.SetData(index, 0, value); }
            }
        }

        public class ColumnCollection
        {
            private readonly C1FlexGrid owner;

            internal ColumnCollection(C1FlexGrid owner)
            {
                this.owner = owner;
            }

            public Column this[int index]
            {
                get { return new Column(owner, index); }
            }
        }

        public class Column
        {
            private readonly C1FlexGrid owner;
            private readonly int index;

            internal Column(C1FlexGrid owner, int index)
            {
                this.owner = owner;
                this.index = index;
            }

            public string Caption
            {
                set { owner.SetData(0, index, value); }
            }
        }
    }

    public class CellStyleCollection
    {
        /// <summary>
        /// The name is ignored and the style is not kept in the collection, unlike the ComponentOne
        /// grid, where Add registers a named style that can be found again.
        /// </summary>
        public CellStyle Add(string name)
        {
            return new CellStyle();
        }
    }

    public class CellStyle
    {
        internal readonly DataGridViewCellStyle Style = new DataGridViewCellStyle();

        public Color BackColor
        {
            get { return Style.BackColor; }
            set { Style.BackColor = value; }
        }

        /// <summary>
        /// The getter always gives CenterCenter and the setter centres the text whatever value it
        /// gets, unlike the ComponentOne style, which keeps the alignment it is given.
        /// </summary>
        public TextAlignEnum TextAlign
        {
            get { return TextAlignEnum.CenterCenter; }
            set { Style.Alignment = DataGridViewContentAlignment.MiddleCenter; }
        }
    }
}

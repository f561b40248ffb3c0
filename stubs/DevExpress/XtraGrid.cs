// 替身：DevExpress XtraGrid 的一小部分，只含 MainForm 用到的类型与成员；表格由 WinForms 的 DataGridView 显示与编辑。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>表格控件：在 MainView 的可见列中显示 DataSource（DataTable）</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public GridControl()
        {
            Controls.Add(Grid);
        }

        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return Grid.DataSource; }
            set { Grid.DataSource = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class EmbeddedNavigator
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public abstract void EndInit();
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>表格视图：行句柄即 DataGridView 的行号，单元格值读写行对应的 DataRow</summary>
    public class GridView : BaseView
    {
        private GridControl gridControl;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public string Name { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler DoubleClick;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                gridControl.Grid.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
                {
                    if (e.RowIndex >= 0)
                    {
                        // The event arguments carry only the column, found through the Tag that
                        // EndInit puts on each DataGridView column; DevExpress also passes the row
                        // handle and the new value.
                        CellValueChanged?.Invoke(this, new CellValueChangedEventArgs((GridColumn)gridControl.Grid.Columns[e.ColumnIndex].Tag));
                    }
                };
                gridControl.Grid.DoubleClick += delegate(object sender, EventArgs e) { DoubleClick?.Invoke(this, e); };
            }
        }

        public int RowCount
        {
            get { return gridControl.Grid.Rows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return gridControl.Grid.CurrentCell == null ? -1 : gridControl.Grid.CurrentCell.RowIndex; }
        }

        /// <summary>按可见列（VisibleIndex 顺序）建立表格列</summary>
        public override void EndInit()
        {
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                // Every visible column becomes a plain text cell: ColumnEdit and AppearanceHeader
                // are not applied in this stub, whereas DevExpress edits a cell with its column's
                // ColumnEdit editor.
                gridControl.Grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    CellTemplate = new TextEditCell(),
                    Name = column.Name,
                    DataPropertyName = column.FieldName,
                    HeaderText = column.Caption,
                    ReadOnly = !column.OptionsColumn.AllowEdit,
                    Tag = column
                });
            }
        }

        /// <summary>如 DevExpress 的文本编辑器：清空的单元格提交为空值</summary>
        private class TextEditCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return "".Equals(formattedValue) ? DBNull.Value
                    : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount)
            {
                return null;
            }
            return ((DataRowView)gridControl.Grid.Rows[rowHandle].DataBoundItem).Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            // For a row handle outside 0..RowCount-1, GetDataRow gives null, so this stub throws
            // NullReferenceException where DevExpress returns null.
            return GetDataRow(rowHandle)[fieldName];
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GetDataRow(rowHandle)[fieldName] = value;
            gridControl.Grid.InvalidateRow(rowHandle);
        }

        /// <summary>pt 为 GridControl 客户区坐标</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView.HitTestInfo hit = gridControl.Grid.HitTest(pt.X, pt.Y);
            return new GridHitInfo { InRow = hit.RowIndex >= 0, RowHandle = hit.RowIndex };
        }
    }
}

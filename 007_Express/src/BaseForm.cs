using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using E.Model.common;

namespace Express
{
    /// <summary>
    /// The base of the list forms: sets up a grid from its column list.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Puts the list's columns on the grid. With dgvColumnSort off, a click on a column header
        /// sorts the whole table (orderColumn/isDesc) and calls the list's ObjDelegate to search
        /// again; with it on, the grid sorts the rows it shows.
        /// </summary>
        public void InitDataGridView(DataGridView dgv, m_dataList dataList, m_dgvPara dgvPara)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            foreach (DataGridViewColumn column in dataList.ilstColumns)
                dgv.Columns.Add(column);
            dataList.dgvRowCollection = dgv.Rows;
            if (dgvPara.AlternatingRowsColor)
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            if (dgvPara.displayRowNo)
            {
                dgv.RowPostPaint += (sender, e) =>
                {
                    string rowNo = ((dataList.pageIndex - 1) * dataList.pageSize + e.RowIndex + 1).ToString();
                    TextRenderer.DrawText(e.Graphics, rowNo, dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font,
                        new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height),
                        dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                };
            }
            if (!dgvPara.dgvColumnSort)
            {
                foreach (DataGridViewColumn column in dgv.Columns)
                    if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                        column.SortMode = DataGridViewColumnSortMode.Programmatic;
                dgv.ColumnHeaderMouseClick += (sender, e) =>
                {
                    DataGridViewColumn column = dgv.Columns[e.ColumnIndex];
                    if (column.SortMode == DataGridViewColumnSortMode.NotSortable)
                        return;
                    dataList.isDesc = dataList.orderColumn == column.DataPropertyName && !dataList.isDesc;
                    dataList.orderColumn = column.DataPropertyName;
                    if (dataList.ObjDelegate != null)
                        dataList.ObjDelegate.DynamicInvoke();
                };
            }
        }

        public static IList<m_condition> GetConditionByForm(IList<m_conditionByForm> ilst_conditionByForm)
        {
            return CommonFunction.GetConditionByForm(ilst_conditionByForm);
        }
    }
}

/*
 * Keeps the paging, sorting and column settings for one grid list. The Add*Column methods each
 * build one DataGridView column, set its header, binding, width, visibility and sort mode, and
 * append it to ilstColumns. A caller therefore gets its columns back in the order it added them.
 * GetPageCountText turns a record count into a page count using pageSize and stores the result in
 * pageCount, while getPagesCount does the same rounding with no stored state. Nothing in the class
 * reads pageIndex, orderColumn, isDesc, ilstMoreConditon, ObjDelegate or dgvRowCollection; callers
 * hold that state here.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace E.Model.common
{
    /// <summary>
    /// A fresh instance starts on page 1 of 1, with 50 rows per page, sorting on the id column in
    /// descending order, and with an empty column list.
    /// </summary>
    public class m_dataList
    {
        #region ==============  属性 ==============
        /// <summary>
        /// 列集合（用户添加的列）
        /// </summary>
        public IList<DataGridViewColumn> ilstColumns = new List<DataGridViewColumn>();

        /// <summary>
        /// 记录总数
        /// </summary>
        public int recordCount = 0;

        /// <summary>
        /// 当前页码
        /// </summary>
        public int pageIndex = 1;

        /// <summary>
        /// 总页数
        /// </summary>
        public int pageCount = 1;

        /// <summary>
        /// 每页显示的记录数
        /// </summary>
        public int pageSize = 50;

        /// <summary>
        /// 排序字段列名
        /// </summary>
        public string orderColumn = "id";

        /// <summary>
        /// 排序方式：true:desc 降序，false:asc 升序
        /// </summary>
        public bool isDesc = true;

        /// <summary>
        /// This is null, not an empty list, until a caller assigns one, so check it for null before
        /// iterating.
        /// </summary>
        public IList<m_condition> ilstMoreConditon = null;

        /// <summary>
        /// 每页数量的下拉选项
        /// </summary>
        public object[] pageSizeItems = new List<object>(new object[] { 50, 100, 200, 500, 1000, 2000 }).ToArray();

        /// <summary>
        /// 查询数据的委托
        /// </summary>
        public System.Delegate ObjDelegate = null;

        /// <summary>
        /// Nothing in this class assigns this field, so it is null until a caller sets it.
        /// </summary>
        public DataGridViewRowCollection dgvRowCollection;
        #endregion

        #region ==============  方法 ==============
        #region 添加数据源集合中的列
        /// <summary>
        /// 修正页数量
        /// </summary>
        /// <param name="int_recordCount"></param>
        /// <returns></returns>
        public string GetPageCountText(int int_recordCount)
        {//修正页数量
            // Ceiling division. 120 records at pageSize 50 give 120/50 = 2 with remainder 20, so
            // the result is 3. Exactly 100 records give 2, and 0 records give 0, so the text reads
            // "/0".
            int pageCount = int_recordCount / pageSize;

            if (int_recordCount % pageSize > 0)
            {
                pageCount++;
            }

            // The local variable shadows the field, so this.pageCount is needed here. The method
            // both returns the "/n" label and updates the paging state.
            this.pageCount = pageCount;
            return "/" + pageCount;
        }

        /// <summary>
        /// 修正记录总数
        /// </summary>
        /// <param name="int_recordCount"></param>
        /// <returns></returns>
        public string GetRecordCountText(int int_recordCount)
        {//修正记录总数
            // This only formats the label and does not store int_recordCount into recordCount; set
            // that field separately.
            return string.Format("记录数:{0}", int_recordCount);
        }

        /// <summary>
        /// 获取页数
        /// </summary>
        /// <returns></returns>
        public int getPagesCount(int _RecordCount, int _pageSize)
        {//获取分页数量
            // Same rounding as GetPageCountText, but it takes explicit arguments and leaves the
            // fields alone. 101 records at 50 per page give 2 with remainder 1, so the result is
            // 3. A _pageSize of 0 throws DivideByZeroException.
            int pages = _RecordCount / _pageSize;
            int yu = _RecordCount % _pageSize;
            if (yu > 0)
            {
                pages += 1;
            }
            return pages;
        }

        /**------添加libelColmn开始------**/
        /// <summary>
        /// 添加“文本”列
        /// </summary>
        /// <param name="list_HeaderText"></param>
        /// <param name="str_ColName"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="format">数据格式化</param>
        /// <param name="alignment">位置</param>
        public void AddLabelColumn(string str_name, string str_property, int int_width, bool is_visible, bool isOrderBy)
        {
            // Name and DataPropertyName both take str_property, so the column can be looked up by
            // its bound property name. ReadOnly is forced to false, and the cell style keeps the
            // grid's defaults.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();

            dataGridViewTextBoxColumn.HeaderText = str_name;
            dataGridViewTextBoxColumn.DataPropertyName = str_property;
            dataGridViewTextBoxColumn.Name = str_property; ;
            dataGridViewTextBoxColumn.ReadOnly = false;
            dataGridViewTextBoxColumn.Visible = is_visible;
            dataGridViewTextBoxColumn.Width = int_width;

            // Only isOrderBy false changes the sort mode, which makes header clicks on the column
            // do nothing. When it is true, the framework's default sort mode stays in place.
            if (!isOrderBy)
                dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            ilstColumns.Add(dataGridViewTextBoxColumn);
        }

        /// <summary>
        /// 添加“文本”列
        /// </summary>
        /// <param name="list_HeaderText"></param>
        /// <param name="str_ColName"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="format">数据格式化</param>
        /// <param name="alignment">位置</param>
        public void AddLabelColumn(string str_name, string str_property, int int_width, bool is_visible, bool isOrderBy, DataGridViewContentAlignment alignment)
        {
            // Same as the five-argument overload, except that a new cell style carrying only the
            // given alignment replaces the column's DefaultCellStyle.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();

            dataGridViewTextBoxColumn.HeaderText = str_name;
            dataGridViewTextBoxColumn.DataPropertyName = str_property;
            dataGridViewTextBoxColumn.Name = str_property; ;
            dataGridViewTextBoxColumn.ReadOnly = false;
            dataGridViewTextBoxColumn.Visible = is_visible;
            dataGridViewTextBoxColumn.Width = int_width;

            if (!isOrderBy)
                dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            dataGridViewCellStyle.Alignment = alignment;
            dataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle;

            ilstColumns.Add(dataGridViewTextBoxColumn);
        }

        /// <summary>
        /// 添加“文本”列
        /// </summary>
        /// <param name="list_HeaderText"></param>
        /// <param name="str_ColName"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="format">数据格式化</param>
        /// <param name="alignment">位置</param>
        public void AddLabelColumn(string str_HeaderText, string str_ColName, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, string format, DataGridViewContentAlignment alignment)
        {
            // Most general text overload. Header text, column Name and bound property can all
            // differ, and the caller controls read-only and format.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();

            dataGridViewTextBoxColumn.HeaderText = str_HeaderText;
            dataGridViewTextBoxColumn.DataPropertyName = str_property;
            dataGridViewTextBoxColumn.Name = str_ColName; ;
            dataGridViewTextBoxColumn.ReadOnly = is_ReadOnly;
            dataGridViewTextBoxColumn.Visible = is_visible;
            dataGridViewTextBoxColumn.Width = int_width;

            if (!isOrderBy)
                dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // format.Trim() throws NullReferenceException when format is null. Pass an empty or
            // whitespace string to skip formatting; Format and NullValue then keep their style
            // defaults.
            if (format.Trim() != "")
            {
                // The trimmed string is what gets stored, so a format of " N2 " is applied as
                // "N2".
                dataGridViewCellStyle.Format = format.Trim();
                dataGridViewCellStyle.NullValue = null;
            }
            dataGridViewCellStyle.Alignment = alignment;
            dataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle;

            ilstColumns.Add(dataGridViewTextBoxColumn);
        }

        /// <summary>
        /// 添加“文本”列
        /// str_HeaderText=str_ColName=DataPropertyName
        /// </summary>
        /// <param name="list_HeaderText"></param>
        /// <param name="str_ColName"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="format">数据格式化</param>
        /// <param name="alignment">位置</param>
        public void AddLabelColumn(string str_name, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, string format, DataGridViewContentAlignment alignment)
        {
            // Passes str_property as both the column Name and the DataPropertyName, so only the
            // header text can differ from the bound property.
            AddLabelColumn(str_name, str_property, str_property, int_width, is_visible, isOrderBy, is_ReadOnly, format, alignment);
        }

        /// <summary>
        /// 添加“combobox”列
        /// </summary>
        /// <param name="str_HeaderText"></param>
        /// <param name="string_ColName"></param>
        /// <param name="objDataSource"></param>
        /// <param name="objKeyValueBind"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        public void AddComboBoxColumn(string str_HeaderText, string colName, object objDataSource, m_keyValue objKeyValueBind, int int_width, bool is_visible)
        {
            // Unlike the text overloads, this one has no read-only or sort parameter, so ReadOnly
            // and SortMode keep the framework defaults.
            DataGridViewComboBoxColumn dataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();

            dataGridViewComboBoxColumn.HeaderText = str_HeaderText;
            // Binds the column to the property named by Key, which is also the ValueMember, while
            // Value is the DisplayMember. The bound row property must hold key values that match
            // Key. Both ToString calls throw if objKeyValueBind or its members are null.
            dataGridViewComboBoxColumn.DataPropertyName = objKeyValueBind.Key.ToString();
            dataGridViewComboBoxColumn.Name = colName;
            dataGridViewComboBoxColumn.Visible = is_visible;
            dataGridViewComboBoxColumn.Width = int_width;
            // objDataSource supplies the list of choices, and its items must expose the members
            // named by objKeyValueBind.
            dataGridViewComboBoxColumn.DataSource = objDataSource;
            dataGridViewComboBoxColumn.DisplayMember = objKeyValueBind.Value.ToString();
            dataGridViewComboBoxColumn.ValueMember = objKeyValueBind.Key.ToString();

            ilstColumns.Add(dataGridViewComboBoxColumn);
        }

        /// <summary>
        /// 添加“按钮”列
        /// </summary>
        /// <param name="list_HeaderText"></param>
        /// <param name="str_ColName">"列名：buttonColumn(添加这个名指的是添加【查看-编辑-删除】列)，其他是对应的DataPropertyName</param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        public void AddButtonColumn(string str_HeaderText, bool has_property, string str_buttonText, int int_width, bool is_visible, bool isOrderBy)
        {
            // With has_property true, each button shows the row's value of the property named
            // str_buttonText, and the column takes that name. Otherwise every button shows
            // str_buttonText as fixed text, and the column stays unnamed and unbound.
            DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();

            dataGridViewButtonColumn.HeaderText = str_HeaderText;
            if (has_property == true)
            {
                dataGridViewButtonColumn.DataPropertyName = str_buttonText;
                dataGridViewButtonColumn.Name = str_buttonText; ;
            }
            else
            {
                // UseColumnTextForButtonValue makes every cell show the column's Text instead of
                // its own value, which is why no DataPropertyName is set on this path.
                dataGridViewButtonColumn.UseColumnTextForButtonValue = true;
                dataGridViewButtonColumn.Text = str_buttonText;

            }
            dataGridViewButtonColumn.ReadOnly = false;
            dataGridViewButtonColumn.Visible = is_visible;
            dataGridViewButtonColumn.Width = int_width;

            if (!isOrderBy)
                dataGridViewButtonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            ilstColumns.Add(dataGridViewButtonColumn);
        }

        /// <summary>
        /// 添加“复选框”列
        /// </summary>
        /// <param name="str_title"></param>
        /// <param name="str_property"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="alignment"></param>
        public void AddCheckBoxColumn(string str_title, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, DataGridViewContentAlignment alignment)
        {
            // A blank or whitespace str_property leaves the column unbound and unnamed, so its
            // boxes are not tied to any data property. A null str_property throws at Trim.
            DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn.HeaderText = str_title;
            if (str_property.Trim() != "")
            {
                dataGridViewCheckBoxColumn.DataPropertyName = str_property;
                dataGridViewCheckBoxColumn.Name = str_property;
            }
            dataGridViewCheckBoxColumn.ReadOnly = is_ReadOnly;
            dataGridViewCheckBoxColumn.Visible = is_visible;
            dataGridViewCheckBoxColumn.Width = int_width;

            if (!isOrderBy)
                dataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            ilstColumns.Add(dataGridViewCheckBoxColumn);
        }

        /// <summary>
        /// 添加“图片”列
        /// </summary>
        /// <param name="str_title"></param>
        /// <param name="str_property"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="alignment"></param>
        public void AddImageColumn(string str_title, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, DataGridViewContentAlignment alignment)
        {
            // The false argument makes the cells expect Image values rather than Icon values. Zoom
            // scales each image to fit the cell while keeping its proportions.
            DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn(false);

            dataGridViewImageColumn.HeaderText = str_title;
            if (str_property.Trim() != "")
            {
                dataGridViewImageColumn.DataPropertyName = str_property;
                dataGridViewImageColumn.Name = str_property;
            }
            dataGridViewImageColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            dataGridViewImageColumn.ReadOnly = is_ReadOnly;
            dataGridViewImageColumn.Visible = is_visible;
            dataGridViewImageColumn.Width = int_width;
            if (!isOrderBy)
                dataGridViewImageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            ilstColumns.Add(dataGridViewImageColumn);
        }

        /// <summary>
        /// 添加“图标”列
        /// </summary>
        /// <param name="str_title"></param>
        /// <param name="str_property"></param>
        /// <param name="int_width"></param>
        /// <param name="is_visible"></param>
        /// <param name="isOrderBy"></param>
        /// <param name="is_ReadOnly"></param>
        /// <param name="alignment"></param>
        public void AddIcoColumn(string str_title, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, DataGridViewContentAlignment alignment)
        {
            // Identical to AddImageColumn except for the layout. Normal draws each image at its
            // own size, centered in the cell, so a large image is clipped instead of scaled.
            DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn(false);

            dataGridViewImageColumn.HeaderText = str_title;
            if (str_property.Trim() != "")
            {
                dataGridViewImageColumn.DataPropertyName = str_property;
                dataGridViewImageColumn.Name = str_property;
            }
            dataGridViewImageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            dataGridViewImageColumn.ReadOnly = is_ReadOnly;
            dataGridViewImageColumn.Visible = is_visible;
            dataGridViewImageColumn.Width = int_width;
            if (!isOrderBy)
                dataGridViewImageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            ilstColumns.Add(dataGridViewImageColumn);
        }


        /**-------添加DataGridViewColum列结束-------**/
        #endregion

        #endregion
    }
}

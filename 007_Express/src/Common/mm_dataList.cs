/*
 * Collects DataGridView column definitions and paging settings for a list view in one object. Each
 * Add method builds one column from its arguments and appends it to ilstColumns, so the list keeps
 * the order of the calls. The paging fields start at page 1 with 50 rows, sorted by id descending.
 * GetPageCountText derives pageCount from a record count and the current pageSize, while
 * getPagesCount does the same arithmetic without touching any field.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
namespace Express.Common
{
    public class mm_dataList
    {
        /// <summary>
        /// Every Add method appends here and nothing in this class clears the list, so calling the
        /// same Add twice yields two columns. The list is created up front so the Add methods need
        /// no null check.
        /// </summary>
        public System.Collections.Generic.IList<DataGridViewColumn> ilstColumns =
            new System.Collections.Generic.List<DataGridViewColumn>();
        /// <summary>
        /// Starts null and is not created anywhere in this class, so code reading it must check for
        /// null first.
        /// </summary>
        public System.Collections.Generic.IList<mm_condition> ilstMoreConditon = null;
        public DataGridViewRowCollection dgvRowCollection;
        /// <summary>
        /// GetPageCountText and GetRecordCountText take the count as an argument and never update
        /// this field.
        /// </summary>
        public int recordCount = 0;
        public int pageIndex = 1;
        public int pageCount = 1;
        /// <summary>
        /// Must be non-zero, because GetPageCountText divides by it. The default of 50 matches the
        /// first entry of pageSizeItems.
        /// </summary>
        public int pageSize = 50;
        /// <summary>
        /// The sizes are stored as boxed ints in an object array, so a value read back from it
        /// needs a cast to int before it can be assigned to pageSize.
        /// </summary>
        public object[] pageSizeItems = new List<object>() { 50, 100, 200, 500, 1000, 2000 }.ToArray();
        /// <summary>
        /// Together with isDesc, this gives a default ordering on the id field, descending.
        /// </summary>
        public string orderColumn = "id";
        public bool isDesc = true;

        public Delegate ObjDelegate = null;

        /// <summary>
        /// Rounds up. With pageSize 50, 101 records give 2 full pages plus a remainder of 1, so
        /// pageCount becomes 3 and the text is "/3". Zero records give "/0". The pageCount field is
        /// overwritten as a side effect, so call this again after pageSize changes.
        /// </summary>
        public string GetPageCountText(int int_recordCount)
        {
            int pages = int_recordCount / pageSize;
            if ((int_recordCount % pageSize) > 0)
            {
                pages = pages + 1;
            }
            pageCount = pages;
            return "/" + pageCount;
        }
        /// <summary>
        /// Only formats the given number after a fixed label; it reads and writes no field.
        /// </summary>
        public string GetRecordCountText(int int_recordCount)
        {
            return string.Format("记录数:{0}", int_recordCount);
        }

        /// <summary>
        /// Uses the same round-up as GetPageCountText, but the page size is passed in and no field
        /// is written. At a page size of 50, 100 records give exactly 2 pages and 120 give 3. A
        /// page size of zero throws DivideByZeroException.
        /// </summary>
        public int getPagesCount(int _RecordCount, int _pageSize)
        {
            int pages = _RecordCount / _pageSize;
            int less = _RecordCount % _pageSize;
            if (less > 0)
            {
                pages++;
            }
            return pages;

        }
        /// <summary>
        /// 增加显示列
        /// </summary>
        /// <param name="str_name">             列标题  </param>
        /// <param name="str_property">         列的属性字段值</param>
        /// <param name="int_width">            该列的数据宽度</param>
        /// <param name="is_visible">           列是否可视</param>
        /// <param name="isOrderBy">            是否可进行排序</param>
        public void AddLabelColumn(string str_name, string str_property, int int_width, bool is_visible, bool isOrderBy)
        {
            DataGridViewTextBoxColumn col_label = new DataGridViewTextBoxColumn();
            col_label.HeaderText = str_name;
            col_label.DataPropertyName = str_property;
            // The column name is taken from the data property, so the column can be looked up by
            // the field it shows.
            col_label.Name = str_property;
            col_label.ReadOnly = false;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            // Sortable columns keep the default sort mode of a text box column, which is
            // Automatic.
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ilstColumns.Add(col_label);
        }
        /// <summary>
        /// 增加显示列
        /// </summary>
        /// <param name="str_name">             列标题  </param>
        /// <param name="str_property">         列的属性字段值</param>
        /// <param name="int_width">            该列的数据宽度</param>
        /// <param name="is_visible">           列是否可视</param>
        /// <param name="isOrderBy">            是否可进行排序</param>
        public void AddLabelColumn(string str_name, string str_property, int int_width, bool is_visible, bool isOrderBy, DataGridViewContentAlignment alignment)
        {
            DataGridViewTextBoxColumn col_label = new DataGridViewTextBoxColumn();
            // Each column gets its own style object, so setting the alignment on one column does
            // not reach another.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            col_label.HeaderText = str_name;
            col_label.DataPropertyName = str_property;
            col_label.Name = str_property;
            col_label.ReadOnly = false;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            style.Alignment = alignment;
            col_label.DefaultCellStyle = style;
            ilstColumns.Add(col_label);
        }
        /// <summary>
        /// 增加显示列
        /// </summary>
        /// <param name="str_HeaderText">       列标题</param>
        /// <param name="str_ColName">          列名</param>
        /// <param name="str_property">         列的属性字段值</param>
        /// <param name="int_width">            该列的数据宽度</param>
        /// <param name="is_visible">           列是否可视</param>
        /// <param name="isOrderBy">            是否可进行排序</param>
        public void AddLabelColumn(string str_HeaderText, string str_ColName, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, string format, DataGridViewContentAlignment alignment)
        {
            DataGridViewTextBoxColumn col_label = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            col_label.HeaderText = str_HeaderText;
            col_label.DataPropertyName = str_property;
            // Unlike the shorter overloads, the column name can differ from the bound field, and
            // ReadOnly comes from the caller instead of being fixed to false.
            col_label.Name = str_ColName;
            col_label.ReadOnly = is_ReadOnly;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // format must not be null, since Trim is called on it. A blank format leaves Format
            // and NullValue at their defaults. A non-blank one is trimmed before use and also sets
            // NullValue to null.
            if (format.Trim() != "")
            {
                style.Format = format.Trim();
                style.NullValue = null;
            }
            // The alignment is applied whether or not a format was given.
            style.Alignment = alignment;
            col_label.DefaultCellStyle = style;
            ilstColumns.Add(col_label);
        }
        /// <summary>
        /// 增加显示列
        /// </summary>
        /// <param name="str_name">             列标题 </param>
        /// <param name="str_property">         列的属性字段值</param>
        /// <param name="int_width">            该列的数据宽度</param>
        /// <param name="is_visible">           列是否可视</param>
        /// <param name="isOrderBy">            是否可进行排序</param>
        public void AddLabelColumn(string str_name, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, string format, DataGridViewContentAlignment alignment)
        {
            // Passes str_property twice, once as the column name and once as the bound field. This
            // overload therefore behaves like the nine-argument one with equal name and field.
            AddLabelColumn(str_name, str_property, str_property, int_width, is_visible, isOrderBy, is_ReadOnly, format, alignment);
        }

        /// <summary>
        /// 增加显示列
        /// </summary>
        /// <param name="str_HeaderText">    列标题    </param>
        /// <param name="colName">           列名</param>
        /// <param name="objDataSource">     数据源</param>
        /// <param name="objKeyValueBind">   绑定的键值字段</param>
        public void AddComboBoxColumn(string str_HeaderText,
                                 string colName,
                                 object objDataSource,
                                 mm_keyValue objKeyValueBind,
                                 int int_width,
                                 bool is_visible)
        {
            DataGridViewComboBoxColumn col_label = new DataGridViewComboBoxColumn();
            col_label.HeaderText = str_HeaderText;
            // The cell binds to the field named by objKeyValueBind.key, and that same name is
            // used as ValueMember, while DisplayMember uses value. objKeyValueBind and both of its
            // members must be non-null, since ToString is called on them.
            col_label.DataPropertyName = objKeyValueBind.key.ToString();
            col_label.Name = colName;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            col_label.DataSource = objDataSource;
            col_label.DisplayMember = objKeyValueBind.value.ToString();
            col_label.ValueMember = objKeyValueBind.key.ToString();
            ilstColumns.Add(col_label);
        }

        public void AddButtonColumn(string str_HeaderText, bool has_property, string str_buttonText, int int_width, bool is_visible, bool isOrderBy)
        {
            DataGridViewButtonColumn col_label = new DataGridViewButtonColumn();
            col_label.HeaderText = str_HeaderText;
            // With has_property true, str_buttonText names the data field whose value appears on
            // each button, and it also becomes the column name. Otherwise every row shows
            // str_buttonText as fixed text, and the column's Name is left unset.
            if (has_property)
            {
                col_label.DataPropertyName = str_buttonText;
                col_label.Name = str_buttonText;
            }
            else
            {
                col_label.UseColumnTextForButtonValue = true;
                col_label.Text = str_buttonText;
            }
            col_label.ReadOnly = false;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ilstColumns.Add(col_label);

        }
        public void AddCheckBoxColumn(string str_title, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, DataGridViewContentAlignment alignment)
        {
            DataGridViewCheckBoxColumn col_label = new DataGridViewCheckBoxColumn();
            col_label.HeaderText = str_title;
            // str_property must not be null. A blank value leaves the column unbound and without a
            // Name.
            if (str_property.Trim() != "")
            {
                col_label.DataPropertyName = str_property;
                col_label.Name = str_property;
            }
            col_label.ReadOnly = is_ReadOnly;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ilstColumns.Add(col_label);
        }
        public void AddImageColumn(string str_title, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, DataGridViewContentAlignment alignment)
        {
            // Passing false tells the column that its values are Image objects rather than Icon
            // objects.
            DataGridViewImageColumn col_label = new DataGridViewImageColumn(false);
            col_label.HeaderText = str_title;
            if (str_property.Trim() != "")
            {
                col_label.DataPropertyName = str_property;
                col_label.Name = str_property;
            }
            // Zoom scales each image to fit the cell while keeping its aspect ratio.
            col_label.ImageLayout = DataGridViewImageCellLayout.Zoom;
            col_label.ReadOnly = is_ReadOnly;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ilstColumns.Add(col_label);

        }
        public void AddIcoColumn(string str_title, string str_property, int int_width, bool is_visible, bool isOrderBy, bool is_ReadOnly, DataGridViewContentAlignment alignment)
        {
            // Built the same way as AddImageColumn, including the false flag, so values are
            // treated as Image objects; only the layout differs.
            DataGridViewImageColumn col_label = new DataGridViewImageColumn(false);
            col_label.HeaderText = str_title;
            if (str_property.Trim() != "")
            {
                col_label.DataPropertyName = str_property;
                col_label.Name = str_property;
            }
            // Normal draws the image centred at its own size without scaling, so an image larger
            // than the cell is clipped.
            col_label.ImageLayout = DataGridViewImageCellLayout.Normal;
            col_label.ReadOnly = is_ReadOnly;
            col_label.Visible = is_visible;
            col_label.Width = int_width;
            if (!isOrderBy)
            {
                col_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ilstColumns.Add(col_label);

        }
    }
}

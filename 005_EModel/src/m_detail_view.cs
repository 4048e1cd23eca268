/*
 * Holds one row of detail-view settings as a mutable, serializable bag of nine values, each
 * exposed through a property that reads and writes its private field with no checks or conversion.
 * Nothing in the class links the values to each other, so any rule between them has to be kept by
 * the code that fills it.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_detail_view:实体类
    /// </summary>
    [Serializable]
    public class m_detail_view
    {
        /// <summary>
        /// The empty constructor leaves the strings null and the integer fields at 0, so a new
        /// instance reports isDisplay, orderBy and orderNumber as 0 until they are set.
        /// </summary>
        public m_detail_view()
        { }
        #region Model
        private string _paraCode;
        private string _paraName;
        private string _paraValue;
        private string _paraValueSelect;
        private string _viewName;
        private int _id;
        private int _isDisplay;
        private int _orderBy;
        private int _orderNumber;
        public string paraCode
        {
            set { _paraCode = value; }
            get { return _paraCode; }
        }
        public string paraName
        {
            set { _paraName = value; }
            get { return _paraName; }
        }
        public string paraValue
        {
            set { _paraValue = value; }
            get { return _paraValue; }
        }
        public string paraValueSelect
        {
            set { _paraValueSelect = value; }
            get { return _paraValueSelect; }
        }
        public string viewName
        {
            set { _viewName = value; }
            get { return _viewName; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int isDisplay
        {
            set { _isDisplay = value; }
            get { return _isDisplay; }
        }
        public int orderBy
        {
            set { _orderBy = value; }
            get { return _orderBy; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        #endregion Model

    }
}

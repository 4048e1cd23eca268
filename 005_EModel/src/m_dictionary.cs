/*
 * Carries one dictionary entry as a serializable set of nine plain fields, read and written
 * through pass-through properties with no validation. The parent is held twice, as parentId and as
 * parentName, and the class does not keep the two in step.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_dictionary:实体类
    /// </summary>
    [Serializable]
    public class m_dictionary
    {
        public m_dictionary()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// isSystemSet is stored as an int rather than a bool, so any value is accepted, not just 0
        /// and 1.
        /// </summary>
        private int _isSystemSet;
        private int _orderBy;
        private int _orderNumber;
        /// <summary>
        /// parentId is an int, so an entry whose parent was never set reads as 0; the class itself
        /// gives 0 no special meaning.
        /// </summary>
        private int _parentId;
        private string _parentName;
        private string _remark;
        private string _uname;
        private string _utype;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int isSystemSet
        {
            set { _isSystemSet = value; }
            get { return _isSystemSet; }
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
        public int parentId
        {
            set { _parentId = value; }
            get { return _parentId; }
        }
        public string parentName
        {
            set { _parentName = value; }
            get { return _parentName; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string uname
        {
            set { _uname = value; }
            get { return _uname; }
        }
        public string utype
        {
            set { _utype = value; }
            get { return _utype; }
        }
        #endregion Model

    }
}

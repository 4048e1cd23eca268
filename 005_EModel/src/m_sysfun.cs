/*
 * Holds one function entry: id, ordering, parent and type numbers, with display text, code and
 * icon strings. Each property is a plain get/set over its own field with no checks, ints start at
 * 0 and strings at null.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sysfun:实体类
    /// </summary>
    [Serializable]
    public class m_sysfun
    {
        public m_sysfun()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// orderBy and orderNumber are two separate ints, and setting one leaves the other
        /// unchanged.
        /// </summary>
        private int _orderBy;
        private int _orderNumber;
        /// <summary>
        /// parentId only stores a number, and nothing in this class links it to another entry's id.
        /// </summary>
        private int _parentId;
        /// <summary>
        /// type is a bare int, so any value is accepted.
        /// </summary>
        private int _type;
        private string _displayText;
        private string _funCode;
        private string _icon;
        public int id
        {
            set { _id = value; }
            get { return _id; }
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
        public int type
        {
            set { _type = value; }
            get { return _type; }
        }
        public string displayText
        {
            set { _displayText = value; }
            get { return _displayText; }
        }
        public string funCode
        {
            set { _funCode = value; }
            get { return _funCode; }
        }
        public string icon
        {
            set { _icon = value; }
            get { return _icon; }
        }
        #endregion Model

    }
}

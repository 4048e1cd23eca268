/*
 * A serializable data holder for one area row: plain get/set properties over private fields, with
 * no checks, so each value set is returned unchanged.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_areas:实体类
    /// </summary>
    [Serializable]
    public class m_areas
    {
        /// <summary>
        /// The empty constructor leaves ints at 0 and strings at null, so a new object must be
        /// filled through the properties. zipCode is text, which keeps leading zeros.
        /// </summary>
        public m_areas()
        { }
        #region Model
        private int _id;
        private int _orderNumber;
        private int _parentId;
        private int _utype;
        private string _uname;
        private string _zipCode;
        public int id
        {
            set { _id = value; }
            get { return _id; }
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
        public int utype
        {
            set { _utype = value; }
            get { return _utype; }
        }
        public string uname
        {
            set { _uname = value; }
            get { return _uname; }
        }
        public string zipCode
        {
            set { _zipCode = value; }
            get { return _zipCode; }
        }
        #endregion Model

    }
}

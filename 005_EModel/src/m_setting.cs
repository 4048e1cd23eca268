/*
 * Holds one settings record as a key, name, value and description with an id and orderNumber. Each
 * property reads and writes its own field without checks, and a new instance has null strings and
 * 0 numbers.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_setting:实体类
    /// </summary>
    [Serializable]
    public class m_setting
    {
        public m_setting()
        { }
        #region Model
        private string _description;
        private string _ukey;
        private string _uname;
        /// <summary>
        /// uvalue is a string, so any number or flag kept here must be parsed by whoever reads it.
        /// </summary>
        private string _uvalue;
        /// <summary>
        /// id and orderNumber are independent ints; setting one never changes the other.
        /// </summary>
        private int _id;
        private int _orderNumber;
        public string description
        {
            set { _description = value; }
            get { return _description; }
        }
        public string ukey
        {
            set { _ukey = value; }
            get { return _ukey; }
        }
        public string uname
        {
            set { _uname = value; }
            get { return _uname; }
        }
        public string uvalue
        {
            set { _uvalue = value; }
            get { return _uvalue; }
        }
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
        #endregion Model

    }
}

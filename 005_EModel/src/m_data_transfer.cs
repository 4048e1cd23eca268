/*
 * A serializable data holder with three text fields, two ints and a creation date behind plain
 * get/set properties; no checks run when a value is set.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_data_transfer:实体类
    /// </summary>
    [Serializable]
    public class m_data_transfer
    {
        public m_data_transfer()
        { }
        #region Model
        private string _creator;
        private string _utableName;
        /// <summary>
        /// utype is a string here, while m_areas keeps its utype as an int, so the two cannot be
        /// compared without a conversion.
        /// </summary>
        private string _utype;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// An unset createDate equals DateTime.MinValue, which DBConvert.ToDateTimeByFormat(obj,
        /// format) turns into "".
        /// </summary>
        private DateTime _createDate;
        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public string utableName
        {
            set { _utableName = value; }
            get { return _utableName; }
        }
        public string utype
        {
            set { _utype = value; }
            get { return _utype; }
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
        public DateTime createDate
        {
            set { _createDate = value; }
            get { return _createDate; }
        }
        #endregion Model

    }
}

/*
 * A serializable data holder for one baobei row: private fields behind get/set properties with no
 * checks, so values pass through unchanged. Text, whole numbers, decimals and a creation time sit
 * side by side. Unset fields keep their defaults: null for strings, 0 for numbers and
 * DateTime.MinValue for createTime.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_baobei:实体类
    /// </summary>
    [Serializable]
    public class m_baobei
    {
        public m_baobei()
        { }
        #region Model
        /// <summary>
        /// String fields stay null until set. DBConvert.ToString turns a null or DBNull column into
        /// "", so a field filled through it is "" rather than null.
        /// </summary>
        private string _baobeiHtml;
        private string _baobeiId;
        private string _baobeiUrl;
        private string _flg;
        private string _loc;
        private string _pageUrl;
        private string _searchNo;
        private string _shopName;
        private string _uname;
        /// <summary>
        /// Numbers filled through DBConvert.ToInt32 become 0 for null, unparsable or out-of-range
        /// input. For example, "3000000000" gives 0, and "12.7" gives 12 because the cast drops the
        /// fraction.
        /// </summary>
        private int _id;
        private int _orderNumber;
        private int _pageIndex;
        private int _rowNo;
        private int _saleCount;
        /// <summary>
        /// decimal keeps the digits as stored; DBConvert.ToDecimal gives 0 for null or unparsable
        /// text.
        /// </summary>
        private decimal _price;
        private decimal _shipmentFee;
        /// <summary>
        /// An unset createTime equals DateTime.MinValue, which DBConvert.ToDateTimeByFormat(obj,
        /// format) shows as "" rather than a date.
        /// </summary>
        private DateTime _createTime;
        public string baobeiHtml
        {
            set { _baobeiHtml = value; }
            get { return _baobeiHtml; }
        }
        public string baobeiId
        {
            set { _baobeiId = value; }
            get { return _baobeiId; }
        }
        public string baobeiUrl
        {
            set { _baobeiUrl = value; }
            get { return _baobeiUrl; }
        }
        public string flg
        {
            set { _flg = value; }
            get { return _flg; }
        }
        public string loc
        {
            set { _loc = value; }
            get { return _loc; }
        }
        public string pageUrl
        {
            set { _pageUrl = value; }
            get { return _pageUrl; }
        }
        public string searchNo
        {
            set { _searchNo = value; }
            get { return _searchNo; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public string uname
        {
            set { _uname = value; }
            get { return _uname; }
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
        public int pageIndex
        {
            set { _pageIndex = value; }
            get { return _pageIndex; }
        }
        public int rowNo
        {
            set { _rowNo = value; }
            get { return _rowNo; }
        }
        public int saleCount
        {
            set { _saleCount = value; }
            get { return _saleCount; }
        }
        public decimal price
        {
            set { _price = value; }
            get { return _price; }
        }
        public decimal shipmentFee
        {
            set { _shipmentFee = value; }
            get { return _shipmentFee; }
        }
        public DateTime createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        #endregion Model

    }
}

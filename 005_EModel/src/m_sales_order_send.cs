/*
 * Holds one row of order-sending data as plain properties. Each public property reads and writes
 * its own private field with no checks, conversion or events, so whatever is set, null included,
 * comes back unchanged. A new instance has null strings and zero numbers. [Serializable] lets the
 * runtime formatter write out all the private fields.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sales_order_send:实体类
    /// </summary>
    [Serializable]
    public class m_sales_order_send
    {
        /// <summary>
        /// Leaves every field at its default, so callers fill the object property by property after
        /// creating it.
        /// </summary>
        public m_sales_order_send()
        { }
        #region Model
        /// <summary>
        /// Text fields stay null, not empty, until a caller sets them.
        /// </summary>
        private string _boxNo;
        private string _buyerCode;
        private string _innerStatus;
        private string _logisticsCompany;
        private string _logisticsNo;
        private string _orderNo;
        /// <summary>
        /// sendDate is kept as text, so no date parsing or format check happens here, and ordering
        /// two values orders strings, not dates.
        /// </summary>
        private string _sendDate;
        private string _sendStatus;
        private string _shopName;
        /// <summary>
        /// The int fields start at 0, so an unset value cannot be told apart from one set to 0.
        /// </summary>
        private int _boxQty;
        private int _id;
        /// <summary>
        /// logisticsCompanyId and logisticsCompany, like shopId and shopName, are set separately,
        /// and nothing here keeps either pair consistent.
        /// </summary>
        private int _logisticsCompanyId;
        private int _orderNumber;
        private int _shopId;
        public string boxNo
        {
            set { _boxNo = value; }
            get { return _boxNo; }
        }
        public string buyerCode
        {
            set { _buyerCode = value; }
            get { return _buyerCode; }
        }
        public string innerStatus
        {
            set { _innerStatus = value; }
            get { return _innerStatus; }
        }
        public string logisticsCompany
        {
            set { _logisticsCompany = value; }
            get { return _logisticsCompany; }
        }
        public string logisticsNo
        {
            set { _logisticsNo = value; }
            get { return _logisticsNo; }
        }
        public string orderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }
        public string sendDate
        {
            set { _sendDate = value; }
            get { return _sendDate; }
        }
        public string sendStatus
        {
            set { _sendStatus = value; }
            get { return _sendStatus; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public int boxQty
        {
            set { _boxQty = value; }
            get { return _boxQty; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int logisticsCompanyId
        {
            set { _logisticsCompanyId = value; }
            get { return _logisticsCompanyId; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public int shopId
        {
            set { _shopId = value; }
            get { return _shopId; }
        }
        #endregion Model

    }
}

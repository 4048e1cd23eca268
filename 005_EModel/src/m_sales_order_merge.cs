/*
 * Carries one merged-order row as plain get/set properties over private fields, with no logic in
 * any accessor. Apart from id, isDefault, orderNumber and shopId, which are int, every value is a
 * string, including createOrderTime and sendDate. The [Serializable] mark makes the private fields
 * the serialized form for field-based serializers.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sales_order_merge:实体类
    /// </summary>
    [Serializable]
    public class m_sales_order_merge
    {
        /// <summary>
        /// Leaves every string null and every int 0, and callers fill the object through the
        /// setters.
        /// </summary>
        public m_sales_order_merge()
        { }
        #region Model
        private string _boxNo;
        private string _buyerCode;
        /// <summary>
        /// This is a string here, while m_sales_order_detail and m_sales_order_packing hold
        /// createOrderTime as DateTime. Copying between them needs an explicit parse or format, and
        /// text that is not a valid date fails only at that conversion.
        /// </summary>
        private string _createOrderTime;
        private string _d;
        private string _innerStatus;
        /// <summary>
        /// isDefaultName and isDefault are separate fields, and setting one leaves the other as it
        /// was. Code that changes isDefault must set isDefaultName too if the two are to stay
        /// consistent.
        /// </summary>
        private string _isDefaultName;
        private string _logisticsCompany;
        /// <summary>
        /// Kept as text, so a fee such as "8.00" is neither checked nor parsed here.
        /// </summary>
        private string _logisticsfee;
        private string _logisticsNo;
        private string _m;
        /// <summary>
        /// mergeNo, orderNo and boxNo are free strings, and nothing here checks that they are
        /// present or unique.
        /// </summary>
        private string _mergeNo;
        private string _operationName;
        private string _orderNo;
        private string _recipientAddress;
        private string _sendDate;
        private string _shopName;
        private string _y;
        private int _id;
        private int _isDefault;
        private int _orderNumber;
        private int _shopId;
        /// <summary>
        /// As in the rest of this class, the setter accepts null or empty text, and the getter
        /// returns it unchanged.
        /// </summary>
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
        public string createOrderTime
        {
            set { _createOrderTime = value; }
            get { return _createOrderTime; }
        }
        public string d
        {
            set { _d = value; }
            get { return _d; }
        }
        public string innerStatus
        {
            set { _innerStatus = value; }
            get { return _innerStatus; }
        }
        public string isDefaultName
        {
            set { _isDefaultName = value; }
            get { return _isDefaultName; }
        }
        public string logisticsCompany
        {
            set { _logisticsCompany = value; }
            get { return _logisticsCompany; }
        }
        public string logisticsfee
        {
            set { _logisticsfee = value; }
            get { return _logisticsfee; }
        }
        public string logisticsNo
        {
            set { _logisticsNo = value; }
            get { return _logisticsNo; }
        }
        public string m
        {
            set { _m = value; }
            get { return _m; }
        }
        public string mergeNo
        {
            set { _mergeNo = value; }
            get { return _mergeNo; }
        }
        public string operationName
        {
            set { _operationName = value; }
            get { return _operationName; }
        }
        public string orderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }
        public string recipientAddress
        {
            set { _recipientAddress = value; }
            get { return _recipientAddress; }
        }
        public string sendDate
        {
            set { _sendDate = value; }
            get { return _sendDate; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public string y
        {
            set { _y = value; }
            get { return _y; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int isDefault
        {
            set { _isDefault = value; }
            get { return _isDefault; }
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

/*
 * Holds one imported sales-order row as plain get/set properties, with no checks or computed
 * values. Almost every field is a string, including the fees, the quantity and members such as
 * mobileOrder and depositOrder, so any parsing into numbers or booleans is left to the code that
 * reads them. Only id, importId and orderNumber are ints and only createTime and payTime are
 * DateTime. Unassigned ints read 0 and unassigned DateTimes read DateTime.MinValue.
 */
using System;

namespace E.Model
{
   public class m_sales_order_import
    {

        /// <summary>
        /// Int row key; importId and orderNo are separate members, and nothing here ties them to
        /// it.
        /// </summary>
        private int _id;
        /// <summary>
        /// A string, unlike the int ids, so shop keys keep any leading zeros or letters they are
        /// set with.
        /// </summary>
        private string _shopId;
        private string _shopName;
        /// <summary>
        /// A missing import reference and an import id of 0 look the same.
        /// </summary>
        private int _importId;
        private string _orderNo;
        private string _buyerNick;
        private string _buyerAliPayId;
        /// <summary>
        /// The fee members from here to buyerTruePayPointfee are strings. A value such as "12.50"
        /// stays text, and no total is checked against its parts here.
        /// </summary>
        private string _buyerGoodsfee;
        private string _buyerPostfee;
        private string _buyerPayPointfee;
        private string _buyerTotalfee;
        private string _buyerReturnPointfee;
        private string _buyerTruePayfee;
        private string _buyerTruePayPointfee;
        /// <summary>
        /// Free text; no set of allowed status values is enforced.
        /// </summary>
        private string _status;
        private string _buyerMemo;
        private string _receiverName;
        private string _receiverAddress;
        private string _shippingType;
        /// <summary>
        /// Phone and mobile are stored separately, and neither falls back to the other.
        /// </summary>
        private string _receiverPhone;
        private string _receiverMobile;
        /// <summary>
        /// A row loaded without a time cannot be told apart from one that actually holds
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _createTime;
        /// <summary>
        /// Nothing requires payTime to be later than createTime.
        /// </summary>
        private DateTime _payTime;
        private string _goodsTitle;
        private string _goodsType;
        private string _logisticsNo;
        private string _logisticsCompany;
        private string _sellerMemo;
        /// <summary>
        /// The quantity is kept as a string, so a value like "3" must be parsed before any
        /// arithmetic.
        /// </summary>
        private string _goodsQty;
        /// <summary>
        /// Backs colseReason and holds any text, or null when unset.
        /// </summary>
        private string _colseReason;
        private string _sellerServicefee;
        private string _buyerServicefee;
        private string _invoiceName;
        /// <summary>
        /// mobileOrder through unusualInfo are all strings, so flag-like values are kept as text,
        /// not bool.
        /// </summary>
        private string _mobileOrder;
        private string _gradeOrderInfo;
        private string _depositOrder;
        private string _modifySku;
        private string _modifyReceiverAddress;
        private string _unusualInfo;
        /// <summary>
        /// An int kept apart from the string orderNo; setting one never changes the other.
        /// </summary>
        private int _orderNumber;

        public int id
        {
            get { return _id; }
            set   {   _id = value;  }
        }
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }
        public int importId
        {
            get { return _importId; }
            set { _importId = value; }
        }
        /// <summary>
        /// Order number as given; unlike the m_conditionByForm constructors, nothing here trims it.
        /// </summary>
        public string orderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }
       public string buyerNick
        {
            get { return _buyerNick; }
            set { _buyerNick = value; }
        }
       public string buyerAliPayId
        {
            get { return _buyerAliPayId; }
            set { _buyerAliPayId = value; }
        }
       /// <summary>
       /// Holds the goods fee text exactly as set, with no numeric check.
       /// </summary>
       public string buyerGoodsfee
        {
            get { return _buyerGoodsfee; }
            set { _buyerGoodsfee = value; }
        }
       public string buyerPostfee
        {
            get { return _buyerPostfee; }
            set { _buyerPostfee = value; }
        }
       public string buyerPayPointfee
        {
            get { return _buyerPayPointfee; }
            set { _buyerPayPointfee = value; }
        }
       /// <summary>
       /// buyerTotalfee is not computed from buyerGoodsfee and buyerPostfee; it holds whatever was
       /// set.
       /// </summary>
       public string buyerTotalfee
        {
            get { return _buyerTotalfee; }
            set { _buyerTotalfee = value; }
        }
       public string buyerReturnPointfee
        {
            get { return _buyerReturnPointfee; }
            set { _buyerReturnPointfee = value; }
        }
       public string buyerTruePayfee
        {
            get { return _buyerTruePayfee; }
            set { _buyerTruePayfee = value; }
        }
       public string buyerTruePayPointfee
        {
            get { return _buyerTruePayPointfee; }
            set { _buyerTruePayPointfee = value; }
        }
       public string status
        {
            get { return _status; }
            set { _status = value; }
        }
       public string buyerMemo
        {
            get { return _buyerMemo; }
            set { _buyerMemo = value; }
        }
       public string receiverName
        {
            get { return _receiverName; }
            set { _receiverName = value; }
        }
       public string receiverAddress
        {
            get { return _receiverAddress; }
            set { _receiverAddress = value; }
        }
       public string shippingType
        {
            get { return _shippingType; }
            set { _shippingType = value; }
        }
       public string receiverPhone
        {
            get { return _receiverPhone; }
            set { _receiverPhone = value; }
        }
       public string receiverMobile
        {
            get { return _receiverMobile; }
            set { _receiverMobile = value; }
        }
       public DateTime createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
       /// <summary>
       /// Set independently of status; this class does not link a pay time to any status text.
       /// </summary>
       public DateTime payTime
        {
            get { return _payTime; }
            set { _payTime = value; }
        }
       public string goodsTitle
        {
            get { return _goodsTitle; }
            set { _goodsTitle = value; }
        }
       public string goodsType
        {
            get { return _goodsType; }
            set { _goodsType = value; }
        }
       public string logisticsNo
        {
            get { return _logisticsNo; }
            set { _logisticsNo = value; }
        }
       public string logisticsCompany
        {
            get { return _logisticsCompany; }
            set { _logisticsCompany = value; }
        }
       public string sellerMemo
        {
            get { return _sellerMemo; }
            set { _sellerMemo = value; }
        }
       /// <summary>
       /// Returns the stored string, so an empty or non-numeric value comes back as is.
       /// </summary>
       public string goodsQty
        {
            get { return _goodsQty; }
            set { _goodsQty = value; }
        }
       public string colseReason
        {
            get { return _colseReason; }
            set { _colseReason = value; }
        }
       public string sellerServicefee
        {
            get { return _sellerServicefee; }
            set { _sellerServicefee = value; }
        }
       public string buyerServicefee
        {
            get { return _buyerServicefee; }
            set { _buyerServicefee = value; }
        }
       public string invoiceName
        {
            get { return _invoiceName; }
            set { _invoiceName = value; }
        }
       public string mobileOrder
        {
            get { return _mobileOrder; }
            set { _mobileOrder = value; }
        }
       public string gradeOrderInfo
        {
            get { return _gradeOrderInfo; }
            set { _gradeOrderInfo = value; }
        }
       public string depositOrder
        {
            get { return _depositOrder; }
            set { _depositOrder = value; }
        }
       public string modifySku
        {
            get { return _modifySku; }
            set { _modifySku = value; }
        }
       public string modifyReceiverAddress
        {
            get { return _modifyReceiverAddress; }
            set { _modifyReceiverAddress = value; }
        }
       public string unusualInfo
        {
            get { return _unusualInfo; }
            set { _unusualInfo = value; }
        }
       /// <summary>
       /// Its 0 default matches an explicit 0, so an unset value and zero look alike.
       /// </summary>
       public int orderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }
    }
}

/*
 * Holds one sales order as a serializable bag of sixty-eight values with plain get/set properties
 * and no logic. Most values are strings, including every buyer fee, the order, payment and update
 * times, and goodsQty; only totalAmount and totalQty are decimal, and BoxCount, id, megreBill,
 * orderNumber and shopId are int, so anything numeric or date-like held as text must be parsed by
 * the reader. Buyer, receiver, sender, shop and logistics details sit side by side on the one
 * object, and the class never cross-checks them.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sales_order:实体类
    /// </summary>
    [Serializable]
    public class m_sales_order
    {
        public m_sales_order()
        { }
        #region Model
        private string _batchNo;
        /// <summary>
        /// buyerAliPayId and buyerNick are stored as given text; the class does not check either
        /// against any account.
        /// </summary>
        private string _buyerAliPayId;
        /// <summary>
        /// The buyer fee fields are strings, so a value such as "12.50" must be parsed before
        /// summing, and default parsing follows the current culture; nothing here ensures the text
        /// is numeric.
        /// </summary>
        private string _buyerGoodsfee;
        private string _buyerMemo;
        private string _buyerNick;
        private string _buyerPayPointfee;
        private string _buyerPostfee;
        private string _buyerReturnPointfee;
        private string _buyerServicefee;
        /// <summary>
        /// buyerTotalfee is stored apart from totalAmount; setting one leaves the other unchanged,
        /// so buyerTotalfee "100" and totalAmount 0 can coexist on one order.
        /// </summary>
        private string _buyerTotalfee;
        private string _buyerTruePayfee;
        private string _buyerTruePayPointfee;
        private string _city;
        private string _closeRemark;
        /// <summary>
        /// Renaming colseReason would change the name seen by reflection and data binding, and
        /// renaming _colseReason changes the field name that binary serialization writes, so both
        /// names are part of the stored and bound shape.
        /// </summary>
        private string _colseReason;
        /// <summary>
        /// createOrderTime, createTime, payTime and updateLastTime are strings, not DateTime, so no
        /// format is enforced and comparing two of them compares text: under ordinal comparison "2"
        /// sorts after "10".
        /// </summary>
        private string _createOrderTime;
        private string _creater;
        private string _createTime;
        /// <summary>
        /// custom1 to custom3 and flg1 to flg3 are untyped text slots; the class assigns them no
        /// meaning.
        /// </summary>
        private string _custom1;
        private string _custom2;
        private string _custom3;
        /// <summary>
        /// depositOrder and mobileOrder are strings, not bools, so what counts as set is decided by
        /// callers.
        /// </summary>
        private string _depositOrder;
        private string _flg1;
        private string _flg2;
        private string _flg3;
        /// <summary>
        /// goodsQty is text while totalQty is decimal, and neither is derived from the other.
        /// </summary>
        private string _goodsQty;
        private string _goodsTitle;
        private string _goodsType;
        private string _gradeOrderInfo;
        /// <summary>
        /// innerStatus and status are two separate strings; updating one does not touch the other.
        /// </summary>
        private string _innerStatus;
        private string _invoiceName;
        /// <summary>
        /// isClose is a string rather than a bool, so any text, including null or empty, is
        /// accepted; closeRemark and colseReason are likewise independent of it.
        /// </summary>
        private string _isClose;
        /// <summary>
        /// logisticsCompany holds text, not an m_logisticsCompany instance, so no link to that
        /// class is enforced.
        /// </summary>
        private string _logisticsCompany;
        private string _logisticsNo;
        private string _mobileOrder;
        private string _modifyReceiverAddress;
        private string _modifySku;
        /// <summary>
        /// orderNo and orderSysNo are separate strings with no uniqueness check here.
        /// </summary>
        private string _orderNo;
        private string _orderSysNo;
        private string _payTime;
        /// <summary>
        /// priority is text, so sorting by it compares strings rather than numbers.
        /// </summary>
        private string _priority;
        /// <summary>
        /// Receiver and sender contact fields are plain strings with no format checks;
        /// modifyReceiverAddress is stored separately and does not replace receiverAddress.
        /// </summary>
        private string _receiverAddress;
        private string _receiverMobile;
        private string _receiverName;
        private string _receiverPhone;
        /// <summary>
        /// buyerMemo and sellerMemo are separate free-text fields; neither is trimmed or limited in
        /// length.
        /// </summary>
        private string _sellerMemo;
        /// <summary>
        /// sellerServicefee is text like the buyer fees and likewise must be parsed before any
        /// arithmetic.
        /// </summary>
        private string _sellerServicefee;
        private string _sender;
        private string _senderAddress;
        private string _senderMobile;
        private string _senderTel;
        /// <summary>
        /// shippingType is free text with no list of allowed values here.
        /// </summary>
        private string _shippingType;
        private string _shopCode;
        private string _shopName;
        private string _shopType;
        private string _status;
        /// <summary>
        /// totalItemInfor and gradeOrderInfo hold text whose content the class does not parse.
        /// </summary>
        private string _totalItemInfor;
        private string _unusualInfo;
        /// <summary>
        /// updateLastTime and updateLastUser are not refreshed when other properties change; they
        /// hold what the caller last assigned.
        /// </summary>
        private string _updateLastTime;
        private string _updateLastUser;
        /// <summary>
        /// BoxCount starts at 0 and is not derived from goodsQty or totalQty.
        /// </summary>
        private int _BoxCount;
        private int _id;
        /// <summary>
        /// megreBill is an int rather than a bool, so any value is accepted, and it starts at 0.
        /// </summary>
        private int _megreBill;
        private int _orderNumber;
        /// <summary>
        /// shopId and the shopCode, shopName and shopType strings are set independently, so a
        /// mismatched combination is stored as given.
        /// </summary>
        private int _shopId;
        /// <summary>
        /// totalAmount and totalQty are decimal, keeping base-10 values exact, and they start at 0
        /// rather than null, so an order with no amount set cannot be told from one with amount 0.
        /// </summary>
        private decimal _totalAmount;
        private decimal _totalQty;
        /// <summary>
        /// sdIco is typed object, so any value fits; binary serialization of the order fails if it
        /// holds an object of a non-serializable type.
        /// </summary>
        private object _sdIco;
        public string batchNo
        {
            set { _batchNo = value; }
            get { return _batchNo; }
        }
        public string buyerAliPayId
        {
            set { _buyerAliPayId = value; }
            get { return _buyerAliPayId; }
        }
        public string buyerGoodsfee
        {
            set { _buyerGoodsfee = value; }
            get { return _buyerGoodsfee; }
        }
        public string buyerMemo
        {
            set { _buyerMemo = value; }
            get { return _buyerMemo; }
        }
        public string buyerNick
        {
            set { _buyerNick = value; }
            get { return _buyerNick; }
        }
        public string buyerPayPointfee
        {
            set { _buyerPayPointfee = value; }
            get { return _buyerPayPointfee; }
        }
        public string buyerPostfee
        {
            set { _buyerPostfee = value; }
            get { return _buyerPostfee; }
        }
        public string buyerReturnPointfee
        {
            set { _buyerReturnPointfee = value; }
            get { return _buyerReturnPointfee; }
        }
        public string buyerServicefee
        {
            set { _buyerServicefee = value; }
            get { return _buyerServicefee; }
        }
        public string buyerTotalfee
        {
            set { _buyerTotalfee = value; }
            get { return _buyerTotalfee; }
        }
        public string buyerTruePayfee
        {
            set { _buyerTruePayfee = value; }
            get { return _buyerTruePayfee; }
        }
        public string buyerTruePayPointfee
        {
            set { _buyerTruePayPointfee = value; }
            get { return _buyerTruePayPointfee; }
        }
        public string city
        {
            set { _city = value; }
            get { return _city; }
        }
        public string closeRemark
        {
            set { _closeRemark = value; }
            get { return _closeRemark; }
        }
        public string colseReason
        {
            set { _colseReason = value; }
            get { return _colseReason; }
        }
        public string createOrderTime
        {
            set { _createOrderTime = value; }
            get { return _createOrderTime; }
        }
        public string creater
        {
            set { _creater = value; }
            get { return _creater; }
        }
        public string createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        public string custom1
        {
            set { _custom1 = value; }
            get { return _custom1; }
        }
        public string custom2
        {
            set { _custom2 = value; }
            get { return _custom2; }
        }
        public string custom3
        {
            set { _custom3 = value; }
            get { return _custom3; }
        }
        public string depositOrder
        {
            set { _depositOrder = value; }
            get { return _depositOrder; }
        }
        public string flg1
        {
            set { _flg1 = value; }
            get { return _flg1; }
        }
        public string flg2
        {
            set { _flg2 = value; }
            get { return _flg2; }
        }
        public string flg3
        {
            set { _flg3 = value; }
            get { return _flg3; }
        }
        public string goodsQty
        {
            set { _goodsQty = value; }
            get { return _goodsQty; }
        }
        public string goodsTitle
        {
            set { _goodsTitle = value; }
            get { return _goodsTitle; }
        }
        public string goodsType
        {
            set { _goodsType = value; }
            get { return _goodsType; }
        }
        public string gradeOrderInfo
        {
            set { _gradeOrderInfo = value; }
            get { return _gradeOrderInfo; }
        }
        public string innerStatus
        {
            set { _innerStatus = value; }
            get { return _innerStatus; }
        }
        public string invoiceName
        {
            set { _invoiceName = value; }
            get { return _invoiceName; }
        }
        public string isClose
        {
            set { _isClose = value; }
            get { return _isClose; }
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
        public string mobileOrder
        {
            set { _mobileOrder = value; }
            get { return _mobileOrder; }
        }
        public string modifyReceiverAddress
        {
            set { _modifyReceiverAddress = value; }
            get { return _modifyReceiverAddress; }
        }
        public string modifySku
        {
            set { _modifySku = value; }
            get { return _modifySku; }
        }
        public string orderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }
        public string orderSysNo
        {
            set { _orderSysNo = value; }
            get { return _orderSysNo; }
        }
        public string payTime
        {
            set { _payTime = value; }
            get { return _payTime; }
        }
        public string priority
        {
            set { _priority = value; }
            get { return _priority; }
        }
        public string receiverAddress
        {
            set { _receiverAddress = value; }
            get { return _receiverAddress; }
        }
        public string receiverMobile
        {
            set { _receiverMobile = value; }
            get { return _receiverMobile; }
        }
        public string receiverName
        {
            set { _receiverName = value; }
            get { return _receiverName; }
        }
        public string receiverPhone
        {
            set { _receiverPhone = value; }
            get { return _receiverPhone; }
        }
        public string sellerMemo
        {
            set { _sellerMemo = value; }
            get { return _sellerMemo; }
        }
        public string sellerServicefee
        {
            set { _sellerServicefee = value; }
            get { return _sellerServicefee; }
        }
        public string sender
        {
            set { _sender = value; }
            get { return _sender; }
        }
        public string senderAddress
        {
            set { _senderAddress = value; }
            get { return _senderAddress; }
        }
        public string senderMobile
        {
            set { _senderMobile = value; }
            get { return _senderMobile; }
        }
        public string senderTel
        {
            set { _senderTel = value; }
            get { return _senderTel; }
        }
        public string shippingType
        {
            set { _shippingType = value; }
            get { return _shippingType; }
        }
        public string shopCode
        {
            set { _shopCode = value; }
            get { return _shopCode; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public string shopType
        {
            set { _shopType = value; }
            get { return _shopType; }
        }
        public string status
        {
            set { _status = value; }
            get { return _status; }
        }
        public string totalItemInfor
        {
            set { _totalItemInfor = value; }
            get { return _totalItemInfor; }
        }
        public string unusualInfo
        {
            set { _unusualInfo = value; }
            get { return _unusualInfo; }
        }
        public string updateLastTime
        {
            set { _updateLastTime = value; }
            get { return _updateLastTime; }
        }
        public string updateLastUser
        {
            set { _updateLastUser = value; }
            get { return _updateLastUser; }
        }
        public int BoxCount
        {
            set { _BoxCount = value; }
            get { return _BoxCount; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int megreBill
        {
            set { _megreBill = value; }
            get { return _megreBill; }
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
        public decimal totalAmount
        {
            set { _totalAmount = value; }
            get { return _totalAmount; }
        }
        public decimal totalQty
        {
            set { _totalQty = value; }
            get { return _totalQty; }
        }
        public object sdIco
        {
            set { _sdIco = value; }
            get { return _sdIco; }
        }
        #endregion Model

    }
}

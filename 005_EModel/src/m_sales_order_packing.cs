/*
 * Describes one packing record as a flat set of get/set properties over private fields. It covers
 * buyer and order amounts, sender and recipient address parts, logistics values, operator names
 * with their times, print counters and quantities. Every accessor only stores or returns its
 * field, so no property is derived from another and no edit updates a related value. All money
 * values and every time except createOrderTime are held as text, while counts and identifiers are
 * int. [Serializable] makes the private fields the serialized form for field-based serializers.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sales_order_packing:实体类
    /// </summary>
    [Serializable]
    public class m_sales_order_packing
    {
        /// <summary>
        /// Sets nothing: every string starts null, every int starts at 0 and createOrderTime starts
        /// at DateTime.MinValue. The object is only as complete as the setters a caller runs.
        /// </summary>
        public m_sales_order_packing()
        { }
        #region Model
        private string _barCode;
        private string _beginStation;
        private string _boxNo;
        /// <summary>
        /// This is held as a string, not System.Guid, so no format is enforced. Code that needs a
        /// real Guid must call Guid.TryParse and handle text that does not parse, including null.
        /// </summary>
        private string _boxNoGuid;
        private string _buyerCode;
        /// <summary>
        /// buyerGoodsfee, buyerPostfee and buyerTotalfee are three unrelated strings. With "10.00"
        /// and "5.00" in the first two, buyerTotalfee stays whatever was last assigned rather than
        /// "15.00" unless the caller computes and sets it.
        /// </summary>
        private string _buyerGoodsfee;
        private string _buyerMemo;
        private string _buyerPostfee;
        private string _buyerTotalfee;
        private string _checker;
        /// <summary>
        /// checkTime, compeleteTime, createTime, receiptTime and updateLastTime are text, so
        /// sorting them compares characters, not instants. For example, "9:00" sorts after "10:00"
        /// unless every value is written in one fixed-width format; parse them to DateTime before
        /// comparing.
        /// </summary>
        private string _checkTime;
        private string _compeleter;
        private string _compeleteTime;
        private string _creater;
        private string _createTime;
        /// <summary>
        /// custom1, custom2 and custom3 are free-form strings that this class gives no meaning to
        /// and never reads.
        /// </summary>
        private string _custom1;
        private string _custom2;
        private string _custom3;
        private string _d;
        private string _endStation;
        /// <summary>
        /// Stored apart from recipientProvince, recipientCity, recipientDistrict and
        /// recipientAddress, and nothing here rebuilds it when one of those parts changes. A caller
        /// that edits a part must refresh this value as well, or the two forms will disagree.
        /// </summary>
        private string _fullrecipientAddress;
        /// <summary>
        /// The same applies on the sender side: fullsenderAddress is not recomputed from
        /// senderProvince, senderCity, senderDistrict or senderAddress.
        /// </summary>
        private string _fullsenderAddress;
        private string _innerStatus;
        private string _logisticsCompany;
        private string _logisticsDay;
        private string _logisticsfee;
        private string _logisticsNo;
        private string _m;
        /// <summary>
        /// masterBill and masterBoxNo are independent strings. The class does not require either
        /// one to be set or to match boxNo.
        /// </summary>
        private string _masterBill;
        private string _masterBoxNo;
        private string _mergeNo;
        /// <summary>
        /// orderAmount, orderCount and orderQty are strings even though they hold counts and sums.
        /// Arithmetic on them needs a parse that handles null and non-numeric text.
        /// </summary>
        private string _orderAmount;
        private string _orderCount;
        private string _orderflg;
        private string _orderGoodsTitle;
        private string _orderMemo;
        private string _orderNo;
        private string _orderQty;
        private string _receipter;
        private string _receiptTime;
        private string _recipient;
        private string _recipientAddress;
        private string _recipientCity;
        private string _recipientDistrict;
        private string _recipientMobile;
        private string _recipientPostCode;
        private string _recipientProvince;
        private string _recipientTel;
        /// <summary>
        /// This is separate from recipientTel and recipientMobile and is not combined from them.
        /// After changing either number, the caller must also set this field for the values to
        /// agree.
        /// </summary>
        private string _recipientTelAndMobile;
        private string _sender;
        private string _senderAddress;
        private string _senderCity;
        private string _senderDistrict;
        private string _senderMobile;
        private string _senderPostCode;
        private string _senderProvince;
        private string _senderTel;
        private string _shopName;
        private string _shopUrl;
        /// <summary>
        /// This is a string like the other amounts, and it is not a sum of orderAmount,
        /// buyerTotalfee or logisticsfee.
        /// </summary>
        private string _totalBillAmount;
        /// <summary>
        /// No setter touches updateLastTime or updateLastUser when other properties change. They
        /// reflect an edit only if the caller assigns them explicitly.
        /// </summary>
        private string _updateLastTime;
        private string _updateLastUser;
        private string _y;
        private int _iCount;
        private int _id;
        /// <summary>
        /// The int logisticsCompanyId and the string logisticsCompany are stored independently.
        /// Setting one leaves the other unchanged, and an unset id reads 0.
        /// </summary>
        private int _logisticsCompanyId;
        private int _mergeBillDefault;
        private int _orderNumber;
        /// <summary>
        /// printDeliverCount and printlogisticsCount change only through their setters. An
        /// increment is a get, an add and a set, so concurrent updates to one shared instance need
        /// outside locking to avoid losing a count.
        /// </summary>
        private int _printDeliverCount;
        private int _printlogisticsCount;
        private int _shopId;
        /// <summary>
        /// SplitQty is the only member here that starts with an upper-case letter. Case-sensitive
        /// serializers and column mappers see it as SplitQty, not splitQty.
        /// </summary>
        private int _SplitQty;
        private int _totalQty;
        /// <summary>
        /// This is the only DateTime in the class, and it reads DateTime.MinValue until assigned,
        /// never null.
        /// </summary>
        private DateTime _createOrderTime;
        public string barCode
        {
            set { _barCode = value; }
            get { return _barCode; }
        }
        public string beginStation
        {
            set { _beginStation = value; }
            get { return _beginStation; }
        }
        public string boxNo
        {
            set { _boxNo = value; }
            get { return _boxNo; }
        }
        public string boxNoGuid
        {
            set { _boxNoGuid = value; }
            get { return _boxNoGuid; }
        }
        public string buyerCode
        {
            set { _buyerCode = value; }
            get { return _buyerCode; }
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
        public string buyerPostfee
        {
            set { _buyerPostfee = value; }
            get { return _buyerPostfee; }
        }
        public string buyerTotalfee
        {
            set { _buyerTotalfee = value; }
            get { return _buyerTotalfee; }
        }
        public string checker
        {
            set { _checker = value; }
            get { return _checker; }
        }
        public string checkTime
        {
            set { _checkTime = value; }
            get { return _checkTime; }
        }
        public string compeleter
        {
            set { _compeleter = value; }
            get { return _compeleter; }
        }
        public string compeleteTime
        {
            set { _compeleteTime = value; }
            get { return _compeleteTime; }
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
        public string d
        {
            set { _d = value; }
            get { return _d; }
        }
        public string endStation
        {
            set { _endStation = value; }
            get { return _endStation; }
        }
        public string fullrecipientAddress
        {
            set { _fullrecipientAddress = value; }
            get { return _fullrecipientAddress; }
        }
        public string fullsenderAddress
        {
            set { _fullsenderAddress = value; }
            get { return _fullsenderAddress; }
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
        public string logisticsDay
        {
            set { _logisticsDay = value; }
            get { return _logisticsDay; }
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
        public string masterBill
        {
            set { _masterBill = value; }
            get { return _masterBill; }
        }
        public string masterBoxNo
        {
            set { _masterBoxNo = value; }
            get { return _masterBoxNo; }
        }
        public string mergeNo
        {
            set { _mergeNo = value; }
            get { return _mergeNo; }
        }
        public string orderAmount
        {
            set { _orderAmount = value; }
            get { return _orderAmount; }
        }
        public string orderCount
        {
            set { _orderCount = value; }
            get { return _orderCount; }
        }
        public string orderflg
        {
            set { _orderflg = value; }
            get { return _orderflg; }
        }
        public string orderGoodsTitle
        {
            set { _orderGoodsTitle = value; }
            get { return _orderGoodsTitle; }
        }
        public string orderMemo
        {
            set { _orderMemo = value; }
            get { return _orderMemo; }
        }
        public string orderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }
        public string orderQty
        {
            set { _orderQty = value; }
            get { return _orderQty; }
        }
        public string receipter
        {
            set { _receipter = value; }
            get { return _receipter; }
        }
        public string receiptTime
        {
            set { _receiptTime = value; }
            get { return _receiptTime; }
        }
        public string recipient
        {
            set { _recipient = value; }
            get { return _recipient; }
        }
        public string recipientAddress
        {
            set { _recipientAddress = value; }
            get { return _recipientAddress; }
        }
        public string recipientCity
        {
            set { _recipientCity = value; }
            get { return _recipientCity; }
        }
        public string recipientDistrict
        {
            set { _recipientDistrict = value; }
            get { return _recipientDistrict; }
        }
        public string recipientMobile
        {
            set { _recipientMobile = value; }
            get { return _recipientMobile; }
        }
        public string recipientPostCode
        {
            set { _recipientPostCode = value; }
            get { return _recipientPostCode; }
        }
        public string recipientProvince
        {
            set { _recipientProvince = value; }
            get { return _recipientProvince; }
        }
        public string recipientTel
        {
            set { _recipientTel = value; }
            get { return _recipientTel; }
        }
        public string recipientTelAndMobile
        {
            set { _recipientTelAndMobile = value; }
            get { return _recipientTelAndMobile; }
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
        public string senderCity
        {
            set { _senderCity = value; }
            get { return _senderCity; }
        }
        public string senderDistrict
        {
            set { _senderDistrict = value; }
            get { return _senderDistrict; }
        }
        public string senderMobile
        {
            set { _senderMobile = value; }
            get { return _senderMobile; }
        }
        public string senderPostCode
        {
            set { _senderPostCode = value; }
            get { return _senderPostCode; }
        }
        public string senderProvince
        {
            set { _senderProvince = value; }
            get { return _senderProvince; }
        }
        public string senderTel
        {
            set { _senderTel = value; }
            get { return _senderTel; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public string shopUrl
        {
            set { _shopUrl = value; }
            get { return _shopUrl; }
        }
        public string totalBillAmount
        {
            set { _totalBillAmount = value; }
            get { return _totalBillAmount; }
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
        public string y
        {
            set { _y = value; }
            get { return _y; }
        }
        public int iCount
        {
            set { _iCount = value; }
            get { return _iCount; }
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
        public int mergeBillDefault
        {
            set { _mergeBillDefault = value; }
            get { return _mergeBillDefault; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public int printDeliverCount
        {
            set { _printDeliverCount = value; }
            get { return _printDeliverCount; }
        }
        public int printlogisticsCount
        {
            set { _printlogisticsCount = value; }
            get { return _printlogisticsCount; }
        }
        public int shopId
        {
            set { _shopId = value; }
            get { return _shopId; }
        }
        public int SplitQty
        {
            set { _SplitQty = value; }
            get { return _SplitQty; }
        }
        /// <summary>
        /// totalQty and SplitQty are int while orderQty is a string. Comparing them means parsing
        /// orderQty first; for example, int.Parse("3") gives 3, which is then checked against
        /// totalQty.
        /// </summary>
        public int totalQty
        {
            set { _totalQty = value; }
            get { return _totalQty; }
        }
        public DateTime createOrderTime
        {
            set { _createOrderTime = value; }
            get { return _createOrderTime; }
        }
        #endregion Model

    }
}

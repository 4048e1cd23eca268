/*
 * Holds one sales order line as a set of get/set properties, each backed by its own private field
 * with no logic in the accessors. Fees, prices, quantities and status are strings, the three
 * identifiers are int and the two times are DateTime, so all parsing and arithmetic happen in the
 * code that reads the object. Because the class is [Serializable], field-based serializers write
 * the private fields, so renaming one changes the stored form.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sales_order_detail:实体类
    /// </summary>
    [Serializable]
    public class m_sales_order_detail
    {
        /// <summary>
        /// Assigns nothing: every string starts null, each int starts at 0 and both DateTime fields
        /// start at DateTime.MinValue. Nothing checks later that any property was set.
        /// </summary>
        public m_sales_order_detail()
        { }
        #region Model
        /// <summary>
        /// Fee, price and quantity fields keep their text exactly as given, so "12.50" stays
        /// "12.50". Summing qty or multiplying salesPrice needs a parse by the caller, which must
        /// also cope with null or non-numeric text.
        /// </summary>
        private string _adjust_fee;
        private string _buyerNick;
        private string _discount_fee;
        private string _goodsCode;
        private string _goodsPropertiesName;
        private string _goodsTitle;
        private string _inPrice;
        private string _meal;
        /// <summary>
        /// nopackQty and packQty are independent strings, and nothing here keeps them in step with
        /// qty. Any rule between the three lives in the code that sets them.
        /// </summary>
        private string _nopackQty;
        private string _orderNo;
        private string _orderSysNo;
        private string _outerSkuCode;
        private string _packQty;
        private string _picUrl;
        private string _qty;
        private string _receiverMobile;
        private string _receiverName;
        private string _receiverPhone;
        private string _salesPrice;
        private string _sellerMemo;
        private string _shopName;
        private string _skuCode;
        private string _status;
        private string _total_fee;
        /// <summary>
        /// Unset ints read 0, so an id of 0 cannot be told apart from one that was never assigned.
        /// </summary>
        private int _id;
        private int _orderNumber;
        private int _shopId;
        /// <summary>
        /// DateTime is a non-nullable struct, so an unset payTime or createOrderTime reads
        /// DateTime.MinValue rather than null. Code looking for a missing time must compare against
        /// that value.
        /// </summary>
        private DateTime _createOrderTime;
        private DateTime _payTime;
        /// <summary>
        /// Every accessor in this class stores or returns its field unchanged, so null, empty and
        /// padded strings pass through untouched.
        /// </summary>
        public string adjust_fee
        {
            set { _adjust_fee = value; }
            get { return _adjust_fee; }
        }
        public string buyerNick
        {
            set { _buyerNick = value; }
            get { return _buyerNick; }
        }
        public string discount_fee
        {
            set { _discount_fee = value; }
            get { return _discount_fee; }
        }
        public string goodsCode
        {
            set { _goodsCode = value; }
            get { return _goodsCode; }
        }
        public string goodsPropertiesName
        {
            set { _goodsPropertiesName = value; }
            get { return _goodsPropertiesName; }
        }
        public string goodsTitle
        {
            set { _goodsTitle = value; }
            get { return _goodsTitle; }
        }
        public string inPrice
        {
            set { _inPrice = value; }
            get { return _inPrice; }
        }
        public string meal
        {
            set { _meal = value; }
            get { return _meal; }
        }
        public string nopackQty
        {
            set { _nopackQty = value; }
            get { return _nopackQty; }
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
        public string outerSkuCode
        {
            set { _outerSkuCode = value; }
            get { return _outerSkuCode; }
        }
        public string packQty
        {
            set { _packQty = value; }
            get { return _packQty; }
        }
        public string picUrl
        {
            set { _picUrl = value; }
            get { return _picUrl; }
        }
        public string qty
        {
            set { _qty = value; }
            get { return _qty; }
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
        public string salesPrice
        {
            set { _salesPrice = value; }
            get { return _salesPrice; }
        }
        public string sellerMemo
        {
            set { _sellerMemo = value; }
            get { return _sellerMemo; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public string skuCode
        {
            set { _skuCode = value; }
            get { return _skuCode; }
        }
        public string status
        {
            set { _status = value; }
            get { return _status; }
        }
        public string total_fee
        {
            set { _total_fee = value; }
            get { return _total_fee; }
        }
        /// <summary>
        /// No uniqueness check is made, so two instances may hold the same id.
        /// </summary>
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
        public int shopId
        {
            set { _shopId = value; }
            get { return _shopId; }
        }
        public DateTime createOrderTime
        {
            set { _createOrderTime = value; }
            get { return _createOrderTime; }
        }
        public DateTime payTime
        {
            set { _payTime = value; }
            get { return _payTime; }
        }
        #endregion Model

    }
}

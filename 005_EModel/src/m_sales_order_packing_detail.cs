/*
 * Holds one line of a packing record. Goods identity, price, quantity and amount are strings, and
 * headId, saleOrderDetailId, orderNumber and shopId are int keys. Accessors only store and return
 * their fields, and [Serializable] lets field-based serializers write those private fields.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_sales_order_packing_detail:实体类
    /// </summary>
    [Serializable]
    public class m_sales_order_packing_detail
    {
        /// <summary>
        /// Leaves every string null and every int 0 until the setters run.
        /// </summary>
        public m_sales_order_packing_detail()
        { }
        #region Model
        /// <summary>
        /// amount is not computed from price and qty. With price "2.50" and qty "4", it keeps
        /// whatever was assigned rather than "10.00", unless the caller stores the product itself.
        /// </summary>
        private string _amount;
        private string _boxNo;
        private string _custom1;
        private string _custom2;
        private string _custom3;
        /// <summary>
        /// goodsCode, skuCode and goodsTitle are independent strings, with no check that they
        /// describe the same item.
        /// </summary>
        private string _goodsCode;
        private string _goodsPropertiesName;
        private string _goodsTitle;
        private string _orderNo;
        private string _price;
        private string _qty;
        private string _skuCode;
        private string _sn;
        /// <summary>
        /// headId and saleOrderDetailId are plain ints with no check that they refer to existing
        /// records. Because 0 is both the default and a valid assignment, an unset key looks like
        /// key 0.
        /// </summary>
        private int _headId;
        private int _id;
        private int _orderNumber;
        private int _saleOrderDetailId;
        private int _shopId;
        public string amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        public string boxNo
        {
            set { _boxNo = value; }
            get { return _boxNo; }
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
        public string orderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }
        public string price
        {
            set { _price = value; }
            get { return _price; }
        }
        public string qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        public string skuCode
        {
            set { _skuCode = value; }
            get { return _skuCode; }
        }
        public string sn
        {
            set { _sn = value; }
            get { return _sn; }
        }
        public int headId
        {
            set { _headId = value; }
            get { return _headId; }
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
        public int saleOrderDetailId
        {
            set { _saleOrderDetailId = value; }
            get { return _saleOrderDetailId; }
        }
        public int shopId
        {
            set { _shopId = value; }
            get { return _shopId; }
        }
        #endregion Model

    }
}

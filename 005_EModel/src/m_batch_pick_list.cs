/*
 * A serializable data holder for one batch pick list line, made of get/set properties over private
 * fields with no logic. The quantities qty and actualQty are kept as text, while id, importId and
 * orderNumber are integers.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_batch_pick_list:实体类
    /// </summary>
    [Serializable]
    public class m_batch_pick_list
    {
        public m_batch_pick_list()
        { }
        #region Model
        /// <summary>
        /// Because actualQty and qty are strings, any arithmetic needs a conversion first.
        /// DBConvert.ToDecimal(" 12 ") trims the text and gives 12, while text that does not parse
        /// gives 0, so a bad quantity silently counts as zero.
        /// </summary>
        private string _actualQty;
        private string _batchNo;
        private string _goodCode;
        private string _goodsPropertiesName;
        private string _goodsTitle;
        private string _outerSkuCode;
        private string _qty;
        private int _id;
        /// <summary>
        /// importId is an int, so an unset value reads as 0 rather than null.
        /// </summary>
        private int _importId;
        private int _orderNumber;
        public string actualQty
        {
            set { _actualQty = value; }
            get { return _actualQty; }
        }
        public string batchNo
        {
            set { _batchNo = value; }
            get { return _batchNo; }
        }
        public string goodCode
        {
            set { _goodCode = value; }
            get { return _goodCode; }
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
        public string outerSkuCode
        {
            set { _outerSkuCode = value; }
            get { return _outerSkuCode; }
        }
        public string qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int importId
        {
            set { _importId = value; }
            get { return _importId; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        #endregion Model

    }
}

/*
 * A serializable data holder for one deliver-scan line, with no logic. Most values, dates and
 * quantities included, are kept as text. Only groupHead, headId, id and orderNumber are ints, and
 * totalScan1BalanceQty is a decimal, so callers must convert the text before comparing or summing.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_deliver_scan:实体类
    /// </summary>
    [Serializable]
    public class m_deliver_scan
    {
        public m_deliver_scan()
        { }
        #region Model
        /// <summary>
        /// String fields start as null. When filled through DBConvert.ToString, a null or DBNull
        /// column becomes "" instead.
        /// </summary>
        private string _creater;
        private string _customerCode;
        private string _customerName;
        private string _docNo;
        private string _downloadNo;
        private string _goodsCode;
        private string _goodsName;
        private string _headStatus;
        private string _importBatchNo;
        /// <summary>
        /// importDate, passDate and udate are strings. DBConvert.ToDateTime parses them, and text
        /// it cannot parse gives DateTime.MinValue, which ToDateTimeByFormat(obj, format) then
        /// shows as "".
        /// </summary>
        private string _importDate;
        /// <summary>
        /// importGuid is text, so no format is enforced and two rows may hold the same value.
        /// </summary>
        private string _importGuid;
        private string _passDate;
        private string _passName;
        /// <summary>
        /// status and headStatus are both free text; nothing here ties them together or limits
        /// their values.
        /// </summary>
        private string _status;
        /// <summary>
        /// totalQty and the three totalScan quantities are strings. Added as text they join, so "3"
        /// + "4" gives "34"; DBConvert.ToDecimal turns each into a number first, with a blank or
        /// bad value counting as 0.
        /// </summary>
        private string _totalQty;
        private string _totalScan1Qty;
        private string _totalScan2Qty;
        private string _totalScan3Qty;
        private string _udate;
        private string _udesc;
        private string _unit;
        private string _uremark;
        private string _zyremark;
        /// <summary>
        /// groupHead and headId are ints, so an unset value reads as 0 rather than null.
        /// </summary>
        private int _groupHead;
        private int _headId;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// totalScan1BalanceQty is the only decimal, so it can be summed directly, while
        /// totalScan1Qty beside it must first be converted from text.
        /// </summary>
        private decimal _totalScan1BalanceQty;
        public string creater
        {
            set { _creater = value; }
            get { return _creater; }
        }
        public string customerCode
        {
            set { _customerCode = value; }
            get { return _customerCode; }
        }
        public string customerName
        {
            set { _customerName = value; }
            get { return _customerName; }
        }
        public string docNo
        {
            set { _docNo = value; }
            get { return _docNo; }
        }
        public string downloadNo
        {
            set { _downloadNo = value; }
            get { return _downloadNo; }
        }
        public string goodsCode
        {
            set { _goodsCode = value; }
            get { return _goodsCode; }
        }
        public string goodsName
        {
            set { _goodsName = value; }
            get { return _goodsName; }
        }
        public string headStatus
        {
            set { _headStatus = value; }
            get { return _headStatus; }
        }
        public string importBatchNo
        {
            set { _importBatchNo = value; }
            get { return _importBatchNo; }
        }
        public string importDate
        {
            set { _importDate = value; }
            get { return _importDate; }
        }
        public string importGuid
        {
            set { _importGuid = value; }
            get { return _importGuid; }
        }
        public string passDate
        {
            set { _passDate = value; }
            get { return _passDate; }
        }
        public string passName
        {
            set { _passName = value; }
            get { return _passName; }
        }
        public string status
        {
            set { _status = value; }
            get { return _status; }
        }
        public string totalQty
        {
            set { _totalQty = value; }
            get { return _totalQty; }
        }
        public string totalScan1Qty
        {
            set { _totalScan1Qty = value; }
            get { return _totalScan1Qty; }
        }
        public string totalScan2Qty
        {
            set { _totalScan2Qty = value; }
            get { return _totalScan2Qty; }
        }
        public string totalScan3Qty
        {
            set { _totalScan3Qty = value; }
            get { return _totalScan3Qty; }
        }
        public string udate
        {
            set { _udate = value; }
            get { return _udate; }
        }
        public string udesc
        {
            set { _udesc = value; }
            get { return _udesc; }
        }
        public string unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public string uremark
        {
            set { _uremark = value; }
            get { return _uremark; }
        }
        public string zyremark
        {
            set { _zyremark = value; }
            get { return _zyremark; }
        }
        public int groupHead
        {
            set { _groupHead = value; }
            get { return _groupHead; }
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
        public decimal totalScan1BalanceQty
        {
            set { _totalScan1BalanceQty = value; }
            get { return _totalScan1BalanceQty; }
        }
        #endregion Model

    }
}

/*
 * A serializable data holder for one container row, with no logic of its own: text codes, counters
 * and flags as ints, and a creation date. It has every property of m_container_other plus
 * BoxCount, SNCount and SNCount2, so copying an m_container_other into it leaves those three at 0.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_container:实体类
    /// </summary>
    [Serializable]
    public class m_container
    {
        public m_container()
        { }
        #region Model
        /// <summary>
        /// The three bar codes and secCode are free text; nothing here checks their form or that
        /// they differ.
        /// </summary>
        private string _barCode1;
        private string _barCode2;
        private string _barCode3;
        private string _boxNo;
        private string _creator;
        private string _item;
        private string _lotNo;
        private string _model;
        /// <summary>
        /// parentBoxNo and parentId are kept separately, and nothing here keeps them in step;
        /// setting one leaves the other as it was.
        /// </summary>
        private string _parentBoxNo;
        private string _secCode;
        private string _special;
        private string _unit;
        private string _vendorCode;
        private int _againPrint;
        private int _BoxCount;
        private int _id;
        /// <summary>
        /// isPrint and againPrint are ints, not bools. DBConvert.ToBoolen reads "1" as true and "0"
        /// as false: bool.TryParse fails, so ToDecimal decides, and any non-zero number counts as
        /// true.
        /// </summary>
        private int _isPrint;
        private int _orderNumber;
        private int _packQty;
        private int _parentId;
        /// <summary>
        /// qty and packQty are whole numbers. Filled through DBConvert.ToInt32, "12.7" becomes 12
        /// and a value past the int range becomes 0.
        /// </summary>
        private int _qty;
        private int _SNCount;
        private int _SNCount2;
        private int _uflg;
        /// <summary>
        /// Left unset, createDate is DateTime.MinValue. DBConvert.ToDateTimeByFormat(obj) drops
        /// fractions of a second, so 10:15:30.750 becomes 10:15:30.
        /// </summary>
        private DateTime _createDate;
        public string barCode1
        {
            set { _barCode1 = value; }
            get { return _barCode1; }
        }
        public string barCode2
        {
            set { _barCode2 = value; }
            get { return _barCode2; }
        }
        public string barCode3
        {
            set { _barCode3 = value; }
            get { return _barCode3; }
        }
        public string boxNo
        {
            set { _boxNo = value; }
            get { return _boxNo; }
        }
        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public string item
        {
            set { _item = value; }
            get { return _item; }
        }
        public string lotNo
        {
            set { _lotNo = value; }
            get { return _lotNo; }
        }
        public string model
        {
            set { _model = value; }
            get { return _model; }
        }
        public string parentBoxNo
        {
            set { _parentBoxNo = value; }
            get { return _parentBoxNo; }
        }
        public string secCode
        {
            set { _secCode = value; }
            get { return _secCode; }
        }
        public string special
        {
            set { _special = value; }
            get { return _special; }
        }
        public string unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public string vendorCode
        {
            set { _vendorCode = value; }
            get { return _vendorCode; }
        }
        public int againPrint
        {
            set { _againPrint = value; }
            get { return _againPrint; }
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
        public int isPrint
        {
            set { _isPrint = value; }
            get { return _isPrint; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public int packQty
        {
            set { _packQty = value; }
            get { return _packQty; }
        }
        public int parentId
        {
            set { _parentId = value; }
            get { return _parentId; }
        }
        public int qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        public int SNCount
        {
            set { _SNCount = value; }
            get { return _SNCount; }
        }
        public int SNCount2
        {
            set { _SNCount2 = value; }
            get { return _SNCount2; }
        }
        public int uflg
        {
            set { _uflg = value; }
            get { return _uflg; }
        }
        public DateTime createDate
        {
            set { _createDate = value; }
            get { return _createDate; }
        }
        #endregion Model

    }
}

/*
 * Holds the header of one import record: customer details, import and PO numbers, counts and
 * flags, and who created, scanned and last updated it, and when. Every property is a bare get/set
 * over its own private field, with no validation or conversion, so nulls, negatives and any other
 * values are returned exactly as set. Customer identity is held both as customerId and as copied
 * name, code, contact and address strings that this class never reconciles. A new instance holds
 * null strings, zero ints and DateTime.MinValue dates.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_warehouse_import_head:实体类
    /// </summary>
    [Serializable]
    public class m_warehouse_import_head
    {
        /// <summary>
        /// Creates an empty header; every field keeps its default until set.
        /// </summary>
        public m_warehouse_import_head()
        { }
        #region Model
        private string _address;
        private string _creator;
        private string _customerCode;
        private string _customerContact;
        private string _customerName;
        /// <summary>
        /// customerPY is stored beside customerName, and neither is derived from the other here.
        /// </summary>
        private string _customerPY;
        private string _importNo;
        /// <summary>
        /// importNoOriginal is a second number string beside importNo, and setting either leaves
        /// the other untouched.
        /// </summary>
        private string _importNoOriginal;
        /// <summary>
        /// poNo is free text with no format or uniqueness check.
        /// </summary>
        private string _poNo;
        private string _remark;
        private string _scanner;
        private string _updateLastUser;
        /// <summary>
        /// uTypeName and uType are stored independently, so they can disagree.
        /// </summary>
        private string _uTypeName;
        private int _customerId;
        private int _id;
        /// <summary>
        /// innerCodeQty and outerCodeQty are separate ints that nothing here computes or compares.
        /// </summary>
        private int _innerCodeQty;
        /// <summary>
        /// isPass is an int rather than a bool, so any int value is accepted.
        /// </summary>
        private int _isPass;
        private int _orderNumber;
        private int _outerCodeQty;
        /// <summary>
        /// printCount is only stored, and nothing in this class counts prints.
        /// </summary>
        private int _printCount;
        private int _uType;
        /// <summary>
        /// createDate and updateLastDate are non-nullable, so an unset one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _createDate;
        private DateTime _updateLastDate;
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public string customerCode
        {
            set { _customerCode = value; }
            get { return _customerCode; }
        }
        public string customerContact
        {
            set { _customerContact = value; }
            get { return _customerContact; }
        }
        public string customerName
        {
            set { _customerName = value; }
            get { return _customerName; }
        }
        public string customerPY
        {
            set { _customerPY = value; }
            get { return _customerPY; }
        }
        public string importNo
        {
            set { _importNo = value; }
            get { return _importNo; }
        }
        public string importNoOriginal
        {
            set { _importNoOriginal = value; }
            get { return _importNoOriginal; }
        }
        public string poNo
        {
            set { _poNo = value; }
            get { return _poNo; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string scanner
        {
            set { _scanner = value; }
            get { return _scanner; }
        }
        public string updateLastUser
        {
            set { _updateLastUser = value; }
            get { return _updateLastUser; }
        }
        public string uTypeName
        {
            set { _uTypeName = value; }
            get { return _uTypeName; }
        }
        public int customerId
        {
            set { _customerId = value; }
            get { return _customerId; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int innerCodeQty
        {
            set { _innerCodeQty = value; }
            get { return _innerCodeQty; }
        }
        public int isPass
        {
            set { _isPass = value; }
            get { return _isPass; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public int outerCodeQty
        {
            set { _outerCodeQty = value; }
            get { return _outerCodeQty; }
        }
        public int printCount
        {
            set { _printCount = value; }
            get { return _printCount; }
        }
        public int uType
        {
            set { _uType = value; }
            get { return _uType; }
        }
        public DateTime createDate
        {
            set { _createDate = value; }
            get { return _createDate; }
        }
        public DateTime updateLastDate
        {
            set { _updateLastDate = value; }
            get { return _updateLastDate; }
        }
        #endregion Model

    }
}

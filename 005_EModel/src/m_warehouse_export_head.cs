/*
 * Holds the header of one export record: customer and sales details, numbers, counts and flags,
 * and who created, scanned and last updated it, and when. Each property reads and writes its own
 * private field with no validation, so any int, negatives included, and any string, null included,
 * is kept as given. The customer appears both as customerId and as copies of name, code, contact
 * and address, and this class keeps none of them in step. A new instance holds null strings, zero
 * ints and DateTime.MinValue dates.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_warehouse_export_head:实体类
    /// </summary>
    [Serializable]
    public class m_warehouse_export_head
    {
        /// <summary>
        /// Leaves every field at its default, so callers set what they need afterwards.
        /// </summary>
        public m_warehouse_export_head()
        { }
        #region Model
        private string _address;
        private string _creator;
        private string _customerCode;
        private string _customerContact;
        private string _customerName;
        private string _customerOrderNo;
        /// <summary>
        /// customerPY is its own string next to customerName, and nothing derives one from the
        /// other.
        /// </summary>
        private string _customerPY;
        /// <summary>
        /// exportNo is a string that this class neither generates nor checks for uniqueness.
        /// </summary>
        private string _exportNo;
        private string _remark;
        private string _salesName;
        private string _scanner;
        private string _updateLastUser;
        /// <summary>
        /// uTypeName and uType are stored independently, so setting one never updates the other.
        /// </summary>
        private string _uTypeName;
        private int _customerId;
        private int _id;
        /// <summary>
        /// innerCodeQty and outerCodeQty are separate plain ints, and neither is computed from
        /// anything here.
        /// </summary>
        private int _innerCodeQty;
        /// <summary>
        /// isPass is an int, not a bool, so values other than 0 and 1 are accepted.
        /// </summary>
        private int _isPass;
        private int _orderNumber;
        private int _outerCodeQty;
        /// <summary>
        /// printCount is only stored, and nothing in this class increments it.
        /// </summary>
        private int _printCount;
        /// <summary>
        /// salesId and salesName are set separately and can disagree.
        /// </summary>
        private int _salesId;
        private int _uType;
        /// <summary>
        /// The DateTime fields default to DateTime.MinValue, not null, so an unset createDate or
        /// updateLastDate still holds a value. Its Kind is whatever the caller set.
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
        public string customerOrderNo
        {
            set { _customerOrderNo = value; }
            get { return _customerOrderNo; }
        }
        public string customerPY
        {
            set { _customerPY = value; }
            get { return _customerPY; }
        }
        public string exportNo
        {
            set { _exportNo = value; }
            get { return _exportNo; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string salesName
        {
            set { _salesName = value; }
            get { return _salesName; }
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
        public int salesId
        {
            set { _salesId = value; }
            get { return _salesId; }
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

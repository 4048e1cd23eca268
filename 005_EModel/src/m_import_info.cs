/*
 * Records one import run as a serializable bag of fifteen values with pass-through properties:
 * shop and batch identifiers and text, counters, and three timestamps. The class computes nothing,
 * so iCount, status and the times reflect only what the caller assigned.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_import_info:实体类
    /// </summary>
    [Serializable]
    public class m_import_info
    {
        public m_import_info()
        { }
        #region Model
        private string _batchNo;
        private string _creater;
        private string _downloadInfo;
        private string _downloadNo;
        private string _shopCode;
        private string _shopName;
        private string _shopType;
        /// <summary>
        /// status is free text; no set of allowed values is checked here.
        /// </summary>
        private string _status;
        /// <summary>
        /// iCount starts at 0 and changes only when assigned.
        /// </summary>
        private int _iCount;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// shopId and the shop text fields are stored separately, so a mismatched pair is accepted.
        /// </summary>
        private int _shopId;
        /// <summary>
        /// beginTime and endTime are independent DateTime values that each read DateTime.MinValue
        /// until set, and the class does not require endTime to be later, so endTime minus
        /// beginTime on an instance with only beginTime set gives a large negative TimeSpan.
        /// </summary>
        private DateTime _beginTime;
        private DateTime _createTime;
        private DateTime _endTime;
        public string batchNo
        {
            set { _batchNo = value; }
            get { return _batchNo; }
        }
        public string creater
        {
            set { _creater = value; }
            get { return _creater; }
        }
        public string downloadInfo
        {
            set { _downloadInfo = value; }
            get { return _downloadInfo; }
        }
        public string downloadNo
        {
            set { _downloadNo = value; }
            get { return _downloadNo; }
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
        public DateTime beginTime
        {
            set { _beginTime = value; }
            get { return _beginTime; }
        }
        public DateTime createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        public DateTime endTime
        {
            set { _endTime = value; }
            get { return _endTime; }
        }
        #endregion Model

    }
}

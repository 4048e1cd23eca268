/*
 * Carries one scanned entry against a delivery document: scan type, goods code, serial number,
 * batch number, quantity, price, creator, creation date and download number. It also holds copies
 * of document-head values such as docNo, customerName, the head's creator and the head's status
 * for display. Every value except id, headId and the row number is a string, and the class
 * performs no parsing or checks.
 */
namespace E.Model
{
    /// <summary>
    /// 送货单扫描明细 实体对象
    /// </summary>
    public class m_deliver_scan_detail
    {//送货单扫描明细
        /// <summary>
        /// The int fields start at 0 and every string field at null until set.
        /// </summary>
        private int _id;
        private int _headId;
        /// <summary>
        /// Free text with no fixed set of values enforced here.
        /// </summary>
        private string _scanType;
        private string _goodsCode;
        private string _sn;
        private string _batchNo;
        private string _goodsName;
        private string _udesc;
        private string _unit;
        /// <summary>
        /// qty and price are strings, so callers must parse them before doing arithmetic; nothing
        /// here checks that they are numbers.
        /// </summary>
        private string _qty;
        private string _price;
        private string _creater;
        private string _creatDate;
        private string _downloadNo;

        //辅助显示表字段
        public int _orderNumber;
        /// <summary>
        /// From here on, the fields copy head-level values. headcreater and headStatus are separate
        /// from creater and any line status, so the scan's own creator and the head's creator can
        /// differ.
        /// </summary>
        private string _passName;
        private string _udate;
        private string _docNo;
        private string _customerCode;
        private string _customerName;
        private string _zyremark;
        private string _headcreater;
        private string _passDate;
        private string _headStatus;
        private string _importDate;
        private string _importGuid;
        private string _importBatchNo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public m_deliver_scan_detail()
        { }

        /// <summary>
        /// Each property reads and writes its backing field directly with no validation.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int headId
        {
            get { return _headId; }
            set { _headId = value; }
        }

        public string scanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        public string goodsCode
        {
            get { return _goodsCode; }
            set { _goodsCode = value; }
        }

        /// <summary>
        /// sn and batchNo are stored as given, and nothing here checks that they are unique or not
        /// empty.
        /// </summary>
        public string sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public string batchNo
        {
            get { return _batchNo; }
            set { _batchNo = value; }
        }

        public string goodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }

        public string udesc
        {
            get { return _udesc; }
            set { _udesc = value; }
        }

        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public string qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        public string price
        {
            get { return _price; }
            set { _price = value; }
        }

        public string creater
        {
            get { return _creater; }
            set { _creater = value; }
        }

        /// <summary>
        /// The creation date is kept as text, so its format depends on the code that sets it.
        /// </summary>
        public string creatDate
        {
            get { return _creatDate; }
            set { _creatDate = value; }
        }

        public string downloadNo
        {
            get { return _downloadNo; }
            set { _downloadNo = value; }
        }


        /// <summary>
        /// Wraps the public _orderNumber field, so a write through either one is seen by both.
        /// </summary>
        public int orderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }

        public string passName
        {
            get { return _passName; }
            set { _passName = value; }
        }

        public string udate
        {
            get { return _udate; }
            set { _udate = value; }
        }

        public string docNo
        {
            get { return _docNo; }
            set { _docNo = value; }
        }

        public string customerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; }
        }

        public string customerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public string zyremark
        {
            get { return _zyremark; }
            set { _zyremark = value; }
        }

        public string headcreater
        {
            get { return _headcreater; }
            set { _headcreater = value; }
        }

        public string passDate
        {
            get { return _passDate; }
            set { _passDate = value; }
        }

        /// <summary>
        /// Reads only the separate _headStatus field, with no link to any head object's status.
        /// </summary>
        public string headStatus
        {
            get { return _headStatus; }
            set { _headStatus = value; }
        }

        public string importDate
        {
            get { return _importDate; }
            set { _importDate = value; }
        }

        public string importGuid
        {
            get { return _importGuid; }
            set { _importGuid = value; }
        }

        public string importBatchNo
        {
            get { return _importBatchNo; }
            set { _importBatchNo = value; }
        }
    }
}

/*
 * Carries one delivery document head as a mutable record: document number, customer, address,
 * phone, status, creator, import batch details and several date fields. Every value except id and
 * the row number is a string, so dates and status are kept as text with no parsing or checking.
 */
namespace E.Model
{
    /// <summary>
    /// 送货单据 实体对象
    /// </summary>
    public class m_deliver
    {//送货单据
        /// <summary>
        /// None of these string fields has an initializer, so each string property returns null
        /// until it is set, and id stays 0.
        /// </summary>
        private int _id;
        private string _passName;
        private string _passDate;
        private string _udate;
        private string _docNo;
        private string _customerCode;
        private string _customerName;
        private string _address;
        private string _tel;
        private string _status;
        private string _creater;
        private string _uremark;
        private string _importDate;
        private string _importGuid;
        private string _importBatchNo;

        //辅助用字段
        public int _orderNumber;
        /// <summary>
        /// 构造函数
        /// </summary>
        public m_deliver()
        {}

        /// <summary>
        /// Each property reads and writes its backing field directly with no validation.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string passName
        {
            get { return _passName; }
            set { _passName = value; }
        }

        /// <summary>
        /// This date, like udate and importDate, is stored as free text, so any format and any
        /// ordering rules belong to the code that fills it.
        /// </summary>
        public string passDate
        {
            get { return _passDate; }
            set { _passDate = value; }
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

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string creater
        {
            get { return _creater; }
            set { _creater = value; }
        }

        public string uremark
        {
            get { return _uremark; }
            set { _uremark = value; }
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


        /// <summary>
        /// Wraps the public _orderNumber field. A write through either the property or the field is
        /// seen by both, since they share one storage slot.
        /// </summary>
        public int orderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }
    }
}

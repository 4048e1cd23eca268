/*
 * Carries one line of a delivery document: goods code, name, unit, quantity, prices, costs and
 * discounts. It also holds a second set of fields that repeat document-head values such as docNo,
 * customerName, status and the import batch, so one object can fill a grid row by itself. All
 * amounts are strings, so the class neither parses nor relates them. The head values are separate
 * copies with no link to any m_deliver object.
 */
namespace E.Model
{
    /// <summary>
    /// 送货单明细 实体对象
    /// </summary>
    public class m_deliver_detail
    {//送货单明细
        /// <summary>
        /// The int fields start at 0 and every string field at null until set.
        /// </summary>
        private int _groupHead;
        private int _id;
        private int _headId;
        private string _stock;
        private string _goodsCode;
        private string _goodsName;
        private string _udesc;
        private string _unit;
        /// <summary>
        /// qty, price, amount, discount and the cost fields are all strings. amount is stored as
        /// given and is never derived from qty and price here, so a caller must keep them
        /// consistent and parse them before doing arithmetic.
        /// </summary>
        private string _qty;
        private string _price;
        private string _amount;
        private string _discount;
        private string _discountPrice;
        private string _cost;
        private string _totalCost;
        private string _discountRate;
        private string _discountAmount;
        private string _uremark;

        //辅助显示表字段
        public int _orderNumber;
        /// <summary>
        /// From here on, the fields repeat head-level values next to each line. zyremark is a
        /// separate field from uremark, so setting one leaves the other unchanged.
        /// </summary>
        private string _passName;
        private string _udate;
        private string _docNo;
        private string _customerCode;
        private string _customerName;
        private string _zyremark;
        private string _creater;
        private string _passDate;
        private string _status;
        private string _importDate;
        private string _importGuid;
        private string _importBatchNo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public m_deliver_detail()
        { }

        /// <summary>
        /// Each property reads and writes its backing field directly with no validation, so empty,
        /// null or non-numeric text is accepted in every string property.
        /// </summary>
        public int groupHead
        {
            get { return _groupHead; }
            set { _groupHead = value; }
        }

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

        public string stock
        {
            get { return _stock; }
            set { _stock = value; }
        }

        public string goodsCode
        {
            get { return _goodsCode; }
            set { _goodsCode = value; }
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

        /// <summary>
        /// Any text is accepted here, including values that are not numbers, because the type is
        /// string rather than a numeric type.
        /// </summary>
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

        public string amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public string discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        public string discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }

        public string cost
        {
            get { return _cost; }
            set { _cost = value; }
        }

        public string totalCost
        {
            get { return _totalCost; }
            set { _totalCost = value; }
        }

        public string discountRate
        {
            get { return _discountRate; }
            set { _discountRate = value; }
        }

        public string discountAmount
        {
            get { return _discountAmount; }
            set { _discountAmount = value; }
        }

        public string uremark
        {
            get { return _uremark; }
            set { _uremark = value; }
        }

        /// <summary>
        /// Wraps the public _orderNumber field, so a write through either one is seen by both.
        /// </summary>
        public int orderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }

        /// <summary>
        /// The head-copy properties are independent of each other and of the line fields, so
        /// updating one does not change any other.
        /// </summary>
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

        public string creater
        {
            get { return _creater; }
            set { _creater = value; }
        }
        public string passDate
        {
            get { return _passDate; }
            set { _passDate = value; }
        }
        public string status
        {
            get { return _status; }
            set { _status = value; }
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

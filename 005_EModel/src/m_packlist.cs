/*
 * Describes one pack-list line as a serializable bag of thirty-three values that joins goods,
 * import and export sides: text names and codes, int ids for customer, supplier, sales and the two
 * head records, decimal quantity, prices and totals, and two timestamps. Each property reads and
 * writes its field directly, so the totals are stored values, not computed ones. The id and name
 * for the same party, such as customerId and customerName, are set separately and nothing here
 * keeps them matched.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_packlist:实体类
    /// </summary>
    [Serializable]
    public class m_packlist
    {
        public m_packlist()
        { }
        #region Model
        private string _customerName;
        private string _descriptionCN;
        private string _exportNo;
        private string _exportRemark;
        private string _goodsCode;
        /// <summary>
        /// goodsCode, goodsName, descriptionCN, pinyin and unit share names with m_goods fields but
        /// are separate values held on this line, so later changes to a goods record do not reach
        /// it.
        /// </summary>
        private string _goodsName;
        private string _importNo;
        private string _importRemark;
        /// <summary>
        /// innerCode and outerCode are stored as given; the class checks neither format nor
        /// uniqueness.
        /// </summary>
        private string _innerCode;
        /// <summary>
        /// inScanner and outScanner are plain strings with no link to any user record; any text is
        /// accepted.
        /// </summary>
        private string _inScanner;
        private string _outerCode;
        private string _outScanner;
        private string _pinyin;
        private string _salesName;
        /// <summary>
        /// state is a string here, unlike the int state of m_goods, so status checks on pack-list
        /// lines compare text.
        /// </summary>
        private string _state;
        private string _supplierName;
        private string _unit;
        private int _customerId;
        /// <summary>
        /// exportHeadId and importHeadId are ints defaulting to 0; the class does not resolve them,
        /// so a line with only one side filled keeps 0 in the other.
        /// </summary>
        private int _exportHeadId;
        private int _id;
        private int _importHeadId;
        private int _orderNumber;
        private int _salesId;
        private int _supplierId;
        /// <summary>
        /// Changing qty, inPrice or salePrice leaves totalInAmount, totalOutAmount and totalProfit
        /// untouched; for example, setting qty from 3 to 4 keeps whatever totals were stored
        /// before.
        /// </summary>
        private decimal _inPrice;
        private decimal _minWeight;
        /// <summary>
        /// qty is decimal, so fractional quantities such as 2.5 are accepted.
        /// </summary>
        private decimal _qty;
        private decimal _salePrice;
        private decimal _totalInAmount;
        private decimal _totalOutAmount;
        private decimal _totalProfit;
        /// <summary>
        /// increateDate and outcreateDate are non-nullable, so a line never given one of them reads
        /// DateTime.MinValue for it instead of null.
        /// </summary>
        private DateTime _increateDate;
        private DateTime _outcreateDate;
        public string customerName
        {
            set { _customerName = value; }
            get { return _customerName; }
        }
        public string descriptionCN
        {
            set { _descriptionCN = value; }
            get { return _descriptionCN; }
        }
        public string exportNo
        {
            set { _exportNo = value; }
            get { return _exportNo; }
        }
        public string exportRemark
        {
            set { _exportRemark = value; }
            get { return _exportRemark; }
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
        public string importNo
        {
            set { _importNo = value; }
            get { return _importNo; }
        }
        public string importRemark
        {
            set { _importRemark = value; }
            get { return _importRemark; }
        }
        public string innerCode
        {
            set { _innerCode = value; }
            get { return _innerCode; }
        }
        public string inScanner
        {
            set { _inScanner = value; }
            get { return _inScanner; }
        }
        public string outerCode
        {
            set { _outerCode = value; }
            get { return _outerCode; }
        }
        public string outScanner
        {
            set { _outScanner = value; }
            get { return _outScanner; }
        }
        public string pinyin
        {
            set { _pinyin = value; }
            get { return _pinyin; }
        }
        public string salesName
        {
            set { _salesName = value; }
            get { return _salesName; }
        }
        public string state
        {
            set { _state = value; }
            get { return _state; }
        }
        public string supplierName
        {
            set { _supplierName = value; }
            get { return _supplierName; }
        }
        public string unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public int customerId
        {
            set { _customerId = value; }
            get { return _customerId; }
        }
        public int exportHeadId
        {
            set { _exportHeadId = value; }
            get { return _exportHeadId; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int importHeadId
        {
            set { _importHeadId = value; }
            get { return _importHeadId; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public int salesId
        {
            set { _salesId = value; }
            get { return _salesId; }
        }
        public int supplierId
        {
            set { _supplierId = value; }
            get { return _supplierId; }
        }
        public decimal inPrice
        {
            set { _inPrice = value; }
            get { return _inPrice; }
        }
        public decimal minWeight
        {
            set { _minWeight = value; }
            get { return _minWeight; }
        }
        public decimal qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        public decimal salePrice
        {
            set { _salePrice = value; }
            get { return _salePrice; }
        }
        public decimal totalInAmount
        {
            set { _totalInAmount = value; }
            get { return _totalInAmount; }
        }
        public decimal totalOutAmount
        {
            set { _totalOutAmount = value; }
            get { return _totalOutAmount; }
        }
        public decimal totalProfit
        {
            set { _totalProfit = value; }
            get { return _totalProfit; }
        }
        public DateTime increateDate
        {
            set { _increateDate = value; }
            get { return _increateDate; }
        }
        public DateTime outcreateDate
        {
            set { _outcreateDate = value; }
            get { return _outcreateDate; }
        }
        #endregion Model

    }
}

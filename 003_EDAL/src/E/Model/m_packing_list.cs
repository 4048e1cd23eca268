/*
 * Holds one packing-list record as a plain mutable object: each property reads and writes its own
 * private field, with no checks or conversion. Numeric columns that can be null in the database
 * are nullable ints, while text columns, including the manufacture date, are strings.
 * dal_packing_list fills instances one DataRow at a time from the v_packing_list view. When it
 * builds its insert and update statements, it reads only containerId and SN from them, plus id for
 * the update.
 */
using System;
namespace E.Model
{
    public class m_packing_list
    {
        public m_packing_list()
        { }
        #region Model
        private int _id;
        private int? _containerid;
        private string _sn;
        private string _creator;
        /// <summary>
        /// Nullable because GetObject skips the assignment when the createDate column holds DBNull,
        /// which leaves this null.
        /// </summary>
        private DateTime? _createdate;

        /// <summary>
        /// No column of this name is in GetSqlOfSearch's select list. GetObject sets it only when
        /// the row's table happens to carry such a column.
        /// </summary>
        private int? _orderNumber;
        private string _lotNo;
        private string _boxNo;
        /// <summary>
        /// The parent fields are filled only from the view. dal_packing_list's insert and update do
        /// not write them.
        /// </summary>
        private int? _parentId;
        private string _parentLotNo;
        private string _parentBoxNo;
        private string _productCode;
        private string _item;
        private string _model;
        private string _manufacturer;
        /// <summary>
        /// Kept as text and read through DBConvert.ToString, so no date parsing happens on the way
        /// in.
        /// </summary>
        private string _manufactureDate;
        private string _origin;
        /// <summary>
        /// An int? flag rather than a bool, read through DBConvert.ToInt32. Null means the column
        /// was absent from the row's table.
        /// </summary>
        private int? _isPrint;
        private string _SNText;
        /// <summary>
        /// 自增编号
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SN
        {
            set { _sn = value; }
            get { return _sn; }
        }
        /// <summary>
        /// 录入人
        /// </summary>
        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        public DateTime? createDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }

        public int? orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public string lotNo
        {
            set { _lotNo = value; }
            get { return _lotNo; }
        }
        public string boxNo
        {
            set { _boxNo = value; }
            get { return _boxNo; }
        }
        public string SNText
        {
            set { _SNText = value; }
            get { return _SNText; }
        }
        public int? parentId
        {
            set { _parentId = value; }
            get { return _parentId; }
        }
        /// <summary>
        /// 上级箱批次
        /// </summary>
        public string parentLotNo
        {
            set { _parentLotNo = value; }
            get { return _parentLotNo; }
        }
        /// <summary>
        /// 上级箱编码
        /// </summary>
        public string parentBoxNo
        {
            set { _parentBoxNo = value; }
            get { return _parentBoxNo; }
        }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string productCode
        {
            set { _productCode = value; }
            get { return _productCode; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string item
        {
            set { _item = value; }
            get { return _item; }
        }
        /// <summary>
        /// 型号
        /// </summary>
        public string model
        {
            set { _model = value; }
            get { return _model; }
        }
        /// <summary>
        /// 制造商
        /// </summary>
        public string manufacturer
        {
            set { _manufacturer = value; }
            get { return _manufacturer; }
        }
        /// <summary>
        /// 日期编码
        /// </summary>
        public string manufactureDate
        {
            set { _manufactureDate = value; }
            get { return _manufactureDate; }
        }
        /// <summary>
        /// 原产地
        /// </summary>
        public string origin
        {
            set { _origin = value; }
            get { return _origin; }
        }
        /// <summary>
        /// 是否已打印
        /// </summary>
        public int? isPrint
        {
            set { _isPrint = value; }
            get { return _isPrint; }
        }


        /// <summary>
        /// Together with SN, this is one of the two columns GetSqlOfUpdate writes back to
        /// tb_packing_list.
        /// </summary>
        public int? containerId
        {
            set { _containerid = value; }
            get { return _containerid; }
        }

        
        #endregion Model

    }
}

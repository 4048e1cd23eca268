/*
 * Describes one goods item as a serializable bag of twenty-four values, declared grouped by type:
 * text, decimal quantities and prices, int ids and state, two timestamps and two object slots.
 * Every property is a plain read/write over its private field with no validation, so negative
 * prices or an upQty below downQty are stored as given. Names held alongside ids, such as
 * goodsTypeName beside goodsTypeId and stateName beside state, are separate fields and are not
 * kept in step by this class.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_goods:实体类
    /// </summary>
    [Serializable]
    public class m_goods
    {
        public m_goods()
        { }
        #region Model
        /// <summary>
        /// Binary serialization of a [Serializable] type records private field names, so renaming a
        /// field such as _creator stops earlier serialized data from mapping back onto it.
        /// </summary>
        private string _creator;
        private string _descriptionCN;
        private string _goodsCode;
        private string _goodsName;
        private string _goodsTypeName;
        private string _pinyin;
        private string _remark;
        private string _stateName;
        private string _unit;
        private string _updatelastUser;
        /// <summary>
        /// Quantities and prices use decimal, which keeps base-10 values such as 0.1 exact, unlike
        /// double.
        /// </summary>
        private decimal _downQty;
        private decimal _inPrice;
        private decimal _minWeight;
        private decimal _packQty;
        private decimal _salePrice;
        private decimal _upQty;
        private int _goodsTypeId;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// state is an int and stateName a string, set separately; changing one leaves the other as
        /// it was.
        /// </summary>
        private int _state;
        /// <summary>
        /// Both timestamps default to DateTime.MinValue when unset, and updateLastDate is not
        /// refreshed automatically when another property changes.
        /// </summary>
        private DateTime _createDate;
        private DateTime _updateLastDate;
        /// <summary>
        /// pic1 and stateIco are typed object, so any value can be stored; because the class is
        /// [Serializable], binary serialization of an instance fails if either holds an object
        /// whose type is not serializable.
        /// </summary>
        private object _pic1;
        private object _stateIco;
        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public string descriptionCN
        {
            set { _descriptionCN = value; }
            get { return _descriptionCN; }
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
        public string goodsTypeName
        {
            set { _goodsTypeName = value; }
            get { return _goodsTypeName; }
        }
        public string pinyin
        {
            set { _pinyin = value; }
            get { return _pinyin; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string stateName
        {
            set { _stateName = value; }
            get { return _stateName; }
        }
        public string unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public string updatelastUser
        {
            set { _updatelastUser = value; }
            get { return _updatelastUser; }
        }
        public decimal downQty
        {
            set { _downQty = value; }
            get { return _downQty; }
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
        public decimal packQty
        {
            set { _packQty = value; }
            get { return _packQty; }
        }
        public decimal salePrice
        {
            set { _salePrice = value; }
            get { return _salePrice; }
        }
        public decimal upQty
        {
            set { _upQty = value; }
            get { return _upQty; }
        }
        public int goodsTypeId
        {
            set { _goodsTypeId = value; }
            get { return _goodsTypeId; }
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
        public int state
        {
            set { _state = value; }
            get { return _state; }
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
        public object pic1
        {
            set { _pic1 = value; }
            get { return _pic1; }
        }
        public object stateIco
        {
            set { _stateIco = value; }
            get { return _stateIco; }
        }
        #endregion Model

    }
}

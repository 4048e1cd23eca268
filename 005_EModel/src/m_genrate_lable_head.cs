/*
 * Holds the header of an m_genrate_lable record as a serializable bag of eighteen values with
 * pass-through properties. The serial range is kept in three separate ints, snFrom, snTo and
 * snQty, and nothing here derives one from the others. Detail rows point back to it through their
 * headId, which works only if the caller copies this id there.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_genrate_lable_head:实体类
    /// </summary>
    [Serializable]
    public class m_genrate_lable_head
    {
        public m_genrate_lable_head()
        { }
        #region Model
        private string _creator;
        /// <summary>
        /// docNo is plain text; uniqueness across headers is not enforced by this class.
        /// </summary>
        private string _docNo;
        private string _item;
        private string _manufactureDate;
        private string _manufacturer;
        private string _model;
        /// <summary>
        /// yearCode and monthCode are strings set independently of createDate; the class does not
        /// compute them from that date.
        /// </summary>
        private string _monthCode;
        private string _origin;
        private string _productCode;
        private string _productTypeCode;
        private string _supplierCode;
        private string _yearCode;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// No check ties the range fields together: snFrom 1, snTo 100 and snQty 7 are all stored
        /// exactly as given, so any relation between the three must be enforced by callers.
        /// </summary>
        private int _snFrom;
        private int _snQty;
        private int _snTo;
        /// <summary>
        /// createDate is a non-nullable DateTime, so an instance built with the empty constructor
        /// reports DateTime.MinValue rather than null until it is set.
        /// </summary>
        private DateTime _createDate;
        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public string docNo
        {
            set { _docNo = value; }
            get { return _docNo; }
        }
        public string item
        {
            set { _item = value; }
            get { return _item; }
        }
        public string manufactureDate
        {
            set { _manufactureDate = value; }
            get { return _manufactureDate; }
        }
        public string manufacturer
        {
            set { _manufacturer = value; }
            get { return _manufacturer; }
        }
        public string model
        {
            set { _model = value; }
            get { return _model; }
        }
        public string monthCode
        {
            set { _monthCode = value; }
            get { return _monthCode; }
        }
        public string origin
        {
            set { _origin = value; }
            get { return _origin; }
        }
        public string productCode
        {
            set { _productCode = value; }
            get { return _productCode; }
        }
        public string productTypeCode
        {
            set { _productTypeCode = value; }
            get { return _productTypeCode; }
        }
        public string supplierCode
        {
            set { _supplierCode = value; }
            get { return _supplierCode; }
        }
        public string yearCode
        {
            set { _yearCode = value; }
            get { return _yearCode; }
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
        public int snFrom
        {
            set { _snFrom = value; }
            get { return _snFrom; }
        }
        public int snQty
        {
            set { _snQty = value; }
            get { return _snQty; }
        }
        public int snTo
        {
            set { _snTo = value; }
            get { return _snTo; }
        }
        public DateTime createDate
        {
            set { _createDate = value; }
            get { return _createDate; }
        }
        #endregion Model

    }
}

/*
 * Holds one detail row of m_genrate_lable data as a serializable bag of fourteen values exposed
 * through unchecked get/set properties. headId is the only field that refers to another record,
 * and it matches the int id of an m_genrate_lable_head only if the caller sets it so, since
 * nothing here looks it up. Several text fields share names with fields of m_genrate_lable_head,
 * and copying values across is left to callers.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_genrate_lable_detail:实体类
    /// </summary>
    [Serializable]
    public class m_genrate_lable_detail
    {
        public m_genrate_lable_detail()
        { }
        #region Model
        private string _docNo;
        private string _item;
        /// <summary>
        /// manufactureDate is a string, not a DateTime, so no date format is enforced and comparing
        /// two values compares text.
        /// </summary>
        private string _manufactureDate;
        private string _manufacturer;
        private string _model;
        private string _origin;
        private string _productCode;
        private string _SN;
        private string _SNText;
        /// <summary>
        /// againPrint and isPrint are ints rather than bools, so they accept any value; both start
        /// at 0.
        /// </summary>
        private int _againPrint;
        private int _headId;
        private int _id;
        private int _isPrint;
        private int _orderNumber;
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
        public string SN
        {
            set { _SN = value; }
            get { return _SN; }
        }
        public string SNText
        {
            set { _SNText = value; }
            get { return _SNText; }
        }
        public int againPrint
        {
            set { _againPrint = value; }
            get { return _againPrint; }
        }
        public int headId
        {
            set { _headId = value; }
            get { return _headId; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int isPrint
        {
            set { _isPrint = value; }
            get { return _isPrint; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        #endregion Model

    }
}

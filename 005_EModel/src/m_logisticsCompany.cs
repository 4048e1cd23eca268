/*
 * Stores one logistics-company entry as a serializable bag of seventeen values with pass-through
 * get/set properties. Contact details and the printer name are plain strings, and two integer
 * fields, orderby and orderNumber, are both kept with neither derived from the other.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_logisticsCompany:实体类
    /// </summary>
    [Serializable]
    public class m_logisticsCompany
    {
        public m_logisticsCompany()
        { }
        #region Model
        private string _address;
        /// <summary>
        /// billNoRE is only stored; nothing in the class parses or checks its content.
        /// </summary>
        private string _billNoRE;
        private string _contact;
        /// <summary>
        /// custom1 and custom2 carry no fixed meaning in this class; whatever text callers put
        /// there is kept unchanged.
        /// </summary>
        private string _custom1;
        private string _custom2;
        private string _expressBill;
        private string _mobile;
        private string _printerName;
        /// <summary>
        /// status is a string, so comparisons against it are text comparisons, and no allowed
        /// values are checked.
        /// </summary>
        private string _status;
        private string _tel;
        private string _ucode;
        private string _uname;
        private string _utype;
        private string _webSite;
        private int _id;
        /// <summary>
        /// orderby is spelled with a lowercase b, unlike orderBy in m_detail_view and m_dictionary,
        /// so reflection- or name-based mapping must use this exact casing.
        /// </summary>
        private int _orderby;
        private int _orderNumber;
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string billNoRE
        {
            set { _billNoRE = value; }
            get { return _billNoRE; }
        }
        public string contact
        {
            set { _contact = value; }
            get { return _contact; }
        }
        public string custom1
        {
            set { _custom1 = value; }
            get { return _custom1; }
        }
        public string custom2
        {
            set { _custom2 = value; }
            get { return _custom2; }
        }
        public string expressBill
        {
            set { _expressBill = value; }
            get { return _expressBill; }
        }
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        public string printerName
        {
            set { _printerName = value; }
            get { return _printerName; }
        }
        public string status
        {
            set { _status = value; }
            get { return _status; }
        }
        public string tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        public string ucode
        {
            set { _ucode = value; }
            get { return _ucode; }
        }
        public string uname
        {
            set { _uname = value; }
            get { return _uname; }
        }
        public string utype
        {
            set { _utype = value; }
            get { return _utype; }
        }
        public string webSite
        {
            set { _webSite = value; }
            get { return _webSite; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int orderby
        {
            set { _orderby = value; }
            get { return _orderby; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        #endregion Model

    }
}

/*
 * Holds one packing-list row as plain get/set properties over private fields, with no validation
 * or derived values. Unassigned int members read 0, strings read null and createDate reads
 * DateTime.MinValue. No property reads or updates another, so the caller must fill in related
 * pairs such as SN and SNText, or boxNo and parentBoxNo.
 */
using System;

namespace E.Model
{
   public class m_packing_list
   {
        private int _id;
        private int _containerId;
        private string _SN;
        private string _creator;
        /// <summary>
        /// Backs createDate; the field name differs from the property only in the case of its d.
        /// </summary>
        private DateTime _createdate;
        private int _orderNumber;
        private string _boxNo;
        private string _lotNo;
        /// <summary>
        /// An int parent key kept apart from parentBoxNo and parentLotNo; setting one leaves the
        /// others unchanged.
        /// </summary>
        private int _parentId;
        private string _SNText;
        private string _parentBoxNo;
        private string _parentLotNo;
        private string _productCode;
        private string _item;
        private string _model;
        private string _manufacturer;
        /// <summary>
        /// Stored as text, unlike createDate, so any string is accepted and no date parsing happens
        /// here.
        /// </summary>
        private string _manufactureDate;
        private string _origin;
        /// <summary>
        /// An int, not a bool, so values other than 0 and 1 are kept as given.
        /// </summary>
        private int _isPrint;

        public int id
        {
        set { _id=value; }
        get { return _id; }
        }
        /// <summary>
        /// Only an int key; no container object is loaded or checked.
        /// </summary>
        public int containerId
        {
        set { _containerId=value; }
        get { return _containerId; }
        }
        public string SN
        {
        set { _SN=value; }
        get { return _SN; }
        }
        public string creator
        {
        set { _creator=value; }
        get { return _creator; }
        }
        public DateTime createDate
        {
        set { _createdate=value; }
        get { return _createdate; }
        }
        public int orderNumber
        {
        set { _orderNumber=value; }
        get { return _orderNumber; }
        }
        public string boxNo
        {
        set { _boxNo=value; }
        get { return _boxNo; }
        }
        public string lotNo
        {
        set { _lotNo=value; }
        get { return _lotNo; }
        }
        public int parentId
        {
        set { _parentId=value; }
        get { return _parentId; }
        }
        public string SNText
        {
        set { _SNText=value; }
        get { return _SNText; }
        }
        public string parentBoxNo
        {
        set { _parentBoxNo=value; }
        get { return _parentBoxNo; }
        }
        public string parentLotNo
        {
        set { _parentLotNo=value; }
        get { return _parentLotNo; }
        }
        public string productCode
        {
        set { _productCode=value; }
        get { return _productCode; }
        }
        public string item
        {
        set { _item=value; }
        get { return _item; }
        }
        public string model
        {
        set { _model=value; }
        get { return _model; }
        }
        public string manufacturer
        {
        set { _manufacturer=value; }
        get { return _manufacturer; }
        }
        public string manufactureDate
        {
        set { _manufactureDate=value; }
        get { return _manufactureDate; }
        }
        public string origin
        {
        set { _origin=value; }
        get { return _origin; }
        }
        public int isPrint
        {
        set { _isPrint=value; }
        get { return _isPrint; }
        }
     
   }
}

/*
 * Holds one shop's record as strings: address parts, sender contact details, login fields, key and
 * code fields, and shop name, code, type, URL and status, plus an int id and orderNumber. Every
 * property is a bare get/set over its own private field, with no validation, trimming or
 * formatting, so null and empty values pass through as set. Because of [Serializable], the runtime
 * formatter copies all of these private fields together, the key and login values included. A new
 * instance has every string null and both ints 0.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_shop_info:实体类
    /// </summary>
    [Serializable]
    public class m_shop_info
    {
        /// <summary>
        /// Creates an empty record; nothing is loaded or defaulted here.
        /// </summary>
        public m_shop_info()
        { }
        #region Model
        /// <summary>
        /// The address is split into address, province, city, district and postCode, and nothing
        /// here joins them or checks that they agree.
        /// </summary>
        private string _address;
        private string _appKey;
        private string _authorCode;
        private string _city;
        /// <summary>
        /// custom1 to custom4 are four free string slots whose meaning this class does not fix.
        /// </summary>
        private string _custom1;
        private string _custom2;
        private string _custom3;
        private string _custom4;
        private string _district;
        /// <summary>
        /// The login group pairs an element id with a value for the user and for the password, next
        /// to loginUrl and loginSubmit. All six are only stored here, and each one is an ordinary
        /// string field like the rest.
        /// </summary>
        private string _loginPwEltId;
        private string _loginPwValue;
        private string _loginSubmit;
        private string _loginUrl;
        private string _loginUserEltId;
        private string _loginUserValue;
        private string _postCode;
        private string _province;
        /// <summary>
        /// secretKey, like appKey and authorCode, is a plain string that this class stores and
        /// returns without any transformation.
        /// </summary>
        private string _secretKey;
        /// <summary>
        /// The sender fields keep mobile and tel as separate strings, so any digits, spaces or
        /// signs stay exactly as they were set.
        /// </summary>
        private string _sender;
        private string _senderAddress;
        private string _senderMobile;
        private string _senderTel;
        private string _shopCode;
        private string _shopName;
        private string _shopType;
        private string _shopUrl;
        /// <summary>
        /// status is a string, not a number or enum, so any value is accepted and any comparison is
        /// by text.
        /// </summary>
        private string _status;
        /// <summary>
        /// id and orderNumber start at 0 and are never assigned inside this class.
        /// </summary>
        private int _id;
        private int _orderNumber;
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string appKey
        {
            set { _appKey = value; }
            get { return _appKey; }
        }
        public string authorCode
        {
            set { _authorCode = value; }
            get { return _authorCode; }
        }
        public string city
        {
            set { _city = value; }
            get { return _city; }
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
        public string custom3
        {
            set { _custom3 = value; }
            get { return _custom3; }
        }
        public string custom4
        {
            set { _custom4 = value; }
            get { return _custom4; }
        }
        public string district
        {
            set { _district = value; }
            get { return _district; }
        }
        public string loginPwEltId
        {
            set { _loginPwEltId = value; }
            get { return _loginPwEltId; }
        }
        public string loginPwValue
        {
            set { _loginPwValue = value; }
            get { return _loginPwValue; }
        }
        public string loginSubmit
        {
            set { _loginSubmit = value; }
            get { return _loginSubmit; }
        }
        public string loginUrl
        {
            set { _loginUrl = value; }
            get { return _loginUrl; }
        }
        public string loginUserEltId
        {
            set { _loginUserEltId = value; }
            get { return _loginUserEltId; }
        }
        public string loginUserValue
        {
            set { _loginUserValue = value; }
            get { return _loginUserValue; }
        }
        public string postCode
        {
            set { _postCode = value; }
            get { return _postCode; }
        }
        public string province
        {
            set { _province = value; }
            get { return _province; }
        }
        public string secretKey
        {
            set { _secretKey = value; }
            get { return _secretKey; }
        }
        public string sender
        {
            set { _sender = value; }
            get { return _sender; }
        }
        public string senderAddress
        {
            set { _senderAddress = value; }
            get { return _senderAddress; }
        }
        public string senderMobile
        {
            set { _senderMobile = value; }
            get { return _senderMobile; }
        }
        public string senderTel
        {
            set { _senderTel = value; }
            get { return _senderTel; }
        }
        public string shopCode
        {
            set { _shopCode = value; }
            get { return _shopCode; }
        }
        public string shopName
        {
            set { _shopName = value; }
            get { return _shopName; }
        }
        public string shopType
        {
            set { _shopType = value; }
            get { return _shopType; }
        }
        public string shopUrl
        {
            set { _shopUrl = value; }
            get { return _shopUrl; }
        }
        public string status
        {
            set { _status = value; }
            get { return _status; }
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
        #endregion Model

    }
}

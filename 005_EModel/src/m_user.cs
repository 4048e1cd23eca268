/*
 * Holds one user account record: login name, nickname, password text, enabled flag, dictionaryId,
 * sex, contact details, audit fields and display-name fields, all as plain properties. The class
 * is marked [Serializable], so its private fields are serialized by name. isStartName, sexName and
 * departmentName are separate stored strings that are never derived from isStart, sex or
 * dictionaryId inside this class.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// 人员 实体对象
    /// </summary>
    [Serializable]
    public class m_user
    {
        /// <summary>
        /// These strings start as empty strings, while _isStartName, _sexName and _departmentName
        /// have no initializer and start as null.
        /// </summary>
        string _uname = "";
        string _nickname = "";
        string _pw = "";
        private int _id;
        private bool _isstart;
        private int _dictionaryId;
        private int _sex;
        private string _tel = "";
        private string _email = "";
        private string _remark = "";
        private string _creator = "";
        /// <summary>
        /// An unset createDate holds DateTime.MinValue, whereas updateLastDate is nullable and
        /// stays null until assigned, so the two signal "not set" differently.
        /// </summary>
        private DateTime _createDate;
        private string _updatelastuser = "";
        private DateTime? _updateLastDate;
        private int _orderNumber;
        private string _isStartName;
        private string _sexName;
        private string _departmentName;
        /// <summary>
        /// 构造函数
        /// </summary>
        public m_user()
        { }

        #region ==============  属性 ==============

        /// <summary>
        /// Each property reads and writes its backing field directly with no validation.
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string uname
        {
            get { return _uname; }
            set { _uname = value; }
        }

        public string nickName
        {
            set { _nickname = value; }
            get { return _nickname; }
        }

        public string pw
        {
            set { _pw = value; }
            get { return _pw; }
        }

        /// <summary>
        /// A plain bool. Its display text lives separately in isStartName and is not updated when
        /// this changes.
        /// </summary>
        public bool isStart
        {
            set { _isstart = value; }
            get { return _isstart; }
        }
        public int dictionaryId
        {
            set { _dictionaryId = value; }
            get { return _dictionaryId; }
        }


        /// <summary>
        /// Stored as an int with no range check, and sexName is not updated from it.
        /// </summary>
        public int sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public string tel
        {
            set { _tel = value; }
            get { return _tel; }
        }

        public string email
        {
            set { _email = value; }
            get { return _email; }
        }

        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

        public string creator
        {
            set { _creator = value; }
            get { return _creator; }
        }

        /// <summary>
        /// Returns DateTime.MinValue when never set, so compare against that value rather than
        /// against null.
        /// </summary>
        public DateTime createDate
        {
            set { _createDate = value; }
            get { return _createDate; }
        }

        public string updateLastUser
        {
            set { _updatelastuser = value; }
            get { return _updatelastuser; }
        }

        /// <summary>
        /// Null means no update has been recorded, because the type is nullable.
        /// </summary>
        public DateTime? updateLastDate
        {
            set { _updateLastDate = value; }
            get { return _updateLastDate; }
        }

        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        public string isStartName
        {
            get { return _isStartName; }
            set { _isStartName = value; }
        }
        public string sexName
        {
            get { return _sexName; }
            set { _sexName = value; }
        }
        public string departmentName
        {
            get { return _departmentName; }
            set { _departmentName = value; }
        }
        #endregion
    }
}

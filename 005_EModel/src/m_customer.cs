using System;

namespace E.Model
{
    /// <summary>
    /// The id fields and the display-name fields below are independent pairs: state with stateName,
    /// customerTypeId with customerTypeName, customerAreaId with customerAreaName, and userId with
    /// userName. Setting an id never refreshes its name, so the caller has to fill both sides.
    /// </summary>
    public class m_customer
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        private int _id;
        /// <summary>
        /// 状态：0 正常 1：禁用
        /// </summary>
        private int _state;
        /// <summary>
        /// 客户类型编码
        /// </summary>
        private string _utype;
        /// <summary>
        /// 客户类型id
        /// </summary>
        private int _customerTypeId;
        /// <summary>
        /// 客户编码
        /// </summary>
        private string _ucode;
        /// <summary>
        /// 名称
        /// </summary>
        private string _uname;
        /// <summary>
        /// pinyin is stored as given and is not computed from uname here.
        /// </summary>
        private string _pinyin;
        /// <summary>
        /// 区域
        /// </summary>
        private int _customerAreaId;
        /// <summary>
        /// 联系人
        /// </summary>
        private string _contact;

        /// <summary>
        /// 电话
        /// </summary>
        private string _tel;

        /// <summary>
        /// 传真
        /// </summary>
        private string _fax;

        /// <summary>
        /// 地址
        /// </summary>
        private string _address;

        /// <summary>
        /// 邮箱
        /// </summary>
        private string _email;

        /// <summary>
        /// 用户Id
        /// </summary>
        private int _userId;

        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;

        /// <summary>
        /// 是系统设置客户 ---默认客户
        /// </summary>
        private int _isSystemSet;

        /// <summary>
        /// 创建人
        /// </summary>
        private string _creator;

        /// <summary>
        /// 创建日期
        /// </summary>
        private DateTime _createDate;

        /// <summary>
        /// 最后更新人
        /// </summary>
        private string _updateLastUser;

        /// <summary>
        /// 最后更新日期
        /// </summary>
        private DateTime _updateLastDate;

        /// <summary>
        /// orderNumber and the name fields after it are extra values alongside the stored columns,
        /// and each has to be filled in by the caller.
        /// </summary>
        private int _orderNumber;
        private string _stateName;
        private string _customerTypeName;
        private string _customerAreaName;
        private string _userName;
        /// <summary>
        /// stateIco is typed as object, so any value, including null, can be stored here. Code that
        /// reads it has to cast it to the type it expects.
        /// </summary>
        private object _stateIco;

        /// <summary>
        /// 主键ID
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 状态：0 正常 1：禁用
        /// </summary>
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// 客户类型编码
        /// </summary>
        public string utype
        {
            get { return _utype; }
            set { _utype = value; }
        }
        /// <summary>
        /// 客户类型id
        /// </summary>
        public int customerTypeId
        {
            get { return _customerTypeId; }
            set { _customerTypeId = value; }
        }
        /// <summary>
        /// 客户编码
        /// </summary>
        public string ucode
        {
            get { return _ucode; }
            set { _ucode = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string uname
        {
            get { return _uname; }
            set { _uname = value; }
        }
        public string pinyin
        {
            get { return _pinyin; }
            set { _pinyin = value; }
        }
        /// <summary>
        /// 区域
        /// </summary>
        public int customerAreaId
        {
            get { return _customerAreaId; }
            set { _customerAreaId = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// 用户Id
        /// </summary>
        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 是系统设置客户 ---默认客户
        /// </summary>
        public int isSystemSet
        {
            get { return _isSystemSet; }
            set { _isSystemSet = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string creator
        {
            get { return _creator; }
            set { _creator = value; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }


        /// <summary>
        /// 最后更新人
        /// </summary>
        public string updateLastUser
        {
            get { return _updateLastUser; }
            set { _updateLastUser = value; }
        }
        /// <summary>
        ///  最后更新日期
        /// </summary>
        public DateTime updateLastDate
        {
            get { return _updateLastDate; }
            set { _updateLastDate = value; }
        }
        public int orderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }

        /// <summary>
        /// 状态名称
        /// </summary>
        public string stateName
        {
            get { return _stateName; }
            set { _stateName = value; }
        }

        /// <summary>
        /// 客户类型名称
        /// </summary>
        public string customerTypeName
        {
            get { return _customerTypeName; }
            set { _customerTypeName = value; }
        }
        /// <summary>
        /// 区域
        /// </summary>
        public string customerAreaName
        {
            get { return _customerAreaName; }
            set { _customerAreaName = value; }
        }


        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }


        public object stateIco
        {
            get { return _stateIco; }
            set { _stateIco = value; }
        }
    }
}

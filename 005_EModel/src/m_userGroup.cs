/*
 * Holds one user group as an id, orderNumber, name and remark. Each property reads and writes its
 * own field without checks, and a new instance holds 0 and null.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_userGroup:实体类
    /// </summary>
    [Serializable]
    public class m_userGroup
    {
        public m_userGroup()
        { }
        #region Model
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// uname is not checked here for being empty or a duplicate.
        /// </summary>
        private string _uname;
        private string _uremark;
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
        public string uname
        {
            set { _uname = value; }
            get { return _uname; }
        }
        public string uremark
        {
            set { _uremark = value; }
            get { return _uremark; }
        }
        #endregion Model

    }
}

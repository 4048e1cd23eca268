/*
 * Serializable record for a department with an id, a name, a remark and a sort number. Each is a
 * plain property over a private field with no checks.
 */
using System;

namespace E.Model
{
    [Serializable]
    public class m_department
    {
        public m_department()
        { }
        #region Model
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// The name and remark start as empty strings rather than null.
        /// </summary>
        private string _uname = "";
        private string _uremark = "";
        public int id
        {
            set { _id = value; }
            get { return _id; }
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
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        #endregion Model

    }
}

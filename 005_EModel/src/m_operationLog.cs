/*
 * Holds one operation-log entry as a serializable record of five values with pass-through
 * properties; it has no id field, so instances are told apart only by their contents or by
 * reference.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_operationLog:实体类
    /// </summary>
    [Serializable]
    public class m_operationLog
    {
        public m_operationLog()
        { }
        #region Model
        private string _desc;
        private string _model;
        private string _operators;
        /// <summary>
        /// operationDate is a non-nullable DateTime, set only by callers, and reads
        /// DateTime.MinValue until then.
        /// </summary>
        private DateTime _operationDate;
        private int _orderNumber;
        public string desc
        {
            set { _desc = value; }
            get { return _desc; }
        }
        public string model
        {
            set { _model = value; }
            get { return _model; }
        }
        public string operators
        {
            set { _operators = value; }
            get { return _operators; }
        }
        public DateTime operationDate
        {
            set { _operationDate = value; }
            get { return _operationDate; }
        }
        public int orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        #endregion Model

    }
}

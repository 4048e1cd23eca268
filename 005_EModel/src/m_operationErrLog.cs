/*
 * Holds one error-log entry as a serializable record of six values: three strings, an id, an
 * orderNumber and an operationDate, each behind an unchecked property.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_operationErrLog:实体类
    /// </summary>
    [Serializable]
    public class m_operationErrLog
    {
        public m_operationErrLog()
        { }
        #region Model
        /// <summary>
        /// The text field is named description here but desc in m_operationLog, and only this class
        /// has an id, so code filling both must treat them separately.
        /// </summary>
        private string _description;
        private string _model;
        private string _operators;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// operationDate is not stamped automatically; it reads DateTime.MinValue until a caller
        /// assigns it.
        /// </summary>
        private DateTime _operationDate;
        public string description
        {
            set { _description = value; }
            get { return _description; }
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
        public DateTime operationDate
        {
            set { _operationDate = value; }
            get { return _operationDate; }
        }
        #endregion Model

    }
}

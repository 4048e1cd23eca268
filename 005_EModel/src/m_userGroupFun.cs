/*
 * Pairs a dictionaryId with a funCode under its own id and orderNumber. These are plain properties
 * over private fields, with no checks and no defaults beyond 0 and null.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// m_userGroupFun:实体类
    /// </summary>
    [Serializable]
    public class m_userGroupFun
    {
        public m_userGroupFun()
        { }
        #region Model
        private int _dictionaryId;
        private int _id;
        private int _orderNumber;
        /// <summary>
        /// funCode is free text, and this class does not check it against any m_sysfun entry.
        /// </summary>
        private string _funCode;
        public int dictionaryId
        {
            set { _dictionaryId = value; }
            get { return _dictionaryId; }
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
        public string funCode
        {
            set { _funCode = value; }
            get { return _funCode; }
        }
        #endregion Model

    }
}

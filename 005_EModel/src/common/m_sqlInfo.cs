/*
 * Pairs one SQL text with its parameter list, each entry an m_keyValue of parameter name and
 * value; both can be replaced after construction.
 */
using System.Collections.Generic;

namespace E.Model.common
{
    /// <summary>
    /// One SQL statement with its parameters.
    /// </summary>
    public class m_sqlInfo
    {
        private string _sql;
        private IList<m_keyValue> _parm;
        /// <summary>
        /// The list is kept by reference, so the caller's later changes to it show here too.
        /// </summary>
        public m_sqlInfo(string sql, IList<m_keyValue> parm)
        {
            this._sql = sql;
            this._parm = parm;
        }
        public string sql
        {
            set { _sql = value; }
            get { return _sql; }
        }
        public IList<m_keyValue> parm
        {
            set { _parm = value; }
            get { return _parm; }
        }
    }
}

namespace E.Model.common
{
    /// <summary>
    /// A table whose column refers to the row about to be deleted (SqlHelper.CheckFK).
    /// </summary>
    public class m_checkForFK
    {
        private string _tbChinaName;
        private string _tbName;
        private string _fkColName;
        public m_checkForFK(string tbChinaName, string tbName, string fkColName)
        {
            this._tbChinaName = tbChinaName;
            this._tbName = tbName;
            this._fkColName = fkColName;
        }
        /// <summary>
        /// 表的中文名
        /// </summary>
        public string tbChinaName
        {
            set { _tbChinaName = value; }
            get { return _tbChinaName; }
        }
        public string tbName
        {
            set { _tbName = value; }
            get { return _tbName; }
        }
        public string fkColName
        {
            set { _fkColName = value; }
            get { return _fkColName; }
        }
    }
}

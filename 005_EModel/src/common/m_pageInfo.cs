namespace E.Model.common
{
    /// <summary>
    /// One page of a list: the rows of the page and the number of rows of the whole list.
    /// </summary>
    public class m_pageInfo
    {
        private int _recordCount;
        private object _recordList;
        public int recordCount
        {
            set { _recordCount = value; }
            get { return _recordCount; }
        }
        public object recordList
        {
            set { _recordList = value; }
            get { return _recordList; }
        }
    }
}

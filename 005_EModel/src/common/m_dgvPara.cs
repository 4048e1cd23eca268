namespace E.Model.common
{
    /// <summary>
    /// 列表参数，便于列表的外观配置
    /// </summary>
    public class m_dgvPara
    {
        /// <summary>
        /// 显示行号
        /// </summary>
        public bool displayRowNo = true;

        /// <summary>
        /// 交替色
        /// </summary>
        public bool AlternatingRowsColor = true;

        /// <summary>
        /// 列可排序
        /// </summary>
        public bool dgvColumnSort = true;
    }
}

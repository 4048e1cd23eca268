/*
 * Holds one tb_para row as a mutable object whose properties read and write private fields without
 * checks. dal_para fills it from a DataRow. When adding, dal_para treats the utype and uvalue pair
 * as the key that must not already exist.
 */
namespace E.Model
{
    /// <summary>
    /// m_para:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class m_para
    {
        #region Model
        private int? _orderNumber;
        private int _id;
        private string _utype;
        private string _utitle;
        private string _uvalue;
        private int? _isdisplay = 1;
        public int? orderNumber
        {
            set { _orderNumber = value; }
            get { return _orderNumber; }
        }
        /// <summary>
        /// 自增ID
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string utype
        {
            set { _utype = value; }
            get { return _utype; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string utitle
        {
            set { _utitle = value; }
            get { return _utitle; }
        }
        /// <summary>
        /// 变量值
        /// </summary>
        public string uvalue
        {
            set { _uvalue = value; }
            get { return _uvalue; }
        }
        /// <summary>
        /// 默认1
        /// </summary>
        public int? isDisplay
        {
            set { _isdisplay = value; }
            get { return _isdisplay; }
        }
        #endregion Model

    }
}

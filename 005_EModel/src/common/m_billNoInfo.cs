namespace E.Model.common
{
    /// <summary>
    /// The bill-number kinds: each is the tb_setting key that holds the number's format, and
    /// names the table and column where the numbers are stored.
    /// </summary>
    public static class m_billNoInfo
    {
        /// <summary>
        /// 销售订单包装箱号
        /// </summary>
        public const string BillOfBoxNo = "BillOfBoxNo";
        /// <summary>
        /// 其他客户包装箱号
        /// </summary>
        public const string BillOfOtherBoxNo = "BillOfOtherBoxNo";
        /// <summary>
        /// 其他客户批次号
        /// </summary>
        public const string BillOfOtherLotNo = "BillOfOtherLotNo";

        /// <summary>
        /// The table (Key) and column (Value) of a bill-number kind.
        /// </summary>
        public static m_keyValue GetTableInfoBySettingName(string str_settingName)
        {
            switch (str_settingName)
            {
                case BillOfBoxNo:
                    return new m_keyValue("tb_sales_order_packing", "boxNo");
                case BillOfOtherBoxNo:
                    return new m_keyValue("tb_container_other", "boxNo");
                case BillOfOtherLotNo:
                    return new m_keyValue("tb_container_other", "lotNo");
                default:
                    throw new System.ApplicationException("未知的单据类型:" + str_settingName);
            }
        }
    }
}

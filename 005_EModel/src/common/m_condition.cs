namespace E.Model.common
{
    public class m_condition
    {
        private string _key;
        private object _value;
        /// <summary>
        /// Defaults to "=", so a condition built from only a key and a value is an equality test.
        /// </summary>
        private string _type = EnumType.Equ;

        /// <summary>
        /// 单个SQL语句条件
        /// </summary>
        /// <param name="type">OR或者AND 或者 ( 或者 )</param>
        public m_condition(string type)
        {
            // Only the type is set, so key and value stay null; this form serves connectors and
            // brackets such as "and", "or", "(" and ")". A null type throws on Trim.
            this.type = type.Trim();
        }
        /// <summary>
        /// 单个SQL语句条件
        /// </summary>
        /// <param name="key">SQL字段名</param>
        /// <param name="value">SQL字段值</param>
        public m_condition(string key, object value)
        {
            // Trimming happens only in the constructors; assigning key or type through the
            // properties later keeps any surrounding spaces. A null key throws here, while value
            // is stored as given, null included.
            this.key = key.Trim();
            this.value = value;
        }
        /// <summary>
        /// 单个SQL语句条件
        /// </summary>
        /// <param name="key">SQL字段名</param>
        /// <param name="value">SQL字段值</param>
        /// <param name="type">SQL语句的类型 &lt;,&gt;,=,&lt;&gt;等等</param>
        public m_condition(string key, object value,string type)
        {
            this.key = key.Trim();
            this.value = value;
            // Replaces the "=" default, for example with EnumType.Like or EnumType.In.
            this.type = type.Trim();
        }
        /// <summary>
        /// SQL语句类型
        /// </summary>
        public static class EnumType
        {
            /// <summary>
            /// 大于号
            /// </summary>
            public static string MoreThan = ">";
            /// <summary>
            /// 小于号
            /// </summary>
            public static string LessThan = "<";
            /// <summary>
            /// 大于等于
            /// </summary>
            public static string MoreThanAndEqu = ">=";
            /// <summary>
            /// 小于等于
            /// </summary>
            public static string LessThanAndEqu = "<=";
            /// <summary>
            /// =
            /// </summary>
            public static string Equ = "=";
            /// <summary>
            /// 不等于
            /// </summary>
            public static string NotEqu = "<>";
            /// <summary>
            /// SQL语句 in条件
            /// </summary>
            public static string In = "in";
            /// <summary>
            /// is null 字段为空
            /// </summary>
            public static string IsNull = "is null";
            /// <summary>
            /// is not null 字段不为空
            /// </summary>
            public static string IsNotNull = "is not null";
            /// <summary>
            /// 模糊查询
            /// </summary>
            public static string Like = "like";
            /// <summary>
            /// 模糊查询
            /// </summary>
            public static string NotLike = "not like";

            /// <summary>
            /// SQL语句 and
            /// </summary>
            public static string AND = "and";

            /// <summary>
            /// SQL语句 or
            /// </summary>
            public static string OR = "or";

            /// <summary>
            /// SQL语句 (
            /// </summary>
            public static string LeftBracket = "(";

            /// <summary>
            /// SQL语句 )
            /// </summary>
            public static string RightBracket = ")";
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// 字段值
        /// </summary>
        public object value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// SQL语句  &gt; &lt; &gt;= &lt;= &lt;&gt;
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}

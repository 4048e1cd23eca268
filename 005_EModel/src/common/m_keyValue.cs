namespace E.Model.common
{
    /// <summary>
    /// A key with its value: a SQL parameter name and its value, or a SQL statement and its
    /// parameter list, as the data layer pairs them.
    /// </summary>
    public class m_keyValue
    {
        private object _key;
        private object _value;
        public m_keyValue()
        { }
        public m_keyValue(object key, object value)
        {
            this._key = key;
            this._value = value;
        }
        public object Key
        {
            set { _key = value; }
            get { return _key; }
        }
        public object Value
        {
            set { _value = value; }
            get { return _value; }
        }
    }
}

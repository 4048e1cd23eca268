/*
 * Pairs one key with one value, both untyped objects, filled by the two-argument constructor or
 * later through the read-write properties.
 */
namespace Express.Common
{
    public class mm_keyValue
    {
        private object _key;


        private object _value;
        /// <summary>
        /// Both fields stay null until set.
        /// </summary>
        public mm_keyValue()
        { }
        public mm_keyValue(object obj_key,object obj_value)
        {
 
            this._key = obj_key;
            this._value = obj_value;
        }
        public object key
        {
            set { _key = value; }
            get { return _key; }
        }

        public object value
        {
            set { _value = value; }
            get { return _value; }
        }

    }
}

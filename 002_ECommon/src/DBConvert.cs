using System;

namespace E.Common
{
    /// <summary>
    /// Converts database and form values. Null, DBNull and text that does not convert give the
    /// type's empty value instead of an error.
    /// </summary>
    public static class DBConvert
    {
        public static string ToString(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return "";
            return obj.ToString();
        }

        public static int ToInt32(object obj)
        {
            decimal dec = ToDecimal(obj);
            if (dec > int.MaxValue || dec < int.MinValue)
                return 0;
            return (int)dec;
        }

        public static decimal ToDecimal(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return 0;
            if (obj is bool)
                return (bool)obj ? 1 : 0;
            decimal dec;
            if (decimal.TryParse(obj.ToString().Trim(), System.Globalization.NumberStyles.Any, null, out dec))
                return dec;
            return 0;
        }

        public static DateTime ToDateTime(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return DateTime.MinValue;
            if (obj is DateTime)
                return (DateTime)obj;
            DateTime dt;
            if (DateTime.TryParse(obj.ToString().Trim(), out dt))
                return dt;
            return DateTime.MinValue;
        }

        /// <summary>
        /// The date to the second, as the database keeps it.
        /// </summary>
        public static DateTime ToDateTimeByFormat(object obj)
        {
            DateTime dt = ToDateTime(obj);
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        /// <summary>
        /// The date as text in the given format; "" when there is no date.
        /// </summary>
        public static string ToDateTimeByFormat(object obj, string str_format)
        {
            DateTime dt = ToDateTime(obj);
            if (dt == DateTime.MinValue)
                return "";
            return dt.ToString(str_format);
        }

        public static bool ToBoolen(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return false;
            if (obj is bool)
                return (bool)obj;
            string str = obj.ToString().Trim();
            bool b;
            if (bool.TryParse(str, out b))
                return b;
            return ToDecimal(str) != 0;
        }
    }
}

using System;
using System.Collections.Generic;
using E.Model.common;

namespace Tests
{
    /// <summary>
    /// Builds a model as the program's forms would hand it on: every text "" and every date now
    /// (SQL Server refuses a parameter without a value), then the values the test sets.
    /// </summary>
    public static class Make
    {
        public static T New<T>(Action<T> set = null) where T : new()
        {
            T model = new T();
            foreach (var p in typeof(T).GetProperties())
            {
                if (!p.CanWrite) continue;
                if (p.PropertyType == typeof(string)) p.SetValue(model, "");
                else if (p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?)) p.SetValue(model, DateTime.Now);
                else if (p.PropertyType == typeof(int?)) p.SetValue(model, 0);
                else if (p.PropertyType == typeof(decimal?)) p.SetValue(model, 0m);
                else if (p.PropertyType == typeof(object)) p.SetValue(model, DBNull.Value);
            }
            if (set != null) set(model);
            return model;
        }

        public static List<m_condition> Where(string key, object value, string type = "=")
        {
            return new List<m_condition> { new m_condition(key, value, type) };
        }
    }
}

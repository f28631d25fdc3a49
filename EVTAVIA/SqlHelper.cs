using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace EVTAVIA
{
    public static class SqlHelper
    {
        /// <summary>
        /// DataTable 转实体列表：每行一个 T，同名列（不分大小写）赋给可写属性，
        /// 空值（DBNull）保留属性默认值
        /// </summary>
        public static IEnumerable<T> ToList<T>(DataTable dt)
        {
            List<T> list = new List<T>();
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow row in dt.Rows)
            {
                T item = Activator.CreateInstance<T>();
                foreach (PropertyInfo p in props)
                {
                    if (!p.CanWrite || !dt.Columns.Contains(p.Name))
                    {
                        continue;
                    }
                    object value = row[p.Name];
                    if (value == DBNull.Value)
                    {
                        continue;
                    }
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    if (!type.IsInstanceOfType(value))
                    {
                        value = Convert.ChangeType(value, type);
                    }
                    p.SetValue(item, value, null);
                }
                list.Add(item);
            }
            return list;
        }
    }
}

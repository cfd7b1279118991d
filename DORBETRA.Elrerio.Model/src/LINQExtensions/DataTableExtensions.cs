using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace DORBETRA.Elrerio.Model.LINQExtensions
{
    /// <summary>
    /// Turns a sequence into a DataTable for the screens and reports that bind to tables.
    /// </summary>
    public static class DataTableExtensions
    {
        /// <summary>
        /// One column per public property of T (a Nullable column takes its underlying type, a
        /// null value is DBNull), one row per item. A sequence of simple values (numbers, text)
        /// gives one column named "Value".
        /// </summary>
        public static DataTable AsDataTable<T>(this IEnumerable<T> enumerable)
        {
            DataTable table = new DataTable(typeof(T).Name);
            Type simple = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (simple.IsPrimitive || simple == typeof(string) || simple == typeof(decimal) || simple == typeof(DateTime))
            {
                table.Columns.Add("Value", simple);
                foreach (T item in enumerable)
                    table.Rows.Add((object)item ?? DBNull.Value);
                return table;
            }

            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

            foreach (T item in enumerable)
            {
                DataRow row = table.NewRow();
                foreach (PropertyInfo prop in props)
                    row[prop.Name] = prop.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}

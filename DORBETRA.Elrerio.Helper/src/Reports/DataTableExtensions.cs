/*
 * Converts a sequence of objects into a DataTable by reflection. Each public property of T becomes
 * a typed column named after the property, and each item becomes one row holding that item's
 * property values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public static class DataTableExtensions
    {
        public static DataTable AsDataTable<T>(this IEnumerable<T> enumberable)
        {
            var table = new DataTable("Generated");

            // Get all the properties
            PropertyInfo[] props = typeof(T).GetProperties();
            foreach (PropertyInfo prop in props)
            {
                var type = prop.PropertyType;

                // DataColumn does not accept Nullable<T> as its type, so a nullable property gets
                // a column of its underlying type; for example, an int? property gets an int
                // column.
                if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    type = prop.PropertyType.GetGenericArguments()[0];
                }

                // Defining type of data column gives proper data table 
                var col = table.Columns.Add(prop.Name, type);
            }

            // Add the property values per property as rows to the datatable
            foreach (T item in enumberable)
            {
                var dataRow = table.NewRow();

                foreach (var infoItem in props)
                {
                    // A null property value is stored as DBNull.Value, which is how a DataTable
                    // marks missing data. Each value is read by property name through the item's
                    // runtime type.
                    if (item.GetType().InvokeMember(infoItem.Name, BindingFlags.GetProperty, null, item, null) == null)
                    {
                        dataRow[infoItem.Name] = DBNull.Value;
                    }
                    else
                    {
                        dataRow[infoItem.Name] = item.GetType().InvokeMember(infoItem.Name, BindingFlags.GetProperty, null, item, null);
                    }
                }

                table.Rows.Add(dataRow);
            }

            // An empty sequence returns a table that has the columns but no rows.
            return table;
        }
    }
}

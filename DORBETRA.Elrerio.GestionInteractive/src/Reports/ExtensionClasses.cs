/*
 * Converts any sequence of objects into a DataTable named "Generated" through reflection. There is
 * one column per public property of T and one row per item. A plain id, name, description and code
 * holder for competences sits alongside.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    #region Competence Class

    public class CompetenceDecript
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Descr { get; set; }
        public string Code { get; set; }
    }

    #endregion Competence Class

    // Clase para convertir una lista de clases a un datatable
    public static class DataTableExtensions
    {
        public static DataTable AsDataTable<T>(this IEnumerable<T> enumberable)
        {
            DataTable dataTable = new DataTable("Generated");

            // Creamos las columnas de las dataTable
            // en base a las propiedades de la class
            PropertyInfo[] propertyInfo = typeof(T).GetProperties();
            Type itemType;
            foreach (PropertyInfo property in propertyInfo)
            {
                itemType = property.PropertyType;
                // A Nullable<T> property becomes a column of its underlying type, because
                // DataTable columns carry plain types. For example, an int? property gives an int
                // column.
                if (property.PropertyType.IsGenericType &&
                property.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    itemType = property.PropertyType.GetGenericArguments()[0];
                }

                dataTable.Columns.Add(property.Name, itemType);
            }

            // Creamos el row de la dataTable
            DataRow dataRow;
            // An empty sequence still yields a table with every column but no rows.
            foreach (T item in enumberable)
            {
                dataRow = dataTable.NewRow();
                foreach (PropertyInfo property in propertyInfo)
                {
                    // Each value is read by property name on the item's runtime type, while the
                    // columns come from T's declared properties.
                    if (item.GetType().InvokeMember(
                        property.Name, BindingFlags.GetProperty, null, item, null) == null)
                    {
                        // A null value is stored as DBNull.Value, the DataTable marker for a
                        // missing cell.
                        dataRow[property.Name] = DBNull.Value;
                    }
                    else
                    {
                        dataRow[property.Name] = item.GetType().InvokeMember(
                            property.Name, BindingFlags.GetProperty, null, item, null);
                    }
                }

                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
    }
}

using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Table of a typed report data set: its columns are the public properties of its row class.
    /// </summary>
    public class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        public TypedTable(string name)
        {
            TableName = name;
            foreach (var p in typeof(TRow).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
        }

        protected override Type GetRowType() => typeof(TRow);

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) =>
            (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { builder }, null);
    }

    /// <summary>
    /// Row of a typed report data set; a null column reads as the type's default.
    /// </summary>
    public abstract class TypedRow : DataRow
    {
        protected TypedRow(DataRowBuilder rb) : base(rb) { }

        protected T Get<T>([CallerMemberName] string column = null) => this[column] is DBNull ? default(T) : (T)this[column];

        protected void Set(object value, [CallerMemberName] string column = null) => this[column] = value ?? DBNull.Value;
    }
}

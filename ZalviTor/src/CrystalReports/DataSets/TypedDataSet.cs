// Typed data sets of the main site's Crystal reports: the tables and columns that the report
// handlers fill and read. The designer-generated sets were not shipped; these give the same
// names (dsX, dsX.tTable, dsX.tRow, NewtRow, AddtRow) over plain DataSet tables.
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
    {
        protected TypedTable(string name, params object[] columns) : base(name)
        {
            for (int i = 0; i < columns.Length; i += 2)
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }

        public TRow this[int index] { get { return (TRow)Rows[index]; } }

        protected override Type GetRowType() { return typeof(TRow); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)Activator.CreateInstance(typeof(TRow), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, new object[] { builder }, null);
        }
    }

    public abstract class TypedRow : DataRow
    {
        protected TypedRow(DataRowBuilder builder) : base(builder) { }

        protected T Get<T>(string column)
        {
            object value = this[column];
            return value is T ? (T)value : default(T);
        }

        protected void Set(string column, object value)
        {
            this[column] = value ?? DBNull.Value;
        }
    }
}

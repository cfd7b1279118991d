/*
 * Holds two tables, dtResultados and dtObservaciones, in a DataSet named dsEntrevista, with
 * columns taken from the row classes' declared public properties. Both tables have a
 * nombre_entrevistador string column, but no relation is declared between them, so matching rows
 * by that value is left to the code that reads them.
 */
using System;
using System.Data;

namespace DORBETRA.Elrerio.Helper.CrystalReports.DataSets
{
    /// <summary>
    /// Typed data set that the dsEntrevista report layouts read.
    /// </summary>
    public class dsEntrevista : DataSet
    {
        public dsEntrevista()
        {
            DataSetName = "dsEntrevista";
            Tables.Add(dtResultados = new dtResultadosDataTable());
            Tables.Add(dtObservaciones = new dtObservacionesDataTable());
        }

        public dtResultadosDataTable dtResultados { get; }
        public dtObservacionesDataTable dtObservaciones { get; }

        public class dtResultadosDataTable : TypedTable<dtResultadosRow>
        {
            public dtResultadosDataTable() : base("dtResultados") { }
            public dtResultadosRow NewdtResultadosRow() => (dtResultadosRow)NewRow();
            public void AdddtResultadosRow(dtResultadosRow row) => Rows.Add(row);
        }

        public class dtResultadosRow : TypedRow
        {
            internal dtResultadosRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// All six columns are strings, so a property that was never set reads null, and
            /// assigning null stores DBNull.
            /// </summary>
            public string nombre_entrevistador { get => Get<string>(); set => Set(value); }
            public string competencia { get => Get<string>(); set => Set(value); }
            public string valor_perfil { get => Get<string>(); set => Set(value); }
            public string valor_persona { get => Get<string>(); set => Set(value); }
            public string rendimiento { get => Get<string>(); set => Set(value); }
            public string rendimineto_entrevistador { get => Get<string>(); set => Set(value); }
        }

        public class dtObservacionesDataTable : TypedTable<dtObservacionesRow>
        {
            public dtObservacionesDataTable() : base("dtObservaciones") { }
            public dtObservacionesRow NewdtObservacionesRow() => (dtObservacionesRow)NewRow();
            /// <summary>
            /// A row that is already in the table still accepts later property writes, so
            /// properties can be filled before or after this call.
            /// </summary>
            public void AdddtObservacionesRow(dtObservacionesRow row) => Rows.Add(row);
        }

        public class dtObservacionesRow : TypedRow
        {
            internal dtObservacionesRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// categoria is an int column, and an unset value reads 0, so reading 0 cannot tell a
            /// missing value from a stored 0.
            /// </summary>
            public int categoria { get => Get<int>(); set => Set(value); }
            public string nombre_entrevistador { get => Get<string>(); set => Set(value); }
            public string texto { get => Get<string>(); set => Set(value); }
        }
    }
}

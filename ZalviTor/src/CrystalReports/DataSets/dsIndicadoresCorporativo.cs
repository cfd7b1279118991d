// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Two tables, dtDatosReporte and dtIndicadoresResumen, are grouped here and created empty by
    /// the constructor. No DataRelation links them, so their rows are independent of each other.
    /// </summary>
    public class dsIndicadoresCorporativo : DataSet
    {
        public dsIndicadoresCorporativo()
        {
            // DataSetName is used as the root element name when the data set is written as XML. It
            // is set before the tables are added.
            DataSetName = "dsIndicadoresCorporativo";
            // This table is added first, so it is Tables[0] and dtIndicadoresResumen is Tables[1].
            // The property and the Tables entry are one object, because the assignment expression
            // yields the new table.
            Tables.Add(dtDatosReporte = new dtDatosReporteDataTable());
            Tables.Add(dtIndicadoresResumen = new dtIndicadoresResumenDataTable());
        }

        /// <summary>
        /// Within this class only the constructor assigns these properties; the private setters
        /// keep callers from replacing a table with one that is not in Tables.
        /// </summary>
        public dtDatosReporteDataTable dtDatosReporte { get; private set; }
        public dtIndicadoresResumenDataTable dtIndicadoresResumen { get; private set; }

        public class dtDatosReporteDataTable : TypedTable<dtDatosReporteRow>
        {
            /// <summary>
            /// Twelve columns, each typeof(string), listed in ordinal order. Values such as
            /// Personas_BO or TiempoTranscurrido are held as text, so any number or date formatting
            /// has to happen before Set is called.
            /// </summary>
            public dtDatosReporteDataTable() : base("dtDatosReporte", "Alias", typeof(string), "Estatus", typeof(string), "PeriodoProceso_Inicio", typeof(string), "PeriodoProceso_Meta", typeof(string), "Personas_BO", typeof(string), "Personas_EP", typeof(string), "Personas_SC", typeof(string), "Puesto", typeof(string), "ResponsableGral", typeof(string), "TiempoTranscurrido", typeof(string), "Vacantes_SC", typeof(string), "Vacantes_VC", typeof(string)) { }

            /// <summary>
            /// The row returned by NewRow is detached: it has these twelve columns but is not in
            /// Rows until AdddtDatosReporteRow is called with it. The cast throws
            /// InvalidCastException if the table builds some other row class.
            /// </summary>
            public dtDatosReporteRow NewdtDatosReporteRow() { return (dtDatosReporteRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws ArgumentNullException for null, and ArgumentException for a row
            /// already added or created by another table instance.
            /// </summary>
            public void AdddtDatosReporteRow(dtDatosReporteRow row) { Rows.Add(row); }
        }

        public class dtDatosReporteRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come from
            /// NewdtDatosReporteRow.
            /// </summary>
            internal dtDatosReporteRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property passes its own column name to Get and Set; those strings have to match
            /// the table constructor's list exactly.
            /// </summary>
            public string Alias { get { return Get<string>("Alias"); } set { Set("Alias", value); } }
            public string Estatus { get { return Get<string>("Estatus"); } set { Set("Estatus", value); } }
            public string PeriodoProceso_Inicio { get { return Get<string>("PeriodoProceso_Inicio"); } set { Set("PeriodoProceso_Inicio", value); } }
            public string PeriodoProceso_Meta { get { return Get<string>("PeriodoProceso_Meta"); } set { Set("PeriodoProceso_Meta", value); } }
            public string Personas_BO { get { return Get<string>("Personas_BO"); } set { Set("Personas_BO", value); } }
            public string Personas_EP { get { return Get<string>("Personas_EP"); } set { Set("Personas_EP", value); } }
            public string Personas_SC { get { return Get<string>("Personas_SC"); } set { Set("Personas_SC", value); } }
            public string Puesto { get { return Get<string>("Puesto"); } set { Set("Puesto", value); } }
            public string ResponsableGral { get { return Get<string>("ResponsableGral"); } set { Set("ResponsableGral", value); } }
            public string TiempoTranscurrido { get { return Get<string>("TiempoTranscurrido"); } set { Set("TiempoTranscurrido", value); } }
            public string Vacantes_SC { get { return Get<string>("Vacantes_SC"); } set { Set("Vacantes_SC", value); } }
            public string Vacantes_VC { get { return Get<string>("Vacantes_VC"); } set { Set("Vacantes_VC", value); } }
        }

        public class dtIndicadoresResumenDataTable : TypedTable<dtIndicadoresResumenRow>
        {
            /// <summary>
            /// Six columns, all typeof(string), so even TotalCandidatos is stored as text rather
            /// than as a number.
            /// </summary>
            public dtIndicadoresResumenDataTable() : base("dtIndicadoresResumen", "Cobertura", typeof(string), "Contrataciones", typeof(string), "Descartados", typeof(string), "Plazas", typeof(string), "Proceso", typeof(string), "TotalCandidatos", typeof(string)) { }

            public dtIndicadoresResumenRow NewdtIndicadoresResumenRow() { return (dtIndicadoresResumenRow)NewRow(); }

            /// <summary>
            /// Only rows created by NewdtIndicadoresResumenRow on this same table instance can be
            /// added here; a row from dtDatosReporte is rejected as belonging to another table.
            /// </summary>
            public void AdddtIndicadoresResumenRow(dtIndicadoresResumenRow row) { Rows.Add(row); }
        }

        public class dtIndicadoresResumenRow : TypedRow
        {
            internal dtIndicadoresResumenRow(DataRowBuilder builder) : base(builder) { }

            public string Cobertura { get { return Get<string>("Cobertura"); } set { Set("Cobertura", value); } }
            public string Contrataciones { get { return Get<string>("Contrataciones"); } set { Set("Contrataciones", value); } }
            public string Descartados { get { return Get<string>("Descartados"); } set { Set("Descartados", value); } }
            public string Plazas { get { return Get<string>("Plazas"); } set { Set("Plazas", value); } }
            public string Proceso { get { return Get<string>("Proceso"); } set { Set("Proceso", value); } }
            public string TotalCandidatos { get { return Get<string>("TotalCandidatos"); } set { Set("TotalCandidatos", value); } }
        }
    }
}

// Typed data set of the main site's Crystal reports (see TypedDataSet.cs).
using System;
using System.Data;

namespace CrystalReports.DataSets
{
    /// <summary>
    /// Holds the questions of the interview evaluation report in three tables. No DataRelation is
    /// declared, so anything that joins them must match rows itself.
    /// </summary>
    public class dsEvaluacionEntrevista : DataSet
    {
        public dsEvaluacionEntrevista()
        {
            DataSetName = "dsEvaluacionEntrevista";
            // The Add order fixes the indexes: Grado_Evidencia is Tables[0],
            // Pregunta_Complementaria Tables[1] and Preguntas Tables[2]. FormaEntrevista gets the
            // same order because it runs this constructor.
            Tables.Add(Grado_Evidencia = new Grado_EvidenciaDataTable());
            Tables.Add(Pregunta_Complementaria = new Pregunta_ComplementariaDataTable());
            Tables.Add(Preguntas = new PreguntasDataTable());
        }

        public Grado_EvidenciaDataTable Grado_Evidencia { get; private set; }
        public Pregunta_ComplementariaDataTable Pregunta_Complementaria { get; private set; }
        public PreguntasDataTable Preguntas { get; private set; }

        public class Grado_EvidenciaDataTable : TypedTable<Grado_EvidenciaRow>
        {
            /// <summary>
            /// Four string columns, exactly as named: grado1, grado2, grado4 and grado5.
            /// </summary>
            public Grado_EvidenciaDataTable() : base("Grado_Evidencia", "grado1", typeof(string), "grado2", typeof(string), "grado4", typeof(string), "grado5", typeof(string)) { }

            public Grado_EvidenciaRow NewGrado_EvidenciaRow() { return (Grado_EvidenciaRow)NewRow(); }

            public void AddGrado_EvidenciaRow(Grado_EvidenciaRow row) { Rows.Add(row); }
        }

        public class Grado_EvidenciaRow : TypedRow
        {
            internal Grado_EvidenciaRow(DataRowBuilder builder) : base(builder) { }

            public string grado1 { get { return Get<string>("grado1"); } set { Set("grado1", value); } }
            public string grado2 { get { return Get<string>("grado2"); } set { Set("grado2", value); } }
            public string grado4 { get { return Get<string>("grado4"); } set { Set("grado4", value); } }
            public string grado5 { get { return Get<string>("grado5"); } set { Set("grado5", value); } }
        }

        public class Pregunta_ComplementariaDataTable : TypedTable<Pregunta_ComplementariaRow>
        {
            /// <summary>
            /// Two columns: id_pregunta_central as int and pregunta_complementaria as string.
            /// </summary>
            public Pregunta_ComplementariaDataTable() : base("Pregunta_Complementaria", "id_pregunta_central", typeof(int), "pregunta_complementaria", typeof(string)) { }

            public Pregunta_ComplementariaRow NewPregunta_ComplementariaRow() { return (Pregunta_ComplementariaRow)NewRow(); }

            public void AddPregunta_ComplementariaRow(Pregunta_ComplementariaRow row) { Rows.Add(row); }
        }

        public class Pregunta_ComplementariaRow : TypedRow
        {
            internal Pregunta_ComplementariaRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// This id has the same column name as in Preguntas, but nothing here enforces that the
            /// values match or are unique.
            /// </summary>
            public int id_pregunta_central { get { return Get<int>("id_pregunta_central"); } set { Set("id_pregunta_central", value); } }
            public string pregunta_complementaria { get { return Get<string>("pregunta_complementaria"); } set { Set("pregunta_complementaria", value); } }
        }

        public class PreguntasDataTable : TypedTable<PreguntasRow>
        {
            /// <summary>
            /// Six columns. id_pregunta_central and id_var_competencia are ints; the other four are
            /// strings.
            /// </summary>
            public PreguntasDataTable() : base("Preguntas", "elemento_clave", typeof(string), "id_pregunta_central", typeof(int), "id_var_competencia", typeof(int), "nombre", typeof(string), "pregunta_corta", typeof(string), "pregunta_larga", typeof(string)) { }

            public PreguntasRow NewPreguntasRow() { return (PreguntasRow)NewRow(); }

            public void AddPreguntasRow(PreguntasRow row) { Rows.Add(row); }
        }

        public class PreguntasRow : TypedRow
        {
            /// <summary>
            /// Must keep the DataRowBuilder parameter, because TypedTable creates rows through it
            /// by reflection.
            /// </summary>
            internal PreguntasRow(DataRowBuilder builder) : base(builder) { }

            public string elemento_clave { get { return Get<string>("elemento_clave"); } set { Set("elemento_clave", value); } }
            /// <summary>
            /// Reads 0 when unset. A question left without an id would therefore match any
            /// complementary row whose id is 0.
            /// </summary>
            public int id_pregunta_central { get { return Get<int>("id_pregunta_central"); } set { Set("id_pregunta_central", value); } }
            public int id_var_competencia { get { return Get<int>("id_var_competencia"); } set { Set("id_var_competencia", value); } }
            public string nombre { get { return Get<string>("nombre"); } set { Set("nombre", value); } }
            public string pregunta_corta { get { return Get<string>("pregunta_corta"); } set { Set("pregunta_corta", value); } }
            public string pregunta_larga { get { return Get<string>("pregunta_larga"); } set { Set("pregunta_larga", value); } }
        }
    }

    /// <summary>The interview form report's set: the same three tables under the report's own name.</summary>
    public class FormaEntrevista : dsEvaluacionEntrevista
    {
        /// <summary>
        /// The base constructor runs first: it adds the three tables and sets DataSetName to
        /// "dsEvaluacionEntrevista". This line then replaces the name, so only the set name differs
        /// from the base.
        /// </summary>
        public FormaEntrevista()
        {
            DataSetName = "FormaEntrevista";
        }
    }
}

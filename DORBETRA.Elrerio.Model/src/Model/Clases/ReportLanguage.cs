/*
 * One language entry for a report: its name, an optional numeric value, an evaluation text, flags
 * for whether the value is a percentage and whether the language is native, and a row number.
 * valor stays null when no number is given. The flags default to false and row defaults to 0.
 */
namespace Model.Clases
{
    public class ReportLanguage
    {
        private string _idioma;
        public string idioma
        {
            get { return _idioma; }
            set { _idioma = value; }
        }

        /// <summary>
        /// Nullable, so "no value" stays distinct from 0.
        /// </summary>
        private int? _valor;
        public int? valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        private string _evaluacion;
        public string Evaluacion
        {
            get { return _evaluacion; }
            set { _evaluacion = value; }
        }

        private bool _esPorcentaje;
        public bool EsPorcentaje
        {
            get { return _esPorcentaje; }
            set { _esPorcentaje = value; }
        }

        private bool _esNativo;
        public bool EsNativo
        {
            get { return _esNativo; }
            set { _esNativo = value; }
        }

        private int _row;
        public int row
        {
            get { return _row; }
            set { _row = value; }
        }
    }
}

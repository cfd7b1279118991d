/*
 * Holds one interpretation row in properties whose setters assign directly, with no comparison or
 * checks. The nullable fields (categoria, id_texto, id_texto_idioma, rango) start as null, while
 * valor, id_interpretacion and id_lifo_interpretacion start at 0. Only the nullable ones can
 * therefore show that a value was never supplied.
 */
namespace ModelIntermediateClasses
{
    public class Interpretations
    {
        private int? _categoria = null;
        public int? categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        private string _texto = null;
        public string texto
        {
            get { return _texto; }
            set { _texto = value; }
        }

        /// <summary>
        /// tipo_var and tipo are two independent strings; nothing here keeps them consistent with
        /// each other.
        /// </summary>
        private string _tipo_var = null;
        public string tipo_var
        {
            get { return _tipo_var; }
            set { _tipo_var = value; }
        }

        /// <summary>
        /// valor is a decimal, so it keeps base-10 digits exactly: 0.1 plus 0.2 gives exactly 0.3,
        /// which a double would not.
        /// </summary>
        private decimal _valor = 0;
        public decimal valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        private int _id_interpretacion = 0;
        public int id_interpretacion
        {
            get { return _id_interpretacion; }
            set { _id_interpretacion = value; }
        }

        /// <summary>
        /// id_texto and id_texto_idioma are long? rather than int?, so they can hold values above
        /// int.MaxValue (2,147,483,647) as well as null.
        /// </summary>
        private long? _id_texto = null;
        public long? id_texto
        {
            get { return _id_texto; }
            set { _id_texto = value; }
        }

        private long? _id_texto_idioma = null;
        public long? id_texto_idioma
        {
            get { return _id_texto_idioma; }
            set { _id_texto_idioma = value; }
        }

        private int? _rango = null;
        public int? rango
        {
            get { return _rango; }
            set { _rango = value; }
        }

        private int _id_lifo_interpretacion = 0;
        public int id_lifo_interpretacion
        {
            get { return _id_lifo_interpretacion; }
            set { _id_lifo_interpretacion = value; }
        }

        private string _tipo = null;
        public string tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

    }
}

/*
 * Holds a nullable long id_texto together with two strings, nombre and valor, each stored through
 * a compare-then-assign setter.
 */
namespace ModelIntermediateClasses
{
    public class Lista_Clasificacion
    {
        #region Properites

        /// <summary>
        /// Being a long?, id_texto can be null when no id was given. Because null != null is false,
        /// setting null a second time leaves the field untouched.
        /// </summary>
        private long? _id_texto = null;
        /// <summary>
        /// id_texto
        /// </summary>
        public long? id_texto
        {
            get { return _id_texto; }
            set {

                if (_id_texto!=value) 
                { 
                    _id_texto = value;
                } 

            }
        }

        private string _nombre = null;
        /// <summary>
        /// nombre
        /// </summary>
        public string nombre
        {
            get { return _nombre; }
            set {

                if (_nombre!=value) 
                { 
                    _nombre = value;
                } 

            }
        }

        /// <summary>
        /// valor is text, not a number, so any numeric use requires the caller to parse it.
        /// </summary>
        private string _valor = null;
        /// <summary>
        /// valor
        /// </summary>
        public string valor
        {
            get { return _valor; }
            set {

                if (_valor!=value) 
                { 
                    _valor = value;
                } 

            }
        }


        #endregion
    }
}

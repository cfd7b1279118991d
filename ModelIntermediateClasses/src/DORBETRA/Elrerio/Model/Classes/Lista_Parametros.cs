/*
 * Holds a name/value text pair together with an optional byte array and a boolean flag, all stored
 * unchanged by their setters.
 */
namespace DORBETRA.Elrerio.Model.Classes
{
    public class Lista_Parametros
    {

        #region Propiedades

        private string _nombre = null;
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

        private string _valor = null;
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

        private byte[] _logo = null;
        public byte[] logo
        {
            get { return _logo; }
            set {

                // For byte[], != compares references, not contents. A new array with the same
                // bytes still replaces the old one, and the stored array is the caller's own
                // object, so later changes to it show through logo.
                if (_logo!=value) 
                { 
                    _logo = value;
                } 

            }
        }

        private bool _bandera = false;
        public bool bandera
        {
            get { return _bandera; }
            set {

                if (_bandera!=value) 
                { 
                    _bandera = value;
                } 

            }
        }

        #endregion

    }
}

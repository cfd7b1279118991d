/*
 * Carries one menu entry's data: two integer ids, title and description text, two integer ordering
 * fields and two string path fields. Each setter stores its value after an inequality check that
 * has no other effect. The class enforces no link between id_menu and id_menu_padre and keeps no
 * ordering of its own.
 */
namespace DORBETRA.Elrerio.Model.Classes
{
    public class Lista_Menu
    {

        #region Propiedades

        private int _id_menu = 0;
        public int id_menu
        {
            get { return _id_menu; }
            set {

                if (_id_menu!=value) 
                { 
                    _id_menu = value;
                } 

            }
        }

        /// <summary>
        /// Defaults to 0 like id_menu, so an entry whose id_menu_padre was never set looks the same
        /// as one explicitly set to 0.
        /// </summary>
        private int _id_menu_padre = 0;
        public int id_menu_padre
        {
            get { return _id_menu_padre; }
            set {

                if (_id_menu_padre!=value) 
                { 
                    _id_menu_padre = value;
                } 

            }
        }

        private string _titulo = null;
        public string titulo
        {
            get { return _titulo; }
            set {

                if (_titulo!=value) 
                { 
                    _titulo = value;
                } 

            }
        }

        private string _descripcion = null;
        public string descripcion
        {
            get { return _descripcion; }
            set {

                if (_descripcion!=value) 
                { 
                    _descripcion = value;
                } 

            }
        }

        /// <summary>
        /// posicion and orden are separate fields with no link between them. Both start at 0, so
        /// unset entries tie when sorted on either one.
        /// </summary>
        private int _posicion = 0;
        public int posicion
        {
            get { return _posicion; }
            set {

                if (_posicion!=value) 
                { 
                    _posicion = value;
                } 

            }
        }

        /// <summary>
        /// complemento_url and ruta are stored exactly as given, with no joining, trimming or null
        /// check.
        /// </summary>
        private string _complemento_url = null;
        public string complemento_url
        {
            get { return _complemento_url; }
            set {

                if (_complemento_url!=value) 
                { 
                    _complemento_url = value;
                } 

            }
        }

        private string _ruta = null;
        public string ruta
        {
            get { return _ruta; }
            set {

                if (_ruta!=value) 
                { 
                    _ruta = value;
                } 

            }
        }

        private int _orden = 0;
        public int orden
        {
            get { return _orden; }
            set {

                if (_orden!=value) 
                { 
                    _orden = value;
                } 

            }
        }

        #endregion

    }
}

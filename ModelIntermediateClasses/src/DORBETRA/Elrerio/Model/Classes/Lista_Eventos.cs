/*
 * Holds one row of a vacancy listing as plain mutable state: integer and nullable ids, text
 * fields, a flag and counts. Every getter returns its own backing field and every setter does
 * nothing but store, so no field depends on another and the order of assignment has no effect.
 */
namespace DORBETRA.Elrerio.Model.Classes
{
    public class Lista_Eventos
    {

        #region Propiedades

        private int _id_vacante = 0;
        /// <summary>
        /// Identificador del levantamiento
        /// </summary>
        public int id_vacante
        {
            get { return _id_vacante; }
            set {

                // The inequality test only skips storing a value that is already held. The setter
                // does no other work, so the end state is the same as a plain assignment.
                if (_id_vacante!=value) 
                { 
                    _id_vacante = value;
                } 

            }
        }

        private string _descripcion_vacante = null;
        /// <summary>
        /// Descripción del levantamiento.
        /// </summary>
        public string descripcion_vacante
        {
            get { return _descripcion_vacante; }
            set {

                // For strings, != compares contents. Assigning an equal string held in a different
                // instance therefore keeps the old reference, and readers see the same text either
                // way.
                if (_descripcion_vacante!=value) 
                { 
                    _descripcion_vacante = value;
                } 

            }
        }

        /// <summary>
        /// Starts false and stays false until a caller sets it; nothing else in the class reads or
        /// changes it.
        /// </summary>
        private bool _bit_publico = false;
        /// <summary>
        /// Visible de todos
        /// </summary>
        public bool bit_publico
        {
            get { return _bit_publico; }
            set {

                if (_bit_publico!=value) 
                { 
                    _bit_publico = value;
                } 

            }
        }

        private int _no_asociados = 0;
        /// <summary>
        /// Numero de puestos competidores.
        /// </summary>
        public int no_asociados
        {
            get { return _no_asociados; }
            set {

                if (_no_asociados!=value) 
                { 
                    _no_asociados = value;
                } 
            }
        }

        private string _codigo = null;
        public string codigo
        {
            get { return _codigo; }
            set {

                if (_codigo!=value) 
                { 
                    _codigo = value;
                } 

            }
        }

        /// <summary>
        /// This is a nullable int that starts as null rather than 0. A row with no id_responsable
        /// is therefore distinct from one set to 0, and because null != null is false, reassigning
        /// null changes nothing.
        /// </summary>
        private int? _id_responsable = null;
        /// <summary>
        /// Identificador del responsable de la vacante
        /// </summary>
        public int? id_responsable
        {
            get { return _id_responsable; }
            set {

                if (_id_responsable!=value) 
                { 
                    _id_responsable = value;
                } 

            }
        }

        /// <summary>
        /// Starts as null, not 0, so an unset total stays distinguishable from a total of zero.
        /// </summary>
        private int? _total_candidatos = null;
        /// <summary>
        /// Total de candidatos
        /// </summary>
        public int? total_candidatos
        {
            get { return _total_candidatos; }
            set {

                if (_total_candidatos != value)
                {
                    _total_candidatos = value;
                }
            }
        }

        private string _nombre_empresa = null;
        /// <summary>
        /// Nombre de la empresa asociada a la vacante
        /// </summary>
        public string nombre_empresa {
            get { return _nombre_empresa; }
            set {
                // This setter assigns without comparing first. The comparison in the other setters
                // has no side effect, so the stored result is the same.
                _nombre_empresa = value;
            }
        }

        #endregion

    }
}

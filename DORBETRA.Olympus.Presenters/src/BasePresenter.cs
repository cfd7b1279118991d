/*
 * Shared base for the presenters. It keeps the view passed to its constructor, defines
 * integer-coded enums used across screens, and offers helpers that turn query results into other
 * shapes. GetDictionary maps a two-column DataTable to a string dictionary, GenerateXDocument
 * builds an answers XML document row by row, and GetKeyCode fetches a key from the security
 * business component. KeyCode and LanguageID read and write straight through to the stored view,
 * so they need the constructor that takes a view.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views;
using System.Data;
using System.Xml.Linq;
using System.ServiceModel;
using Model.Interfaces;

namespace DORBETRA.Olympus.Presenters
{
    public class BasePresenter
    {
        /// <summary>
        /// Set only by the view constructor and left null by the parameterless one, so KeyCode and
        /// LanguageID throw NullReferenceException on a presenter built without a view.
        /// </summary>
        private IBaseView _objBaseView;

        public enum ActionTypes
        {
            New_Register = 0,
            Update_Register = 1
        }

        public enum AssessmentGroupSearch
        {
            SearchToActivate = 0,
            SearchAssets = 1
        }

        public enum HistoryCode
        {
            GEV = 1,
            CAN = 2
        }

        /// <summary>
        /// Tipos de modulos existentes en Pysoc
        /// </summary>
        public enum Module
        {
            /// <summary>
            /// Values are explicit and skip numbers (4, 5, 7 to 9), so an int cast from a stored
            /// code names a member only for these five values; other ints still cast without error
            /// but match no name.
            /// </summary>
            JobPositions_Design = 1,
            Enterprise_Design = 2,
            Configuration = 3,
            Interview = 6,
            Process_Tracking = 10
        }

        /// <summary>
        /// Tipos de estatus de una persona
        /// </summary>
        public enum PersonStatus
        {
            En_Diagnostico = 1,
            Contratado = 2,
            Descartado = 3,
            En_Bolsa = 4,
            Baja = 5
        }

        /// <summary>
        /// Tipos de roles en la base de datos
        /// </summary>
        public enum UserRoles
        {
            Administrator = 1,
            Candidate = 4,
            Monitor = 10,
            GeneralResponsible = 11,
            ProcessResponsible = 12
        }

        /// <summary>
        /// Tipos de Estatus para la Vacante
        /// </summary>
        public enum VacancyStatusCode
        {
            Active = 1,
            StandBy = 2,
            Closed = 3,
            Canceled = 4
        }

        /// <summary>
        /// Tipos de Estatus para los Centros de Trabajo
        /// </summary>
        public enum WorkplacesStatus
        {
            Active = 1,
            Inactive = 2,
            Closed = 3,
            Busy = 4
        }

        #region Methods

        public BasePresenter(IBaseView view)
        {
            _objBaseView = view;
        }

        public BasePresenter()
        {
        }

        /// <summary>
        /// Método para crear un objeto genérico Dictionary con información de un DataTable
        /// </summary>
        /// <param name="data"></param>
        protected Dictionary<string, string> GetDictionary(DataTable data)
        {
            // Column 0 becomes the key and column 1 the value, both through ToString; rows (1,"A")
            // and (2,"B") give {"1":"A","2":"B"}. A repeated column-0 value makes Dictionary.Add
            // throw ArgumentException, and a table with fewer than two columns throws on the
            // index.
            Dictionary<string, string> lstDic = new Dictionary<string, string>();
            if (data.Rows.Count > 0)
            {
                foreach (DataRow dr in data.Rows)
                {
                    lstDic.Add(dr[0].ToString(), dr[1].ToString());
                }
            }
            // An empty table returns an empty dictionary, not null.
            return lstDic;
        }

        #region Methods for translation

        public XDocument GenerateXDocument(DataTable objData)
        {
            // The document gets one ROOT element with a Respuestas child per row, in table order.
            // Column 0 is not read and columns 1 through 8 become the attributes, so the table
            // needs at least nine columns.
            XDocument xmlDoc = new XDocument();
            XElement root = new XElement("ROOT");
            XElement respuestasTag;

            foreach (DataRow dr in objData.Rows)
            {
                // Every value goes through ToString; resp_numero also has commas replaced by dots,
                // so "3,5" is written as "3.5" whatever decimal separator the source used.
                respuestasTag = new XElement("Respuestas",
                                         new XAttribute("id_examen_persona", dr[1].ToString()),
                                         new XAttribute("id_preguntas_prueba", dr[2].ToString()),
                                         new XAttribute("id_respuestas_prueba", dr[3].ToString()),
                                         new XAttribute("resp_mas", (dr[4].ToString() == string.Empty ? DBNull.Value.ToString() : dr[4].ToString())),
                                         new XAttribute("resp_menos", (dr[5].ToString() == string.Empty ? DBNull.Value.ToString() : dr[5].ToString())),
                                         new XAttribute("resp_alpha", (dr[6].ToString() == string.Empty ? DBNull.Value.ToString() : dr[6].ToString())),
                                         new XAttribute("resp_seleccion", (dr[7].ToString() == string.Empty ? DBNull.Value.ToString() : dr[7].ToString())),
                                         new XAttribute("resp_numero", (dr[8].ToString().Replace(',', '.') == string.Empty ? DBNull.Value.ToString() : dr[8].ToString().Replace(',', '.'))));
                root.Add(respuestasTag);
            }

            // The root is attached only after all rows are added; an empty table still yields a
            // document with an empty ROOT.
            xmlDoc.Add(root);

            return xmlDoc;
        }

        #endregion Methods for translation

        #region Methods KeyCode

        /// <summary>
        /// Method to return key code for encryption. for one year  
        /// </summary>
        /// <returns></returns>
        public string GetKeyCode()
        {
            // The model's GetKey opens (and closes) a WCF channel from the endpoint configuration
            // named "IHaspApiService"; a missing entry throws there.
            return new DORBETRA.Olympus.Model.BusinessLogic.SecurityBusinessComponent().GetKey();
        }

        /// <summary>
        /// No caching: every read returns the view's current value and every write goes straight to
        /// the view.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return _objBaseView.KeyCode;
            }
            set
            {
                _objBaseView.KeyCode = value;
            }
        }

        public int LanguageID
        {
            get
            {
                return _objBaseView.LanguageID;
            }
            set
            {
                _objBaseView.LanguageID = value;
            }
        }

        #endregion Methods KeyCode

        #endregion Methods
    }
}

using System;
using System.Data;
using System.Collections.Generic;

using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interview;
using Delegates = DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;

namespace DORBETRA.Olympus.Presenters.Interview
{
    /// <summary>
    /// Presentador de la vista para la administración de las preguntas para la entrevista. Preguntas centrales, complementarias y adicionales
    /// </summary>
    public class QuestionsPresenter
    {
        #region Variables privadas

        /// <summary>
        /// Unlike the dashboard presenter, this one has no postback flag, so Initialize reloads on
        /// every call.
        /// </summary>
        private IQuestionsView objView;
        private ModelInterview objModel;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor del presentador de las preguntas
        /// </summary>
        /// <param name="view">Vista interfaz a la que se relaciona el presentador del modelo</param>
        public QuestionsPresenter(IQuestionsView view)
        {
            this.objView = view;
            this.objModel = new ModelInterview();

            this.objView.ActiveQuestion += new Delegates.CentralQuestionActiveHandler(ActiveQuestion);
            this.objView.SaveCentralQuestion += new Delegates.SaveCentralQuestion(SaveCentralQuestion);
            this.objView.SearchComplementaryQuestion += new Delegates.ListComplementaryQuestion(GetComplementaryQuestions);
            this.objView.SearchAdditionalQuestion += new Delegates.ListAdditionalQuestion(GetAdditionalQuestions);
            this.objView.SaveComplementaryQuestion += new Delegates.SaveComplementaryQuestion(SaveComplementaryQuestion);
            this.objView.DeleteComplementaryQuestion += new Delegates.DeleteComplementaryQuestion(DeleteComplementaryQuestion);
            this.objView.SaveAdditionalQuestion += new Delegates.SaveAdditionalQuestion(SaveAdditionalQuestion);
            this.objView.DeleteAdditionalQuestion += new Delegates.DeleteAdditionalQuestion(DeleteAdditionalQuestion);
        }

        #endregion

        #region Métodos de eventos

        /// <summary>
        /// Método para inicialiar la vista y cargar los datos requeridos.
        /// </summary>
        public void Initialize()
        {
            GetKeyElements();
            GetCentralQuestionList();
        }

        #endregion

        #region Metodos consulta

        /// <summary>
        /// Metodo para obtener la lista de los elementos clave que deben estar activos para mostrar a nivel de la lista desplegable en la vista
        /// de preguntas centrales
        /// </summary>
        public void GetKeyElements()
        {
            DataTable objData;
            Dictionary<string, string> dicKeyElements = new Dictionary<string, string>();

            // The final true asks for active key elements only; the key-element control passes
            // false to list them all.
            objData = this.objModel.GetKeyElements(this.objView.CompanyIdCalculate, this.objView.CompetenteID, true);
            if (objData.Rows.Count > 0)
            {
                foreach (DataRow dr in objData.Rows)
                    dicKeyElements.Add(dr[0].ToString(), dr[1].ToString());
            }
            this.objView.KeyElementsBind(dicKeyElements);
        }

        /// <summary>
        /// Metodo para obtener la lista de las preguntas centrales filtradas por un elemento clave activo
        /// </summary>
        public void GetCentralQuestionList()
        {
            this.objView.CentralQuestionsBind(this.objModel.GetCentralQuestionsList(this.objView.CompanyIdCalculate,
                this.objView.CompetenteID));
        }

        /// <summary>
        /// Metodo para activar o descativar la pregunta central
        /// </summary>
        /// <param name="arguments">Argumentos que necesita el método para determinar qué registro debe activar o desactivar</param>
        /// <param name="actionType">Tipo de accion que se esta utilizando para ahcer la operacion, activar o desactivar la pregunta</param>
        public void ActiveQuestion(string arguments, string actionType)
        {
            // Any action other than "ACTIVE_QUESTION" deactivates the question.
            bool bitActive = (actionType.Equals("ACTIVE_QUESTION")) ? true : false;
            // arguments must hold two numeric IDs joined by '|', for example "5|12"; a missing
            // part or a non-number throws.
            string[] ids = arguments.Split('|');
            this.objModel.ActiveCentralQuestion(int.Parse(ids[0]), int.Parse(ids[1]), bitActive);
            GetCentralQuestionList();
        }

        /// <summary>
        /// Metodo para guardar una pregunta central
        /// </summary>
        public void SaveCentralQuestion()
        {
            // si la pregunta central es cero se va hacer un Insert
            if (this.objView.CentralQuestionID == 0)
                this.objModel.SaveCentralQuestion(this.objView.CentralQuestionID, this.objView.KeyElementID, this.objView.LongQuestion, this.objView.ShortQuestion, 0);
            else
                this.objModel.SaveCentralQuestion(this.objView.CentralQuestionID, this.objView.KeyElementID, this.objView.LongQuestion, this.objView.ShortQuestion, 1);

            GetCentralQuestionList();
        }

        /// <summary>
        /// Método para obtener la lista de las preguntas complementarias filtradas por la pregunta central ID
        /// </summary>
        public void GetComplementaryQuestions(int questionID)
        {
            DataTable objData = this.objModel.GetComplementaryQuestionList(questionID);
            this.objView.ComplementaryQuestionsBind(objData);
        }

        public void SaveComplementaryQuestion()
        {
            // The first ID is 0 and the last flag 0, which inserts the question under the current
            // central question.
            this.objModel.SaveComplementaryQuestion(0, this.objView.CentralQuestionID, this.objView.ComplementaryQuestion, 0);
            GetComplementaryQuestions(this.objView.CentralQuestionID);
        }

        public void DeleteComplementaryQuestion(int questionID)
        {
            // Flag 1 with the question's ID and empty text removes it; the list is then reloaded
            // for the current central question.
            this.objModel.SaveComplementaryQuestion(questionID, 0, string.Empty, 1);
            GetComplementaryQuestions(this.objView.CentralQuestionID);
        }

        public void GetAdditionalQuestions(int keyElementID)
        {
            DataTable objData = this.objModel.GetAdditionalQuestionList(keyElementID);
            this.objView.AdditionalQuestionsBind(objData);
        }

        public void SaveAdditionalQuestion()
        {
            // Additional questions are saved against the central question ID, and the reload below
            // passes that same ID where the method's parameter is named keyElementID.
            this.objModel.SaveAdditionalQuestion(0, this.objView.CentralQuestionID, this.objView.AdditionalQuestion, 0);
            GetAdditionalQuestions(this.objView.CentralQuestionID);
        }

        public void DeleteAdditionalQuestion(int questionID)
        {
            this.objModel.SaveAdditionalQuestion(questionID, 0, string.Empty, 1);
            GetAdditionalQuestions(this.objView.CentralQuestionID);
        }
        #endregion
    }
}

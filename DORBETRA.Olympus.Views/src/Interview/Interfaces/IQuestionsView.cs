/*
 * Declares the contract for a screen that manages a company's central questions and their
 * complementary and additional questions. Properties expose the selected company, question,
 * competence, key element and the four question texts. CentralQuestionID and CompetenteID are the
 * only values a caller can push in. Bind methods receive data to show, and events ask for a
 * question to be activated, listed, saved or deleted.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public interface IQuestionsView
    {
        #region Properties

        int CompanyID
        {
            get;
        }

        int CentralQuestionID
        {
            get;
            set;
        }

        int CompetenteID
        {
            get;
            set;
        }

        int KeyElementID
        {
            get;        
        }

        /// <summary>
        /// CurrentActionType is a plain int with no defined range here, so its meaning is set by
        /// the implementer and the listener.
        /// </summary>
        int CurrentActionType
        {
            get;
        }

        String LongQuestion
        {
            get;
        }

        String ShortQuestion
        {
            get;
        }

        String AdditionalQuestion
        {
            get;
        }

        String ComplementaryQuestion
        {
            get;
        }

        int SelectedCompanies
        {
            get;
        }

        int CompanyIdCalculate
        {
            get;
        }
        #endregion

        #region Methods

        /// <summary>
        /// KeyElementsBind is the only bind method that takes a typed string-to-string dictionary;
        /// the other three take untyped object data.
        /// </summary>
        void KeyElementsBind(Dictionary<string, string> data);

        void CentralQuestionsBind(object data);

        void ComplementaryQuestionsBind(object data);

        void AdditionalQuestionsBind(object data);
        #endregion

        #region Events
        event CentralQuestionActiveHandler ActiveQuestion;

        event SaveCentralQuestion SaveCentralQuestion;
        
        /// <summary>
        /// Complementary and additional questions each have separate list, save and delete events,
        /// while central questions have only save and activate.
        /// </summary>
        event ListComplementaryQuestion SearchComplementaryQuestion;
        
        event SaveComplementaryQuestion SaveComplementaryQuestion;
        
        event DeleteComplementaryQuestion DeleteComplementaryQuestion;

        event ListAdditionalQuestion SearchAdditionalQuestion;

        event SaveAdditionalQuestion SaveAdditionalQuestion;
        
        event DeleteAdditionalQuestion DeleteAdditionalQuestion;

        #endregion
    }
}

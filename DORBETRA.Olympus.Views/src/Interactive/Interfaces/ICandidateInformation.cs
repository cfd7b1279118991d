/*
 * Declares a candidate profile view built on InteractiveBaseView. Most fields can be read and
 * written, while JobPosition and LanguagesMessage are write-only display values. Location is held
 * as separate country, state, city and birth-city IDs. Each catalog, from education to gender,
 * arrives through its own dictionary bind, while the languages grid takes an untyped object.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface ICandidateInformation: InteractiveBaseView
    {
        #region Propiedades
        string Name { get; set; }
        string SecondName { get; set; }
        string FirstLastName { get; set; }
        string SecondLastName { get; set; }
        /// <summary>
        /// Write-only: the view shows the job position but offers no way to read it back.
        /// </summary>
        string JobPosition { set; }
        DateTime BirthDate { get; set; }
        string Gender { get; set; }
        int EducationID { get; set; }
        string Institute { get; set; }
        int LanguagesID { get; set; }
        string LastCompany { get; set; }
        string LastJobPosition { get; set; }
        string LanguagesMessage { set; }
        int CityID { get; set; }
        int BirthCityID { get; set; }
        int StateID { get; set; }
        int CountryID { get; set; }
        DateTime LastUpdate { get; set; }
        string Photo { get; set; }
        string Curriculum { get; set; }
        int MaritalState { get; set; }
        int CareerID { get; set; }
        int NationalityID { get; set; }
        string CompanyToApply { get; set; }
        #endregion

        #region Metodos
        void EducationBind(Dictionary<string, string> data);
        void LanguagesBind(Dictionary<string, string> data);
        void LevelsBind(Dictionary<string, string> data);
        void CountryBind(Dictionary<string, string> data);
        void StatesBind(Dictionary<string, string> data);
        void CityBind(Dictionary<string, string> data);
        void MaritalStatusBind(Dictionary<string, string> data);
        void CareerBind(Dictionary<string, string> data);
        void NationalityBind(Dictionary<string, string> data);
        /// <summary>
        /// Unlike the other binds, this one takes an untyped object, so its shape is left to the
        /// implementation.
        /// </summary>
        void LangagesGridBind(object data);
        void GenderBind(Dictionary<string, string> data);
        /// <summary>
        /// Método para fijar a desactivado los Textbox y Combobox
        /// </summary>
        void SetDisable();
        #endregion
    }
}

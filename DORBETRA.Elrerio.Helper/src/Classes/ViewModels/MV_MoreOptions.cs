/*
 * Carries a person's extra profile data together with the languages they know, each language
 * having an optional percentage and score.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class MV_MoreOptions
    {
        public int id_persona { get; set; }
        public string domicilio_actual { get; set; }
        public string Carrera { get; set; }
        public string EstadoCivil { get; set; }
        public string Escolaridad { get; set; }
        public string Nacionalidad { get; set; }
        public string nombre_universidad { set; get; }
        public List<LanguagesList> Languages { get; set; }

        /// <summary>
        /// Assigns each argument to its property as given. _languages is stored as the same list
        /// reference, so later changes to that list show through Languages, and a null list stays
        /// null.
        /// </summary>
        public MV_MoreOptions(int _idPersona, string _domicilio, string _carrera, string _estadoCivil, string _escolaridad,
            string _nacionalidad, string _universidad, List<LanguagesList> _languages)
        {
            id_persona = _idPersona;
            domicilio_actual = _domicilio;
            Carrera = _carrera;
            EstadoCivil = _estadoCivil;
            Escolaridad = _escolaridad;
            Nacionalidad = _nacionalidad;
            nombre_universidad = _universidad;
            Languages = _languages;
        }
    }

    public class LanguagesList
    {
        public int LanguageId { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Null means no value was recorded, which is different from 0.
        /// </summary>
        public int? Percentage { get; set; }
        public int? Points { get; set; }


        /// <summary>
        /// Leaves LanguageId at 0, Language null and both scores null, for code that sets the
        /// properties one by one.
        /// </summary>
        public LanguagesList()
        {

        }
        public LanguagesList(int _languageId, string _language, int? _percentage, int? _points)
        {
            LanguageId = _languageId;
            Language = _language;
            Percentage = _percentage;
            Points = _points;
        }

    }

}

/*
 * Groups several plain data holders. BSesion carries a signed-in user's ids, login details,
 * company and contract flags. Other classes hold names and descriptions for competences and
 * variables, rows for result graphs and report graphs, and classification and range entries. The
 * last ones describe shared document results and a short URL outcome, the only class here with its
 * own constructors.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    /// <summary>
    /// Carries session data for a user: user, person, company and contract ids, login, password,
    /// display names, an active flag, the last update time and flags about contract changes and
    /// deactivated users.
    /// </summary>
    public class BSesion
    {
        public string msg { get; set; }

        public int id_usuario { get; set; }
        public int id_persona { get; set; }
        public int id_empresa { get; set; }

        public string login { get; set; }
        public string password { get; set; }

        public string UserName { get; set; }
        public string Empresa { get; set; }

        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }

        /// <summary>
        /// Nullable, so an unset value for all companies stays distinct from an explicit false.
        /// </summary>
        public Nullable<bool> todas_empresas { get; set; }

        public bool cambiocontrato { get; set; }

        public bool usuariosdesactivados { get; set; }

        public int id_contrato { get; set; }
    }

    /// <summary>
    /// Maps a competence id to its name and description.
    /// </summary>
    public class CompetenceDecript
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Descr { get; set; }
    }

    /// <summary>
    /// Holds one result value for a variable with its percentile and percentage forms, plus the
    /// variable's code, name and calculation type. percentil_valor is a plain double, so it reads 0
    /// when unset, unlike the nullable fields around it.
    /// </summary>
    public class GraphClever
    {
        public Nullable<long> id_resultado_examen_persona { get; set; }
        public Nullable<long> id_examen_persona { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public Nullable<int> valor { get; set; }
        public Nullable<int> id_tipo_calculo_cleaver { get; set; }
        public double percentil_valor { get; set; }
        public Nullable<double> porcentaje_valor { get; set; }
        //attributes
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string tipo_calculo { get; set; }

        public Nullable<double> perfil { get; set; }

        public Nullable<double> percentiles { get; set; }
    }

    /// <summary>
    /// Holds a text entry with an optional id, a name and a value.
    /// </summary>
    public class Lista_Clasificacion
    {
        public Nullable<long> id_texto { get; set; }
        public string nombre { get; set; }
        public string valor { get; set; }
    }

    /// <summary>
    /// Holds a code, a column and a value, all stored as text.
    /// </summary>
    public class RangesPsiList
    {
        public string Code { get; set; }
        public string Column { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Short-named graph fields, where vci, cen and tipo always hold a value and the rest may be
    /// null.
    /// </summary>
    public class ReportGraphInfo
    {
        public int vci { get; set; }
        public Nullable<decimal> ran { get; set; }
        public bool cen { get; set; }
        public Nullable<int> cla { get; set; }
        public Nullable<int> vpf { get; set; }
        public Nullable<int> vpr { get; set; }
        public string nom { get; set; }
        public int tipo { get; set; }
        public Nullable<int> bas { get; set; }
    }

    /// <summary>
    /// Every field is a string, so any numbers in these rows are kept as text and must be parsed by
    /// whoever reads them.
    /// </summary>
    public class ReportPsiGraphInfo
    {
        public string abv { get; set; }
        public string ivp { get; set; }
        public string val { get; set; }
        public string clv { get; set; }
        public string tcc { get; set; }
        public string pvl { get; set; }
        public string pev { get; set; }
        public string cod { get; set; }
        public string tyc { get; set; }
        public string perf { get; set; }
        public string perc { get; set; }
        public string rgo { get; set; }
        public string trg { get; set; }
        public string pvp { get; set; }
        public string pvpe { get; set; }
        public string pcl { get; set; }
        public string tlf { get; set; }
        public string med { get; set; }
        public string met { get; set; }
        public string pcv { get; set; }
    }

    /// <summary>
    /// Describes a variable by id, name, code, position and type, along with the id and code of the
    /// test it belongs to.
    /// </summary>
    public class VarPsiDecript
    {
        public int Id { get; set; }
        public int IdPrueba { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int posicion { get; set; }
        public string tipo { get; set; }
        public string CodePrueba { get; set; }
    }

    /// <summary>
    /// Pairs a name with an optional position and a decrypt flag.
    /// </summary>
    public class VarPsy
    {
        public string nombre { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public bool decrypt { get; set; }
    }

    /// <summary>
    /// Describes a document result: its code, linked document id, name, optional document type,
    /// shared flag and exam id.
    /// </summary>
    public class SharedResult
    {
        public string Code { get; set; }
        public int LinkDocumentId { get; set; }
        public string Name { get; set; }
        public int? TypeDocument { get; set; }
        public bool IsShared { get; set; }
        public int ExamId { get; set; }
    }

    /// <summary>
    /// Reports whether a short URL was obtained, with the URL and its id, company and language.
    /// </summary>
    public class ShortUrlResult
    {
        public bool IsSuccess { get; set; }
        public string Url { get; set; }
        public int Id
        {
            get;
            set;
        }
        public int CompanyId
        {
            get;
            set;
        }
        public int LanguageId
        {
            get;
            set;
        }
        public ShortUrlResult() { }
        /// <summary>
        /// The four-argument constructor does not set CompanyId, so the value stays 0 until it is
        /// assigned separately.
        /// </summary>
        public ShortUrlResult(bool isSuccess, string url, int id, int languageId)
        {
            IsSuccess = isSuccess;
            Url = url;
            Id = id;
            LanguageId = languageId;
        }
    }
}

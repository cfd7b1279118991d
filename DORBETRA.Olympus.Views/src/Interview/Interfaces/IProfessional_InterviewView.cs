/*
 * Declares the contract for a professional-interview screen. A few read-only members give the
 * identifiers of the current model, history group, position and code, while PersonaProcesoID can
 * also be set. Read-write members carry the completed interview record and the fields of each
 * professional subsection. Data comes in through two groups of methods: one takes untyped objects
 * to fill lists, and the other takes a DataTable for each result category. The event members let
 * the screen ask for subsections to be saved or deleted. The interface holds no state, so every
 * value lives in the implementing class.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public interface IProfessional_InterviewView
    {
        #region properties

        #region control

        /// <summary>
        /// PersonaProcesoID is the only member in this control group with a setter, so it is the
        /// only control identifier a caller can change through the interface.
        /// </summary>
        int PersonaProcesoID
        {
            get;
            set;
        }
        int IdModel
        {
            get;
        }

        /// <summary>
        /// IdHistoryGroup is read-only, while id_history_group below is read-write. They are
        /// separate members, so setting one does not, by the terms of this interface, change the
        /// other.
        /// </summary>
        int IdHistoryGroup
        {
            get;
        }

        int Id_Puesto
        {
            get;
        }

        string code
        {
            get;
        }

        #endregion

        #region complete interview

        /// <summary>
        /// All six members of the completed-interview record can be both assigned and read, so the
        /// same members serve for loading and for collecting edited values.
        /// </summary>
        int interviewer
        {
            get;
            set;
        }
        int id_history_group
        {
            get;
            set;
        }
        int id_vacancy
        {
            get;
            set;
        }
        string text
        {
            get;
            set;
        }
        bool active_bit
        {
            get;
            set;
        }
        DateTime actualizate_date
        {
            get;
            set;
        }
        #endregion



        #region "Professional Experience"

        /// <summary>
        /// id_caract, active_bit_sub and newregister can only be read, unlike the subsection text
        /// fields that follow them, which can also be set.
        /// </summary>
        int id_caract
        {
            get;
        }
        bool active_bit_sub
        {
            get;
        }
        bool newregister
        {
            get;
        }
        int id_subseccion
        {
            get;
            set;
        }
        string teme
        {
            get;
            set;
        }
        string institution
        {
            get;
            set;
        }
        string domain_grade
        {
            get;
            set;
        }
        string area
        {
            get;
            set;
        }
        string position
        {
            get;
            set;
        }
        /// <summary>
        /// years is typed as a string, not a number, so any numeric use needs a parse by whoever
        /// reads it.
        /// </summary>
        string years
        {
            get;
            set;
        }
        string responsabilites
        {
            get;
            set;
        }
        #endregion

        #region "Professional Formation"

        string especiality
        {
            get;
            set;
        }
        string periode
        {
            get;
            set;
        }
        string titles
        {
            get;
            set;
        }
        #endregion

        #region "Professional Logrocesses"

        string description_logre
        {
            get;
            set;
        }
        string indicator
        {
            get;
            set;
        }
        #endregion

        #region "Professional Learning"
        string place
        {
            get;
            set;
        }
        int id_domain
        {
            get;
            set;
        }

        bool complete
        {
            get;
            set;
        }
        #endregion
        #endregion

        #region methods
        #region bind
        /// <summary>
        /// Each bind method takes untyped object data, so the compiler does not check what is
        /// passed; caller and implementer must agree on the type.
        /// </summary>
        void GetDomainRangeList(object data);
        void GetExperiencieProfessional(object data);
        void GetLogProfessional(object data);
        void GetFormationProfessional(object data);
        void GetConProfessional(object data);
        #endregion

        #region setResultadoProfessional
        /// <summary>
        /// These nineteen methods each take a DataTable for one result category, named by the
        /// method's suffix. The interface fixes no column layout for any of them.
        /// </summary>
        void GetRPExpValues(DataTable data);
        void GetRPLogValues(DataTable data);
        void GetRPFormValues(DataTable data);
        void GetRPConValues(DataTable data);
        void GetRPSitValues(DataTable data);
        void GetRPMetCValues(DataTable data);
        void GetRPMetMValues(DataTable data);
        void GetRPMetLValues(DataTable data);
        void GetRPExpPValues(DataTable data);
        void GetRPExpEValues(DataTable data);
        void GetRPMotAPValues(DataTable data);
        void GetRPMotEValues(DataTable data);
        void GetRPAdapValues(DataTable data);
        void GetRPDispRValues(DataTable data);
        void GetRPDispVValues(DataTable data);
        void GetRPDispHValues(DataTable data);
        void GetRPIngSValues(DataTable data);
        void GetRPIngCValues(DataTable data);
        void GetRPIngPValues(DataTable data);
        #endregion

        #endregion

        #region events
        /// <summary>
        /// Event types come from the imported Interview.Delegates namespace, and subscribers must
        /// match those delegate signatures. Saves and deletes pair up per subsection, though the
        /// formation save is SaveForm and its delete is DeleteFor.
        /// </summary>
        event SaveCon SaveCon;
        event SaveExp SaveExp;
        event SaveForm SaveForm;
        event SaveLog SaveLog;
        event SaveSeccionCaract SaveSeccionCaract;
        event DeleteCon DeleteCon;
        event DeleteExp DeleteExp;
        event DeleteLog DeleteLog;
        event DeleteFor DeleteFor;
        /// <summary>
        /// DeletePreviousInterview has no matching save event; it is the only delete that is not
        /// tied to a subsection.
        /// </summary>
        event DeletePreviousInterview DeletePreviousInterview;
        #endregion
    }
}

/*
 * Declares a view for personal development courses keyed by an organizational level. It reads the
 * selected level and course IDs, binds a combo of levels from a dictionary and a course grid from
 * a DataTable, and raises events to fetch and to save courses.
 */
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
     /// <summary>
    /// Interfaz de Registro de Cursos de Desarrollo Personal
    /// </summary>
    public interface IRegisterPersonalDevelopmentCoursesView : IBaseView
    {
        #region Propiedades

        int LevelOrgID { get; }
        int PersonalDevelopmentCourseID { get; }

        #endregion

        #region Métodos

        void PersonalDevelopmentCoursesBind(DataTable dtTechnicalCourses);
        void LevelOrganizationalsComboBind(Dictionary<string, string> data);
        #endregion

        #region Eventos

        event GetPersonalDevelopmentCoursesHandler GetPersonalDevelopmentCoursesEvent;
        event SavePersonalDevelopmentCoursesHandler SavePersonalDevelopmentCourses;

        #endregion
    }
}

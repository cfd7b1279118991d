/*
 * Declares a paged view of technical courses per job position. It reads the chosen job position
 * and course, a ShowGenerics flag and the selected companies, and holds course details such as
 * provider, venue, contact and link. CurrentPage and TotalRows keep the paging state, whose page
 * selector is filled by ddlSelectedPage_Bind. Data arrives through bind methods, and requests
 * leave through three events.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    /// <summary>
    /// Interfaz de Registro de Cursos Técnicos
    /// </summary>
    public interface IRegisterTechnicalCoursesView:IBaseView
    {
        #region Propiedades

        int JobPositionID { get; }
        int TechnicalCourseID { get; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        bool ShowGenerics { get; }
        int CourseTypeId { get; set; }
        string Provider { get; set; }
        string Sede { get; set; }
        string Contact { get; set; }
        string Link { get; set; }
        int SelectedCompanies { get; }
        #endregion

        #region Métodos

        void TechnicalCoursesBind(DataTable dtTechnicalCourses);
        void JobPositionsComboBind(Dictionary<string, string> data);
        void ddlSelectedPage_Bind(Dictionary<string, string> data);
        void BindCoursesTypeList(Dictionary<string, string> data);
        #endregion
        
        #region Eventos

        event GetJobPositionsHandler GetJobPositionsEvent;
        event GetTechnicalCoursesHandler GetTechnicalCoursesEvent;
        event SaveTehcnicalCoursesHandler SaveTehcnicalCourses;
        #endregion
    }
}

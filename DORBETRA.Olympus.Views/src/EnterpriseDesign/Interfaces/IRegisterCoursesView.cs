using System.Collections.Generic;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    /// <summary>
    /// Interfaz del Registro de Cursos
    /// </summary>
    public interface IRegisterCoursesView : IBaseView
    {
        #region Properties
        /// <summary>
        /// ID del Curso
        /// </summary>
        int CourseID { get; set; }
        /// <summary>
        /// Página Actual
        /// </summary>
        int CurrentPage { get; set; }
        /// <summary>
        /// Total Filas
        /// </summary>
        int TotalRows { get; set; }
        /// <summary>
        /// Indicador de curso y programa
        /// </summary>
        bool CourseIsProgram { get; set; }
        /// <summary>
        /// Código del Curso
        /// </summary>
        string CourseCode { get; set; }
        /// <summary>
        /// Nombre del Curso
        /// </summary>
        string CourseName { get; set; }
        /// <summary>
        /// Descripción del Curso
        /// </summary>
        string CourseDescription { get; set; }
        /// <summary>
        /// Proveedor del Curso
        /// </summary>
        string CourseProvider { get; set; }
        /// <summary>
        /// Lugar / Sede del Curso
        /// </summary>
        string Sede { get; set; }
        /// <summary>
        /// Contacto del Curso
        /// </summary>
        string CourseContact { get; set; }
        /// <summary>
        /// Link del Curso
        /// </summary>
        string CourseLink { get; set; }
        /// <summary>
        /// Array de lo seleccionado en el combo de Cursos, para aplicar un traspaso
        /// </summary>
        string[] ArrayCourses { get; set; }
        /// <summary>
        /// Valor que se busca
        /// </summary>
        string CoursesSearched { get; set; }
        /// <summary>
        /// Mensaje de cuando se guarda un curso
        /// </summary>
        string MsgSaveCourse { get; set; }
        /// <summary>
        /// Tipo de curso
        /// </summary>
        int CourseTypeId { get; set; }
        /// <summary>
        /// Indica qué o cuál empresa esta seleccionada
        /// </summary>
        int SelectedCompanies { get; }
        /// <summary>
        /// información de cursos
        /// </summary>
        Dictionary<string, string> CoursesList { get; set; }
        /// <summary>
        /// Matriz de Niveles de Desarrollo
        /// </summary>
        string DevelopmentLevelsData { get; set; }
        /// <summary>
        /// Matriz de Niveles Organizacionales
        /// </summary>
        string OrganizationalLevelsData { get; set; }
        /// <summary>
        /// Matriz de Competencias
        /// </summary>
        string CompetencesData { get; set; }
        /// <summary>
        /// Matriz de Cursos
        /// </summary>
        string CoursesData { get; set; }
        #endregion

        /// <summary>
        /// Binds the course grid page chosen by CurrentPage. The presenter updates TotalRows so the
        /// pager can be rebuilt.
        /// </summary>
        void BindCourses(DataTable data);

        /// <summary>
        /// Enlaza los cursos en una variable de tipo diccionario
        /// </summary>
        /// <param name="data"></param>
        void BindCoursesList(Dictionary<string, string> data);
        
        /// <summary>
        /// Bindeo de tipo de cursos
        /// </summary>
        /// <param name="data"></param>
        void BindCoursesTypeList(Dictionary<string, string> data);
        
        /// <summary>
        /// Enlaza los registros de la página actual en la paginación
        /// </summary>
        /// <param name="data"></param>
        void ddlSelectedPage_Bind(Dictionary<string, string> data);
        
        #region Events
        /// <summary>
        /// Evento para guardar un Curso
        /// </summary>
        event SaveHandler SaveCourse;
        /// <summary>
        /// Evento para searchar cursos
        /// </summary>
        event SearchHandler SearchCourse;
        /// <summary>
        /// Evento para visualizar por página
        /// </summary>
        event SearchHandler SearchCourseByPage;
        /// <summary>
        /// Evento para buscar en el combo los cursos
        /// </summary>
        event SearchHandler SearchCoursesCombo;
        /// <summary>
        /// Evento para guardar un programa y vincular cursos
        /// </summary>
        event SaveHandler SaveLinkUpCourses;
        #endregion
    }
}

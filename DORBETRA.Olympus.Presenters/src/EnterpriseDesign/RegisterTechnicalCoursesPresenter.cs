/*
 * Manages the technical-course register screen for the current company: it lists course types, job
 * positions and a paged grid of technical courses, and saves a single course. The constructor
 * subscribes to three view events: job-position reload, course-list reload and save. It runs
 * Initialize only on the first request, so later requests refresh the lists only when the view
 * raises those events. Paging keeps its state in the view's TotalRows and CurrentPage.
 * SaveTechnicalCourses builds a Curso_Tecnico from the view's fields and returns the model's
 * insert-or-update result.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Collections.Generic;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class RegisterTechnicalCoursesPresenter:BasePresenter
    {
        /// <summary>
        /// The view is the only state the handlers share; every read and write goes through it.
        /// </summary>
        private IRegisterTechnicalCoursesView objView;
        private ModelTalentManagement objModel;

        /// <summary>
        /// The handlers are attached on every request, postbacks included, so that events the view
        /// raises later reach this presenter; the initial load happens only when isPostBack is
        /// false.
        /// </summary>
        public RegisterTechnicalCoursesPresenter(IRegisterTechnicalCoursesView view, Boolean isPostBack)
            : base(view)
        {
            objView = view;
            objModel = new ModelTalentManagement();
            objView.GetJobPositionsEvent += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.GetJobPositionsHandler(GetJobPositions);

            objView.GetTechnicalCoursesEvent += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.GetTechnicalCoursesHandler(GetTechnicalCourses);
            objView.SaveTehcnicalCourses += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.SaveTehcnicalCoursesHandler(SaveTechnicalCourses);

            if (!isPostBack)
                Initialize();
        }

        private void Initialize()
        {
            getCoursesTypeCombo();
            GetJobPositions();
            GetTechnicalCourses();
        }

        private void getCoursesTypeCombo()
        {
            objView.BindCoursesTypeList(objModel.GetCoursesTypeDictionary(objView.CurrentCompanyConfiguration.CompanyIdCalculate));
        }

        private void GetJobPositions()
        {
            // The fourth argument is true when ShowGenerics is false and a null bool? otherwise;
            // the other filters are passed as null or false.
            objView.JobPositionsComboBind(objModel.GetJobPositionsDDL(objView.CurrentCompanyConfiguration.CompanyIdCalculate, null, null, objView.ShowGenerics == false ? true : (bool?)null, false, null));
        }

        private void GetTechnicalCourses()
        {
            // The row count is read first because it decides both whether a page is fetched and
            // whether the page list must be rebuilt.
            int totalItemsCount = objModel.GetRegisterTecnicalCoursesRowCount(objView.CurrentCompanyConfiguration.CompanyIdCalculate);
            Int32 _intpageItemCount = 25; //numero de registros que se mostraran

            if (totalItemsCount > 0)
            {
                // The page list is rebuilt, and CurrentPage is reset to 1, only when the count
                // differs from the stored TotalRows. Example: 60 rows gives 60 / 25 = 2 with
                // remainder 10, so 3 pages; 50 rows gives exactly 2.
                if (objView.TotalRows != totalItemsCount)
                {
                    objView.TotalRows = totalItemsCount;
                    objView.CurrentPage = 1;
                    //calcula las paginas resultantes.
                    Int32 _intCuantasPaginas = Convert.ToInt32(totalItemsCount / _intpageItemCount);
                    if ((totalItemsCount % _intpageItemCount) > 0)
                        _intCuantasPaginas = _intCuantasPaginas + 1;

                    // Each key and its value is the page number as text, from "1" to the page
                    // count.
                    Dictionary<string, string> dict_pages = new Dictionary<string, string>();

                    for (int i = 1; i <= _intCuantasPaginas; i++)
                        dict_pages.Add(i.ToString(), i.ToString());

                    objView.ddlSelectedPage_Bind(dict_pages);
                }
                
                // Fetches only the CurrentPage slice of 25 rows; the page number comes from the
                // view, which keeps it from a page selection or the reset above.
                objView.TechnicalCoursesBind(objModel.GetRegisterTecnicalCoursesByPage(objView.CurrentCompanyConfiguration.CompanyIdCalculate, objView.CurrentPage, _intpageItemCount));
            }
            else
            {
                // With no rows, TotalRows becomes 0 and the grid is bound to null; the page list
                // is left as it was.
                objView.TotalRows = totalItemsCount;
                objView.TechnicalCoursesBind(null);
            }
        }

        /// <summary>
        /// The same text goes to both name and description. The id is set only for a positive
        /// TechnicalCourseID; otherwise the field keeps its default. The company comes from
        /// CompanyID, while the lists read CompanyIdCalculate.
        /// </summary>
        private Boolean SaveTechnicalCourses(string nameCourse)
        {
            Curso_Tecnico _curso = new Curso_Tecnico();

            if (objView.TechnicalCourseID > 0)
                _curso.id_curso_tecnico = objView.TechnicalCourseID;

            _curso.id_empresa = objView.CurrentCompanyConfiguration.CompanyID;
            _curso.id_puesto = objView.JobPositionID;
            _curso.nombre_curso = nameCourse;
            _curso.descripcion = nameCourse;
            // Empty optional fields are stored as null rather than empty strings, and so is the
            // course type when none is selected (0).
            _curso.proveedor = objView.Provider.Equals(string.Empty) ? null : objView.Provider;
            _curso.Sede = objView.Sede.Equals(string.Empty) ? null : objView.Sede;
            _curso.contacto = objView.Contact.Equals(string.Empty) ? null : objView.Contact;
            _curso.link = objView.Link.Equals(string.Empty) ? null : objView.Link;
            _curso.id_tipo_curso = objView.CourseTypeId > 0 ? objView.CourseTypeId : (int?)null;

            return objModel.technicalCoursesInsUpd(_curso);
        }
    }
}

/*
 * Lists and saves personal-development courses per organizational level for the current company.
 * The constructor wires the view's load and save events. On a first request it also fills the
 * level combo and the course list itself, so the page never calls Initialize. Reads use
 * CompanyIdCalculate, while saves stamp the entity with CompanyID.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class RegisterPersonalDevelopmentCoursesPresenter : BasePresenter
    {
        private IRegisterPersonalDevelopmentCoursesView objView;
        private ModelTalentManagement objModel;

        public RegisterPersonalDevelopmentCoursesPresenter(IRegisterPersonalDevelopmentCoursesView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            objModel = new ModelTalentManagement();

            objView.GetPersonalDevelopmentCoursesEvent += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.GetPersonalDevelopmentCoursesHandler(GetPersonalDevelopmentCourses);
            objView.SavePersonalDevelopmentCourses += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.SavePersonalDevelopmentCoursesHandler(SavePersonalDevelopmentCourses);

            if (!isPostBack) Initialize();
        }

        private void Initialize()
        {
            GetLevelOrganizationals();
            GetPersonalDevelopmentCourses();
        }

        /// <summary>
        /// Metodo que obtiene niveles organizacionales
        /// </summary>
        private void GetLevelOrganizationals()
        {
            // The base class turns the model's levels into a dictionary before binding; the false
            // flag is passed through unchanged.
            objView.LevelOrganizationalsComboBind(GetDictionary(objModel.GetOrganizationalLevels(objView.CurrentCompanyConfiguration.CompanyIdCalculate, false)));
        }

        private void GetPersonalDevelopmentCourses()
        {
            objView.PersonalDevelopmentCoursesBind(objModel.GetRegisterPersonalDevelopmentCourses(objView.CurrentCompanyConfiguration.CompanyIdCalculate));
        }

        private bool SavePersonalDevelopmentCourses(string nameCourse)
        {
            Curso_Desarrollo_Personal objEntity = new Curso_Desarrollo_Personal();

            // An id of zero or less leaves the entity id at its default; otherwise the existing
            // course id is set.
            if (objView.PersonalDevelopmentCourseID > 0)
                objEntity.id_curso_desarrollo = objView.PersonalDevelopmentCourseID;

            //Obtenemos los campos de la bd
            objEntity.id_empresa = objView.CurrentCompanyConfiguration.CompanyID;
            objEntity.id_nivel_organizacional = objView.LevelOrgID;
            objEntity.nombre_curso = nameCourse;
            // The course name also serves as its description.
            objEntity.descripcion = nameCourse;

            // The model's boolean result goes straight back to the view's save handler.
            return objModel.PersonalDevelopmentCoursesInsUpd(objEntity);
        }
    }
}

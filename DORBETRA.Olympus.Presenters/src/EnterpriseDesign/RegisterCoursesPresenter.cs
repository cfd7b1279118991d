using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;


namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Presenter Class for the Enterprise Desing View RegisterCourses.aspx
    /// </summary>
    public class RegisterCoursesPresenter : BasePresenter
    {
        private IRegisterCoursesView objView;
        private ModelTalentManagement objModel;
        private Boolean blnIsPostBack;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="view">The RegisterCourses view object</param>
        /// <param name="isPostBack">Flag to know if the response has Post Back</param>
        public RegisterCoursesPresenter(IRegisterCoursesView view, Boolean isPostBack)
            : base(view)
        {
            //Executes the initialize process
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = new ModelTalentManagement();

            // All five view events are wired in the constructor, so they are handled on every
            // request that builds this presenter.
            this.objView.SaveCourse += new DORBETRA.Olympus.Views.CustomControls.Delegates.SaveHandler(SaveCourses);
            this.objView.SearchCourse += new DORBETRA.Olympus.Views.CustomControls.Delegates.SearchHandler(this.GetCoursesSearch);
            this.objView.SearchCourseByPage += new Olympus.Views.CustomControls.Delegates.SearchHandler(this.GetCoursesByPage);
            this.objView.SearchCoursesCombo += new Olympus.Views.CustomControls.Delegates.SearchHandler(this.GetCoursesCombo);
            this.objView.SaveLinkUpCourses += new Olympus.Views.CustomControls.Delegates.SaveHandler(this.SaveLinkingCourses);

        }

        public void Initialize()
        {
            //the first time the form is loaded the courses will be loaded
            if (!blnIsPostBack)
            {
                // The type combo is bound first. GetCoursesSearch then reads CourseTypeId from the
                // view.
                getCoursesTypeCombo();
                GetCoursesSearch();
                GetCompetencesAndCourses();
            }
            // The course combo is rebound on every request, including postbacks. The other lists
            // load only on first load.
            GetCoursesCombo();
        }

        /// <summary>
        /// Calls the methods for find the courses information
        /// </summary>
        private void GetCoursesSearch()
        {
            System.Text.StringBuilder strSearchData = new System.Text.StringBuilder();
            strSearchData.Append(objView.CourseCode);
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.CourseName);
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.CourseDescription);
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.CourseProvider);
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.CourseContact);
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.CourseLink);
            strSearchData.Append('\u001F');
            // bool.ToString gives "True" or "False", which Convert.ToBoolean parses back when
            // paging.
            strSearchData.Append(objView.CourseIsProgram.ToString());
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.Sede);
            strSearchData.Append('\u001F');
            strSearchData.Append(objView.CourseTypeId.ToString());

            objView.CoursesSearched = strSearchData.ToString();

            GetCourses(objView.CourseCode, objView.CourseName, objView.CourseDescription,
                        objView.CourseProvider, objView.CourseContact, objView.CourseLink, objView.CourseIsProgram,objView.Sede,objView.CourseTypeId);
        }

        /// <summary>
        /// Get the information about Courses used by the paging in the grid of courses
        /// </summary>
        private void GetCoursesByPage()
        {
            String[] arraySearched = objView.CoursesSearched.Split('\u001F');

            String courseCode = arraySearched[0];
            String courseName = arraySearched[1];
            String courseDescription = arraySearched[2];
            String courseProvider = arraySearched[3];
            String courseContact = arraySearched[4];
            String courseLink = arraySearched[5];
            // Fewer than nine fields throws IndexOutOfRangeException. Bad boolean or integer text
            // throws FormatException.
            Boolean courseIsProgram = Convert.ToBoolean(arraySearched[6]);
            String Sede = arraySearched[7];
            int coursetypeid = int.Parse(arraySearched[8]);


            GetCourses(courseCode, courseName, courseDescription, courseProvider, courseContact, courseLink, courseIsProgram,Sede, coursetypeid);
        }
        
        /// <summary>
        /// Binds the search information about the courses in the grid of the view
        /// </summary>
        /// <param name="courseCode">The course Code</param>
        /// <param name="courseName">The Course Name</param>
        /// <param name="courseDescription">The Course Description</param>
        /// <param name="courseProvider">The Course Provider</param>
        /// <param name="courseContact">The Course Contact</param>
        /// <param name="courseLink">The Course Link</param>
        private void GetCourses(string courseCode, string courseName, string courseDescription, string courseProvider, string courseContact, string courseLink, Boolean courseIsProgram,String sede,int coursetypeid)
        {
            // The count uses the same filters as the page query, so the page list and the grid
            // agree.
            int totalRowCount = objModel.GetCoursesRowCount(objView.SelectedCompanies, courseCode, courseName, courseDescription, courseProvider, courseContact, courseLink, courseIsProgram, sede, coursetypeid);
            // The page size is fixed at 25 and is used both for counting pages and for
            // GetCoursesByPage.
            int rowspage = 25;

            if (totalRowCount > 0)
            {
                // When the count changes, the view returns to page 1 and the page list is rebuilt.
                // Otherwise the current page is kept.
                if (objView.TotalRows != totalRowCount)
                {
                    objView.TotalRows = totalRowCount;
                    objView.CurrentPage = 1;

                    // Example: 60 rows gives 60 / 25 = 2 with a remainder of 10, so 3 pages. 50
                    // rows gives exactly 2 pages.
                    int Y = Convert.ToInt32(totalRowCount / rowspage);
                    if (totalRowCount % rowspage > 0) Y++;

                    Dictionary<string, string> lstPages = new Dictionary<string, string>();

                    for (int i = 1; i <= Y; i++)
                        lstPages.Add(i.ToString(), i.ToString());
                    
                    objView.ddlSelectedPage_Bind(lstPages);
                }

                objView.BindCourses(objModel.GetCoursesByPage(objView.SelectedCompanies, courseCode, courseName, courseDescription, courseProvider, courseContact, courseLink, courseIsProgram,sede,coursetypeid, objView.CurrentPage, rowspage));
            }
            else
            {
                objView.TotalRows = totalRowCount;
                // Binding null clears the grid. The page dropdown is left as it was.
                objView.BindCourses(null);
            }
        }

        /// <summary>
        /// Bind the combo
        /// </summary>
        private void GetCoursesCombo()
        {
            objView.BindCoursesList(objModel.GetCoursesDictionary(objView.CurrentCompanyConfiguration.CompanyIdCalculate));
        }

        /// <summary>
        /// Fill the combo with the types of courses available to select from it
        /// </summary>
        private void getCoursesTypeCombo()
        {
            objView.BindCoursesTypeList(objModel.GetCoursesTypeDictionary(objView.CurrentCompanyConfiguration.CompanyIdCalculate));
        }

        /// <summary>
        /// Store the data about the Course into the Class who holds that information and save it
        /// </summary>
        private void SaveCourses()
        {
            Curso objCourse = new Curso();
            objCourse.bit_programa = objView.CourseIsProgram;
            objCourse.clave = objView.CourseCode;
            objCourse.contacto = objView.CourseContact;
            objCourse.descripcion = objView.CourseDescription;
            objCourse.id_empresa = objView.CurrentCompanyConfiguration.CompanyID;
            objCourse.id_curso = objView.CourseID;
            objCourse.link = objView.CourseLink;
            objCourse.nombre_curso = objView.CourseName;
            objCourse.proveedor = objView.CourseProvider;
            objCourse.Sede = objView.Sede;
            // The combo's "0" item means no type, stored as null.
            objCourse.id_tipo_curso = objView.CourseTypeId > 0 ? objView.CourseTypeId : (int?)null;
            
            // The message returned by SaveCourse is passed straight to the view.
            objView.MsgSaveCourse = objModel.SaveCourse(objCourse);
        }

        /// <summary>
        /// Method for get the information related to linking the courses with the competences and organizational levels
        /// </summary>
        private void GetCompetencesAndCourses()
        {
            // Each dictionary is serialized as "key,value|key,value" with the trailing "|"
            // removed. Example: {3:"Liderazgo", 7:"Ventas"} becomes "3,Liderazgo|7,Ventas". A
            // value that contains "," or "|" makes the split ambiguous.
            string strCompetences = string.Empty;

            //first get the list of combos, to display the information about the competences selected
            Dictionary<int, string> dicCompetences = objModel.GetCompetencesActives(objView.CurrentCompanyConfiguration.CompanyIdCalculate);
                        
            // When a dictionary is empty, the matching view property is not written and keeps any
            // earlier value.
            if(dicCompetences.Count() > 0)
            {
                //write the data into the hidden field to be accessible to load the information about the competences
                foreach (KeyValuePair<int, string> competence in dicCompetences)
                {
                    strCompetences = string.Concat(strCompetences, competence.Key.ToString() + "," + competence.Value + "|");
                }
                // Safe to trim one character here because the loop ran at least once and always
                // appends "|".
                strCompetences = strCompetences.Substring(0, strCompetences.Length - 1);
                objView.CompetencesData = strCompetences;            
            }

            //now do the same with the organizational levels
            strCompetences = string.Empty;
            Dictionary<int, string> dicOrganizationalLevels = objModel.GetOrganizationalLevelsActives(objView.CurrentCompanyConfiguration.CompanyIdCalculate);

            if (dicOrganizationalLevels.Count() > 0)
            {
                //write the data into the hidden field to be accessible to load the information about the competences
                foreach (KeyValuePair<int, string> level in dicOrganizationalLevels)
                {
                    strCompetences = string.Concat(strCompetences, level.Key.ToString() + "," + level.Value + "|");
                }
                strCompetences = strCompetences.Substring(0, strCompetences.Length - 1);
                objView.OrganizationalLevelsData = strCompetences;
            }

            //now do the same with the development levels
            strCompetences = string.Empty;
            Dictionary<int, string> dicDevelopmentLevels = objModel.GetDevelopmentLevels(objView.CurrentCompanyConfiguration.CompanyIdCalculate);

            if (dicDevelopmentLevels.Count() > 0)
            {
                //write the data into the hidden field to be accessible to load the information about the competences
                foreach (KeyValuePair<int, string> level in dicDevelopmentLevels)
                {
                    strCompetences = string.Concat(strCompetences, level.Key.ToString() + "," + level.Value + "|");
                }
                strCompetences = strCompetences.Substring(0, strCompetences.Length - 1);
                objView.DevelopmentLevelsData = strCompetences;
            }

            //Converts the dictionary keys into a integer arrays(competences)
            int[] arrayIdsCompetences = dicCompetences.Keys.ToArray();
            //Converts the dictionary keys into a integer arrays(organizationalLevels)
            int[] arrayIdsOrganizationalLevels = dicOrganizationalLevels.Keys.ToArray();
            //Converts the dictionary keys into a integer arrays(DevelopmentLevels)
            int[] arrayIdsDevelopmentLevels = dicDevelopmentLevels.Keys.ToArray();
            //call the method to get the fixed elements
            List<String> lstCourses = objModel.GetCompetencesVsCourses(objView.CurrentCompanyConfiguration.CompanyIdCalculate, arrayIdsCompetences, arrayIdsOrganizationalLevels, arrayIdsDevelopmentLevels);

            // Entries are joined with no separator added here, and the final character is removed.
            // Each entry is therefore expected to carry its own trailing delimiter.
            if(lstCourses.Count() > 0)
            {
                strCompetences = string.Empty;
                //build the string
                foreach (String strCourse in lstCourses)
                {
                    strCompetences += strCourse;
                }
                //cut the last element of the string
                strCompetences = strCompetences.Substring(0, strCompetences.Length - 1);

                objView.CoursesData = strCompetences;
            }            
        }

        /// <summary>
        /// get the information and invoke the logic process to save the clasification
        /// </summary>
        private void SaveLinkingCourses()
        {
            // Each item is read as "competence,orgLevel,devLevel,course,order". Example:
            // "4,2,1,15,0" links course 15 with no order, because an order of 0 is stored as null.
            Curso_Nivel_Organizacional objCourseCompOrgLevel;
            List<Curso_Nivel_Organizacional> lstCoursesCompOrgLevel = new List<Curso_Nivel_Organizacional>();
            

            //we must check if the array of courses is not empty
            if (objView.ArrayCourses.Length > 0)
            {
                String[] arrDataCourse;
                foreach (String strArrayCourse in objView.ArrayCourses)
                {
                    //split in arrays the information
                    arrDataCourse = strArrayCourse.Split(',');

                    // Items without exactly five fields are skipped silently. In a five-field
                    // item, int.Parse throws on any non-numeric field.
                    if (arrDataCourse.Length == 5)
                    {
                        objCourseCompOrgLevel = new Curso_Nivel_Organizacional();
                        objCourseCompOrgLevel.id_var_competencia = int.Parse(arrDataCourse[0]);
                        objCourseCompOrgLevel.id_nivel_organizacional = int.Parse(arrDataCourse[1]);
                        objCourseCompOrgLevel.id_nivel_desarrollo = int.Parse(arrDataCourse[2]);
                        objCourseCompOrgLevel.id_curso = int.Parse(arrDataCourse[3]);

                        //Order
                        objCourseCompOrgLevel.orden = int.Parse(arrDataCourse[4]) == 0 ? (int?)null : int.Parse(arrDataCourse[4]);

                        lstCoursesCompOrgLevel.Add(objCourseCompOrgLevel);
                    }
                }

                // Saving happens whenever ArrayCourses has items, even if every item was skipped
                // and the list is empty. The link data is then reloaded so the view reflects what
                // was saved.
                objModel.SaveLinkingCourses(objView.CurrentCompanyConfiguration.CompanyID,lstCoursesCompOrgLevel);
                GetCompetencesAndCourses();
            }
        }
    }
}

/*
 * Serves the person detail page of the application: one full view, partial views for its tabs, and
 * JSON for profile edits, catalogs, assigned tests, linked documents and interview competences.
 * Almost every action takes the company, user and language from Identity, calls a PersonModel
 * static method, and only shapes the result into a view or JSON. Index, GetHistoricProcess and
 * personIndicators share the same loader, PersonProcessInfoGet, and each uses a different part of
 * its result. Photos come from two places: stored bytes returned as base64 data URIs, and files
 * listed from a configured evidence folder named after the person id.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Extensions;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Language;


namespace DORBETRA.Elrerio.Helper.Controllers
{
    [SessionExpire]
    public class PersonController : BaseController
    {
        // GET: Person
        public ActionResult Index( int pid, long ppid)
        {
            // The sections string and language go through ViewBag because the view's model is the
            // person process info loaded on the next line.
            ViewBag.Sections = MassiveReportModel.GetSectionsString(Identity.CompanyId, Identity.UserId, Identity.LanguageId);
            ViewBag.language = Identity.LanguageId;
            var model = PersonModel.PersonProcessInfoGet( Identity.CompanyId, pid, ppid, Identity.UserId, Identity.LanguageId);
            // The evidence folder is keyed by pid, not ppid, so all processes of one person show
            // the same photo list.
            model.Profile.PhotoList = GetListFiles(pid);
            return View(model);
        }


        public PartialViewResult GetHistoricPersonProcess(long ppid)
        {
            var model = PersonModel.GetHistoricPersonProcess(Identity.CompanyId, ppid);
            return PartialView("_PersonHistoricRetaked", model);

        }

        public PartialViewResult GetHistoricProcess( int pid, long ppid)
        {
            // Loads the same full process info as Index but renders only its Historic part.
            var model = PersonModel.PersonProcessInfoGet( Identity.CompanyId, pid, ppid, Identity.UserId, Identity.LanguageId);
            return PartialView("_PersonHistoric", model.Historic);
        }

        public ActionResult Edit()
        {
            return View();
        }


        public PartialViewResult newTest(long personProcessId)
        {
            var model = PersonModel.GetAdditionalTestsByPersonProcess(Identity.CompanyId, personProcessId);
            ViewBag.PPID = personProcessId;
            return PartialView("_AddNewTest", model);
        }

        public PartialViewResult currentTests()
        {
            return PartialView("_currentTests");
        }

        [HttpPost]
        public PartialViewResult personIndicators( int pid, long ppid)
        {
            // Uses the full process loader and passes on only the Indicators part.
            PersonHistoric model = PersonModel.PersonProcessInfoGet( Identity.CompanyId, pid, ppid, Identity.UserId, Identity.LanguageId).Indicators;
            return PartialView("_PersonIndicatorsResults", model);
        }

        public JsonResult getProfile(int idPersona)
        {
            VM_Candidate model = PersonModel.getPersonProfile(idPersona); 
            // Stored bytes are returned inline as a data URI labelled image/gif, whatever format
            // they were saved in, so the client needs no second request for the image.
            if (model.Photo != null)
            {
                string imageBase64Data = Convert.ToBase64String(model.Photo);
                model.PhotoSrc = Url.Content(string.Format("data:image/gif;base64,{0}", imageBase64Data));
            }
            else
            {
                // With no stored photo, the client gets an app-relative placeholder image resolved
                // by Url.Content.
                model.PhotoSrc = Url.Content("~/Content/images/perfilEmpty.png");
            }
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getIndicators(long personProcessId)
        {
            ProfileIndicators model = PersonModel.getIndicators(personProcessId);

            return Json(model, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getJobs(int personId)
        {
            List<SelectListItem> model = PersonModel.getJobPositions(personId);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getStatusPerson(int personId)
        {
            var model = PersonModel.getStatusPerson(personId, Identity.LanguageId);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getStatusProcess(int personId)
        {
            var model = PersonModel.getStatusProcess(personId, Identity.LanguageId);

            return Json(model, JsonRequestBehavior.AllowGet);
        }


        public JsonResult UpdateProfile(long personProcessId, string firstName, string middleName, 
            string lastName, string lastNameSecond, string gender, string email, int? jobPositionId, 
            int? personStatusId, int? personProcessStatusId, 
            string birthDate, bool? isFavorite, string phone, string notes, bool? keyResource, string personalId,                            
            int? MarritageStatus, int? NationalityId,
            int? UniversityId,
            int? SchoolarshipId,
            int? CareerId,
            string Address)
        {
            // The current user and SQLKeyCode from the base controller go last in the call, after
            // the profile fields.
            int? sessionUser = Identity.UserId;
            
            // Every optional field is nullable or a string and is passed through unchanged;
            // birthDate stays a string and is not parsed here.
            bool model = PersonModel.UpdateProfile(Identity.CompanyId, personProcessId, firstName, 
                                                    middleName, lastName, lastNameSecond, gender, email, jobPositionId, personStatusId, personProcessStatusId, 
                                                    birthDate, isFavorite, phone, notes, keyResource, personalId, MarritageStatus, NationalityId, 
                                                    UniversityId, SchoolarshipId, CareerId, Address
                                                    ,SQLKeyCode, sessionUser);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult UpdateProfilePhoto( int personId)
        {
            byte[] imageData = new byte[0];
            string ImageSrc = string.Empty;

            // Loops over the names of the uploaded files, but the break below means only the first
            // file with an accepted extension is used.
            foreach (string file in Request.Files)
            {
                var fileContent = Request.Files[file];
                var fileName = fileContent.FileName.ToLower();
                // Takes the text after the last dot of the lower-cased name, so "a.b.PNG" gives
                // "png"; a name with no dot gives LastIndexOf -1, so the whole name becomes the
                // extension and is rejected.
                var ext = fileName.Substring(fileName.LastIndexOf('.') + 1);

                if (new[] { "jpg", "png", "gif", "bmp" }.Contains(ext))
                {
                    using (var stream = new MemoryStream())
                    {
                        fileContent.InputStream.CopyTo(stream);
                        imageData = stream.ToArray();
                    }

                    // The resized bytes replace the upload, and only they are stored and returned
                    // to the client.
                    imageData = ResizeImage.Resize(imageData, 200,200);

                    break;
                }
            }

            // If no file had an accepted extension, imageData is still the empty array: nothing is
            // stored and the client gets an empty string.
            if (imageData.Length > 0)
            {
                PersonModel.UpdatePersonPhoto( personId, imageData, Identity.CompanyId);
                string imageBase64Data = Convert.ToBase64String(imageData);
                ImageSrc = Url.Content(string.Format("data:image/gif;base64,{0}", imageBase64Data));
            }
            return Json(ImageSrc, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public PartialViewResult PersonDetailMoreOptions( int PersonId)
        {
            MV_MoreOptions mvMoreOpt = PersonModel.GetPersonDetailMoreOptions( PersonId, Identity.LanguageId);
            return PartialView("_PersonProfileComplete", mvMoreOpt);
        }

        [HttpPost]
        public JsonResult GetMarritageStatus()
        {
            // Catalogs are returned in the session language. The university catalog below takes no
            // language.
            List<Catalog> CatMarrStatus = PersonModel.GetMarritageStatus(Identity.LanguageId);
            return Json(CatMarrStatus, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult GetNationalityCatalog()
        {
            List<Catalog> CatNationality = PersonModel.GetNationalityCatalog(Identity.LanguageId);
            return Json(CatNationality, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult GetUniversityCatalog()
        {
            List<Catalog> CatUniversity = PersonModel.GetUniversityCatalog();
            return Json(CatUniversity, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult GetLanguagesCatalog()
        {
            List<Catalog> CatLanguages = PersonModel.GetLanguages(Identity.LanguageId);
            return Json(CatLanguages, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult GetSchoolarshipCatalog()
        {

            List<Catalog> CatScholarship = PersonModel.GetSchoolarshipCatalog(Identity.LanguageId);
            return Json(CatScholarship, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult GetCareerCatalog()
        {

            List<Catalog> CatCareers = PersonModel.GetCareerCatalog(Identity.LanguageId);
            return Json(CatCareers, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult AddNewLanguage(int PersonId, int LanguageId, int? Points, int? Percentage)
        {
            // Points and Percentage are optional scores for the language added to the person.
            ProcessResult Result = PersonModel.AddNewLanguage(PersonId, LanguageId, Points, Percentage);
            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult DeleteLanguage(int PersonId, int LanguageId)
        {
            ProcessResult Result = PersonModel.DeleteLanguage(PersonId, LanguageId);
            return Json(Result, JsonRequestBehavior.AllowGet);
        }



        public PartialViewResult AddTestSave(long personProcessId, string addTests)
        {
            // addTests is a pipe-separated list of ids, for example "3|7||12" gives [3, 7, 12].
            // Empty pieces are dropped, but a non-numeric piece makes int.Parse throw, and a null
            // string fails at Split.
            int[] tests = addTests.Split(new char[]{ '|' },StringSplitOptions.RemoveEmptyEntries).Select(f => int.Parse(f)).ToArray();
            var model = PersonModel.AdditionalTestsSave(personProcessId, tests);
            // The partial view reads the language from ViewData instead of from its model.
            ViewData["languageID"] = Identity.LanguageId;
            return PartialView("_PersonAssignedAdditionalTests", model);
        }


        public JsonResult DropTest(long personProcessId, int examId)
        {
            // The test is removed within the session's company, and the JSON result is the bool
            // the model returns.
            bool model = PersonModel.DropAssignedTest( Identity.CompanyId, personProcessId, examId);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult UpdateFormToPresentTheTest(long examId, bool isInteractive)
        {
            ProcessResult model = PersonModel.UpdateFormToPresentTheTest(examId, isInteractive);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult PersonLinkedDocument(int personId, int documentId)
        {
            // A documentId of 0 means a new document: a blank model holding only the person id and
            // the current time. Any other id loads the stored document.
            var model = documentId != 0 ? PersonModel.PersonLinkedDocument(personId, documentId,
                Identity.LanguageId) : new PersonLinkedDocument() { PersonId = personId, RegisterDate = DateTime.Now };


            return PartialView("_NewLinkedDocument", model);
        }

        [HttpPost]
        public PartialViewResult PersonLinkedDocumentIns(PersonLinkedDocument model)
        {
            // An invalid model is rendered back as posted, with no save and no Success flag.
            if (ModelState.IsValid)
            {
                // Each uploaded file overwrites FileName and FileData, so with several files the
                // last one wins. With none, the posted values are kept.
                foreach (string file in Request.Files)
                {
                    var fileContent = Request.Files[file];
                    // Path.GetFileName keeps only the name part of the client-supplied file name.
                    model.FileName = Path.GetFileName(fileContent.FileName);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        fileContent.InputStream.CopyTo(ms);
                        model.FileData = ms.ToArray();
                    }
                }
                // The returned model replaces the posted one, so the view shows what the model
                // layer gave back.
                model = PersonModel.PersonLinkedDocumentIns(model, Identity.LanguageId, Identity.CompanyId);
                ViewBag.Success = true;
            }
            return PartialView("_PersonLinkedDocument", model);
        }

        [HttpPost]
        public JsonResult PersonLinkedDocumentDrop(int documentId)
        {
            ProcessResult model = PersonModel.PersonLinkedDocumentDrop(documentId, Identity.CompanyId);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public FileResult downloadLinkedDocument(int documentId, string name)
        {
            //objetos que necesecito para obtener el archivo
            byte[] model = PersonModel.PersonLinkedDocumentGetData(documentId, Identity.CompanyId);
            // The download name comes from the request, and the octet-stream type sends the
            // content as generic binary.
            return File(model, "application/octet-stream", name);
        }

        public PartialViewResult AddInterviews(long personProcessId)
        {
            return PartialView("_AddInterview");
        }

        [HttpPost]
        public PartialViewResult InterviewCompetenceIns(long ppid, int interviewPersonId, int[] competences)
        {
            // Success starts false so the view always gets a value.
            ViewBag.Success = false;
            // The insert runs before ModelState is checked, so Success only reports validation and
            // does not gate the save.
            PersonProfile model = PersonModel.PersonInterviewCompetenceIns(ppid, interviewPersonId, competences, Identity.LanguageId);
            if (ModelState.IsValid)
            {
                ViewBag.Success = true;
            }

            return PartialView("_PersonAssignedInterviews", model);
        }

        [HttpPost]
        public JsonResult PersonInterviewCompetenceDrop(int InterviewCompetenceId)
        {
            int model = 0;
            // The JSON result is the int that DeleteCompetence returns.
            model = PersonModel.DeleteCompetence(InterviewCompetenceId);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetCompetences(long personProcessId)
        {
            // Each call creates its own CompetencesModel; the competences are scoped by person
            // process, company and language.
            List<CompetenceItem> model = new CompetencesModel().GetCompetencesRest( personProcessId, Identity.CompanyId, Identity.LanguageId);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetInterviewers(int vacancyId)
        {

            // Interviewers are listed per vacancy within the session's company.
            List<InterviewerItem> model = new CompetencesModel().GetUserInterviewer(Identity.CompanyId, vacancyId);

            return Json(model, JsonRequestBehavior.AllowGet);

        }




        /// <summary>
        /// Turns a person id into its evidence folder name, for example 42 gives "42", and returns
        /// the URLs of the files in it.
        /// </summary>
        private List<string> GetListFiles(long ppdId)
        {
            var result = new List<string>();
            var directory = ppdId.ToString();

            if (string.IsNullOrEmpty(directory)) return result;

            result.AddRange(ProcessDirectory(directory));
            return result;
        }

        private List<string> ProcessDirectory(string targetDirectory)
        {
            var result = new List<string>();

            var webPath = ConfigurationManager.AppSettings["EvidencePath"];
            var webUrl = ConfigurationManager.AppSettings["EvidenceUrl"];

            // The folder is EvidencePath plus a backslash and the id. A missing folder gives an
            // empty list, not an error.
            var fromfullPath = webPath+"\\"+targetDirectory;
            if (!Directory.Exists(fromfullPath)) return result;
            // Directory.GetFiles lists only the top level of the folder, so files in subfolders
            // are not returned.
            foreach (string file in Directory.GetFiles(fromfullPath))
            {
                // The EvidencePath prefix is swapped for EvidenceUrl and backslashes become
                // slashes. With EvidencePath "C:\ev" and EvidenceUrl "~/ev", "C:\ev\42\a.jpg"
                // becomes "~/ev/42/a.jpg", which Url.Content then resolves against the application
                // root.
                string fromfullfilepath = Url.Content(file.Replace(webPath, webUrl).Replace("\\", "/"));                
                result.Add(fromfullfilepath);
            }
            
            return result;
        }
    }
}

using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Models.Evaluation;
using DORBETRA.Elrerio.Language;
using System.Linq;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.GestionInteractive.Controllers
{
    [Authorize]
    public class InstructionController : BaseController
    {

        ///
        /// Retourne la vue d'instruction d'un test
        ///
        /// Identifiant de l'évaluation
        /// Instructions pour les tests restants dans le set
        /// Retourne le résultat de demande d'instruction d'un test
        [HttpPost]
        public ActionResult Instruction(int eId, bool all)
        {
            // Analyse-Ajout-Debut-20/07/2016: Recuperation de l'application (Host)
            var apply = Url.Action("Ping", "Evaluation", null);
            // Removing the Ping route suffix leaves only the application's virtual path, which is
            // empty when the site is hosted at the server root.
            apply = apply.Replace("/Evaluation/Ping", string.Empty);
            // A non-empty prefix means relative links in the set instructions must be rebased onto
            // the application path.
            var isLink = apply.Length > 0;
            // Analyse-Ajout-Debut-20/07/2016: Recuperation de l'application (Host)
            var withInstructions = true;
            // When all is true, instructions for the remaining tests of the set are loaded too.
            var includeTest = all;

            var model = new QuestionaireModel();
            var eval = model.GetTest(
                Identity.CompanyId, Identity.ProcessId, eId, Identity.LanguageId, withInstructions, includeTest);
            
            // A test that is completed, inactive, already calculated or without a set cannot be
            // shown, so the user is sent back to the test list.
            if (null == eval || eval.Completed || !eval.Active || eval.Calculated || null == eval.Set)
            {
                // Analyse-Debut-21/07/2016: Gestion de la reinitialisation d'un test
                return RedirectToAction("TestList", "Evaluation");
                // Analyse-Fin-21/07/2016: Gestion de la reinitialisation d'un test
            }

            // The example screen only makes sense when the set has at least one question to
            // demonstrate.
            var withDemo = eval.Set.ShowExample && eval.Set.Questions.Length > 0;

            // Analyse-Debut-20/07/2016: Recuperation de l'application (Host)
            ViewBag.Title = eval.TestName;
            ViewBag.withDemo = withDemo;
            if (isLink)
            {
                // Analyse-Modif-Debut-20/07/2016: Gestion du changement de l'application pour les instructions du set de test
                eval.Set.Instruction = eval.Set.Instruction.Replace("../../", apply + "/");
                // Analyse-Modif-Debut-20/07/2016: Gestion du changement de l'application pour les instructions du set de test
            }
            // Analyse-Debut-20/07/2016: Recuperation de l'application (Host)

            // Analyse-Debut-07/09/2016: Afficher les instructions générales des tests du set
            TestAbbrEnum testEnum = (TestAbbrEnum)System.Enum.Parse(typeof(TestAbbrEnum), eval.TestAbbreviation);

            if(all && eval.TestInstructions.Length > 0)
            {
                // For these tests, the general instructions for the whole set are shown first, on
                // their own view, titled with the general instructions label.
                if (new TestAbbrEnum[]
                {
                    TestAbbrEnum.TestABV_HANDICAP, // Tests logiques.
                    TestAbbrEnum.TestADVP, // Tests logiques.
                    TestAbbrEnum.TestAPP_FORM // Applications professionnelles.
                }.Contains(testEnum))
                {
            // The set name is reused as the page heading.
            eval.Set.Name = LngElrerioInt.TestInstructionGeneral;
                    return View("InstructionComplete", eval);
                }

            }
            // Analyse-Fin-07/09/2016: Afficher les instructions générales des tests du set

            // Analyse-Debut-07/09/2016: Afficher le titre des tests dans les instructions pour
            // les testes pour lesquels on évalue la performance
            if (withDemo)
            {
                // For these tests, when an example is shown, the heading becomes the generic
                // instructions label instead of the set name.
                if (new TestAbbrEnum[]
                {
                    TestAbbrEnum.TestABV_DIRECTION, // Tests logiques.
                    TestAbbrEnum.TestABV_FEALL, // Tests logiques.
                    TestAbbrEnum.TestABV_HANDICAP, // Tests logiques.
                    TestAbbrEnum.TestABV_RAV, // Tests logiques.
                    TestAbbrEnum.TestAPP_PERSON, // Applications professionnelles.
                    TestAbbrEnum.TestAPP_RAV, // Applications professionnelles.
                    TestAbbrEnum.TestATTENTIF02 // Tests Attentif
                }.Contains(testEnum))
            {
            eval.Set.Name = LngElrerioInt.TestInstructions;
                }
            }
            // Analyse-Fin-07/09/2016: Afficher le titre des tests dans les instructions pour
            // les testes pour lesquels on évalue la performance

            return View(eval);
        }
    }
}

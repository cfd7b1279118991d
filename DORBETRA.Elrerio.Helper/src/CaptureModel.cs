/*
 * Saves a test capture by passing answers and section records to a psychometric capture model that
 * shares one entities context, then reports completion.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Capture;
using System.Data.Entity;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// Gets, validates and translates data between the source and the capture.
    /// </summary>
    public partial class CaptureModel : BaseModel
    {
        internal ResponseMessage Save(int companyId, int personProcessId, TQA[] tqa, TS[] ts, bool isFinalizeSection, int languageId)
        {
                    // Both saves run on this one context instance, which is disposed once they
                    // finish.
                    using (Entities entities = new Entities())
                    {
                        PsychometricCaptureModel psychometricCaptureModel = new PsychometricCaptureModel();

                        // Empty arrays skip their save step; a null array throws here on Length.
                        if (tqa.Length > 0)
                        {
                            psychometricCaptureModel.SaveAnswers(entities, tqa);
                        }

                        if (ts.Length > 0)
                        {
                            psychometricCaptureModel.SaveSections(entities, companyId, personProcessId, ts, isFinalizeSection,languageId);
                        }
                    }
                    // The same success message is returned whenever no exception occurs, even when
                    // both arrays are empty.
                    return new ResponseMessage(true, "Prueba Completada");
                }
    }
}

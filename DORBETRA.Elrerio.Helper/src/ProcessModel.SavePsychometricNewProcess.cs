/*
 * Schedules psychometric tests for a new person process from a pipe-separated list, parsing every
 * entry before any save. Each test is joined to the job-position profile and to its retaken
 * attempt. It is then stored by the retake path when it carried an attempt id above zero, and
 * otherwise by the new-test path.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
#endregion

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        public static void SavePsychometricNewProcess(int newPersonProcessId, long personProcessId, int jobPosition, int companyId, string tests)
        {
            IEnumerable<TestsProfile> testRetaked;
            var testProfile = new List<TestsProfile>();
            var processTest = new List<TestsProfile>();
            // Entries read "test id,attempt id,interactive flag": "12,0,1|15,340,0" gives test 12
            // with no attempt, interactive, and test 15 with attempt 340, not interactive.
            var testsTable = tests.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in testsTable)
            {
                // A non-numeric id, or an entry with fewer than three fields, throws here, before
                // anything is saved.
                var rows = item.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                processTest.Add(new TestsProfile
                {
                    id_prueba = int.Parse(rows[0]),
                    id_examen_persona = int.Parse(rows[1]),
                    interactive = (rows[2] == "1")
                });
            }
            
            var retakedIds = processTest.Where(f=> f.id_examen_persona != null).Select(f => (long)f.id_prueba).ToArray();
            testRetaked = GetTestsToRetaked(retakedIds);
            // The profile depends only on position and company, not on the listed tests.
            testProfile = GetTestsProfile(jobPosition, companyId);

            // A test matching two profile rows or two retake rows yields two items and is saved
            // twice; a test with no match still yields one item.
            var procesoTestFull =  from t in processTest.AsQueryable()
                        from p in testProfile.AsQueryable().Where(f=> (f.id_prueba == t.id_prueba)).DefaultIfEmpty()
                        from r in testRetaked.AsQueryable().Where(f => (f.id_prueba == t.id_prueba)).DefaultIfEmpty()
                        select new TestsProfile
                        {
                            // An attempt id above zero takes its details from the retaken test;
                            // otherwise they come from the job profile, and a test outside the
                            // profile (no row from the left join) has none, so its regular
                            // questionnaire is scheduled.
                            abreviatura = t.id_examen_persona > 0 ? r.abreviatura : p == null ? null : p.abreviatura,
                            cleaverOp = t.id_examen_persona > 0 ? r.cleaverOp : p == null ? null : p.cleaverOp,
                            completada = t.id_examen_persona > 0, 
                            id_examen_persona = t.id_examen_persona,
                            id_prueba = t.id_prueba,
                            interactive = t.interactive,
                            retaked = (t.id_examen_persona > 0)
                        };
            
            // ToList runs the query once; in the example, test 12 takes the new-test path and test
            // 15 the retake path.
            foreach (var item in procesoTestFull.ToList())
            {
                if (item.retaked)
                {
                    SavePsychometricTestRetake(newPersonProcessId, item, companyId);
                }
                else
                {
                    SavePsychometricTestNew(newPersonProcessId, item, companyId);
                }
            }
        }
    }
}

/*
 * Part of ModelPsychometric: sets the bilingual flag on person-process rows, turns a list of test
 * configurations into test ids, and reads a test's abbreviation or a person-process's vacancy id.
 * Each public method opens and disposes its own data context.
 */
using System.Collections;
using System.Linq;
using System.Linq.Expressions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        public void SavePsychometricTestBilingue(int[] peopleProcesses, bool IsBilingue)
        {

            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                Persona_Proceso_Bilingue personProcesses;

                foreach (int processID in peopleProcesses)
                {
                    // SingleOrDefault throws if more than one row has this id.
                    personProcesses = (from p in dc.Persona_Proceso_Bilingue
                                       where p.id_persona_proceso == processID
                                       select p).SingleOrDefault();
                    // A missing row is skipped and the loop goes on to the next id; each row
                    // is submitted on its own.
                    if (personProcesses == null)
                        continue;

                    personProcesses.bilingue = IsBilingue;
                    dc.SubmitChanges(); //to save the changes
                }
            }
        }

        #region Private helpers
        /// <summary>
        /// Copies each ConfigExamenPersona's TestID into the array in list order; an element of
        /// another type makes the foreach cast throw InvalidCastException.
        /// </summary>
        private int[] GetTestsIDs(ArrayList tests)
        {
            int[] testsIDs = new int[tests.Count];

            int index = 0;
            foreach (ConfigExamenPersona test in tests)
            {
                testsIDs[index] = test.TestID;
                index++;
            }

            return testsIDs;
        }

        #endregion
        public string GetAbreviatureByTestId(int testID)
        {
            using (var dc = new ElrerioDataContext())
            {
                Prueba pTest = (from p in dc.Prueba
                                where p.id_prueba == testID
                                select p).SingleOrDefault();
                // An unknown id gives null rather than an exception, while more than one match
                // makes SingleOrDefault throw.
                if (pTest == null)
                    return null;

                return pTest.abreviatura;
            }
        }
        public int GetVacancyIdByProcess(int PersonProcessID)
        {
            using (var dc = new ElrerioDataContext())
            {
                // Takes the first distinct vacancy id; if no row matches, indexing the empty list
                // throws ArgumentOutOfRangeException.
                return (from PP in dc.Persona_Proceso where PP.id_persona_proceso==PersonProcessID select PP.id_vacante).Distinct().ToList()[0];
            }
        }
    }
}

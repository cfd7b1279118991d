/*
 * Carries the filters for listing person processes: a quick search text, personal id and name
 * parts, person and process status, university, career, level and job position, a register date
 * range, a yield range, folder, user, vacancy and company.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
   public class FilterProcess
    {
        public string quicksearch { get; set; }
        public string idPersonal { get; set; }
        public string name { get; set; }
        public string firstLastName { get; set; }
        public string secondLastName { get; set; }
        public string statusPersonId { get; set; }
        public int statusProcessId { get; set; }
        public string universityId { get; set; }
        public string carrerId { get; set; }
        public string levelId { get; set; }
        public string jobPositionId { get; set; }
        /// <summary>
        /// Dates are kept as text rather than DateTime, so an unset date can stay null or empty and
        /// parsing is left to whoever consumes the filter.
        /// </summary>
        public string registerDate { get; set; }
        public string endDateRegister { get; set; }
        public bool critic { get; set; }
        /// <summary>
        /// As ints, yieldInf and yieldSup read 0 when never set, so the consumer must decide
        /// whether 0 means an open bound.
        /// </summary>
        public int yieldInf { get; set; }
        public int yieldSup { get; set; }
        public int folderId { get; set; }
        public int userId { get; set; }
        public string vacancy { get; set; }
        public int company { get; set; }
    }
}

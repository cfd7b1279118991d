namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Person info
    /// </summary>
    public class PersonInfoNaturalScore
    {
        /// <summary>
        /// Name of the person
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Age of person
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// Gender of person, male or female
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// Job position aplicae for the person
        /// </summary>
        public string jobPosition { get; set; }
        /// <summary>
        /// Applied date of the person
        /// </summary>
        public string AppliedDate { get; set; }
        /// <summary>
        /// Baremo for the test
        /// </summary>
        public string Baremo { get; set; }
        /// <summary>
        /// Test name
        /// </summary>
        public string TestName { get; set; }
        /// <summary>
        /// Person process id
        /// </summary>
        public int PersonProcessID { get; set; }
    }
}

/*
 * Front-page data for a report, kept as settable properties over private fields with no checks.
 * Most values are strings, including age, dates and averages, so any formatting or parsing happens
 * wherever they are set or read. The photo is a byte array, and color is held both as three ints
 * and as a separate string.
 */
namespace Model.Clases
{
    public class ReportFrontInfo
    {
        private string _age;
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }

        private string _institution;
        public string Institution
        {
            get { return _institution; }
            set { _institution = value; }
        }

        private string _schooling;
        public string Schooling
        {
            get { return _schooling; }
            set { _schooling = value; }
        }

        private string _career;
        public string Career
        {
            get { return _career; }
            set { _career = value; }
        }

        private string _companyLast;
        public string CompanyLast
        {
            get { return _companyLast; }
            set { _companyLast = value; }
        }

        private string _jobPositionLast;
        public string JobPositionLast
        {
            get { return _jobPositionLast; }
            set { _jobPositionLast = value; }
        }

        /// <summary>
        /// Held as a string, unlike the DateTime used for DateApplication in
        /// ReportFrontEvaluateInfo, so whatever text is set is returned as is.
        /// </summary>
        private string _dateApplication;
        public string DateApplication
        {
            get { return _dateApplication; }
            set { _dateApplication = value; }
        }

        private string _jobPosition;
        public string JobPosition
        {
            get { return _jobPosition; }
            set { _jobPosition = value; }
        }

        /// <summary>
        /// Keeps the byte array reference it is given, so changes to that array through other
        /// references show up here. It is null until set.
        /// </summary>
        private byte[] _photography;
        public byte[] Photography
        {
            get { return _photography; }
            set { _photography = value; }
        }

        /// <summary>
        /// There are exactly three language slots; there is no collection, so a fourth language has
        /// nowhere to go.
        /// </summary>
        private string _language1;
        public string Language1
        {
            get { return _language1; }
            set { _language1 = value; }
        }

        private string _language2;
        public string Language2
        {
            get { return _language2; }
            set { _language2 = value; }
        }

        private string _language3;
        public string Language3
        {
            get { return _language3; }
            set { _language3 = value; }
        }

        private string _efficiency;
        public string Efficiency
        {
            get { return _efficiency; }
            set { _efficiency = value; }
        }

        private string _classification;
        public string Classification
        {
            get { return _classification; }
            set { _classification = value; }
        }

        /// <summary>
        /// ColorR, ColorG and ColorB are plain ints with no range check, and nothing keeps them
        /// consistent with the Color string.
        /// </summary>
        private int _colorR;
        public int ColorR
        {
            get { return _colorR; }
            set { _colorR = value; }
        }

        private int _colorG;
        public int ColorG
        {
            get { return _colorG; }
            set { _colorG = value; }
        }

        private int _colorB;
        public int ColorB
        {
            get { return _colorB; }
            set { _colorB = value; }
        }

        private string _color;
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// AverageContract, AverageVacant and Excedent are strings, so no arithmetic is done on
        /// them here.
        /// </summary>
        private string _averageContract;
        public string AverageContract
        {
            get { return _averageContract; }
            set { _averageContract = value; }
        }

        private string _averageVacant;
        public string AverageVacant
        {
            get { return _averageVacant; }
            set { _averageVacant = value; }
        }

        private string _excedent;
        public string Excedent
        {
            get { return _excedent; }
            set { _excedent = value; }
        }

        private string _tests;
        public string Tests
        {
            get { return _tests; }
            set { _tests = value; }
        }

        private string _notas;
        public string Notas
        {
            get { return _notas; }
            set { _notas = value; }
        }
    }
}

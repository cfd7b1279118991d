/*
 * Person data for a report, with identifiers, name parts, gender and job position held in plain
 * get/set properties. IDs start at 0, IsEvent starts at false and strings start at null, while
 * LevelOrg and JobPositionId take the int default of 0. NameFull is stored separately from NameF,
 * NameS, LNameF and LNameS. Nothing builds one from the others, so each must be set on its own.
 */
namespace Model.Clases
{
    public class ReportPerson
    {
        private int _personId = 0;
        public int personId
        {
            get { return _personId; }
            set { _personId = value; }
        }

        private int _personProcessId = 0;
        public int personProcessId
        {
            get { return _personProcessId; }
            set { _personProcessId = value; }
        }

        private int _vacantId = 0;
        public int VacantId
        {
            get { return _vacantId; }
            set { _vacantId = value; }
        }

        private bool _isEvent = false;
        public bool IsEvent
        {
            get { return _isEvent; }
            set { _isEvent = value; }
        }

        /// <summary>
        /// Independent of the four name-part properties below; setting them leaves this unchanged.
        /// </summary>
        private string _nameFull = null;
        public string NameFull
        {
            get { return _nameFull; }
            set { _nameFull = value; }
        }

        private string _nameF = null;
        public string NameF
        {
            get { return _nameF; }
            set { _nameF = value; }
        }

        private string _nameS = null;
        public string NameS
        {
            get { return _nameS; }
            set { _nameS = value; }
        }

        private string _lNameF = null;
        public string LNameF
        {
            get { return _lNameF; }
            set { _lNameF = value; }
        }

        private string _lNameS = null;
        public string LNameS
        {
            get { return _lNameS; }
            set { _lNameS = value; }
        }

        private string _gender = null;
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        private string _jobPositionName = null;
        public string JobPositionName
        {
            get { return _jobPositionName; }
            set { _jobPositionName = value; }
        }

        private int _levelOrg;
        public int LevelOrg
        {
            get { return _levelOrg; }
            set { _levelOrg = value; }
        }

        private int _jobPositionId;
        public int JobPositionId
        {
            get { return _jobPositionId; }
            set { _jobPositionId = value; }
        }
    }
}

/*
 * Defines plain data carriers for a candidate-process web service, where every class is only
 * fields behind get/set properties with no validation and no defaults beyond the language's (0,
 * false, null). Service results pair a payload, either an Items list or a Report byte array, with
 * a ProcessWSResult that holds an Error flag, a Return code and a Description. ProcessWSException
 * carries that same ProcessWSResult when thrown. AProcessCandidate holds the candidate fields
 * shared by ProcessCandidate, which adds nothing, and ProcessCandidateInProc, which copies them
 * from a ProcessCandidate and adds further ids and names such as CompanyId and RecluiterName.
 * Callers must fill every property themselves, since nothing here computes or checks values.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.WebServices
{



    /// <summary>
    /// Four identity fields with no relation between them enforced here: the ints start at 0 and
    /// UserName at null until a caller sets them.
    /// </summary>
    public class UserInformation
    {

        public int CompanyId
        {
            get { return this.companyId; }
            set { this.companyId = value; }
        }
        private int companyId;

        public int PersonId
        {
            get { return this.personId; }
            set { this.personId = value; }
        }
        private int personId;

        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }
        private int userId;


        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }
        private string userName;


    }




    /// <summary>
    /// One row of a candidate listing, as held in ProcessCandidateResult.Items. YieldPsi and
    /// YieldComp are doubles that default to 0.0, so an unset value reads the same as a real zero.
    /// </summary>
    public class CandidateResult
    {

        public int PersonProcessId
        {
            get { return this.personProcessId; }
            set { this.personProcessId = value; }
        }
        private int personProcessId;



        public string NameFirst
        {
            get { return this.nameFirst; }
            set { this.nameFirst = value; }
        }
        private string nameFirst;


        public string NameSecond
        {
            get { return this.nameSecond; }
            set { this.nameSecond = value; }
        }
        private string nameSecond;


        public string LastnameFirst
        {
            get { return this.lastnameFirst; }
            set { this.lastnameFirst = value; }
        }
        private string lastnameFirst;


        /// <summary>
        /// Callers reach the lastnameSecond field only through the property name LastnameSecod.
        /// </summary>
        public string LastnameSecod
        {
            get { return this.lastnameSecond; }
            set { this.lastnameSecond = value; }
        }
        private string lastnameSecond;


        public double YieldPsi
        {
            get { return this.yieldPsi; }
            set { this.yieldPsi = value; }
        }
        private double yieldPsi;


        public double YieldComp
        {
            get { return this.yieldComp; }
            set { this.yieldComp = value; }
        }
        private double yieldComp;


        public string Tests
        {
            get { return this.tests; }
            set { this.tests = value; }
        }
        private string tests;


        public string JobPosition
        {
            get { return this.jobPosition; }
            set { this.jobPosition = value; }
        }
        private string jobPosition;



    }



    #region Response classes


    /// <summary>
    /// No constructors are declared, so only the implicit parameterless one exists and Message is
    /// the base Exception default. The details a catcher needs travel in Response, which stays null
    /// unless the thrower sets it before throwing.
    /// </summary>
    public class ProcessWSException : System.Exception
    {

        //Agregado para controlar la respuesta de la excepcion 
        public ProcessWSResult Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
        private ProcessWSResult response;


        //FIN >>> Agregado para controlar la respuesta de la excepcion 




    }



    /// <summary>
    /// Status block shared by every Process*Result wrapper and by ProcessWSException. An instance
    /// that is never filled has Error false, Return 0 and Description null.
    /// </summary>
    public class ProcessWSResult
    {
        public bool Error
        {
            get { return this.error; }
            set { this.error = value; }
        }

        private bool error;
        /// <summary>
        /// The property is named Return but is backed by returnValue, because return is a C#
        /// keyword and cannot be used as a field name without the @ prefix.
        /// </summary>
        public int Return
        {
            get { return this.returnValue; }
            set { this.returnValue = value; }
        }
        private int returnValue;
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        private string description;
    }


    /// <summary>
    /// This wrapper and the ones below share one shape: a payload plus a Response, both null until
    /// assigned. A consumer reading Items or Response must therefore handle null.
    /// </summary>
    public class ProcessCatalogResult
    {
        public List<ModelIntermediateClasses.IdCodeName> Items
        {
            get { return this.items; }
            set { this.items = value; }
        }
        private List<ModelIntermediateClasses.IdCodeName> items;


        public ProcessWSResult Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
        private ProcessWSResult response;


    }


    public class ProcessCandidateResult
    {
        public List<CandidateResult> Items
        {
            get { return this.items; }
            set { this.items = value; }
        }
        private List<CandidateResult> items;


        public ProcessWSResult Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
        private ProcessWSResult response;


    }
    public class ProcessPsychometricResult
    {
        public List<PsychometricResult> Items
        {
            get { return this.items; }
            set { this.items = value; }
        }
        private List<PsychometricResult> items;


        public ProcessWSResult Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
        private ProcessWSResult response;
    }

    /// <summary>
    /// The report is a raw byte array. The setter stores the array reference as given, so later
    /// changes to the caller's array show through Report.
    /// </summary>
    public class ProcessReportResult
    {
        public byte[] Report
        {
            get { return this.report; }
            set { this.report = value; }
        }
        private byte[] report;


        public ProcessWSResult Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
        private ProcessWSResult response;
    }

    #endregion Response classes



    /// <summary>
    /// Being abstract, this class is used only through ProcessCandidate or ProcessCandidateInProc.
    /// Every property is virtual, so a subclass may override any accessor, and the copy constructor
    /// in ProcessCandidateInProc would then run through that override.
    /// </summary>
    public abstract class AProcessCandidate
    {

        public virtual int VacancyId
        {
            get { return this.vacancyId; }
            set { this.vacancyId = value; }
        }
        private int vacancyId;


        public virtual int JobPositionId
        {
            get { return this.jobPositionId; }
            set { this.jobPositionId = value; }
        }
        private int jobPositionId;



        public virtual int MostRecentStudiesId
        {
            get { return this.mostRecentStudiesId; }
            set { this.mostRecentStudiesId = value; }
        }
        private int mostRecentStudiesId;



        public virtual string Identifier
        {
            get { return this.identifier; }
            set { this.identifier = value; }
        }
        private string identifier;


        public virtual string NameFirst
        {
            get { return this.nameFirst; }
            set { this.nameFirst = value; }
        }
        private string nameFirst;






        public virtual string NameSecond
        {
            get { return this.nameSecond; }
            set { this.nameSecond = value; }
        }
        private string nameSecond;




        public virtual string LastNameFirst
        {
            get { return this.lastNameFirst; }
            set { this.lastNameFirst = value; }
        }
        private string lastNameFirst;


        public virtual string LastNameSecond
        {
            get { return this.lastNameSecond; }
            set { this.lastNameSecond = value; }
        }
        private string lastNameSecond;


        public virtual string EMail
        {
            get { return this.eMail; }
            set { this.eMail = value; }
        }
        private string eMail;


        public virtual string Gender
        {
            get { return this.gender; }
            set { this.gender = value; }
        }
        private string gender;


        public virtual string UserAccount
        {
            get { return this.userAccount; }
            set { this.userAccount = value; }
        }
        private string userAccount;


        public virtual string UserPassword
        {
            get { return this.userPassword; }
            set { this.userPassword = value; }
        }
        private string userPassword;


        public virtual string Birthday
        {
            get { return this.birthday; }
            set { this.birthday = value; }
        }
        private string birthday;


        public virtual int[] JobPositionIdsEx
        {
            get { return this.jobPositionIdsEx; }
            set { this.jobPositionIdsEx = value; }
        }
        private int[] jobPositionIdsEx;


        public virtual bool Evidence
        {
            get { return this.evidence; }
            set { this.evidence = value; }
        }
        private bool evidence;


        public virtual bool EvidenceReq
        {
            get { return this.evidenceReq; }
            set { this.evidenceReq = value; }
        }
        private bool evidenceReq;


        public virtual bool InternalCandidate
        {
            get { return this.internalCandidate; }
            set { this.internalCandidate = value; }
        }
        private bool internalCandidate;


        public virtual int[] TestIdsEx
        {
            get { return this.testIdsEx; }
            set { this.testIdsEx = value; }
        }
        private int[] testIdsEx;


    }



    /// <summary>
    /// Adds nothing to the base; it is the concrete type that ProcessCandidateInProc's constructor
    /// takes as input.
    /// </summary>
    public class ProcessCandidate : AProcessCandidate
    {
    }


    public class ProcessCandidateInProc : AProcessCandidate
    {
        /// <summary>
        /// Copies all 18 inherited properties from pc one by one, so pc must not be null or the
        /// first read throws NullReferenceException. The members this class adds (Retaked,
        /// UseCleaverOp, CompanyId through DateBirthday) are not touched and keep their defaults:
        /// 0, false, null or DateTime.MinValue.
        /// </summary>
        public ProcessCandidateInProc(ProcessCandidate pc)
        {
            this.VacancyId = pc.VacancyId;
            this.JobPositionId = pc.JobPositionId;
            this.MostRecentStudiesId = pc.MostRecentStudiesId;
            this.Identifier = pc.Identifier;
            this.NameFirst = pc.NameFirst;
            this.NameSecond = pc.NameSecond;
            this.LastNameFirst = pc.LastNameFirst;
            this.LastNameSecond = pc.LastNameSecond;
            this.EMail = pc.EMail;
            this.Gender = pc.Gender;
            this.UserAccount = pc.UserAccount;
            this.UserPassword = pc.UserPassword;
            this.Birthday = pc.Birthday;
            this.Evidence = pc.Evidence;
            this.EvidenceReq = pc.EvidenceReq;
            this.InternalCandidate = pc.InternalCandidate;
            // This is a reference copy. Changing an element of pc.JobPositionIdsEx later also
            // changes this.JobPositionIdsEx, while assigning a new array to either side does not.
            // TestIdsEx below behaves the same way.
            this.JobPositionIdsEx = pc.JobPositionIdsEx;
            this.TestIdsEx = pc.TestIdsEx;
        }




        public bool Retaked
        {
            get { return this.retaked; }
            set { this.retaked = value; }
        }
        private bool retaked;


        public bool UseCleaverOp {
            get { return this.useCleaverOp; }
            set { this.useCleaverOp = value; }
        }
        private bool useCleaverOp;






        public int CompanyId
        {
            get { return this.companyId; }
            set { this.companyId = value; }
        }
        private int companyId;


        public int PersonId
        {
            get { return this.personId; }
            set { this.personId = value; }
        }
        private int personId;


        public int PersonProcessId
        {
            get { return this.personProcessId; }
            set { this.personProcessId = value; }
        }
        private int personProcessId;


        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }
        private int userId;


        public int RecluiterPersonId
        {
            get { return this.recluiterPersonId; }
            set { this.recluiterPersonId = value; }
        }
        private int recluiterPersonId;


        public int LevelOrgId
        {
            get { return this.levelOrgId; }
            set { this.levelOrgId = value; }
        }
        private int levelOrgId;


        /// <summary>
        /// Plain int with no range check, so 0 and negative values are stored as given.
        /// </summary>
        public int ExpireAccountDays
        {
            get { return this.expireAccountDays; }
            set { this.expireAccountDays = value; }
        }
        private int expireAccountDays;







        public string JobPositionName
        {
            get { return this.jobPositionName; }
            set { this.jobPositionName = value; }
        }
        private string jobPositionName;


        public string RecluiterName
        {
            get { return this.recluiterName; }
            set { this.recluiterName = value; }
        }
        private string recluiterName;



        /// <summary>
        /// Independent of the inherited string Birthday. Nothing here parses one into the other, so
        /// the two can disagree, and this one is DateTime.MinValue unless set.
        /// </summary>
        public System.DateTime DateBirthday
        {
            get { return this.dateBirthday; }
            set { this.dateBirthday = value; }
        }
        private System.DateTime dateBirthday;


    }




    /// <summary>
    /// One scored entry, identified by both a numeric id and a code for the test (TestId/TestCode)
    /// and for the VarPsi (VarPsiId/VarPsiCode). ProcessPsychometricResult.Items holds a list of
    /// these.
    /// </summary>
    public class PsychometricResult
    {


        public int TestId
        {
            get { return this.testId; }
            set { this.testId = value; }
        }
        private int testId;


        public int VarPsiId
        {
            get { return this.varPsiId; }
            set { this.varPsiId = value; }
        }
        private int varPsiId;


        public string TestCode
        {
            get { return this.testCode; }
            set { this.testCode = value; }
        }
        private string testCode;


        public string VarPsiCode
        {
            get { return this.varPsiCode; }
            set { this.varPsiCode = value; }
        }
        private string varPsiCode;



        public int Value
        {
            get { return this.value; }
            // The backing field is also named value, so this.value is needed to target the field.
            // Without it the setter would assign the implicit value parameter to itself, and the
            // field would stay 0.
            set { this.value = value; }
        }
        private int value;



    }
}

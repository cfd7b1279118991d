/*
 * Represents one input row for creating or updating people in bulk. The raw values are read as
 * text, with the birthday, gender and English flag kept as strings. Row, Message and HasError let
 * each row report its own outcome. The fields under the Converted marker hold the typed ids and
 * flags resolved from those raw values.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class MassivePersonInfo
    {
        /// <summary>
        /// The old credentials sit beside UserName and Password, so a single row can carry both the
        /// previous login and the new one.
        /// </summary>
        public string OldUserName { get; set; }
        public string OldPassword { get; set; }

        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string FirstLastName { get; set; }
        public string SecondLastName { get; set; }
        /// <summary>
        /// The text birthday is kept apart from the DateTime Birthday below, which reads
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        public string BirthdayStr { get; set; }
        public string Gender { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string CompanyNameToEvent { get; set; }
        public string JobPositionCode { get; set; }
        public string JobPositionName { get; set; }
        public string UserOwner { get; set; }
        public string Identifier { get; set; }
        public string English { get; set; }

        /// <summary>
        /// Row is the input line number, so Message and HasError can be traced back to the line
        /// that produced them.
        /// </summary>
        public int Row { get; set; }
        public string Message { get; set; }

        public bool HasError { get; set; }
        // Converted

        public DateTime Birthday { get; set; }

        public bool IsInsert { get; set; }
        /// <summary>
        /// PersonProcessId and IdExamenCle are long while the other ids are int, matching
        /// PersonProcessInfo and PersonHistoric, which also use long for the process id.
        /// </summary>
        public long PersonProcessId { get; set; }
        public int PersonId { get; set; }
        public int UserId { get; set; }
        public int JobPositionId{ get; set; }
        public int OrgLevelId{ get; set; }
        public int VacancyId { get; set; }
        public int RecruiterId { get; set; }
        public int UserOwnerPersonId { get; set; }
        public int UserOwnerUserId { get; set; }
        public bool IsBilingual { get; set; }
        public bool IsEvidence  { get; set; }
        public bool IsEvidenceRequired { get; set; }
        public long IdExamenCle{ get; set; }
        /// <summary>
        /// Two separate flags mark whether the row takes part in the CLE calculation and in the
        /// competence calculation.
        /// </summary>
        public bool IsForCalculateCLE { get; set; }
        public bool IsForCalculateComp { get; set; }
    }
}

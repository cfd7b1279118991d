/*
 * Holds a person's profile for display and editing: identity, names, birthday, contact, job
 * position, person and process status, notes, photo, vacancy, interviews, competences and evidence
 * flags. FullName, Age and Photo64 are derived on every read. BirthdayStr converts between the
 * nullable Birthday and dd/MM/yyyy text in both directions.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class PersonProfile
    {
        public int PersonId { get; set; }
        public string PersonalId { get; set; }

        public bool IsFavorite { get; set; }

        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string LastNameSecond { get; set; }
        /// <summary>
        /// Adds the middle name and second last name only when they are not blank, each with a
        /// leading space. For example, Ana, blank, Lopez and Diaz give "Ana Lopez Diaz". A null
        /// FirstName or LastName is formatted as empty text.
        /// </summary>
        public string FullName {
            get { return string.Format("{0}{1} {2}{3}"
                , FirstName
                , string.IsNullOrWhiteSpace(MiddleName) ? string.Empty : " " + MiddleName
                , LastName
                , string.IsNullOrWhiteSpace(LastNameSecond) ? string.Empty : " " + LastNameSecond
                ); } }

        public string Gender { get; set; }
        public string BirthdayStr {
            get {
                if (Birthday.HasValue)
                    return Birthday.Value.ToString(DateTimeFormat);
                else
                    return string.Empty;
            }
            set
            {
                // Blank input, or input whose length is not exactly 10, is ignored. In that case
                // Birthday keeps its previous value and is not cleared.
                if (string.IsNullOrWhiteSpace(value) || value.Length != 10)
                    value = string.Empty;
                // A 10-character value that does not match dd/MM/yyyy, such as "1990-03-05", makes
                // ParseExact throw a FormatException.
                if (value.Length > 0)
                    Birthday = DateTime.ParseExact(value, DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// One pattern is shared by the getter and the setter of BirthdayStr, so both directions
        /// use the same day, month and year order.
        /// </summary>
        private string DateTimeFormat { get { return "dd/MM/yyyy"; } }

        /// <summary>
        /// Returns 0 when there is no Birthday. Otherwise it takes the difference in years and
        /// subtracts one when this year's birthday has not yet come, comparing month and day
        /// against local DateTime.Now.
        /// </summary>
        public int Age
        { 
            get
            {
                if (!Birthday.HasValue)
                    return 0;

                var y = Birthday.Value;
                var day = y.Day;
                var month = y.Month;
                var year = y.Year;

                var t = DateTime.Now;
                var dayToday = t.Day;
                var monthToday = t.Month;
                var yearToday = t.Year;

                var years = yearToday - year;

                var age = years;
                // Born 1990-08-20 with today 2024-03-05 gives 34, less one for the later month, so
                // 33. Born 1990-03-20 gives 33 through the same-month, later-day branch. Born
                // 1990-03-01 gives 34, and so does any earlier month.
                if (month == monthToday && day == dayToday)
                    age = years;
                else if (month > monthToday)
                    age--;
                else if (year < yearToday && month == monthToday && dayToday < day)
                    age--;
                else
                    age = years;

                return age;
            }
        }
        public string Phone { get; set; }

        public int JobPositionId { get; set; }
        public string JobPositionName { get; set; }

        public string Email { get; set; }

        public int PersonStatusId { get; set; }

        public string PersonStatusName { get; set; }
        public int PersonProcessStatusId { get; set; }
        public string PersonProcessStatusName { get; set; }

        public string Notes { get; set; }

        public byte[] Photo { get; set; }
        /// <summary>
        /// Returns empty for a null or zero-length Photo. Otherwise it returns Base64 text that is
        /// encoded again on every read, which costs more as photos grow.
        /// </summary>
        public string Photo64
        {
            get
            {
                if (Photo == null || Photo.Length == 0)
                    return string.Empty;
                return Convert.ToBase64String(Photo);
            }
        }

        public bool KeyResource { get; set; }
        
        public int VacanteId { get; set; }

        public string Vacancy { get; set; }

        public bool IsVacancy {get; set; }

        public List<InterviewerItem> Interviews { get; set; }
        public List<CompetenceItem> Competences { get; set; }
        public bool Evidence { get; set; }
        public bool EvidenceReq { get; set; }
        public List<string> PhotoList { get; set; }
    }
}

/*
 * Holds test outcome values as strings, timestamps and a ResponseWS status. DateRegister is not
 * nullable, so it reads DateTime.MinValue when unset. DateLogin, DateStartPSI and DateEndPSI stay
 * null instead, which lets a reader tell a missing time from a real one.
 */
using System;


namespace DORBETRA.Elrerio.Model.WebServices
{
    public class ProcessTestResult
    {
        public string CPI { get; set; }
        public string Result { get; set; }
        public string Energy { get; set; }
        public string Intelligence { get; set; }
        public string Responsibility { get; set; }
        public string GordonStrengths { get; set; }
        public string GordonAreasOfOpportunity { get; set; }
        public DateTime DateRegister { get; set; }
        public DateTime? DateLogin { get; set; }
        public DateTime? DateStartPSI { get; set; }
        public DateTime? DateEndPSI { get; set; }
        public ResponseWS Response { get; set; }
    }
}

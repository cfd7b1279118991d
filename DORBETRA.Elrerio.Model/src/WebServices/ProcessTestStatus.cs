/*
 * Gives a person-process id an integer Status and the same dates as ProcessTestResult, with only
 * DateRegister non-nullable, plus a ResponseWS.
 */
using System;


namespace DORBETRA.Elrerio.Model.WebServices
{
    public class ProcessTestStatus
    {
        public int PersonProcessId { get; set; }
        public int Status { get; set; }
        public DateTime DateRegister { get; set; }
        public DateTime? DateLogin { get; set; }
        public DateTime? DateStartPSI { get; set; }
        public DateTime? DateEndPSI { get; set; }
        public ResponseWS Response { get; set; }
    }
}

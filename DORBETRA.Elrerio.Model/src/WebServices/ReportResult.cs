/*
 * Pairs a person-process id with report bytes and a ResponseWS status.
 */
namespace DORBETRA.Elrerio.Model.WebServices
{
    public class ReportResult
    {
        public int PersonProcessId { get; set; }
        public byte[] Report { get; set; }
        public ResponseWS Response { get; set; }
    }
}

/*
 * Holds the HTML mail body for one person process, together with a bilingual flag.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class MailMessagePersonProcess
    {
        public long PersonProcessId { get; set; }
        public string HTML_EmailMessage { get; set; }
        public bool isBilingual { get; set; }
    }
}

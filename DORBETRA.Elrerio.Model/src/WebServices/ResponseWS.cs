/*
 * The status block used by each reply type: an Error flag, code and description.
 */
namespace DORBETRA.Elrerio.Model.WebServices
{
    public class ResponseWS
    {
        public bool Error { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
    }
}

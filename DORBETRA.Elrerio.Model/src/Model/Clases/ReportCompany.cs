/*
 * Holds the company data for a report: an id, a name, a site address (the url field, exposed as
 * UrlSite), the logo bytes and two display flags. Each property reads and writes its own private
 * field directly, with no checks and no defaults beyond the field types.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace Model.Clases
{
    public class ReportCompany
    {
        private int id;
        private string name;
        private string url;
        private byte[] logo;
        private bool showtalentmanagement;
        private bool showstructurecompetences;
        public int Id { get { return id; } set { id = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string UrlSite { get { return url; } set { url = value; } }
        /// <summary>
        /// The getter hands out the stored array itself, so changing its bytes also changes this
        /// object's logo.
        /// </summary>
        public byte[] Logo { get { return logo; } set { logo = value; } }
        public bool ShowTalentManagement { get { return showtalentmanagement; } set { showtalentmanagement = value; } }
        public bool ShowStructureCompetences { get { return showstructurecompetences; } set { showstructurecompetences = value; } }


    }
}

/*
 * Passes ModelID, PersonProcessID and VacantID from the query string, plus the signed-in person's
 * id, to the ProfessionalInterview control on every request, and redirects to the candidate
 * information page on Back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application;


namespace ZalviTor.Interview.Management
{
    public partial class Professional_Interview_Format : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This also runs on postbacks. A missing value throws at ToString, and a non-integer
            // value throws in int.Parse.
            ucProfessionalInterview.IdModel = int.Parse(Request["ModelID"].ToString());
            ucProfessionalInterview.PersonaProcesoID = int.Parse(Request["PersonProcessID"].ToString());
            ucProfessionalInterview.id_vacancy = int.Parse(Request["VacantID"].ToString());
            ucProfessionalInterview.interviewer = CurrentIdentity.Id_Persona;
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {            
            // Requires PersonID in the query string; PersonaProcesoID comes from the value set in
            // Page_Load.
            Response.Redirect("~\\ProcessTracking\\CandidatesManagement\\Candidate_Personal_Information.aspx?PersonProcessID=" + ucProfessionalInterview.PersonaProcesoID + "&PersonID=" + int.Parse(Request["PersonID"].ToString()));
        }

    }
}

/*
 * Master page for the job position pages; its two buttons redirect to JobPosition.aspx or
 * JobPosition_List.aspx, resolved relative to the current request's path.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZalviTor.JobPosition.General
{
    public partial class JobPosition_JobPosition_Master : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void CrearPuesto_Click(object sender, EventArgs e)
        {
            Response.Redirect("JobPosition.aspx");
        }

        protected void Busqueda_Click(object sender, EventArgs e)
        {
            Response.Redirect("JobPosition_List.aspx");
        }
    }
}

/*
 * Edits the e-mail template sent to new candidates, acting as the view for MailTemplatePresenter.
 * The presenter is rebuilt on every load and supplies a list of parameters to LoadTemplates.
 * LoadTemplates picks out the "mail_candidato_nuevo" entry and puts it in the text box. The @liga
 * placeholder appears as plain text while editing and is turned into an anchor when the template
 * is read back. Saving raises SaveTemplateCandidate and then shows a confirmation alert.
 */
using System.Web.UI;
using System.Collections.Generic;
using DORBETRA.Elrerio.Model.Classes;
using System;
using System.Web;



namespace ZalviTor.EnterpriseDesign.General
{
    public partial class MailTemplates : DORBETRA.Olympus.Application.BasePage, DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.IMailTemplateView
    {
        Presenter.EnterpriseDesign.Configurations.MailTemplatePresenter objPresenter;

        public event DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.SaveNewCandidateHandler SaveTemplateCandidate;

      
        /// <summary>
        /// Matches the parameter entry whose name is "mail_candidato_nuevo".
        /// </summary>
        private static Predicate<Lista_Parametros> bySystem = two =>
             two.nombre == "mail_candidato_nuevo";
        


        public string Template_Nuevos_Usuarios
        {

            get
            {
                // Turns each bare @liga into a link whose target and text are both @liga, then
                // HTML-decodes the box's content. Because Replace makes a single pass, the
                // inserted @liga text is not replaced again.
                return System.Web.HttpUtility.HtmlDecode(this.txbCandidatosNuevos.Text.Replace("@liga", "<a href=\"@liga\">@liga</a>"));
            }

            set
            {
                // Reverses the getter's link wrapping, so the editor shows the bare @liga
                // placeholder.
                var finalText = value.Replace("<a href=\"@liga\">@liga</a>", "@liga"); ;
                this.txbCandidatosNuevos.Text = finalText;

            }

        }




       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Created on every load, including postbacks, because the page instance is new on each
            // request.
            objPresenter = new Presenter.EnterpriseDesign.Configurations.MailTemplatePresenter(this, IsPostBack);
            objPresenter.Initialize();
        }




        protected void btnSaveMail_Click(object sender, EventArgs e)
        {
            // The save handler runs before the success alert is queued.
            SaveTemplateCandidate();
            this.ShowMessage("Datos actualizados con éxito.");
           
        }

#region Public Methods

        public void LoadTemplates(object objSettings)
        {
            
            List<Lista_Parametros> listSettings = (List<Lista_Parametros>)objSettings;
            
            // The list must contain a "mail_candidato_nuevo" entry, because the found entry's
            // valor is read directly.
            this.Template_Nuevos_Usuarios = listSettings.Find(bySystem).valor;
            
        }

        public void ShowMessage(string message)
        {
            Random datRandom = new Random(0);
                    
                    
            // Queues an alert showing the message when the page loads. The script key comes from a
            // freshly seeded Random.
            ScriptManager.RegisterStartupScript(this,
                                this.GetType(), datRandom.Next(100).ToString(), "alert('" + message + "');", true);
                    
        }


#endregion
       

      

       
    }
}

/*
 * Sets up the capture redirect page for a candidate's process. It loads every test code for the
 * view's PersonProcessID and copies bit_evento and id_persona from the first row onto the view. It
 * then deletes rows whose abreviatura is "P16" and hands the table to the view to decide which
 * buttons show. Unlike the other presenters it has no base class, and Initialize reloads on every
 * call, postback or not.
 */
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class RedirectCapturePagesPresenter
    {
        #region Variables

        private IRedirectCapturePagesView objRCaptureView;
        private ModelPsychometric objModel;

        #endregion 

        #region Constructors
        public RedirectCapturePagesPresenter(IRedirectCapturePagesView view)
        {
            this.objRCaptureView = view;
            this.objModel = new ModelPsychometric();
        }
        #endregion

        #region Public methods

        public void Initialize()
        {
            GetTestsByCandidate();            
        }

        public void GetTestsByCandidate()
        {
            DataTable dtbTestsByCandidate = objModel.GetAllTestCodes(this.objRCaptureView.PersonProcessID,"");
            
            if (dtbTestsByCandidate.Rows.Count > 0)
            {
                // The values are parsed from their string form. bool.Parse accepts only "True" or
                // "False", so a DBNull value, which prints as "", throws.
                this.objRCaptureView.IsEvento = bool.Parse(dtbTestsByCandidate.Rows[0]["bit_evento"].ToString());
                this.objRCaptureView.PersonID = int.Parse(dtbTestsByCandidate.Rows[0]["id_persona"].ToString());
            }

            //Se remueve el test del 16 FP que no es dinámico
            for (int i = dtbTestsByCandidate.Rows.Count -1; i >= 0; i--)
            {
                // Rows are visited from last to first, so deleting a row does not shift any row
                // that has not been visited yet.
                DataRow drFP16 = dtbTestsByCandidate.Rows[i];
                if (drFP16["abreviatura"].ToString() == "P16")
                    drFP16.Delete();
            }

            // The view receives the table with the P16 rows deleted and the event and person
            // values already set.
            this.objRCaptureView.ButtonsVisibilityBind(dtbTestsByCandidate);            
        }
        
        #endregion
    }
}

/*
 * Loads the media entries that ModelCloudMedia reports and hands them to the training view as one
 * delimited string in DataVideo.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using System.Linq;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class TrainingPresenter : BasePresenter
    {
        #region Private attributes

        private ITrainingView objView;
        private ModelCloudMedia objModel;

        #endregion

        #region Constructors

        public TrainingPresenter(ITrainingView view, bool isPostBack) : base(view) 
        {
            objView = view;
            objModel = new ModelCloudMedia();
        }

        #endregion

        #region Public methods

        public void Inititalize()
        {
            string datosCloud = string.Empty;
            Dictionary<string, string> objResp = new Dictionary<string, string>();

            // GetInfoMedia gets an empty dictionary as its argument, and each key/value pair it
            // returns becomes one "key,value" entry.
            objResp = objModel.GetInfoMedia(new Dictionary<string, string>());

            if (objResp.Count() > 0)
            {
                foreach (KeyValuePair<string, string> item in objResp)
                {
                    datosCloud = datosCloud + item.Key.ToString() + "," + item.Value + "|"; 
                }

                // Each entry ends with "|", so the last character is cut off. For example, pairs
                // a=1 and b=2 build "a,1|b,2|" and the view receives "a,1|b,2". When no pairs come
                // back, DataVideo is left unchanged.
                datosCloud = datosCloud.Substring(0, datosCloud.Length - 1);

                this.objView.DataVideo = datosCloud;
            }
        }

        #endregion
    }
}

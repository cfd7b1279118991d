using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    /// Wraps the psychometric model to answer whether a behaviour profile is flat.
    /// </summary>
    public class CleaverProcess
    {
        #region Attributes
        /// <summary>
        /// These two thresholds and the business component are not read by any member of this
        /// class.
        /// </summary>
        private const double CLEAVER_FLAT_RESULT = 20.0;
        private const double CLEAVER_MEDIA = 50.0;
        private ModelPsychometric objModel;
        private InteractiveBusinessComponent objBusiness;
        private Dictionary<string, object[,]> _valueKeys;
        #endregion Attributes

        #region Methods
        public CleaverProcess()
        {
            this.objModel = new ModelPsychometric();
            this.objBusiness = new InteractiveBusinessComponent();
        }

        /// <summary>
        /// Determina si el perfil de un candidato o empleado es plano (igual o menor que 20%).
        /// </summary>
        /// <param name="examID">Identificador del examen</param>
        /// <param name="PersonProcessID">Identificador del proceso</param>
        /// <returns></returns>
        public Boolean IsFlatCleaver(int examID, int PersonProcessID)
        {
            // The flatness rule lives entirely in the model call; this method only forwards its
            // result.
            return this.objModel.CleaverCheckFlatProfile(examID, PersonProcessID);
        }
        #endregion Methods
    }
}

/*
 * Presenter helpers that pass company job-position work to ModelJobPositions. One looks up a
 * competence variable id by code for a company. The other creates a job position from a loaded
 * profile, with its psychometric and competence details.
 */
using System.Collections.Generic;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Security
{
    public partial class CompanyInformationPresenter
    {
        /// <summary>
        /// Each call creates a new ModelJobPositions, so nothing is kept between calls.
        /// </summary>
        private int GetIdVarCompetence(string code, int companyID)
        {
            return new ModelJobPositions().GetIdVarCompetence(code, companyID);
        }

        /// <summary>
        /// Da de alta el puesto del perfil cargado para la empresa (no corporativa).
        /// </summary>
        private void JobPositionCreatebyCompany(Puesto jobPosition, List<Detalle_Psicometria> psychometrics, List<Detalle_Competencias> competences, string giro, string puesto, string nivel,
            bool withPPV, int companyID, int personID)
        {
            new ModelJobPositions().JobPositionCreate(jobPosition, psychometrics, competences, giro, puesto, nivel, withPPV, companyID, personID, false);
        }
    }
}

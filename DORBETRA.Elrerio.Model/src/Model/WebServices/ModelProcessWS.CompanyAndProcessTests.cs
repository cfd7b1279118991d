using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.WebServices;
using ModelIntermediateClasses;

namespace Model.WebServices
{
    public partial class ModelProcessWS : ModelBase
    {
        /// <summary>
        /// The tests a company can give: in the cloud those of its contracts, on premises those
        /// assigned to it.
        /// </summary>
        public List<IdCodeName> TestList(bool isCloud, int companyId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                IQueryable<int> tests = isCloud
                    ? from C in context.Contratos join CP in context.Contratos_Prueba on C.id_contrato equals CP.id_contrato where C.id_empresa == companyId select CP.id_prueba
                    : from EP in context.Empresa_Prueba where EP.id_empresa == companyId select EP.id_prueba;
                return (from P in context.Prueba
                        where tests.Contains(P.id_prueba)
                        select new IdCodeName { Id = P.id_prueba, Code = P.abreviatura, Name = P.nombre }).ToList();
            }
        }

        /// <summary>
        /// Gives the candidate's process the tests of its job position plus the extra ones asked for.
        /// </summary>
        private void UpdatePersonProcessTests(PyxoomDataContext context, ProcessCandidateInProc pc)
        {
            Puesto jobPosition = context.Puesto.Single(p => p.id_puesto == pc.JobPositionId);
            new ModelPsychometric().ProgramJobPositionTests(pc.CompanyId, pc.PersonId, pc.PersonProcessId, jobPosition, pc.TestIdsEx, pc.Retaked, pc.UseCleaverOp);
        }
    }
}

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelInterview : ModelBase
    {
        /// <summary>
        /// Scores an interview of a person process: the result of each competence from the
        /// evidence grades of its key elements, the final result with its color, and the
        /// process's interview indicators. isRecalculate redoes an interview already scored.
        /// </summary>
        public void CalculateInterviewResults(int interviewID, int personProcessID, int companyID, int vacancyID, bool isRecalculate)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.ExecuteProcedure("ElrerioUser.Resultado_Entrevista_Calculate_SP", "id_entrevista", interviewID, "id_persona_proceso", personProcessID,
                    "id_empresa", companyID, "id_vacante", vacancyID, "bit_recalcular", isRecalculate);
            }
        }
    }
}

namespace DORBETRA.Elrerio.Model.WebServices
{
    public partial class ModelMibelix : ModelBase
    {
        /// <summary>
        /// Gives the candidate's process the tests of its job position.
        /// </summary>
        private void UpdatePersonProcessTests(ElrerioDataContext context, int companyId, int personId, int personProcessId, Puesto jobPosition, int vacancyId, bool retaked)
        {
            new ModelPsychometric().ProgramJobPositionTests(companyId, personId, personProcessId, jobPosition, new int[0], retaked, false);
        }
    }
}

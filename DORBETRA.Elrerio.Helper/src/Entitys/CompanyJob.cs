/*
 * Pairs a company id with a job id; the only constructor requires both values.
 */
namespace DORBETRA.Elrerio.Helper.Entitys
{
    public class CompanyJob
    {
        public CompanyJob(int companyId, int jobId)
        {
            this.CompanyId = companyId;
            this.JobId = jobId;
        }
        public int CompanyId { get; set; }
        public int JobId { get; set; }
    } 
}

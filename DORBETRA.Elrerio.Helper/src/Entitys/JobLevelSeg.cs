/*
 * Links a job, by id and name, to an optional organizational level and segment.
 */
namespace DORBETRA.Elrerio.Helper.Entitys
{
    public class JobLevelSeg
    {
        public int idJob { get; set; }
        public string jobName { get; set; }
        public int? idLevel { get; set; }
        public int? idSeg { get; set; }
    }   
}

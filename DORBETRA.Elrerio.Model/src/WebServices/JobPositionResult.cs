/*
 * Shapes a web-service reply: a list of job positions, each with an id, code and name, plus a
 * ResponseWS status.
 */
using System.Collections.Generic;


namespace DORBETRA.Elrerio.Model.WebServices
{
    public class JobPosItem
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class JobPositionResult
    {
        public List<JobPosItem> JobPositions { get; set; }
        public ResponseWS Response { get; set; }
    }
}

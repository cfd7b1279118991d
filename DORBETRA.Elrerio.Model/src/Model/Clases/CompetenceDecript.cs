/*
 * Plain data holder pairing a numeric Id with Name and Descr text.
 */
using System.Web;

namespace Model.Clases
{
    public class CompetenceDecript
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Descr { get; set; }
    }
}

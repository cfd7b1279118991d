
/*
 * Describes one test within a person's exam; peso and completada are nullable, so null means no
 * value was given.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    public class PositionSel
    {
        public string abreviatura { get; set; }
        public long id_examen_persona { get; set; }
        public int id_prueba { get; set; }
        public decimal? peso { get; set; }
        public bool? completada { get; set; }
    }
}

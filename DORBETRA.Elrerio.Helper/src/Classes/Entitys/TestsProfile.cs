/*
 * Describes a test in a person's profile: name, ids, abbreviation and code name, retaken,
 * completed and bilingual flags. The interactive, cleaverOp and isAditional flags are nullable, so
 * an unknown state stays distinct from false.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class TestsProfile
    {
        public string nombre { get; set; }
        public int id_prueba { get; set; }
        public int id_examen_persona { get; set; }
        public string abreviatura { get; set; }
        public string CodeName { get; set; }
        public bool? interactive { get; set; }
        public bool retaked { get; set; }
        public bool completada { get; set; }
        public bool? cleaverOp { get; set; }

        public bool? isAditional { get; set; }

        public bool isBilingual { get; set; }
    }
}

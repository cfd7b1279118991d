/*
 * Carries one competence for a person, keyed by its variable id, with a flag saying whether it has
 * been evaluated.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
   public class CompetenceItem
    {
        public int IdVarComp { get; set; }
        public string Name { get; set; }
        public int PersonId { get; set; }
        public bool Evaluated{get; set; }

    }

}

/*
 * Pairs an integer status id with a status text and has no relations or behavior.
 */
using System.Data.SqlClient;




namespace DORBETRA.Elrerio.Helper.Models 
{
    public class Vacante_Persona_Estatus
    {
        public int Estatus_Id { get; set; }
        public string Estatus_Persona { get; set; }

        
    }
}

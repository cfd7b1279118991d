using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The signed-in user's own personal data (account settings page).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The person's identifier, names and mail, decrypted.
        /// </summary>
        public DataTable GetPersonalInformationUser(int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona.Where(p => p.id_persona == personID).ToList().Select(p => new
                {
                    p.id_persona,
                    identificador_personal = Decrypt(p.identificador_personal),
                    primer_nombre = Decrypt(p.primer_nombre),
                    segundo_nombre = Decrypt(p.segundo_nombre),
                    apellido_paterno = Decrypt(p.apellido_paterno),
                    apellido_materno = Decrypt(p.apellido_materno),
                    correo_electronico = Decrypt(p.correo_electronico)
                }).AsDataTable();
            }
        }

        /// <summary>
        /// Saves the person's identifier, names and mail (encrypted) and returns the person's id.
        /// companyID and languageID are the page's; isCandidate is the person's candidate flag.
        /// </summary>
        public int SavePersonalInformationUser(int personID, string personalIdentifier, string firstName, string middleName, string firstLastName,
                                               string secondLastName, string email, int companyID, int languageID, bool isCandidate)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Persona person = context.Persona.Single(p => p.id_persona == personID);
                person.identificador_personal = Encrypt(personalIdentifier);
                person.primer_nombre = Encrypt(firstName);
                person.segundo_nombre = Encrypt(middleName);
                person.apellido_paterno = Encrypt(firstLastName);
                person.apellido_materno = Encrypt(secondLastName);
                person.correo_electronico = Encrypt(email);
                person.bit_candidato = isCandidate;
                context.SubmitChanges();
                return person.id_persona;
            }
        }
    }
}

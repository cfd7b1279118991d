/*
 * Gathers what is needed to build a mail about a candidate: vacancy and observation, the
 * candidate's and the responsible person's names, recruiter, login credentials and address,
 * expiry, process, company, message, HTML template and an English flag. NameCandidateEmail derives
 * a short greeting name from the candidate's name fields.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class InfoMail
    {
        public int UserId { get; set; }
        public int id_vacante { get; set; }
        public string observacion { get; set; }
        public string puesto { get; set; }

        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string FirstLastName { get; set; }
        public string SecondLastName { get; set; }

        /// <summary>
        /// Takes the first space-separated word of the trimmed FirstName and FirstLastName,
        /// treating null as empty. For example, " Ana Maria" and "Lopez Diaz" give "Ana Lopez".
        /// When both are null or blank, the result is a single space, because the format still
        /// inserts its separator.
        /// </summary>
        public string NameCandidateEmail
        {
            get
            {
                var p1 = (FirstName ?? string.Empty).Trim().Split(' ')[0];
                var p2 = (FirstLastName ?? string.Empty).Trim().Split(' ')[0];
                return string.Format("{0} {1}", p1, p2);
            }
        }

        public string responsable { get; set; }

        public string respFirstName { get; set; }
        public string respSecondName { get; set; }
        public string respFirstLastName { get; set; }
        public string respSecondLastName { get; set; }

        public int id_reclutador { get; set; }
        public string identificador_personal { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        public string correo_electronico { get; set; }
        
        public string mainMessage { get; set; }
        public int dias_expiracion { get; set; }
        /// <summary>
        /// Nullable, so an absent expiry date stays distinct from a set one, while dias_expiracion
        /// as an int reads 0 when unset.
        /// </summary>
        public DateTime? fecha_expiracion { get; set; }
        public int personProcessId { get; set; }
        public bool hasInteractive { get; set; }

        public int CompanyId { get; set; }

        public string Message { get; set; }
        public string HtmlMailTemplate { get; set; }

        public bool isEnglish { get; set; }
    }
}

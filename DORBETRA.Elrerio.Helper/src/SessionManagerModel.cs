/*
 * Ends a user's open interactive session by clearing en_sesion on one matching row, using a new
 * Entities context for each call.
 */
using System.Linq;
using System.Web;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class SessionManagerModel : BaseModel
    {
        public static bool updateStatus(long UserId)
        {

            using (Entities context = new Entities())
            {

                // Only the first open row is cleared; any other open rows of the user stay true.
                var session = context.Sesion_Usuario_Interactive.Where(p => p.id_usuario == UserId && p.en_sesion == true).FirstOrDefault();

                if (session != null)
                {

                    session.en_sesion = false;
                    context.SaveChanges();
                }

            }

            // Returns true whether or not a row was found.
            return true;

        }
    }
}

/*
 * Saves a user and its person record through a LINQ to SQL data context, then rebuilds that user's
 * role row and notification subscriptions. UpdateUser creates new entities when the incoming id is
 * 0 and otherwise loads the stored rows. It submits once so the user has its id and saved person
 * data, then sets login and password from GenerateAccount and replaces the role row. Finally it
 * clears the subscriptions and re-adds one for every Tipo_Aviso unless the role's code is "CN".
 * GetRolIdByUserId reads a user's role id, and UpdateCompanyContract forwards its arguments to
 * UpdateUserContract.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Returns the saved user's id after up to four SubmitChanges calls, each committing the
        /// changes pending at that point.
        /// </summary>
        public int UpdateUser(Usuario currentUser, Usuario_Roles currentRol)
        {
            int result;
            using (var elrerioData = new ElrerioDataContext())
            {
                // SingleOrDefault returns null when no row matches and throws when more than one
                // does.
                var user = currentUser.id_usuario == 0 ? new Usuario() : elrerioData.Usuario.SingleOrDefault(u => u.id_usuario == currentUser.id_usuario);
                var person = currentUser.id_usuario == 0 ? new Persona() : elrerioData.Persona.SingleOrDefault(p => p.id_persona == currentUser.Persona.id_persona);
                var role = currentRol.id_usuario == 0 ? new Usuario_Roles() : elrerioData.Usuario_Roles.SingleOrDefault(r => r.id_usuario == currentUser.id_usuario);
                // Read before the person is attached, so a new user gives 0 here and an existing
                // user keeps its stored person key.
                int idPerson = user.id_persona;

                user.id_empresa = currentUser.id_empresa;
                user.fecha_actualizacion = currentUser.fecha_actualizacion;
                user.Persona = person;
                user.Persona.id_persona = idPerson;

                user.Persona.id_empresa = currentUser.Persona.id_empresa;
                user.Persona.identificador_personal = currentUser.Persona.identificador_personal;
                user.Persona.primer_nombre = currentUser.Persona.primer_nombre;
                user.Persona.segundo_nombre = currentUser.Persona.segundo_nombre;
                user.Persona.apellido_paterno = currentUser.Persona.apellido_paterno;
                user.Persona.apellido_materno = currentUser.Persona.apellido_materno;
                user.Persona.sexo = currentUser.Persona.sexo;
                user.Persona.correo_electronico = currentUser.Persona.correo_electronico;
                user.Persona.bit_autoriza = currentUser.Persona.bit_autoriza;
                user.Persona.bit_RH = currentUser.Persona.bit_RH;
                user.Persona.bit_candidato = false;

                // New users start active, while existing users keep their current flag.
                user.bit_activo = user.id_usuario == 0 || user.bit_activo;

                // Temporary values for the first submit, replaced once GenerateAccount has the
                // saved person.
                user.login = "@";
                user.password = "@";

                // Only new users are inserted and stamped, and the person is reached through the
                // user.Persona association.
                if (user.id_usuario == 0)
                {
                    user.Persona.fecha_registro = DateTime.Now;
                    elrerioData.Usuario.InsertOnSubmit(user);
                }

                elrerioData.SubmitChanges();

                // Element 0 becomes the login and element 1 the password, and both are saved by
                // the submit after the role change.
                var dataAccount = GenerateAccount(user.Persona);

                user.login = dataAccount[0];
                user.password = dataAccount[1];

                // An existing role row is deleted and a fresh one inserted rather than edited in
                // place.
                if (role.id_usuario == 0)
                    role.id_usuario = user.id_usuario;
                else
                {
                    elrerioData.Usuario_Roles.DeleteOnSubmit(role);
                    role = new Usuario_Roles();
                    role.id_usuario = user.id_usuario;
                }

                role.id_rol = currentRol.id_rol;
                elrerioData.Usuario_Roles.InsertOnSubmit(role);
                elrerioData.SubmitChanges();

                // Every existing subscription is removed first, so a "CN" role or an unknown role
                // leaves the user with none.
                var notifications = elrerioData.Usuario_Tipo_Aviso.Where(w => w.id_usuario == user.id_usuario).ToList();
                elrerioData.Usuario_Tipo_Aviso.DeleteAllOnSubmit(notifications);
                elrerioData.SubmitChanges();

                // The role must belong to the user's company, and a null result skips the
                // subscriptions entirely.
                var userRol = elrerioData.Rol.Where(x => x.id_rol == currentRol.id_rol && x.id_empresa == currentUser.id_empresa).SingleOrDefault();

                if (userRol != null)
                {
                    // If codigo is null, Equals throws a NullReferenceException.
                    if (!userRol.codigo.Equals("CN"))
                    {
                        var typesNotifications = new List<Usuario_Tipo_Aviso>();
                        var defaultNotifications = from TA in elrerioData.Tipo_Aviso
                                                   select new
                                                              {
                                                                  TA.id_tipo_aviso
                                                              };

                        foreach (var defaultNotification in defaultNotifications)
                        {
                            var userNotification = new Usuario_Tipo_Aviso();
                            userNotification.id_tipo_aviso = defaultNotification.id_tipo_aviso;
                            userNotification.id_usuario = user.id_usuario;
                            typesNotifications.Add(userNotification);
                        }

                        // An empty Tipo_Aviso table leaves the list empty, so nothing is inserted
                        // and no submit runs.
                        if (typesNotifications.Count() > 0)
                        {
                            elrerioData.Usuario_Tipo_Aviso.InsertAllOnSubmit(typesNotifications);
                            elrerioData.SubmitChanges();
                        }
                    }
                }

                result = user.id_usuario;

            }
            return result;
        }

        public int GetRolIdByUserId(int userId)
        {
            int rolId;

            using(var elrerioData = new ElrerioDataContext())
            {
                // If the user has no role row, FirstOrDefault yields null and reading id_rol
                // throws.
                rolId = elrerioData.Usuario_Roles.Where(f => f.id_usuario == userId).FirstOrDefault().id_rol;
            }

            return rolId;
        }

        public void UpdateCompanyContract(int companyID, int contractID, int rol, bool isCorp, int cantUser)
        {
            using (var md = new ElrerioDataContext())
            {
                UpdateUserContract(companyID, contractID, rol, isCorp, cantUser);
            }
        }
    }
}

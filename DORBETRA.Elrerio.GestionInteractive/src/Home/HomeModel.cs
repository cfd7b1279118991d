/*
 * Serves the interactive home pages with data from the Entities database context: company texts in
 * the user's language, the person's profile, linked documents, nationality and language links, and
 * the catalog lists behind the form dropdowns. Each public and internal method opens its own
 * context and disposes it before returning, while getLastUpdatePerson and the history writer work
 * inside the caller's context. Stored names, birth dates, document names and company texts are
 * encrypted, so reads go through Encryption.Decrypt and profile saves through Encryption.Encrypt.
 * Loading and saving the profile share two storage formats, the space-joined given names and the
 * pipe-joined address, so both sides must change together.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Home;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Home
{
    partial class HomeModel : BaseModel
    {
        #region Methods

        /// <summary>
        /// Returns the decrypted privacy notice for the company and language, picking the internal
        /// or the public notice from the process row whose id_persona_proceso equals processId.
        /// When no process row has that id, FirstOrDefault yields null and reading .Value throws
        /// InvalidOperationException, so the id must exist.
        /// </summary>
        internal string GetPrivacyTemplate(int companyId, int languageId, int processId)
        {
            string privacyText = string.Empty;
            using (Entities context = new Entities())
            {
                // A null bit_Interno counts as an external process, so the public privacy notice
                // is chosen.
                bool isInternalDocument = context.Persona_Proceso.Where(pp => pp.id_persona_proceso == processId).Select(pp => pp.bit_Interno == default(bool?) ? false : pp.bit_Interno).FirstOrDefault().Value;

                #region Optimizacion

                // Internal processes read the internal privacy notice text of the company, and all
                // others read the general notice. Both branches must keep the same join shape so
                // that the result can be decrypted the same way.
                if (isInternalDocument)
                {
                    // SingleOrDefault throws if the company has more than one text row for this
                    // language. Keep one row per company and language.
                    privacyText = context.EmpresaTextosInteractive
                    .Join(context.Texto_idioma, eti => eti.id_texto_avisoInternoPrivacidad, ti => ti.id_texto, (eti, ti) => new { eti, ti })
                    .Where(h => h.eti.id_empresa == companyId && h.ti.id_idioma == languageId)
                    .Select(h => h.ti.texto).SingleOrDefault();
                }
                else
                {
                    privacyText = context.EmpresaTextosInteractive
                    .Join(context.Texto_idioma, eti => eti.id_texto_avisoPrivacidad, ti => ti.id_texto, (eti, ti) => new { eti, ti })
                    .Where(h => h.eti.id_empresa == companyId && h.ti.id_idioma == languageId)
                    .Select(h => h.ti.texto).SingleOrDefault();
                }

                #endregion

            }
            // Stored texts are encrypted, so every text getter decrypts before it returns.
            return Encryption.Decrypt(privacyText);
        }
        /// <summary>
        /// Returns the decrypted welcome title for the company in the given language; only text
        /// rows in languageId survive the join.
        /// </summary>
        internal string GetTitleWelcomeMsg(int companyId, int languageId)
        {
            string privacyText = string.Empty;
            using (Entities context = new Entities())
            {
                #region Optimizacion

                // This is the same lookup as the privacy notice, keyed by the welcome title text
                // id.
                privacyText = context.EmpresaTextosInteractive
                    .Join(context.Texto_idioma, eti => eti.id_texto_bienvenida, ti => ti.id_texto, (eti, ti) => new { eti, ti })
                    .Where(h => h.eti.id_empresa == companyId && h.ti.id_idioma == languageId)
                    .Select(h => h.ti.texto).SingleOrDefault();
                #endregion
            }
            return Encryption.Decrypt(privacyText);
        }
        /// <summary>
        /// Returns the decrypted welcome instructions for the company in the given language, with
        /// the same company text lookup as GetTitleWelcomeMsg.
        /// </summary>
        internal string GetInteractiveInstructionsWelcome(int companyId, int languageId)
        {
            string privacyText = string.Empty;
            using (Entities context = new Entities())
            {
                #region Optimizacion

                // This is the same lookup as the privacy notice, keyed by the welcome instructions
                // text id.
                privacyText = context.EmpresaTextosInteractive
                    .Join(context.Texto_idioma, eti => eti.id_texto_instrBienvenida, ti => ti.id_texto, (eti, ti) => new { eti, ti })
                    .Where(h => h.eti.id_empresa == companyId && h.ti.id_idioma == languageId)
                    .Select(h => h.ti.texto).SingleOrDefault();
                #endregion
            }
            return Encryption.Decrypt(privacyText);
        }
        /// <summary>
        /// Loads the person linked to the user and turns the stored encrypted, pipe-joined values
        /// into the separate fields the profile form uses. It also fills the derived values: age,
        /// location labels, first nationality and last update date.
        /// </summary>
        internal PersonalInformation getDataInfPersona(int iduser, int languageId)
        {
            PersonalInformation inf = new PersonalInformation();
            // An empty array takes the place of a missing photo, so the form receives a non-null
            // fotografia.
            byte[] photo = new byte[] { };
            using (Entities context = new Entities())
            {
                // Projects straight into PersonalInformation so only these columns are read, and
                // the encrypted fields stay encrypted until decrypted further down. isFemale is
                // true for any stored sexo other than null or "M". When the user has no person
                // row, inf is null and the first field access afterwards throws
                // NullReferenceException.
                inf = context.Persona.Join(context.Usuario, p => p.id_persona, u => u.id_persona, (p, u) => new { p, u })
                     .Where(h => h.u.id_usuario == iduser)
                     .Select(con => new PersonalInformation
                     {
                         id_persona = con.p.id_persona,
                         numeroInstitucion = con.p.id_universidad,
                         numerociudadnacimiento = con.p.id_ciudad_nacimiento,
                         numeroestadocivil = con.p.id_estado_civil,
                         numerociudadActual = con.p.id_ciudad_actual,
                         numeroescolaridad = con.p.id_escolaridad,
                         numeroProfesion = con.p.id_titulo_profesional,
                         numeroCiudadInstituto = con.p.id_ciudad_institucion,
                         primer_nombre = con.p.primer_nombre,
                         segundo_nombre = con.p.segundo_nombre,
                         apellido_paterno = con.p.apellido_paterno,
                         apellido_materno = con.p.apellido_materno,
                         isFemale = con.p.sexo == null || con.p.sexo == "M" ? false : true,
                         correo_electronico = con.p.correo_electronico,
                         fecha_nacimientoString = con.p.fecha_nacimiento,
                         ultimo_puesto = con.p.ultimo_puesto,
                         ultima_empresa = con.p.ultima_empresa,
                         domicilio_actual = con.p.domicilio_actual,
                         telefono_movil = con.p.telefono_movil,
                         telefono_particular = con.p.telefono_particular,
                         facebook = con.p.facebook,
                         twitter = con.p.twitter,
                         fotografia = con.p.fotografia == null ? photo : con.p.fotografia,
                         NombreDelCurriculum = con.p.nombre_archivo,
                     }).FirstOrDefault();

                // A null address becomes empty so that the Split on '|' below always has a string
                // to work on.
                inf.domicilio_actual = inf.domicilio_actual == null ? string.Empty : inf.domicilio_actual;
                #region 'Ampliacion para 2 apellidos

                // Both given names are saved together in primer_nombre, joined by a space when the
                // profile is saved, so they are split apart here. The first token becomes the
                // first name and the rest become the second name, for example "Ana Maria Luisa"
                // gives "Ana" and "Maria Luisa".
                string nombre = Encryption.Decrypt(inf.primer_nombre);
                // Splitting on single spaces means a doubled space yields an empty token that
                // lands inside the second name, for example "Ana  Maria" gives three tokens and a
                // second name of " Maria".
                string[] Nombressplit = nombre.Split(' ');
                if (Nombressplit.Length > 2)
                {
                    inf.primer_nombre = Nombressplit[0];
                    string s_nombre = Nombressplit[1];
                    for (int i = 2; i < Nombressplit.Length; i++)
                    {
                        s_nombre = s_nombre + " " + Nombressplit[i];
                    }
                    inf.segundo_nombre = s_nombre;
                }
                else if (Nombressplit.Length == 2)
                {
                    inf.primer_nombre = Nombressplit[0];
                    inf.segundo_nombre = Nombressplit[1];
                }
                else
                {
                    // A single token, including an empty decrypted name, which splits into one
                    // empty string, leaves the second name empty.
                    inf.primer_nombre = Nombressplit[0];
                    inf.segundo_nombre = string.Empty;
                }
                inf.apellido_paterno = Encryption.Decrypt(inf.apellido_paterno);
                // The maternal surname is optional, so an empty stored value stays empty instead
                // of being passed to Decrypt.
                inf.apellido_materno = string.IsNullOrEmpty(inf.apellido_materno) ? string.Empty : Encryption.Decrypt(inf.apellido_materno);
                #endregion

                // Only the first loaded nationality is put on the form, even when the person has
                // several.
                Persona person = context.Persona.Single(f => f.id_persona == inf.id_persona);
                // The nationality collection is loaded explicitly on this tracked Persona, because
                // the projection into PersonalInformation does not include it.
                context.Entry(person).Collection(f => f.Nacionalidad).Load();
                if (person.Nacionalidad.Count > 0)
                {
                    // No ordering is applied, so the first row in load order wins. With no
                    // nationalities loaded, numeroNacionalidad keeps its default.
                    inf.numeroNacionalidad = person.Nacionalidad.FirstOrDefault().Id_Nacionalidad;
                }

                // The address is stored as "street|number|district|postal code", the same order
                // GuardarInformacionPersona writes it in. Missing trailing parts leave their
                // fields unset.
                string[] Domosplit = inf.domicilio_actual.Split('|');
                // Parts after the fourth are ignored. For example "Reforma|120|Centro|" gives
                // calle "Reforma", numero_domicilio "120", colonia "Centro" and codigo_postal "0".
                // An empty stored address splits into one empty part, so calle becomes empty and
                // the other three fields stay unset.
                for (int a = 0; a < Domosplit.Count(); a++)
                {
                    if (a == 0)
                    {
                        inf.calle = Domosplit[a];
                    }
                    else if (a == 1)
                    {
                        inf.numero_domicilio = Domosplit[a];
                    }
                    else if (a == 2)
                    {
                        inf.colonia = Domosplit[a];
                    }
                    else if (a == 3)
                    {
                        // An empty postal code part becomes "0".
                        string cadena = "0";
                        if (Domosplit[a] == string.Empty)
                        {
                            cadena = "0";
                        }
                        else
                        {
                            cadena = Domosplit[a];
                        }
                        inf.codigo_postal = cadena;
                    }
                }

                // An empty stored date stays empty, and ParseExact then throws FormatException, so
                // a person without a birth date cannot be loaded.
                inf.fecha_nacimientoString = !string.IsNullOrEmpty(inf.fecha_nacimientoString) ? Encryption.Decrypt(inf.fecha_nacimientoString) : string.Empty;

                // The birth date string must parse as dd/MM/yyyy, or ParseExact throws and the
                // whole load fails.
                DateTime fechanacimiento = DateTime.ParseExact(inf.fecha_nacimientoString, "dd/MM/yyyy", null);
                // The age is measured against the server's current local date.
                inf.edad = GetAge(fechanacimiento);

                //obtener labels del cities
                inf.lblUbicacionLugarNacimiento = getstringLabelUbicacion(inf.numerociudadnacimiento, context);
                inf.lblUbicacionDomicilioActual = getstringLabelUbicacion(inf.numerociudadActual, context);
                inf.lblUbicacionEstudios = getstringLabelUbicacion(inf.numeroCiudadInstituto, context);
                #region Inf Docs

                // The last update date is the registration date of the first process row found for
                // the person, written in the short date format of the current culture.
                inf.lastUpdateDoc = getLastUpdatePerson(inf.id_persona, context);

                #endregion
            }
            return inf;
        }

        /// <summary>
        /// Runs inside the caller's context. Without an OrderBy the chosen row depends on the
        /// database, and a person with no process rows gets the default DateTime from
        /// FirstOrDefault, which is then formatted as a date instead of being left empty.
        /// </summary>
        private string getLastUpdatePerson(int idPersona, Entities context)
        {
            string fecha = "";

            fecha = context.Persona_Proceso.Where(p => p.id_persona == idPersona)
                .Select(p => p.fecha_registro)
                .FirstOrDefault().ToShortDateString();

            return fecha;
        }

        /// <summary>
        /// Marks as inactive the first matching document of this type for the person. Only
        /// bit_activo is flagged as changed, so SaveChanges writes only that column.
        /// </summary>
        public void ActualizaDocumentoVinculadosSimilaresAEstatusInactivo(int idPersona, int idDocumentoVinculado)
        {
            using (Entities context = new Entities())
            {
                // Other rows of the same type keep their current bit_activo;
                // GrabarDocumentoVinculado is the method that deactivates every earlier row. When
                // no row matches, nothing is written.
                Documento_Vinculado_Persona dp = context.Documento_Vinculado_Persona.Where(dvp => dvp.id_persona == idPersona && dvp.id_documento_vinculado == idDocumentoVinculado)
                                                                                  .FirstOrDefault();

                if (dp != null)
                {
                    dp.bit_activo = false;
                    // The row was loaded by this context and is already tracked, so Attach keeps
                    // it attached and the entry can flag just the one property.
                    context.Documento_Vinculado_Persona.Attach(dp);
                    var documentEntry = context.Entry(dp);
                    documentEntry.Property(e => e.bit_activo).IsModified = true;
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Adds a new active document row and returns the id the database assigned to it, which is
        /// only available after SaveChanges.
        /// </summary>
        public int AgregaDocumentoVinculadoPersona(int idPersona, int idDocumentoVinculado, DateTime? fechavigencia, string nombreArchivo, byte[] archivobinario)
        {
            int cons;

            Documento_Vinculado_Persona newDocVinPersona;

            using (Entities context = new Entities())
            {
                // The new row is active no matter how many earlier rows of the same type exist,
                // and fecha_registro takes the server's local time.
                newDocVinPersona = new Documento_Vinculado_Persona()
                {
                    id_persona = idPersona,
                    id_documento_vinculado = idDocumentoVinculado,
                    fecha_registro = DateTime.Now,
                    fecha_vigencia = fechavigencia,
                    nombre_archivo = nombreArchivo,
                    archivo_binario = archivobinario,
                    bit_activo = true
                };

                context.Documento_Vinculado_Persona.Add(newDocVinPersona);
                context.SaveChanges();
                cons = newDocVinPersona.id_documento;
            }
            return cons;

        }
        /// <summary>
        /// The document is matched on both person and document id, so an id that belongs to another
        /// person finds nothing. In that case Remove gets null, the exception is caught, and
        /// IsSuccess is false with the exception message.
        /// </summary>
        public ResponseMessage EliminarDocumentoVinculadoPersona(int idPersona, int idDocumentoVinculadoPersona)
        {
            // The response starts as success with an empty message and only switches to failure
            // inside the catch, so a delete that throws never reaches the caller as an exception.
            ResponseMessage rm = new ResponseMessage(true, string.Empty);
            try
            {
                using (Entities context = new Entities())
                {
                    // idDocumentoVinculadoPersona is compared with id_documento, the id of the
                    // uploaded row, not with id_documento_vinculado, which identifies the document
                    // type.
                    Documento_Vinculado_Persona dvp = context.Documento_Vinculado_Persona.Where(dvp1 => dvp1.id_persona == idPersona && dvp1.id_documento == idDocumentoVinculadoPersona)
                                                                                        .FirstOrDefault();

                    context.Documento_Vinculado_Persona.Remove(dvp);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                rm.IsSuccess = false;
                rm.Msg = ex.Message;
            }
            return rm;
        }

        //calculo de la edad
        private int GetAge(DateTime birthDay)
        {
            // Counts whole years between birthDay and today's local date. monthOfBirth holds the
            // day of the month and dayOfBirth holds the month, so the checks compare dayOfBirth
            // with currentMonth and monthOfBirth with dayCurrent. Example: born 15/03/1990 and
            // today 10/03/2024, the difference is 34, the months match and 10 is below 15, so the
            // result is 33.
            int returnAge = 0;
            int ageDifference = 0;

            int monthOfBirth = birthDay.Day;
            int dayOfBirth = birthDay.Month;
            int yearOfBirth = birthDay.Year;

            int dayCurrent = DateTime.Now.Day;
            int currentMonth = DateTime.Now.Month;
            int currentYear = DateTime.Now.Year;

            ageDifference = currentYear - yearOfBirth;
            returnAge = ageDifference;

            // A birthday today keeps the full difference, a later birth month subtracts one year,
            // and the same month with today's day before the birth day also subtracts one; every
            // other case keeps the difference.
            if (dayOfBirth == currentMonth && monthOfBirth == dayCurrent)
            {
                returnAge = ageDifference;
            }
            else if (dayOfBirth > currentMonth)
            {
                returnAge = returnAge - 1;
            }
            else if (yearOfBirth < DateTime.Now.Year && dayOfBirth == currentMonth && dayCurrent < monthOfBirth)
            {
                returnAge = returnAge - 1;
            }
            else
            {
                returnAge = ageDifference;
            }
            return returnAge;
        }
        //Regresa un lista con los estados civiles de la tabla estado civil
        public List<SelectListItem> CivilStatusList(int languageId, int idEstadoCivil)
        {
            // Every civil status with a text in languageId is returned, marked Selected when its
            // id equals idEstadoCivil. Statuses without a text in that language are dropped by the
            // inner join, and no ordering is applied.
            List<SelectListItem> sli = new List<SelectListItem>();
            using (Entities context = new Entities())
            {
                #region Optimizacion

                sli = context.Estado_Civil
                    .Join(context.Texto_idioma, ec => ec.id_texto_descripcion, ti => ti.id_texto, (ec, ti) => new { ec, ti })
                    .Where(h => h.ti.id_idioma == languageId)
                    .Select(h => new SelectListItem() { Value = h.ec.id_estado_civil.ToString(), Text = h.ti.texto, Selected = idEstadoCivil == h.ec.id_estado_civil }).ToList();

                #endregion
            }
            return sli;
        }
        //Regresa un lista con el catalogo de paises de la tabla paises
        public List<SelectListItem> CountryList(int languageId)
        {
            using (Entities context = new Entities())
            {
                #region Optimizacion

                // Countries with no text row in languageId are left out by the inner join, and no
                // item is preselected.
                List<SelectListItem> sli = context.Pais
                    .Join(context.Texto_idioma, p => p.id_texto, ti => ti.id_texto, (p, ti) => new { p, ti }).Where(h => h.ti.id_idioma == languageId)
                    .Select(h => new SelectListItem() { Value = h.p.id_pais.ToString(), Text = h.ti.texto })
                    .ToList();
                #endregion
                return sli;
            }
        }
        //Regresa una lista de estados en base al pais
        public List<SelectListItem> StateList(int languageId, int idPais)
        {
            using (Entities context = new Entities())
            {
                #region Optimizacion

                // An idPais below 1 disables the country filter, so idPais 0 lists every state
                // that has a text in languageId.
                List<SelectListItem> sli = context.Estado
                    .Join(context.Texto_idioma, e => e.id_texto, ti => ti.id_texto, (e, ti) => new { e, ti })
                    .Where(h => (idPais < 1 || h.e.id_pais == idPais) && h.ti.id_idioma == languageId)
                    .Select(h => new SelectListItem() { Value = h.e.id_estado.ToString(), Text = h.ti.texto }).ToList();
                #endregion

                return sli;
            }
        }
        //Regresa una lista de ciudades en base al estado
        public List<SelectListItem> CityList(int languageId, int idEstado, int idCiudad)
        {
            using (Entities context = new Entities())
            {
                #region Optimizacion

                // An idEstado below 1 lists every city with a text in languageId. The item whose
                // id equals idCiudad is marked Selected.
                List<SelectListItem> sli = context.Ciudad
                    .Join(context.Texto_idioma, c => c.id_texto, ti => ti.id_texto, (c, ti) => new { c, ti })
                    .Where(h => (idEstado < 1 || h.c.id_estado == idEstado) && h.ti.id_idioma == languageId)
                    .Select(h => new SelectListItem() { Value = h.c.id_ciudad.ToString(), Text = h.ti.texto, Selected = h.c.id_ciudad == idCiudad }).ToList();
                #endregion

                return sli;
            }
        }

        //Regresa una lista de nacionalidades
        public List<genericDropDown> ListaNacionalidades(int languageId, int? Nationality)
        {
            using (Entities context = new Entities())
            {
                #region Optimizacion

                // Sorted by the translated name. selected holds the string "Selected" for the
                // matching id and an empty string otherwise, including when Nationality is null,
                // so the view receives a string, not a bool.
                var linq = context.Nacionalidad
                    .Join(context.Texto_idioma, n => n.id_texto_nacionalidad, ti => ti.id_texto, (n, ti) => new { n, ti })
                    .Where(h => h.ti.id_idioma == languageId)
                    .OrderBy(h => h.ti.texto)
                    .Select(h => new genericDropDown
                    {
                        id = h.n.Id_Nacionalidad,
                        value = h.ti.texto,
                        selected = Nationality != null ? (h.n.Id_Nacionalidad == Nationality.Value ? "Selected" : string.Empty) : string.Empty
                    }).ToList();
                #endregion

                return linq;
            }
        }
        //Regresa una lista de idioma
        public List<SelectListItem> ListaIdiomas(int languageId)
        {
            using (Entities context = new Entities())
            {

                // The SelectMany over a filtered Texto_idioma works as an inner join: a language
                // with no text row in languageId is dropped, and e.nombre is used only when that
                // row exists but its texto is null. The list is ordered by the shown text.
                var linq = context.Idioma_Catalogo.SelectMany(e => context.Texto_idioma.Where(f => f.id_texto == e.id_texto && f.id_idioma == languageId), (e, ti) => new SelectListItem { Value = e.id_idioma.ToString(), Text = ti.texto ?? e.nombre }).OrderBy(m => m.Text);

                return linq.ToList();
            }
        }

        //Regresa una lista de las carreras que se tengan de manera interna, si se encuentra una coincidencia se activa en la vista el selected
        public List<genericDropDown> ListaCarreras(int? idCarrera)
        {
            List<genericDropDown> carreralist = new List<genericDropDown>();

            // The id 0 entry labelled LngPyxoomInt.TextOtra stays at the top, ahead of the sorted
            // careers, because it is added before the query results.
            carreralist.Add(new genericDropDown() { id = 0, value = LngPyxoomInt.TextOtra, selected = string.Empty });

            using (Entities context = new Entities())
            {
                // Career descriptions are shown as stored, with no translation or decryption;
                // idCarrera sets selected the same way as in ListaNacionalidades.
                var query = context.Carreras
                    .Select(e => new DORBETRA.Elrerio.GestionInteractive.Classes.Home.genericDropDown
                    {
                        id = e.id_carrera,
                        value = e.descripcion,
                        selected = idCarrera != null ? (e.id_carrera == idCarrera.Value ? "Selected" : string.Empty) : string.Empty
                    });

                var lst = query.OrderBy(m => m.value).ToList();

                carreralist.AddRange(lst);

                return carreralist;
            }
        }
        // retorna una lista de las escolaridades de acuerdo a un idioma.
        public List<genericDropDown> listaEscolaridades(int? id_escolaridad, int id_idioma)
        {
            List<genericDropDown> escolaridadeslist = new List<genericDropDown>();

            // The id 0 placeholder goes first. Unlike the careers and universities lists, the
            // school levels after it are not sorted.
            escolaridadeslist.Add(new genericDropDown() { id = 0, value = LngPyxoomInt.TextSeleccione, selected = string.Empty });

            using (Entities context = new Entities())
            {
                // Only school levels with a text row in id_idioma are returned; when that row's
                // texto is null, e.id_texto is shown instead.
                var query = context.Escolaridad.SelectMany(e => context.Texto_idioma.Where(f => f.id_texto == e.id_texto_esc && f.id_idioma == id_idioma), (e, ti) => new DORBETRA.Elrerio.GestionInteractive.Classes.Home.genericDropDown
                {
                    id = e.id_escolaridad,
                    value = ti.texto ?? e.id_texto,
                    selected = id_escolaridad != null ? (e.id_escolaridad == id_escolaridad.Value ? "Selected" : string.Empty) : string.Empty
                });

                var lst = query.ToList();

                escolaridadeslist.AddRange(lst);

                return escolaridadeslist;
            }
        }
        //Retorna una lista de las universidades del sistema
        public List<genericDropDown> listaUniversidades(int? id_universidad)
        {
            List<genericDropDown> universidadlist = new List<genericDropDown>();

            universidadlist.Add(new genericDropDown() { id = 0, value = LngPyxoomInt.TextOtra, selected = string.Empty });

            using (Entities context = new Entities())
            {
                // Grouping by nombre_universidad collapses rows that share a name into one item,
                // whose id is the first id the group returns. For example two rows with the same
                // name and ids 4 and 9 give one item with one of those ids, and passing the other
                // id as id_universidad then marks nothing Selected.
                var query = context.Universidades.GroupBy(est => est.nombre_universidad, (est) => new { est })
                    .Select(g => new DORBETRA.Elrerio.GestionInteractive.Classes.Home.genericDropDown
                    {
                        id = g.Select(p => p.est).FirstOrDefault().id_universidad,
                        value = g.Key,
                        selected = id_universidad != null ? (g.Select(p => p.est).FirstOrDefault().id_universidad == id_universidad.Value ? "Selected" : string.Empty) : string.Empty
                    });

                var lst = query.OrderBy(m => m.value).ToList();

                universidadlist.AddRange(lst);

                return universidadlist;
            }
        }



        //----------------------------------------------
        //Documentos INT
        //----------------------------------------------

        public List<Documento_Vinculado> ListaDocsVinculados(int userId)
        {
            List<Documento_Vinculado> User_List = new List<Documento_Vinculado>();

            using (Entities context = new Entities())
            {
                // An unknown user yields the default personId of 0, which is then used as the
                // person filter for uploads.
                int personId = context.Usuario.Where(f => f.id_usuario == userId).Select(f => f.id_persona).FirstOrDefault();

                User_List = new List<Documento_Vinculado>();
                // The id 0 placeholder heads the list so the dropdown opens on a prompt rather
                // than a real document.
                User_List.Add(new Documento_Vinculado() { id_documento_vinculado = 0, nombre_documento = LngPyxoomInt.TextSeleccione, bit_vigencia = false });

                // This is a left join to the person's uploads. The rows with no upload (a null id
                // on the joined side) are the ones kept.
                var query = context.Documento_Vinculado
                                .SelectMany(dv => dv.Documento_Vinculado_Persona.Where(f => f.id_documento_vinculado == dv.id_documento_vinculado && f.id_persona == personId).DefaultIfEmpty(),
                                                    (dv, dvp) => new { dv, dvp })
                                .Where(h => h.dv.bit_interactive == true && (h.dvp.id_documento_vinculado == null))
                                .Select(h => h.dv).ToList()
                                .Select(dv => new Documento_Vinculado
                                {
                                    id_documento_vinculado = dv.id_documento_vinculado,
                                    nombre_documento = Encryption.Decrypt(dv.nombre_documento),
                                    bit_vigencia = !dv.bit_vigencia.HasValue ? false : dv.bit_vigencia,
                                    nombre_plantilla = dv.plantilla == null || dv.plantilla.Length <= 0 ? string.Empty : dv.nombre_plantilla
                                }).ToList();


                // The decrypted name, a bit_vigencia defaulted to false and an empty
                // nombre_plantilla when no template bytes are stored are all computed in memory
                // after the first ToList, because Encryption.Decrypt has no SQL translation and
                // Entity Framework does not allow building the Documento_Vinculado entity type
                // inside a LINQ to Entities projection.
                User_List.AddRange(query);

                return User_List;
            }
        }

        //----------------------------------------------
        //Parte de evaluaciones
        //----------------------------------------------
        public List<Idioma_Evaluaciones> getEvaluacionesIdioma(int idIdioma)
        {
            using (Entities context = new Entities())
            {
                List<Idioma_Evaluaciones> eva_list = new List<Idioma_Evaluaciones>();
                // The id 0 entry labelled LngPyxoomInt.TextTodos comes first as the option for all
                // evaluations.
                eva_list.Add(new Idioma_Evaluaciones() { id_evaluacion = 0, descripcion = LngPyxoomInt.TextTodos });

                // The rows are loaded with ToList before the projection, because Entity Framework
                // refuses to construct the Idioma_Evaluaciones entity type inside a LINQ to
                // Entities query; the copies made afterwards are not tracked by the context.
                var query = context.Idioma_Evaluaciones.Where(e => e.id_idioma == idIdioma).ToList()
                    .Select(p => new Idioma_Evaluaciones { id_evaluacion = p.id_evaluacion, descripcion = p.descripcion })
                    .ToList();

                eva_list.AddRange(query);

                return eva_list;
            }
        }
        #region Metodo historico Nacionalidades

        //Lista de nacionalidades de la persona del usuario, de acuerdo al id del idioma seleccionado
        public static List<SelectListItem> GetNationalitiesByUser(int idusuario, int languageId)
        {
            List<SelectListItem> sli = new List<SelectListItem>();
            using (Entities context = new Entities())
            {
                // An unknown user makes query null and the Entry call then throws, so the user
                // must have a person row.
                var query = context.Persona.Join(context.Usuario
                , p => p.id_persona
                , u => u.id_persona
                , (p, u) => new { p, u })
                .Where(h => h.u.id_usuario == idusuario)
                .Select(h => h.p).FirstOrDefault();

                context.Entry(query).Collection(e => e.Nacionalidad).Load();

                // Nacionalidad is the loaded in-memory collection, so this Join runs in memory and
                // enumerates Texto_idioma from the database to match the texts. Nationalities with
                // no text in languageId are left out.
                sli = query.Nacionalidad.Distinct().Join(context.Texto_idioma, n => n.id_texto_nacionalidad, ti => ti.id_texto, (n, ti) => new { n, ti })
                                    .Where(a => a.ti.id_idioma == languageId)
                                    .Select(a => new SelectListItem() { Value = a.n.Id_Nacionalidad.ToString(), Text = a.ti.texto }).ToList();
            }
            return sli;
        }
        //Busca los datos de la persona del usuario
        public Persona persona(int idusuario)
        {
            using (Entities context = new Entities())
            {
                // Returns null when the user has no person row. The context that loaded the entity
                // is disposed on return.
                return context.Persona.Join(context.Usuario
                    , p => p.id_persona
                    , u => u.id_persona
                    , (p, u) => new { p, u })
                    .Where(h => h.u.id_usuario == idusuario)
                    .Select(h => h.p).FirstOrDefault();
            }
        }
        //Borra todas las nacionalidades de la persona
        public void BorrrarTodaRelacionNacionalidadPerson(Persona persona)
        {
            using (Entities context = new Entities())
            {
                // Only persona.id_persona is read from the argument, and the person is reloaded in
                // this context. An unknown id gives null from SingleOrDefault, which makes the
                // Entry call throw.
                Persona per = context.Persona.SingleOrDefault(f => f.id_persona == persona.id_persona);
                context.Entry(per).Collection(f => f.Nacionalidad).Load();
                // Clearing the loaded collection and saving removes the person's nationality
                // links, while the nationality rows themselves stay in place.
                per.Nacionalidad.Clear();
                context.SaveChanges();
            }
        }
        //Guarda en Person_Nacionality la relacion con la persona y con la nacionalidad
        public void GuardaRelacionNacionalidadPerson(Persona persona, int idNacionalidad)
        {
            using (Entities context = new Entities())
            {
                // The insert goes through a separate SqlConnection built from the context's
                // connection string, outside the context's change tracking, so this context never
                // sees the new link.
                string connectionString = context.Database.Connection.ConnectionString;
                SqlConnection connection = new SqlConnection();
                SqlCommand command = new SqlCommand();

                connection.ConnectionString = connectionString;
                command.Connection = connection;
                try
                {
                    connection.Open();
                    // The values are sent as parameters. Any exception raised while opening or
                    // inserting is caught and discarded, so the method returns normally even when
                    // no row was written, and finally closes the connection either way.
                    command.CommandText = @"Insert into PyxoomUser.Persona_Nacionalidad(id_persona,id_nacionalidad )
                                         values( @id_persona,@id_nacionalidad ) ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_persona", persona.id_persona);
                    command.Parameters.AddWithValue("@id_nacionalidad", idNacionalidad);
                    command.ExecuteNonQuery();
                }
                catch (Exception)
                {

                }
                finally
                {
                    connection.Close();
                }
            }
        }
        #endregion
        #region Metodos HistoricoIdiomaPersona

        //guarda en la tabla idioma persona la relacion con el idioma seleccionado en la interfaz (interactiva)

        public void GuardarHistoricoIdiomaPersona(Idioma_Persona h)
        {
            using (Entities context = new Entities())
            {
                // Removing the person's earlier row for the same language before adding leaves a
                // single row per person and language after this call. The removal is saved first,
                // in its own SaveChanges.
                var query = context.Idioma_Persona.Where(p => p.id_idioma == h.id_idioma && p.id_persona == h.id_persona);

                context.Idioma_Persona.RemoveRange(query);

                context.SaveChanges();

                // A new entity is built from the values of h, so h itself is never added to the
                // context.
                context.Idioma_Persona.Add(new Idioma_Persona
                {
                    id_idioma = h.id_idioma,
                    EsNativo = h.EsNativo,
                    EsPorcentaje = h.EsPorcentaje,
                    id_evaluacion = h.id_evaluacion,
                    id_persona = h.id_persona,
                    Idioma_Catalogo = h.Idioma_Catalogo,
                    puntaje = h.puntaje
                });
                context.SaveChanges();
            }

        }
        //borra todos los registros de la tabla idioma_persona de acuerdo al id de la persona
        public void DeleteAllLanguagesPersona(int idPersona)
        {
            using (Entities context = new Entities())
            {
                // Removes every language row of the person in one SaveChanges; a person with none
                // leaves the table unchanged.
                var query = context.Idioma_Persona.Where(p => p.id_persona == idPersona);

                context.Idioma_Persona.RemoveRange(query);

                context.SaveChanges();
            }
        }
        #endregion
        //obtiene el texto de acuerdo a un id de texto principal
        private string gettextIdiomada(int idtexto)
        {
            using (Entities context = new Entities())
            {
                // No language filter is applied, so when the text exists in several languages the
                // first row returned wins, and null comes back when the id has no text. The text
                // is returned as stored, without Decrypt.
                string texto = context.Texto_idioma.Where(t => t.id_texto == idtexto)
                                                 .Select(t => t.texto)
                                                 .FirstOrDefault();

                return texto;
            }
        }
        //guarda la informacion de persona
        public ResponseMessage GuardarInformacionPersona(PersonalInformation modelpersona,
            int userid, string SQLKeyCode)
        {
            // The result defaults to the success message. Any exception inside the try replaces it
            // with LngPyxoomInt.MsgNoDataSave and is logged, so callers learn of failures only
            // through IsSuccess and Msg.
            ResponseMessage msg = new ResponseMessage(true, LngPyxoomInt.HomePersSaveInformationMessage);
            try
            {
                using (Entities context = new Entities())
                {
                    // When the user has no person row, p is null and the next assignment throws,
                    // which the catch turns into the failure message.
                    Persona p = context.Persona.Join(context.Usuario, per => per.id_persona, u => u.id_persona, (per, u) => new { per, u })
                        .Where(h => h.u.id_usuario == userid).Select(h => h.per).FirstOrDefault();

                    // A value of 0 or null from the form keeps the id already stored. See
                    // validaentero.
                    p.id_ciudad_nacimiento = validaentero(modelpersona.numerociudadnacimiento, p.id_ciudad_nacimiento, true);
                    p.id_estado_civil = validaentero(modelpersona.numeroestadocivil, p.id_estado_civil, true);
                    p.id_ciudad_actual = validaentero(modelpersona.numerociudadActual, p.id_ciudad_actual, true);
                    p.id_escolaridad = validaentero(modelpersona.numeroescolaridad, p.id_escolaridad, true);
                    p.id_titulo_profesional = validaentero(modelpersona.numeroProfesion, p.id_titulo_profesional, true);
                    p.id_ciudad_institucion = validaentero(modelpersona.numeroCiudadInstituto, p.id_ciudad_institucion, true);

                    // Both given names are stored together in primer_nombre, which is the format
                    // getDataInfPersona splits apart.
                    if (string.IsNullOrEmpty(modelpersona.segundo_nombre))
                    {
                        // Example: first name "Ana" and second name "Maria" are stored as the
                        // encrypted "Ana Maria", which getDataInfPersona later splits back into
                        // the same two parts.
                        p.primer_nombre = Encryption.Encrypt(modelpersona.primer_nombre);
                    }
                    else
                    {
                        string nombrecompleto = modelpersona.primer_nombre + " " + modelpersona.segundo_nombre;
                        p.primer_nombre = Encryption.Encrypt(nombrecompleto);
                    }

                    p.apellido_paterno = Encryption.Encrypt(modelpersona.apellido_paterno);
                    // An empty maternal surname is stored as an empty string rather than
                    // encrypted, which matches the empty check in getDataInfPersona.
                    p.apellido_materno = string.IsNullOrEmpty(modelpersona.apellido_materno) ? string.Empty : Encryption.Encrypt(modelpersona.apellido_materno);
                    p.sexo = modelpersona.isFemale ? "F" : "M";
                    // The birth date is encrypted as typed, and getDataInfPersona later parses it
                    // with the dd/MM/yyyy format, so any other format makes the profile
                    // unloadable.
                    p.fecha_nacimiento = Encryption.Encrypt(modelpersona.fecha_nacimientoString);
                    // A null photo or curriculum from the form leaves the stored value untouched,
                    // and the curriculum file name is replaced only together with the curriculum.
                    if (modelpersona.fotografia != null)
                    {
                        p.fotografia = modelpersona.fotografia;
                    }
                    if (modelpersona.curriculum != null)
                    {
                        p.curriculum = modelpersona.curriculum;
                        p.nombre_archivo = modelpersona.NombreDelCurriculum;
                    }


                    p.correo_electronico = modelpersona.correo_electronico;
                    p.ultimo_puesto = modelpersona.ultimo_puesto;
                    p.ultima_empresa = modelpersona.ultima_empresa;
                    p.telefono_particular = modelpersona.telefono_particular;
                    p.telefono_movil = modelpersona.telefono_movil;
                    // The address parts are joined with '|' in the fixed order getDataInfPersona
                    // reads them back.
                    p.domicilio_actual = modelpersona.calle + "|" + modelpersona.numero_domicilio + "|" + modelpersona.colonia + "|" + modelpersona.codigo_postal;
                    // The person's fecha_registro is set to now on every save, and the history row
                    // copies this value.
                    p.fecha_registro = DateTime.Now;
                    p.facebook = modelpersona.facebook;
                    p.twitter = modelpersona.twitter;
                    p.id_universidad = validaentero(modelpersona.numeroInstitucion, p.id_universidad, true);

                    // The history helper calls SaveChanges on this same context, so the pending
                    // edits to the person are saved together with the history row.
                    context.Persona.Attach(p);

                    // The history row copies the values already set above, so this call must stay
                    // after every assignment to the person.
                    GuardarInformacionPersonaHistorico(context, p);

                    // These flags force the listed columns into the UPDATE even when a value did
                    // not change. They take effect in the later SaveChanges, after the history
                    // step has already saved once.
                    var personEntry = context.Entry(p);
                    personEntry.Property(e => e.id_ciudad_actual).IsModified = true;
                    personEntry.Property(e => e.id_ciudad_nacimiento).IsModified = true;
                    personEntry.Property(e => e.id_estado_civil).IsModified = true;
                    personEntry.Property(e => e.id_ciudad_actual).IsModified = true;
                    personEntry.Property(e => e.id_escolaridad).IsModified = true;
                    personEntry.Property(e => e.id_titulo_profesional).IsModified = true;
                    personEntry.Property(e => e.id_ciudad_institucion).IsModified = true;
                    personEntry.Property(e => e.primer_nombre).IsModified = true;
                    personEntry.Property(e => e.segundo_nombre).IsModified = true;
                    personEntry.Property(e => e.apellido_paterno).IsModified = true;
                    personEntry.Property(e => e.apellido_materno).IsModified = true;
                    personEntry.Property(e => e.sexo).IsModified = true;
                    personEntry.Property(e => e.fecha_nacimiento).IsModified = true;
                    personEntry.Property(e => e.correo_electronico).IsModified = true;
                    personEntry.Property(e => e.ultimo_puesto).IsModified = true;
                    personEntry.Property(e => e.ultima_empresa).IsModified = true;
                    personEntry.Property(e => e.telefono_particular).IsModified = true;
                    personEntry.Property(e => e.telefono_movil).IsModified = true;
                    personEntry.Property(e => e.domicilio_actual).IsModified = true;
                    personEntry.Property(e => e.fecha_registro).IsModified = true;
                    personEntry.Property(e => e.fotografia).IsModified = true;
                    personEntry.Property(e => e.facebook).IsModified = true;
                    personEntry.Property(e => e.twitter).IsModified = true;
                    personEntry.Property(e => e.id_universidad).IsModified = true;

                    if (modelpersona.fotografia != null)
                    {
                        personEntry.Property(e => e.fotografia).IsModified = true;
                    }
                    if (modelpersona.curriculum != null)
                    {
                        personEntry.Property(e => e.curriculum).IsModified = true;
                        personEntry.Property(e => e.nombre_archivo).IsModified = true;
                    }

                    // Single requires exactly one process in status 1 for the person, or it
                    // throws. When it throws, the person and the history have already been saved
                    // by the history step.
                    Persona_Proceso pp = context.Persona_Proceso.Single(f => f.id_persona == p.id_persona && f.id_estatus_proceso == (int)Classes.Enums.ProcessStatusEnum.Started);
                    // The started process gets the current time as fecha_registro, saved in the
                    // same SaveChanges as the flagged person columns.
                    pp.fecha_registro = DateTime.Now;
                    context.SaveChanges();

                    // The stored procedure gets plain names rebuilt from the form: "Ana" and
                    // "Maria" give "Ana Maria", and an empty second name gives just "Ana".
                    string separator = string.IsNullOrEmpty(modelpersona.segundo_nombre) ? string.Empty : " " + modelpersona.segundo_nombre;
                    string fullname = modelpersona.primer_nombre + separator;

                    string materno = string.IsNullOrEmpty(modelpersona.apellido_materno) ? string.Empty : modelpersona.apellido_materno;
                    string fechaNacimiento = string.IsNullOrEmpty(modelpersona.fecha_nacimientoString) ? string.Empty : modelpersona.fecha_nacimientoString;
                    // The key arrives encrypted and is decrypted just before the stored procedure,
                    // which receives the plain name values.
                    SQLKeyCode = Encryption.Decrypt(SQLKeyCode);
                    // This runs after SaveChanges, so if it throws, the person, history and
                    // process changes stay saved while the method still returns the failure
                    // message.
                    context.PersonaEncriptadaInsUpd(p.id_persona, fullname, modelpersona.apellido_paterno, materno, fechaNacimiento, SQLKeyCode);
                }
            }
            catch (Exception ex)
            {

                msg = new ResponseMessage(false, LngPyxoomInt.MsgNoDataSave);
                Log.Error(LngPyxoomInt.PersonInfoSaveError, ex);
            }

            return msg;
        }

        /// <summary>
        /// Closes the person's latest history row while it is still open, marked by fin_historico
        /// == MaxDate, and adds a new open row that holds the current values. Only the row with the
        /// highest id is closed.
        /// </summary>
        private void GuardarInformacionPersonaHistorico(Entities context, Persona person)
        {
            int lastHistoricalId = 0;
            // The existence check comes first because Max over an empty set throws; with no
            // history rows lastHistoricalId stays 0 and no open row is found.
            if (context.Historia_Persona.FirstOrDefault(p => p.id_persona == person.id_persona) != null)
            {
                lastHistoricalId = context.Historia_Persona.Where(p => p.id_persona == person.id_persona).Max(p => p.id_historia_persona);
            }

            // Matching on the id lets at most one row qualify. If the latest row is already
            // closed, it is left as is and only the new open row is added.
            Historia_Persona historia_persona = context.Historia_Persona.SingleOrDefault(h => h.id_persona == person.id_persona && h.fin_historico == MaxDate && h.id_historia_persona == lastHistoricalId);

            if (historia_persona != null)
            {
                historia_persona.fin_historico = DateTime.Now;
                // The close is saved before the new row is added. Because this SaveChanges runs on
                // the caller's context, it also writes any pending edits to the person.
                context.SaveChanges();
            }

            // Copies the person's values field by field, with names and birth date still encrypted
            // as stored; fields the form does not touch, such as numero_empleado, carry the
            // person's current values.
            Historia_Persona newHistoricalPerson = new Historia_Persona();
            newHistoricalPerson.id_persona = person.id_persona;
            newHistoricalPerson.id_ciudad_nacimiento = person.id_ciudad_nacimiento;
            newHistoricalPerson.id_estado_civil = person.id_estado_civil;
            newHistoricalPerson.id_ciudad_actual = person.id_ciudad_actual;
            newHistoricalPerson.id_escolaridad = person.id_escolaridad;
            newHistoricalPerson.id_titulo_profesional = person.id_titulo_profesional;
            newHistoricalPerson.id_ciudad_institucion = person.id_ciudad_institucion;
            newHistoricalPerson.numero_empleado = person.numero_empleado;
            newHistoricalPerson.identificador_personal = person.identificador_personal;
            newHistoricalPerson.primer_nombre = person.primer_nombre;
            newHistoricalPerson.segundo_nombre = person.segundo_nombre;
            newHistoricalPerson.apellido_paterno = person.apellido_paterno;
            newHistoricalPerson.apellido_materno = person.apellido_materno;
            newHistoricalPerson.sexo = person.sexo;
            newHistoricalPerson.fecha_nacimiento = person.fecha_nacimiento;
            newHistoricalPerson.correo_electronico = person.correo_electronico;
            newHistoricalPerson.institucion_educativa = person.institucion_educativa;
            newHistoricalPerson.ultimo_puesto = person.ultimo_puesto;
            newHistoricalPerson.ultima_empresa = person.ultima_empresa;
            newHistoricalPerson.telefono_particular = person.telefono_particular;
            newHistoricalPerson.telefono_movil = person.telefono_movil;
            newHistoricalPerson.domicilio_actual = person.domicilio_actual;
            newHistoricalPerson.fecha_registro = person.fecha_registro;
            newHistoricalPerson.fotografia = person.fotografia;
            newHistoricalPerson.curriculum = person.curriculum;
            newHistoricalPerson.bit_candidato = person.bit_candidato;
            newHistoricalPerson.id_empresa = person.id_empresa;
            newHistoricalPerson.bit_RH = person.bit_RH;
            // The new row opens now and stays open, with fin_historico at MaxDate, until the next
            // save closes it.
            newHistoricalPerson.inicio_historico = DateTime.Now;
            newHistoricalPerson.fin_historico = MaxDate;

            newHistoricalPerson.facebook = person.facebook;
            newHistoricalPerson.twitter = person.twitter;

            context.Historia_Persona.Add(newHistoricalPerson);
            context.SaveChanges();
        }
        //Se agrega el documento a la lista referente al usuario
        public void GrabarDocumentoVinculado(int idDocumentovinculado,
            byte[] archivodedocumentovinculado,
            string nombredeldocumento,
            DateTime? fechavigencia, int userid)
        {
            using (Entities context = new Entities())
            {
                // The user must have a person row: a null p makes the document query throw, and
                // nothing here catches it.
                Persona p = context.Persona.Join(context.Usuario, per => per.id_persona, u => u.id_persona, (per, u) => new { per, u })
                    .Where(h => h.u.id_usuario == userid).Select(h => h.per).FirstOrDefault();

                // Every earlier row of this document type for the person is deactivated, each with
                // its own SaveChanges, before the new active row is added, so after this call the
                // new row is the only active one of that type.
                List<Documento_Vinculado_Persona> previousDocuments = context.Documento_Vinculado_Persona
                    .Where(d => d.id_persona == p.id_persona && d.id_documento_vinculado == idDocumentovinculado)
                    .ToList();

                List<Documento_Vinculado_Persona> deactivatedDocuments = new List<Documento_Vinculado_Persona>();
                foreach (Documento_Vinculado_Persona d in previousDocuments)
                {
                    d.bit_activo = false;
                    deactivatedDocuments.Add(d);
                    context.Documento_Vinculado_Persona.Attach(d);
                    var dv = context.Entry(d);
                    dv.Property(e => e.bit_activo).IsModified = true;
                    context.SaveChanges();
                }

                Documento_Vinculado_Persona newDocument = new Documento_Vinculado_Persona();
                newDocument.id_documento_vinculado = idDocumentovinculado;
                newDocument.id_persona = p.id_persona;
                newDocument.fecha_registro = DateTime.Now;
                newDocument.fecha_vigencia = fechavigencia;
                newDocument.nombre_archivo = nombredeldocumento;
                newDocument.archivo_binario = archivodedocumentovinculado;
                newDocument.bit_activo = true;
                context.Documento_Vinculado_Persona.Add(newDocument);
                context.SaveChanges();
            }
        }
        //Se valida el campo nuevo con el campo de la base de datos
        private int? validaentero(int? camponuevo, int? campoActual, bool permitenullos)
        {
            // Returns camponuevo unless it is 0 or null, in which case campoActual is kept; a
            // remaining null becomes 0 only when permitenullos is false. Examples: (7, 5) gives 7,
            // (0, 5) gives 5, (null, null, false) gives 0 and (null, null, true) gives null.
            int? campoValidado = camponuevo;
            if (camponuevo == 0 || camponuevo == null)
            {
                campoValidado = campoActual;
            }
            else
            {
                campoValidado = camponuevo;
            }

            if (campoValidado == null && permitenullos == false)
            {
                campoValidado = 0;
            }

            return campoValidado;
        }
        //Valida string
        private string validaString(string camponuevo, string campoActual, bool permitenullos)
        {
            // Returns camponuevo when it holds text, and an empty string otherwise.
            string campoValidado = string.Empty;
            if (camponuevo != null && camponuevo != string.Empty)
            {
                campoValidado = camponuevo;
            }

            if (campoValidado == null && permitenullos == false)
            {
                campoValidado = string.Empty;
            }

            return campoValidado;
        }

        #endregion
        //Metodo complementario, no solo se llama en el home

        public Documento_Vinculado getInfDocumentoVinculado(int idDoc)
        {
            using (Entities context = new Entities())
            {
                // Returns null for an unknown id; the context that loaded the entity is disposed
                // before the caller uses it.
                return context.Documento_Vinculado.Where(d => d.id_documento_vinculado == idDoc).FirstOrDefault();
            }
        }
    }
}

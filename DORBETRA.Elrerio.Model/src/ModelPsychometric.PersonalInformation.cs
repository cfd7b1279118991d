/*
 * Returns one person's personal record within a company as a DataTable, joining the person table
 * to a people-information view by person ID and filtering on company and person-process ID.
 * Several name and birth-date columns go through Decrypt, and the birthplace, current-city and
 * institution IDs each get expanded twice through GetLocationPath. The query is turned into a
 * table while its data context is still open, and the table is returned after the context is
 * disposed.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        public DataTable GetPersonalInformationByPersonID(int personProcessID, int companyID)
        {
            DataTable list;
            // The context lives only for this method, so everything the caller needs has to be
            // copied into the DataTable before the using block ends.
            using (var context = new ElrerioDataContext())
            {
                // DefaultIfEmpty makes the view join a left join, but the where clause then
                // compares pp.id_persona_proceso with personProcessID, so a row comes back only
                // when the view holds that person-process ID.
                var per = (from p in context.Persona
                           from pp in context.Persona_Proceso_PeopleInformation_View.Where(e => e.id_persona == p.id_persona).DefaultIfEmpty()
                           where p.id_empresa == companyID && pp.id_persona_proceso == personProcessID
                           select new
                                      {
                                          // The view columns are cast to nullable types so that
                                          // their anonymous-type members can hold null when no
                                          // view row is joined.
                                          p.id_empresa,
                                          p.id_persona,
                                          p.identificador_personal,
                                          nombre_persona = GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno),
                                          primer_nombre = Decrypt(p.primer_nombre),
                                          segundo_nombre = Decrypt(p.segundo_nombre),
                                          apellido_paterno = Decrypt(p.apellido_paterno),
                                          apellido_materno = Decrypt(p.apellido_materno),
                                          fecha_nacimiento = Decrypt(p.fecha_nacimiento),
                                          p.sexo,
                                          p.id_estado_civil,
                                          p.telefono_movil,
                                          p.telefono_particular,
                                          p.correo_electronico,
                                          p.domicilio_actual,
                                          p.id_escolaridad,
                                          p.id_titulo_profesional,
                                          p.institucion_educativa,
                                          p.ultima_empresa,
                                          p.ultimo_puesto,
                                          p.bit_candidato,
                                          fotografia = p.fotografia != null ? p.fotografia.ToArray() : null,
                                          curriculum = p.curriculum != null ? p.curriculum.ToArray() : null,
                                          p.bit_RH,
                                          p.numero_empleado,
                                          p.bit_autoriza,
                                          id_persona_proceso = (int?)pp.id_persona_proceso,
                                          id_estatus_persona = (int?)pp.id_estatus_persona,
                                          pp.estatus_persona,
                                          fecha_registro = (DateTime?)pp.fecha_registro,
                                          pp.puesto,
                                          pp.nombre_vacante,
                                          pp.estatus_proceso,
                                          proceso_activo = (bool?)pp.proceso_activo,
                                          procesos_abiertos = CountOpenedProcesses(p.id_persona),
                                          p.facebook,
                                          p.twitter,
                                          ids_ciudad_nacimiento = p.id_ciudad_nacimiento == null ? null : GetLocationPath(p.id_ciudad_nacimiento.Value, true),
                                          ciudad_nacimiento = p.id_ciudad_nacimiento == null ? null : GetLocationPath(p.id_ciudad_nacimiento.Value, false),
                                          ids_ciudad_actual = p.id_ciudad_actual == null ? null : GetLocationPath(p.id_ciudad_actual.Value, true),
                                          ciudad_actual = p.id_ciudad_actual == null ? null : GetLocationPath(p.id_ciudad_actual.Value, false),
                                          ids_ciudad_institucion = p.id_ciudad_institucion == null ? null : GetLocationPath(p.id_ciudad_institucion.Value, true),
                                          ciudad_institucion = p.id_ciudad_institucion == null ? null : GetLocationPath(p.id_ciudad_institucion.Value, false),
                                          p.nombre_archivo
                                      });

                // The query is deferred, so it runs here, inside the using block, when AsDataTable
                // reads its results.
                list = per.AsDataTable();
            }
            return list;
        }
    }
}

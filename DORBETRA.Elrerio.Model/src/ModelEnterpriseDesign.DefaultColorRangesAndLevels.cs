/*
 * Seeds the default colour-band setups for an organizational level, checks whether a level name is
 * already used within a company, and flips the active flag of a level's company links.
 * SaveColorRanges works in two phases on one data context. First it queues six Rango_Color header
 * rows and submits them, which fills in their id_rango_color keys. Then it builds Color_Detalle
 * band rows that point at those keys and submits them in a second call. Each method opens and
 * disposes its own ElrerioDataContext, so no state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Clase que organiza la lógica de negocio para obtener información para la sección de
    /// Diseño Empresarial
    /// </summary>
    public partial class ModelEnterpriseDesign : ModelBase
    {

        /// <summary>
        /// Guarda los rangos de color predefinidos por el sistema que se murestran al crear un
        /// nuevo nivel.
        /// </summary>
        /// <param name="levelID">ID del nivel organizacional afectado</param>
        /// <param name="personID">ID de la persona que hace los cambios</param>
        /// <param name="companyID">ID de la empresa en usuario</param>
        public void SaveColorRanges(int levelID, int personID, int companyID)
        {
            // One context serves both SubmitChanges calls below, and each call commits on its own.
            // If the second submit fails, the six header rows written by the first are already
            // stored and are not removed here.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Collects all 24 band rows (3 + 3 + 4 + 4 + 5 + 5) so they can be queued in a
                // single InsertAllOnSubmit call once every header has its key.
                List<Color_Detalle> details = new List<Color_Detalle>();
                // range1Psy, range2Psy and range3Psy have bit_psicometria = true, and range1,
                // range2 and range3 have it false.
                Rango_Color range1Psy = new Rango_Color();
                range1Psy.id_nivel_organizacional = levelID;
                // num_rangos matches the number of Color_Detalle bands later added for this
                // header. Here that is three, and it is four and five for the next two headers.
                range1Psy.num_rangos = 3;
                range1Psy.bit_tope = true;
                // Only the five-band headers (range3Psy and range3) start with bit_activo true. So
                // for each bit_psicometria value, exactly one of the three setups begins active.
                range1Psy.bit_activo = false;
                range1Psy.bit_psicometria = true;
                range1Psy.bit_default = false;
                range1Psy.id_empresa = companyID;
                range1Psy.id_persona_crea = personID;
                // DateTime.Now is read separately for every header, so the six fecha_creacion
                // values may differ by a few ticks.
                range1Psy.fecha_creacion = DateTime.Now;
                // InsertOnSubmit only queues the row in the context; nothing reaches the database
                // until the SubmitChanges call after the sixth header.
                context.Rango_Color.InsertOnSubmit(range1Psy);

                Rango_Color range2Psy = new Rango_Color();
                range2Psy.id_nivel_organizacional = levelID;
                range2Psy.num_rangos = 4;
                range2Psy.bit_tope = true;
                range2Psy.bit_activo = false;
                range2Psy.bit_psicometria = true;
                range2Psy.bit_default = false;
                range2Psy.id_empresa = companyID;
                range2Psy.id_persona_crea = personID;
                range2Psy.fecha_creacion = DateTime.Now;
                context.Rango_Color.InsertOnSubmit(range2Psy);

                Rango_Color range3Psy = new Rango_Color();
                range3Psy.id_nivel_organizacional = levelID;
                range3Psy.num_rangos = 5;
                range3Psy.bit_tope = true;
                range3Psy.bit_activo = true;
                range3Psy.bit_psicometria = true;
                range3Psy.bit_default = false;
                range3Psy.id_empresa = companyID;
                range3Psy.id_persona_crea = personID;
                range3Psy.fecha_creacion = DateTime.Now;
                context.Rango_Color.InsertOnSubmit(range3Psy);


                Rango_Color range1 = new Rango_Color();
                range1.id_nivel_organizacional = levelID;
                range1.num_rangos = 3;
                range1.bit_tope = true;
                range1.bit_activo = false;
                range1.bit_psicometria = false;
                range1.bit_default = false;
                range1.id_empresa = companyID;
                range1.id_persona_crea = personID;
                range1.fecha_creacion = DateTime.Now;
                context.Rango_Color.InsertOnSubmit(range1);

                Rango_Color range2 = new Rango_Color();
                range2.id_nivel_organizacional = levelID;
                range2.num_rangos = 4;
                range2.bit_tope = true;
                range2.bit_activo = false;
                range2.bit_psicometria = false;
                range2.bit_default = false;
                range2.id_empresa = companyID;
                range2.id_persona_crea = personID;
                range2.fecha_creacion = DateTime.Now;
                context.Rango_Color.InsertOnSubmit(range2);

                Rango_Color range3 = new Rango_Color();
                range3.id_nivel_organizacional = levelID;
                range3.num_rangos = 5;
                range3.bit_tope = true;
                range3.bit_activo = true;
                range3.bit_psicometria = false;
                range3.bit_default = false;
                range3.id_empresa = companyID;
                range3.id_persona_crea = personID;
                range3.fecha_creacion = DateTime.Now;
                context.Rango_Color.InsertOnSubmit(range3);

                // This first submit has to come before any band is built, because each band copies
                // its header's id_rango_color. That key is only populated once the header has been
                // inserted, so moving this call later would attach every band to an unset key.
                context.SubmitChanges();

                // Bands are numbered by rango from 1, the top band "SUP", downward. Their integer
                // limits tile 0 to 100 with no gap or overlap: for three bands, 81–100, 70–80 and
                // 0–69. A value of 80 therefore sits in rango 2, and 81 in rango 1.
                Color_Detalle detail = new Color_Detalle();
                detail.id_rango_color = range1Psy.id_rango_color;
                detail.rango = 1;
                detail.nombre = "SUP";
                detail.descripcion = "Sobresaliente";
                // The colour is stored as six hex RGB digits with no leading '#'. nombre_color
                // carries the matching Spanish colour name for display.
                detail.color = "00FF00";
                detail.nombre_color = "Verde";
                detail.lim_inf = 81;
                detail.lim_sup = 100;
                // Every band in this method gets excedente 0 and both bit_excluido and
                // bit_excedido false, so the seeded setups start with nothing excluded or
                // exceeded.
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                // A fresh Color_Detalle is created before each band is filled. Reusing the
                // previous instance would add the same object to the list again and overwrite the
                // band already recorded.
                detail = new Color_Detalle();
                detail.id_rango_color = range1Psy.id_rango_color;
                detail.rango = 2;
                detail.nombre = "TM";
                detail.descripcion = "Adecuado";
                detail.color = "FFFF00";
                detail.nombre_color = "Amarillo";
                detail.lim_inf = 70;
                detail.lim_sup = 80;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range1Psy.id_rango_color;
                detail.rango = 3;
                detail.nombre = "INF";
                detail.descripcion = "Baja Adecuación";
                detail.color = "FF0000";
                detail.nombre_color = "Rojo";
                detail.lim_inf = 0;
                detail.lim_sup = 69;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);

                // This repeats the three-band limits of range1Psy exactly, so a change to one set has
                // to be made in both.
                detail = new Color_Detalle();
                // This band and the two after it belong to the non-psychometric three-band header,
                // so they take range1's key, not range1Psy's.
                detail.id_rango_color = range1.id_rango_color;
                detail.rango = 1;
                detail.nombre = "SUP";
                detail.descripcion = "Sobresaliente";
                detail.color = "00FF00";
                detail.nombre_color = "Verde";
                detail.lim_inf = 81;
                detail.lim_sup = 100;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range1.id_rango_color;
                detail.rango = 2;
                detail.nombre = "TM";
                detail.descripcion = "Adecuado";
                detail.color = "FFFF00";
                detail.nombre_color = "Amarillo";
                detail.lim_inf = 70;
                detail.lim_sup = 80;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range1.id_rango_color;
                detail.rango = 3;
                detail.nombre = "INF";
                detail.descripcion = "Baja Adecuación";
                detail.color = "FF0000";
                detail.nombre_color = "Rojo";
                detail.lim_inf = 0;
                detail.lim_sup = 69;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);


                // The four-band setup inserts "STM" (blue) between "SUP" and "TM". As a result
                // "SUP" starts at 87 instead of 81, and "TM" moves to rango 3 and narrows to
                // 70–75. The tiling is 87–100, 76–86, 70–75 and 0–69.
                detail = new Color_Detalle();
                detail.id_rango_color = range2Psy.id_rango_color;
                detail.rango = 1;
                detail.nombre = "SUP";
                detail.descripcion = "Sobresaliente";
                detail.color = "00FF00";
                detail.nombre_color = "Verde";
                detail.lim_inf = 87;
                detail.lim_sup = 100;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range2Psy.id_rango_color;
                detail.rango = 2;
                detail.nombre = "STM";
                detail.descripcion = "Óptimo";
                detail.color = "0000FF";
                detail.nombre_color = "Azul";
                detail.lim_inf = 76;
                detail.lim_sup = 86;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range2Psy.id_rango_color;
                detail.rango = 3;
                detail.nombre = "TM";
                detail.descripcion = "Adecuado";
                detail.color = "FFFF00";
                detail.nombre_color = "Amarillo";
                detail.lim_inf = 70;
                detail.lim_sup = 75;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range2Psy.id_rango_color;
                detail.rango = 4;
                detail.nombre = "INF";
                detail.descripcion = "Baja Adecuación";
                detail.color = "FF0000";
                detail.nombre_color = "Rojo";
                detail.lim_inf = 0;
                detail.lim_sup = 69;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);

                // This is the same four-band limits as range2Psy. Keep the two sets in step.
                detail = new Color_Detalle();
                // These four bands are keyed to range2, the header with bit_psicometria false.
                detail.id_rango_color = range2.id_rango_color;
                detail.rango = 1;
                detail.nombre = "SUP";
                detail.descripcion = "Sobresaliente";
                detail.color = "00FF00";
                detail.nombre_color = "Verde";
                detail.lim_inf = 87;
                detail.lim_sup = 100;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range2.id_rango_color;
                detail.rango = 2;
                detail.nombre = "STM";
                detail.descripcion = "Óptimo";
                detail.color = "0000FF";
                detail.nombre_color = "Azul";
                detail.lim_inf = 76;
                detail.lim_sup = 86;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range2.id_rango_color;
                detail.rango = 3;
                detail.nombre = "TM";
                detail.descripcion = "Adecuado";
                detail.color = "FFFF00";
                detail.nombre_color = "Amarillo";
                detail.lim_inf = 70;
                detail.lim_sup = 75;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range2.id_rango_color;
                detail.rango = 4;
                detail.nombre = "INF";
                detail.descripcion = "Baja Adecuación";
                detail.color = "FF0000";
                detail.nombre_color = "Rojo";
                detail.lim_inf = 0;
                detail.lim_sup = 69;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);

                // The five-band setup adds "ITM" (orange, 61–70) above "INF", which shrinks "INF"
                // to 0–60 instead of 0–69. "STM" starts at 78 and "TM" covers 71–77, giving the
                // tiling 87–100, 78–86, 71–77, 61–70 and 0–60.
                detail = new Color_Detalle();
                detail.id_rango_color = range3Psy.id_rango_color;
                detail.rango = 1;
                detail.nombre = "SUP";
                detail.descripcion = "Sobresaliente";
                detail.color = "00FF00";
                detail.nombre_color = "Verde";
                detail.lim_inf = 87;
                detail.lim_sup = 100;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3Psy.id_rango_color;
                detail.rango = 2;
                detail.nombre = "STM";
                detail.descripcion = "Óptimo";
                detail.color = "0000FF";
                detail.nombre_color = "Azul";
                detail.lim_inf = 78;
                detail.lim_sup = 86;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3Psy.id_rango_color;
                detail.rango = 3;
                detail.nombre = "TM";
                detail.descripcion = "Adecuado";
                detail.color = "FFFF00";
                detail.nombre_color = "Amarillo";
                detail.lim_inf = 71;
                detail.lim_sup = 77;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3Psy.id_rango_color;
                detail.rango = 4;
                detail.nombre = "ITM";
                detail.descripcion = "Con Reservas";
                detail.color = "FF9900";
                detail.nombre_color = "Naranja";
                detail.lim_inf = 61;
                detail.lim_sup = 70;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3Psy.id_rango_color;
                detail.rango = 5;
                detail.nombre = "INF";
                detail.descripcion = "Baja Adecuación";
                detail.color = "FF0000";
                detail.nombre_color = "Rojo";
                detail.lim_inf = 0;
                detail.lim_sup = 60;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);

                // This is the same five-band limits as range3Psy. Keep the two sets in step.
                detail = new Color_Detalle();
                // Keyed to range3, the active non-psychometric five-band header.
                detail.id_rango_color = range3.id_rango_color;
                detail.rango = 1;
                detail.nombre = "SUP";
                detail.descripcion = "Sobresaliente";
                detail.color = "00FF00";
                detail.nombre_color = "Verde";
                detail.lim_inf = 87;
                detail.lim_sup = 100;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3.id_rango_color;
                detail.rango = 2;
                detail.nombre = "STM";
                detail.descripcion = "Óptimo";
                detail.color = "0000FF";
                detail.nombre_color = "Azul";
                detail.lim_inf = 78;
                detail.lim_sup = 86;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3.id_rango_color;
                detail.rango = 3;
                detail.nombre = "TM";
                detail.descripcion = "Adecuado";
                detail.color = "FFFF00";
                detail.nombre_color = "Amarillo";
                detail.lim_inf = 71;
                detail.lim_sup = 77;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3.id_rango_color;
                detail.rango = 4;
                detail.nombre = "ITM";
                detail.descripcion = "Con Reservas";
                detail.color = "FF9900";
                detail.nombre_color = "Naranja";
                detail.lim_inf = 61;
                detail.lim_sup = 70;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);
                detail = new Color_Detalle();
                detail.id_rango_color = range3.id_rango_color;
                detail.rango = 5;
                detail.nombre = "INF";
                detail.descripcion = "Baja Adecuación";
                detail.color = "FF0000";
                detail.nombre_color = "Rojo";
                detail.lim_inf = 0;
                detail.lim_sup = 60;
                detail.excedente = 0;
                detail.bit_excluido = false;
                detail.bit_excedido = false;
                details.Add(detail);

                // All 24 bands are queued together, and the following SubmitChanges writes them.
                // If it throws, none of the bands are saved, but the headers from the first submit
                // remain.
                context.Color_Detalle.InsertAllOnSubmit(details);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Verifica que el nombre del nivel organizacional que se esta ingresando no existe
        /// en la base de datos, para evitar la duplicidad
        /// </summary>
        /// <param name="levelName">Nombre del nivel</param>
        /// <param name="companyID">Id de la empresa</param>
        /// <returns>Indicador de existencia</returns>
        public bool VerifyExistingLevelName(string levelName, int companyID)
        {
            // The context is scoped to this single read and disposed before the result is
            // returned.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // true means the name is free. It becomes false as soon as any level linked to
                // companyID already carries exactly this name.
                bool valid = true;

                // The inner join through Empresa_Nivel_Org limits the search to levels linked to
                // the given company. A level with the same name that is linked only to another
                // company does not count as a duplicate. The name check is an equality test run by
                // the database, not an in-memory string comparison.
                var nameQuery = (from NIV in context.Nivel_Organizacional
                                 join EMP in context.Empresa_Nivel_Org on NIV.id_nivel_organizacional equals EMP.id_nivel_organizacional
                                 where NIV.nombre == levelName && EMP.id_empresa == companyID
                                 select new
                                 {
                                     // Only the level id is projected, since the caller needs
                                     // nothing from the matches except whether any exist.
                                     id_nivel_organizacional = NIV.id_nivel_organizacional
                                 }).ToList();

                // For example, if company 5 already has a level named "Ventas", the call
                // ("Ventas", 5) finds one row and returns false. The call ("Ventas", 6) returns
                // true unless company 6 has its own "Ventas" link. Two links to the same level
                // would just give a count of 2 with the same result.
                if (nameQuery.Count > 0)
                    valid = false;



                // The value is returned from inside the using block; the context is disposed as
                // control leaves it.
                return valid;
            }
        }

        /// <summary>
        /// Actualiza el estatus del nivel organizacional
        /// </summary>
        /// <param name="companyID">Id de la empresa</param>
        /// <param name="levelID">Id del nivel de la empresa</param>
        public void UpdateLevelStatus(int companyID, int levelID)
        {
            // Rows are loaded and changed through the same context, so its change tracking picks
            // up the flipped flags when SubmitChanges runs.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Every Empresa_Nivel_Org row for the level and company is loaded, not a single row.
                var query = context.Empresa_Nivel_Org.Where(en => en.id_nivel_organizacional == levelID && en.id_empresa == companyID).ToList();

                // If no Empresa_Nivel_Org row matches the level and company, the loop does nothing
                // and the submit below has no changes to write.
                foreach (Empresa_Nivel_Org en in query)
                {
                    // The flag is inverted, not set to a fixed value, so calling this method twice
                    // in a row restores the original state. If several matching rows hold
                    // different values, each one flips on its own and they still disagree
                    // afterwards.
                    en.bit_activo = !en.bit_activo;
                }

                // Writes every flipped bit_activo in one submit, so the matching rows are updated
                // together or, if the submit fails, not at all.
                context.SubmitChanges();
            }
        }
    }
}

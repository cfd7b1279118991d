/*
 * Partial ModelInterview methods that query interview data and save professional-summary entries
 * through LINQ to SQL. Each method opens its own ElrerioDataContext in a using block, so calls
 * share no state and each context is disposed before the method returns. The read methods check a
 * person-process's status code, list the distinct people who wrote summary characteristics, and
 * count interview rows. The save methods share one pattern: they may insert a
 * Resumen_Profesional_Seccion_Caracteristica for the section whose code matches, submit it, and
 * then insert one child detail row keyed by that characteristic's id.
 */
using System;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelInterview : ModelBase
    {
     
        /// <summary>
        /// Joins the person-process to its status and returns true only when the row exists and its
        /// status code is "ABT". It returns false both when the id matches no row and when the
        /// status has any other code.
        /// </summary>
        public bool IsOpenProcess(int idPersonaProceso)
        {
            bool resultado;

            using (var context = new ElrerioDataContext())
            {

                var query = from pp in context.Persona_Proceso
                            join ep in context.Estatus_Proceso on pp.id_estatus_proceso equals ep.id_estatus_proceso
                            where
                            pp.id_persona_proceso == idPersonaProceso
                            && ep.codigo == "ABT"
                            select pp;

                // Count runs as a query against the database, so any single match yields true. The
                // result is taken inside the using block, while the context is still open.
                if (query.Count() > 0)

                    resultado = true;
                else

                    resultado = false;
            }

            return resultado;

        }

        /// <summary>
        /// Returns one DataTable row per person who wrote characteristic rows for this
        /// person-process, holding their id_persona and the name built by GetFullName from the four
        /// name parts.
        /// </summary>
        public DataTable GetInterviewsByPersonProcess(int personProcessID)
        {
            DataTable table;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var interviewers = from rpsc in context.Resumen_Profesional_Seccion_Caracteristica
                         join per in context.Persona on rpsc.id_persona equals per.id_persona
                         where rpsc.id_persona_proceso == personProcessID
                         select new
                         {
                             rpsc.id_persona,
                             nombre = GetFullName
                               (
                                per.primer_nombre,
                                per.segundo_nombre,
                                per.apellido_paterno,
                                per.apellido_materno
                               )
                         };

                // ToList loads the rows before Distinct, so duplicates are removed in memory.
                // Anonymous types compare by all their properties, so an interviewer with three
                // characteristics gives one row per distinct id and name pair.
                table = interviewers.ToList().Distinct().AsDataTable();
            }

            return table;
        }

        /// <summary>
        /// Returns how many Persona_Proceso_Entrevista rows belong to the person-process, or 0 when
        /// there are none.
        /// </summary>
        public int ValidateInterview(int personProcessID)
        {
            int count;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                IQueryable<Persona_Proceso_Entrevista> interviews = from interview in context.Persona_Proceso_Entrevista
                                                            where interview.id_persona_proceso == personProcessID
                                                            select interview;

                // Projecting to the id column leaves the row count unchanged, so count equals the
                // number of matching interviews.
                var personProcessIDs = interviews.Select(interview => interview.id_persona_proceso);

                count = personProcessIDs.Count();
                
            }
            return count;


        }

        /// <summary>
        /// Overwrites the Apuntes text of one note. Single throws when no row, or more than one
        /// row, has that id. The fetched entity is tracked, so SubmitChanges writes the change.
        /// </summary>
        public void Update_Apuntes(int idApuntesEntrevista, String Apuntes)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Apuntes_Entrevista note = context.Apuntes_Entrevista.Where( ae => ae.Id_Apuntes_Entrevista == idApuntesEntrevista).Single();
                note.Apuntes = Apuntes;
                context.SubmitChanges();
            }
        }

        #region Proposal's Record
        /// <summary>
        /// With newregister true, creates a characteristic for the section matching code and then a
        /// knowledge row under it, and id_caract is ignored. With newregister false, only a
        /// knowledge row is added, under the existing id_caract, and code, text and the parent
        /// fields are ignored.
        /// </summary>
        public void SaveCon(string code, int id_persona_proceso, int interviewer, string text, bool active_bit,
            DateTime actualizate_date, int id_caract, string teme, string institution, string domain_grade,
            bool active_bit_sub, bool newregister)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (newregister)
                {
                    var sections = context.Resumen_Profesional_Secciones_Areas.Where(RPSA => RPSA.codigo == code);
                    // ToList()[0] throws ArgumentOutOfRangeException when no section has this
                    // code. When several sections share the code, the first one returned is used.
                    int Id_Seccion = sections.Select(RPSA => RPSA.id_seccion).ToList()[0];
                    Resumen_Profesional_Seccion_Caracteristica rp = new Resumen_Profesional_Seccion_Caracteristica();
                    rp.id_seccion = Id_Seccion;
                    rp.id_persona_proceso = id_persona_proceso;
                    rp.id_persona = interviewer;
                    rp.texto = text;
                    rp.bit_activo = active_bit;
                    rp.Fecha_actualizacion = actualizate_date;
                    context.Resumen_Profesional_Seccion_Caracteristica.InsertOnSubmit(rp);
                    int caract = rp.id_caracteristica;
                    // The parent is submitted on its own first, so its id can be read after the
                    // row is stored. The child is submitted in a second call, so a failure there
                    // leaves the parent row already saved.
                    context.SubmitChanges();
                    Resumen_Profesional_Sub_Conocimientos knowledge = new Resumen_Profesional_Sub_Conocimientos();
                    // The characteristic id is read after SubmitChanges, so the knowledge row
                    // points at the stored parent.
                    knowledge.id_caracteristica = rp.id_caracteristica;
                    knowledge.tema = teme;
                    knowledge.institucion = institution;
                    knowledge.grado_dominio = domain_grade;
                    knowledge.bit_activo = active_bit_sub;
                    context.Resumen_Profesional_Sub_Conocimientos.InsertOnSubmit(knowledge);
                    context.SubmitChanges();
                }
                else
                {
                    Resumen_Profesional_Sub_Conocimientos knowledge = new Resumen_Profesional_Sub_Conocimientos();
                    knowledge.id_caracteristica = id_caract;
                    knowledge.tema = teme;
                    knowledge.institucion = institution;
                    knowledge.grado_dominio = domain_grade;
                    knowledge.bit_activo = active_bit_sub;
                    context.Resumen_Profesional_Sub_Conocimientos.InsertOnSubmit(knowledge);
                    context.SubmitChanges();
                }
            }
        }
        #endregion
        #region AxperienceRes
        /// <summary>
        /// Same flow as SaveCon for experience entries. Id_Car starts as id_caract and is replaced
        /// by the new characteristic's id only when newregister is true. After the branch, one
        /// experience row is inserted under Id_Car.
        /// </summary>
        public void SaveExp(string code, int id_persona_proceso, int interviewer, string text, bool active_bit,
        DateTime actualizate_date, int id_caract, string area, string position, string years,
        string responsabilites, bool active_bit_sub, bool newregister)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int Id_Car = id_caract;
                if (newregister)
                {
                    var sections = context.Resumen_Profesional_Secciones_Areas.Where(RPSA => RPSA.codigo == code);
                    int Id_Seccion = sections.Select(RPSA => RPSA.id_seccion).ToList()[0];
                    Resumen_Profesional_Seccion_Caracteristica rp = new Resumen_Profesional_Seccion_Caracteristica();
                    rp.id_seccion = Id_Seccion;
                    rp.id_persona_proceso = id_persona_proceso;
                    rp.id_persona = interviewer;
                    rp.texto = text;
                    rp.bit_activo = active_bit;
                    rp.Fecha_actualizacion = actualizate_date;
                    context.Resumen_Profesional_Seccion_Caracteristica.InsertOnSubmit(rp);
                    context.SubmitChanges();
                    // Read after the submit, so in the new-register path the experience row links
                    // to the characteristic just inserted, not to the id_caract argument.
                    Id_Car = rp.id_caracteristica;
                }
                Resumen_Profesional_Sub_Experiencia experience = new Resumen_Profesional_Sub_Experiencia();
                experience.id_caracteristica = Id_Car;
                experience.area = area;
                experience.posicion = position;
                // Years are stored as the caller's string, with no numeric parsing or range check.
                experience.años = years;
                experience.responsabilidades = responsabilites;
                experience.bit_activo = active_bit_sub;
                context.Resumen_Profesional_Sub_Experiencia.InsertOnSubmit(experience);
                context.SubmitChanges();
            }
        }
        #endregion
        #region FormationRes
        /// <summary>
        /// Saves a training entry: specialty, institution, period and title. When newregister is
        /// true, a new characteristic for the section matching code is created first and its id
        /// replaces id_caract.
        /// </summary>
        public void SaveForm(string code, int id_persona_proceso, int interviewer, string text, bool active_bit,
            DateTime actualizate_date, int id_caract, string especiality, string intitution, string periode, string title,
            bool active_bit_sub, bool newregister)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int Id_Car = id_caract;
                if (newregister)
                {
                    var sections = context.Resumen_Profesional_Secciones_Areas.Where(RPSA => RPSA.codigo == code);
                    int Id_Seccion = sections.Select(RPSA => RPSA.id_seccion).ToList()[0];
                    Resumen_Profesional_Seccion_Caracteristica rp = new Resumen_Profesional_Seccion_Caracteristica();
                    rp.id_seccion = Id_Seccion;
                    rp.id_persona_proceso = id_persona_proceso;
                    rp.id_persona = interviewer;
                    rp.texto = text;
                    rp.bit_activo = active_bit;
                    rp.Fecha_actualizacion = actualizate_date;
                    context.Resumen_Profesional_Seccion_Caracteristica.InsertOnSubmit(rp);
                    context.SubmitChanges();
                    // Only this path changes Id_Car. Otherwise the training row attaches to the
                    // caller's id_caract, which must already name an existing characteristic.
                    Id_Car = rp.id_caracteristica;
                }
                Resumen_Profesional_Sub_Formacion training = new Resumen_Profesional_Sub_Formacion();
                training.id_caracteristica = Id_Car;
                training.especialidad = especiality;
                training.institucion = intitution;
                training.periodo = periode;
                training.titulo = title;
                training.bit_activo = active_bit_sub;
                context.Resumen_Profesional_Sub_Formacion.InsertOnSubmit(training);
                context.SubmitChanges();
            }
        }
        #endregion
        #region BigLogro
        /// <summary>
        /// Saves an achievement entry: description, indicator, period and place. It uses the same
        /// parent-then-child order as the other save methods, so a new characteristic is submitted
        /// before the achievement row that references it.
        /// </summary>
        public void SaveLog(string code, int id_persona_proceso, int interviewer, string text, bool active_bit,
            DateTime actualizate_date, int id_caract, string description_logre, string indicator, string periode,
            string place, bool active_bit_sub, bool newregister)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int Id_Car = id_caract;
                if (newregister)
                {
                    var sections = context.Resumen_Profesional_Secciones_Areas.Where(RPSA => RPSA.codigo == code);
                    int Id_Seccion = sections.Select(RPSA => RPSA.id_seccion).ToList()[0];
                    Resumen_Profesional_Seccion_Caracteristica rp = new Resumen_Profesional_Seccion_Caracteristica();
                    rp.id_seccion = Id_Seccion;
                    rp.id_persona_proceso = id_persona_proceso;
                    rp.id_persona = interviewer;
                    rp.texto = text;
                    rp.bit_activo = active_bit;
                    rp.Fecha_actualizacion = actualizate_date;
                    context.Resumen_Profesional_Seccion_Caracteristica.InsertOnSubmit(rp);
                    context.SubmitChanges();
                    Id_Car = rp.id_caracteristica;
                }
                Resumen_Profesional_Sub_Logros achievement = new Resumen_Profesional_Sub_Logros();
                achievement.id_caracteristica = Id_Car;
                achievement.descripcion_logro = description_logre;
                achievement.indicador = indicator;
                achievement.periodo = periode;
                achievement.lugar = place;
                achievement.bit_activo = active_bit_sub;
                context.Resumen_Profesional_Sub_Logros.InsertOnSubmit(achievement);
                context.SubmitChanges();
            }
        }
        #endregion
        #region CapacitySection
        /// <summary>
        /// Records a candidate result that links a characteristic to id_domain. Here the flag that
        /// creates the parent characteristic is named complete. When it is false, the result row is
        /// attached to id_caract.
        /// </summary>
        public void SaveSeccionCaract(string code, int id_persona_proceso, int interviewer, string text, bool active_bit,
            DateTime actualizate_date, int id_domain, int id_caract, bool complete)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int Id_Car = id_caract;
                if (complete)
                {
                    var sections = context.Resumen_Profesional_Secciones_Areas.Where(RPSA => RPSA.codigo == code);
                    // As in the other save methods, an unknown code throws here before anything is
                    // inserted.
                    int Id_Seccion = sections.Select(RPSA => RPSA.id_seccion).ToList()[0];
                    Resumen_Profesional_Seccion_Caracteristica rp = new Resumen_Profesional_Seccion_Caracteristica();
                    rp.id_seccion = Id_Seccion;
                    rp.id_persona_proceso = id_persona_proceso;
                    rp.id_persona = interviewer;
                    rp.texto = text;
                    rp.bit_activo = active_bit;
                    rp.Fecha_actualizacion = actualizate_date;
                    context.Resumen_Profesional_Seccion_Caracteristica.InsertOnSubmit(rp);
                    context.SubmitChanges();
                    Id_Car = rp.id_caracteristica;
                }
                // This row has only the characteristic id and the domain id, and no active flag,
                // unlike the other child rows.
                Resumen_Profesional_Resultado_Candidato rpr = new Resumen_Profesional_Resultado_Candidato();
                rpr.id_caracteristica = Id_Car;
                rpr.id_dominio = id_domain;
                context.Resumen_Profesional_Resultado_Candidato.InsertOnSubmit(rpr);
                context.SubmitChanges();
            }
        }
        #endregion
    }
}

/*
 * Two test classes drive presenters through ViewProxy pages against the shared SqlServer seed:
 * values are set as page properties, the presenter is built on the proxy's View, and events are
 * raised or load methods called, after which the test reads what the presenter bound back onto the
 * page or queries the database. WithInterview creates a fresh interview and key element for each
 * interview test and deletes them, dependants first, whatever the test's outcome. The documents
 * test attaches a file through one control's presenter and finds it through another's search.
 */
using System;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // The interview capture page (Interview_Trainning_Process) as it drives its presenter: an interview of the seed's process 1
    // (candidate person 5) programmed for interviewer person 1 with the competence 1, which has one key element of company 1.
    [Collection("SqlServer")]
    public class InterviewPresenterTests
    {
        public InterviewPresenterTests(SqlServerFixture fixture) { }

        /// <summary>
        /// Gives each test a new interview of its own, programmed with competence 1, plus a new key
        /// element, together with a page already set up for that interview, so no test relies on
        /// rows left behind by another.
        /// </summary>
        static void WithInterview(Action<ViewProxy<IInterview_Training_Process>, int> test)
        {
            var model = new ModelInterview();
            model.SaveInterview(1, 1, new[] { "1" });
            // The id is read back as the newest row, which holds only while no other test inserts
            // interviews at the same time; the shared "SqlServer" collection keeps these tests
            // from running in parallel.
            int interview = (int)SqlServerFixture.Sql("SELECT MAX(id_entrevista) FROM [ElrerioUser].[Entrevista]").Rows[0][0];
            model.SaveKeyElement(0, 1, 1, "Escucha", true);
            int element = (int)SqlServerFixture.Sql("SELECT MAX(id_elemento_clave) FROM [ElrerioUser].[Elemento_Clave]").Rows[0][0];
            var page = new ViewProxy<IInterview_Training_Process>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["EntrevistaID"] = interview;
            try
            {
                // The Keep covers only the test call, so it is disposed before the deletes in the
                // finally block run.
                using (SqlServerFixture.Keep("[ElrerioUser].[Indicadores_Entrevista]", "id_persona_proceso", 1))
                    test(page, element);
            }
            finally
            {
                // The two deletes that use this subquery must run before
                // Entrevista_VarCompetencias is emptied, or it would find no ids; the Entrevista
                // row goes last, once every row keyed by it is gone.
                const string competences = "(SELECT id_entrevista_competencia FROM [ElrerioUser].[Entrevista_VarCompetencias] WHERE id_entrevista = @p0)";
                foreach (string sql in new[] { "DELETE FROM [PyxoomUser].[Resultados_Entrevista_Competencia] WHERE id_entrevista_competencia IN " + competences,
                    "DELETE FROM [PyxoomUser].[Entrevista_Competencia_ElementoClave] WHERE id_entrevista_competencia IN " + competences,
                    "DELETE FROM [ElrerioUser].[Entrevista_VarCompetencias] WHERE id_entrevista = @p0", "DELETE FROM [PyxoomUser].[Resultado_Final_Entrevista] WHERE id_entrevista = @p0",
                    "DELETE FROM [ElrerioUser].[Apuntes_Entrevista] WHERE Id_entrevista = @p0", "DELETE FROM [ElrerioUser].[Persona_Proceso_Entrevista] WHERE id_entrevista = @p0",
                    "DELETE FROM [ElrerioUser].[Entrevista] WHERE id_entrevista = @p0" })
                    SqlServerFixture.Sql(sql, interview);
                // The key element is deleted only after the links that point to it have been
                // removed above.
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Elemento_Clave] WHERE id_elemento_clave = @p0", element);
            }
        }

        // The first load binds the interview's competence and key element; the grade saved for it on the interview's competence
        // (what the grid's hidden field holds) comes back bound on the next load, and the calculation scores it.
        [Fact]
        public void Graded_key_element_is_bound_again_and_scored()
        {
            WithInterview((page, element) =>
            {
                var presenter = new Interview_Training_ProcessPresenter(page.View, false);
                presenter.Initialize();
                Assert.Equal(1, page["PersonaProcesoID"]);
                DataRow row = ((DataTable)page["GetElementsByCompetence"]).Select("id_elemento_clave = " + element)[0];
                // These values mimic what the grid's hidden fields post for the key element's row;
                // grade 4 is the one the asserts below expect back.
                page["id_var_competence"] = row["id_entrevista_competencia"]; page["id_key_element"] = element; page["id_evidence_grade"] = 4;
                page.Raise("SaveKeyElementbyCompetenceValue");
                // The calculation runs after the save so that Resultados_Entrevista_Competencia
                // holds a valor_persona derived from grade 4.
                presenter.CalculateInterviewResults();
                // A second presenter reloads the page, so the bound grade must come from the
                // database and not from the first presenter's state.
                new Interview_Training_ProcessPresenter(page.View, false).Initialize();
                // Column 3 of the bound table holds the saved grade.
                Assert.Equal(4, ((DataTable)page["GetElementsBoundByCompetence"]).Rows[0][3]);
                Assert.Equal(4m, SqlServerFixture.Sql("SELECT valor_persona FROM [PyxoomUser].[Resultados_Entrevista_Competencia] WHERE id_entrevista_competencia = @p0", row["id_entrevista_competencia"]).Rows[0][0]);
            });
        }

        // A note saved by the interviewer (the interview's person) is listed under the interview.
        [Fact]
        public void Saved_note_is_listed()
        {
            WithInterview((page, element) =>
            {
                new Interview_Training_ProcessPresenter(page.View, false).Initialize();
                page["Notes"] = "Buena escucha";
                // The note is saved under the interview set by WithInterview, and the event
                // reloads the note list that the assert reads.
                page.Raise("SaveNotesByInterview");
                Assert.Equal("Buena escucha", ((DataTable)page["GetNotesbyInterview"]).Rows[0]["Apuntes"]);
            });
        }

        // An experience the interviewer (person 1) writes in the professional interview of process 1 is listed for them.
        [Fact]
        public void Professional_experience_saved_is_listed()
        {
            var page = new ViewProxy<IProfessional_InterviewView>();
            // The page is filled as the experience form posts it; "EXP" and newregister select a
            // new experience entry.
            page["PersonaProcesoID"] = 1; page["interviewer"] = 1; page["code"] = "EXP"; page["newregister"] = true; page["active_bit_sub"] = true;
            page["actualizate_date"] = DateTime.Now; page["area"] = "Ventas"; page["position"] = "Jefe"; page["years"] = "3"; page["responsabilites"] = "Equipo"; page["text"] = "";
            // Construction alone is enough for the Raise below to reach this presenter.
            new Professional_InterviewPresenter(page.View, true);
            try
            {
                page.Raise("SaveExp");
                Assert.Equal("Ventas", ((DataTable)page["GetExperiencieProfessional"]).Rows[0]["area"]);
            }
            finally
            {
                // The sub-experience rows are removed by their characteristic ids first, while the
                // characteristic rows that this subquery reads still exist.
                const string sections = "(SELECT id_caracteristica FROM [ElrerioUser].[Resumen_Profesional_Seccion_Caracteristica] WHERE id_persona_proceso = 1)";
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Resumen_Profesional_Sub_Experiencia] WHERE id_caracteristica IN " + sections);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Resumen_Profesional_Seccion_Caracteristica] WHERE id_persona_proceso = 1");
            }
        }
    }
}

namespace Tests.Presenters
{
    // The documents controls as their pages drive them: a curriculum attached to the seed's candidate (person 5) of company 1.
    [Collection("SqlServer")]
    public class DocumentsControlPresenterTests
    {
        public DocumentsControlPresenterTests(SqlServerFixture fixture) { }

        // The search with no filter (the control's first search) finds the attached file.
        [Fact]
        public void Unfiltered_search_finds_the_attached_document()
        {
            // The Keep on person 5's linked documents surrounds the attach, which limits the
            // test's effect to that table for this person.
            using (SqlServerFixture.Keep("[ElrerioUser].[Documento_Vinculado_Persona]", "id_persona", 5))
            {
                var attach = new ViewProxy<DORBETRA.Olympus.Views.CustomControls.Interfaces.IAttachedDocumentsView>();
                // A one-byte body is enough content for the save; only the file name is checked
                // later.
                attach["PersonID"] = 5; attach["DocumentCode"] = "CV"; attach["FileName"] = "cv.pdf"; attach["AttachedDocument"] = new byte[] { 1 };
                new DORBETRA.Olympus.Presenters.CustomControls.AttachedDocumentsControlPresenter(attach.View, true);
                attach.Raise("SaveAttachedDocuments");
                var search = new ViewProxy<DORBETRA.Olympus.Views.CustomControls.Interfaces.ISearchDocumentsView>();
                // Company 1 is the only value set, which makes this the unfiltered first search.
                search["CompanyID"] = 1;
                new DORBETRA.Olympus.Presenters.CustomControls.SearchDocumentsControlPresenter(search.View, true);
                search.Raise("SearchAttachedDocuments");
                // Row 0 is taken as the attached file, which holds while person 5 has no other
                // document in company 1 listed before it.
                Assert.Equal("cv.pdf", ((DataTable)search["DocumentBind"]).Rows[0]["nombre_archivo"]);
            }
        }
    }
}

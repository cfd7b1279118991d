using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using Presenter.EnterpriseDesign.Catalogs;
using SecurityManager.Security;
using Tests.Presenters;
using Tests.SqlServer;
using Xunit;

namespace Tests.ElrerioDatabase
{
    // A person's personal information through ModelTracking (the personal information and add person controls) against db/.
    [Collection("SqlServer")]
    public class PeopleTests
    {
        public PeopleTests(SqlServerFixture fixture) { }

        // A new person saved with a language and a nationality is found by name, reads them back in the language, and an update
        // with other values keeps what it does not give and replaces the languages.
        [Fact]
        public void Saves_a_persons_information()
        {
            var model = new ModelTracking();
            var person = model.UpdatePersonalInformation(new Persona { id_empresa = 1, primer_nombre = "Zoe", apellido_paterno = "Quintana", sexo = "F", fecha_nacimiento = "01/02/1990", fecha_registro = System.DateTime.Now, bit_candidato = true, bit_RH = false, bit_reporte_normalizacion = false },
                new List<Idioma_Persona> { new Idioma_Persona { id_idioma = 2, id_evaluacion = 1, puntaje = 80, EsNativo = false, EsPorcentaje = true } },
                new List<Persona_Nacionalidad> { new Persona_Nacionalidad { id_nacionalidad = 1 } });
            try
            {
                Assert.Equal(new object[] { 1, "Mexicana" }, model.GetNationalitiesInformation(person.id_persona, 1).Rows[0].ItemArray);
                Assert.Equal(new object[] { 2, "Inglés", 1, "Inglés", 80, false, true }, model.GetLanguagesInformation(person.id_persona, 1).Rows[0].ItemArray);
                Assert.Single(model.GetPersonalInformation("", "zoe", "", "quintana", "", "01/02/1990", "", "F", 1, null).Select("id_persona = " + person.id_persona));

                model.UpdatePersonalInformation(new Persona { id_persona = person.id_persona, primer_nombre = "Zoé" }, new List<Idioma_Persona>(), null);
                DataRow row = model.GetPersonalInformation("", "Zoé", "", "Quintana", "", null, "", "", 1, person.id_persona).Rows[0];
                Assert.Equal("01/02/1990", row["fecha_nacimiento"]);
                Assert.Equal(0, model.GetLanguagesInformation(person.id_persona, 1).Rows.Count);
                Assert.Equal(1, model.GetNationalitiesInformation(person.id_persona, 1).Rows.Count);
            }
            finally   // the person removed with its languages, nationalities and history
            {
                foreach (var table in new[] { "ElrerioUser].[Idioma_Persona", "PyxoomUser].[Persona_Nacionalidad", "ElrerioUser].[Historia_Persona", "ElrerioUser].[Persona" })
                    SqlServerFixture.Sql("DELETE FROM [" + table + "] WHERE id_persona = @p0", person.id_persona);
            }
        }

        // The personal information control loads its person by id (no criteria): the one row, names and birth date decrypted,
        // with its HR flag and birth place; nothing under another company.
        [Fact]
        public void Personal_information_control_loads_its_person()
        {
            var person = new ModelTracking().UpdatePersonalInformation(new Persona { id_empresa = 1, id_ciudad_nacimiento = 2, primer_nombre = "Iris", apellido_paterno = "Olmos", sexo = "F", fecha_nacimiento = "03/04/1985", fecha_registro = System.DateTime.Now, bit_RH = true, bit_reporte_normalizacion = false }, null, null);
            try
            {
                var page = new ViewProxy<IPersonalInformationControlView>();
                page["CurrentCompany"] = new CompanyConfigurationData { CompanyID = 1 };
                page["PersonID"] = person.id_persona;
                new PersonalInformationControlPresenter(page.View, true);
                page.Raise("SearchPersonalInformation");
                DataRow row = ((DataTable)page["GetPersonalInformationBind"]).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "Iris", "Olmos", "03/04/1985", true, "1,2,2" }, new[] { row["primer_nombre"], row["apellido_paterno"], row["fecha_nacimiento"], row["bit_rh"], row["ids_ciudad_nacimiento"] });
                page["CurrentCompany"] = new CompanyConfigurationData { CompanyID = 2 };
                page.Raise("SearchPersonalInformation");
                Assert.Empty(((DataTable)page["GetPersonalInformationBind"]).Rows);
            }
            finally
            {
                foreach (var table in new[] { "Historia_Persona", "Persona" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_persona = @p0", person.id_persona);
            }
        }
    }
}

using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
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
            Assert.Equal(new object[] { 1, "Mexicana" }, model.GetNationalitiesInformation(person.id_persona, 1).Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, "Inglés", 1, "Inglés", 80, false, true }, model.GetLanguagesInformation(person.id_persona, 1).Rows[0].ItemArray);
            Assert.Single(model.GetPersonalInformation("", "zoe", "", "quintana", "", "01/02/1990", "", "F", 1, null).Select("id_persona = " + person.id_persona));

            model.UpdatePersonalInformation(new Persona { id_persona = person.id_persona, primer_nombre = "Zoé" }, new List<Idioma_Persona>(), null);
            DataRow row = model.GetPersonalInformation("", "Zoé", "", "Quintana", "", null, "", "", 1, person.id_persona).Rows[0];
            Assert.Equal("01/02/1990", row["fecha_nacimiento"]);
            Assert.Equal(0, model.GetLanguagesInformation(person.id_persona, 1).Rows.Count);
            Assert.Equal(1, model.GetNationalitiesInformation(person.id_persona, 1).Rows.Count);
        }
    }
}

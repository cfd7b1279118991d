/*
 * Gathers one person process's test results into flat string records for report views.
 * GetTestsByCandidate loads every test code for the process and fills the header (gender, name,
 * position, age) from the first row. For comp "COMP" it computes competence results and collects
 * Cleaver variable/value pairs. For any other value it treats comp as a test abbreviation and
 * fetches that test's data. Each result row is then copied column by column into a
 * TestPsyVariables, and only the columns the table actually has are copied. Results come back
 * through the return value and the two out lists. The model fields are re-created on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Utility.Enums;
using DORBETRA.Elrerio.Helper.Classes;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public class Result_Per_Test_Presenter
    {
        private bool blnPostBack;
        private ModelPsychometric objModel;
        private ModelReports objModelReports;

        /// <summary>
        /// Obtener todos los resultados por persona del candidato/Empleado
        /// </summary>
        /// <param name="personProcessId"></param>
        /// <param name="comp"></param>
        /// <param name="CompanyIdCalculate"></param>
        /// <param name="varpsy"></param>
        /// <param name="cleverVars"></param>
        /// <returns></returns>
        public PersonInfoNaturalScore GetTestsByCandidate(Int32 personProcessId, string comp, int CompanyIdCalculate, out List<TestPsyVariables> varpsy, out List<TestPsyVariables> cleverVars)
        {
            List<TestPsyVariables> personInfo = new List<TestPsyVariables>();
            cleverVars = new List<TestPsyVariables>();
            PersonInfoNaturalScore personProcessInfo = new PersonInfoNaturalScore();
            personProcessInfo.PersonProcessID = personProcessId;
            Int32 varCompanyID = 0;

            varCompanyID = CompanyIdCalculate;

            objModel = new ModelPsychometric();
            objModelReports = new ModelReports();
            // Returns one row per test of the process with person columns repeated on each row.
            // The fields used below are sexo, nombre, puesto, edad, abreviatura, completada,
            // fecha_contestado, baremo and prueba.
            DataTable dt_Testcompletados = objModel.GetAllTestCodes(personProcessId, string.Empty);
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("abreviatura", typeof(string)));

            foreach (DataRow dr in dt_Testcompletados.Rows)
            {
                // bool.Parse accepts only "True"/"False" text (case-insensitive). A DBNull
                // completada converts to "" and throws FormatException.
                if (bool.Parse(dr["completada"].ToString()))
                {
                    dt.Rows.Add(dr["abreviatura"]);
                }

            }

            // The person header is read from the first row only, so every row is expected to carry
            // the same person data. With no rows, the header fields keep their defaults.
            if (dt_Testcompletados.Rows.Count > 0)
            {
                personProcessInfo.Gender = dt_Testcompletados.Rows[0]["sexo"].ToString();
                personProcessInfo.Name = dt_Testcompletados.Rows[0]["nombre"].ToString();
                personProcessInfo.jobPosition = dt_Testcompletados.Rows[0]["puesto"].ToString();
                personProcessInfo.Age = dt_Testcompletados.Rows[0]["edad"].ToString();
                if (comp != "COMP")
                {
                    // For a single test, the applied date, norm group and test name come from the
                    // row whose abreviatura equals comp. Indexing [0] throws
                    // IndexOutOfRangeException when no row has that abbreviation.
                    personProcessInfo.AppliedDate = dt_Testcompletados.Select("abreviatura='" + comp + "'")[0]["fecha_contestado"].ToString();
                    personProcessInfo.Baremo = dt_Testcompletados.Select("abreviatura='" + comp + "'")[0]["baremo"].ToString();
                    personProcessInfo.TestName = dt_Testcompletados.Select("abreviatura='" + comp + "'")[0]["prueba"].ToString();
                }
            }

            #region Resultados por test

            DataTable dtComp = new DataTable();
            DataTable dtcleverresult = new DataTable();
            if (comp == "COMP")
            {
                personProcessInfo.TestName = objModelReports.GetTestsSubmitted(personProcessInfo.PersonProcessID);
                if (dt_Testcompletados.Rows.Count > 0)
                {
                    // The filter "1 = 1" matches every row, and the sort puts the latest
                    // fecha_contestado first, so the competence report shows the most recent
                    // answer date.
                    personProcessInfo.AppliedDate = dt_Testcompletados.Select("1 = 1", "fecha_contestado desc")[0]["fecha_contestado"].ToString();
                }

                dtComp = (new ModelCompetences()).CalculateCompetencesResults(personProcessId, varCompanyID, true);
                dtcleverresult = objModelReports.GetCleaverResults(personProcessId);

                // Each Cleaver row contributes only variable and valor. A column missing from the
                // table leaves that property unset on the record.
                foreach (DataRow drVal in dtcleverresult.Rows)
                {
                    TestPsyVariables testVariable = new TestPsyVariables();

                    if (dtcleverresult.Columns.Contains("variable"))
                    {
                        testVariable.variable = drVal["variable"].ToString();
                    }

                    if (dtcleverresult.Columns.Contains("valor"))
                    {
                        testVariable.valor = drVal["valor"].ToString();
                    }

                    cleverVars.Add(testVariable);
                }
            }
            else
            {
                // comp is passed through as the test abbreviation, so the columns present in
                // dtComp depend on the test. That is why every copy below checks Columns.Contains
                // first.
                dtComp = objModelReports.GetData(comp, personProcessInfo.PersonProcessID, 1);
            }

            foreach (DataRow drVal in dtComp.Rows)
            {
                TestPsyVariables testVariable = new TestPsyVariables();


                if (dtComp.Columns.Contains("nombre"))
                {
                    testVariable.nombre = drVal["nombre"].ToString();
                }
                // Escala is assigned after nombre, so when a table has both columns the Escala
                // value is the one kept.
                if (dtComp.Columns.Contains("Escala"))
                {
                    testVariable.nombre = drVal["Escala"].ToString();
                }
                if (dtComp.Columns.Contains("puntos"))
                {
                    testVariable.puntos = drVal["puntos"].ToString();
                }
                // DataTable column lookups are case-insensitive when names are unique, so the
                // lowercase "percentil" indexer reads the "Percentil" column found by the check.
                if (dtComp.Columns.Contains("Percentil"))
                {
                    testVariable.percentil = drVal["percentil"].ToString();
                }
                if (dtComp.Columns.Contains("rango"))
                {
                    testVariable.rango = drVal["rango"].ToString();
                }
                // Column names containing spaces, such as "rango conversion" here and "Resultado
                // Persona" and "Peso Prorrateado" below, map to underscore property names.
                if (dtComp.Columns.Contains("rango conversion"))
                {
                    testVariable.rango_conversion = drVal["rango conversion"].ToString();
                }
                if (dtComp.Columns.Contains("id_tipo_calculo_cleaver"))
                {
                    testVariable.id_tipo_calculo_clever = drVal["id_tipo_calculo_cleaver"].ToString();
                }
                if (dtComp.Columns.Contains("tipo_calculo"))
                {
                    testVariable.tipo_calculo = drVal["tipo_calculo"].ToString();
                }
                if (dtComp.Columns.Contains("dominio"))
                {
                    testVariable.dominio = drVal["dominio"].ToString();
                }
                if (dtComp.Columns.Contains("influencia"))
                {
                    testVariable.influencia = drVal["influencia"].ToString();
                }
                if (dtComp.Columns.Contains("estabilidad"))
                {
                    testVariable.estabilidad = drVal["estabilidad"].ToString();
                }
                if (dtComp.Columns.Contains("cumplimiento"))
                {
                    testVariable.cumplimiento = drVal["cumplimiento"].ToString();
                }
                if (dtComp.Columns.Contains("natural"))
                {
                    testVariable.natural = drVal["natural"].ToString();
                }
                if (dtComp.Columns.Contains("tipo_de_calculo"))
                {
                    testVariable.tipo_de_calculo = drVal["tipo_de_calculo"].ToString();
                }
                if (dtComp.Columns.Contains("puntaje_natural"))
                {
                    testVariable.puntaje_natural = drVal["puntaje_natural"].ToString();
                }
                // Because puntaje_natural is assigned again further down, a table holding both
                // columns ends with the puntaje_natural value. PuntajeNatural is kept only when
                // puntaje_natural is absent.
                if (dtComp.Columns.Contains("PuntajeNatural"))
                {
                    testVariable.puntaje_natural = drVal["PuntajeNatural"].ToString();
                }
                if (dtComp.Columns.Contains("natural"))
                {
                    testVariable.natural = drVal["natural"].ToString();
                }
                if (dtComp.Columns.Contains("tipo_de_calculo"))
                {
                    testVariable.tipo_de_calculo = drVal["tipo_de_calculo"].ToString();
                }
                if (dtComp.Columns.Contains("puntaje_natural"))
                {
                    testVariable.puntaje_natural = drVal["puntaje_natural"].ToString();
                }
                if (dtComp.Columns.Contains("puntaje_normal"))
                {
                    testVariable.puntaje_normal = drVal["puntaje_normal"].ToString();
                }
                if (dtComp.Columns.Contains("errores"))
                {
                    testVariable.errores = drVal["errores"].ToString();
                }
                if (dtComp.Columns.Contains("ajuste"))
                {
                    testVariable.ajuste = drVal["ajuste"].ToString();
                }
                if (dtComp.Columns.Contains("valor"))
                {
                    testVariable.valor = drVal["valor"].ToString();
                }
                if (dtComp.Columns.Contains("correcion"))
                {
                    testVariable.correcion = drVal["correcion"].ToString();
                }
                if (dtComp.Columns.Contains("corregido"))
                {
                    testVariable.corregido = drVal["corregido"].ToString();
                }
                if (dtComp.Columns.Contains("aciertos"))
                {
                    testVariable.aciertos = drVal["aciertos"].ToString();
                }
                if (dtComp.Columns.Contains("posicionamiento"))
                {
                    testVariable.posicionamiento = drVal["posicionamiento"].ToString();
                }
                if (dtComp.Columns.Contains("codigo"))
                {
                    testVariable.codigo = drVal["codigo"].ToString();
                }
                if (dtComp.Columns.Contains("factork"))
                {
                    testVariable.factork = drVal["factork"].ToString();
                }
                if (dtComp.Columns.Contains("naturalk"))
                {
                    testVariable.naturalk = drVal["naturalk"].ToString();
                }
                if (dtComp.Columns.Contains("valort"))
                {
                    testVariable.valort = drVal["valort"].ToString();
                }
                if (dtComp.Columns.Contains("clasificacion"))
                {
                    testVariable.clasificacion = drVal["clasificacion"].ToString();
                }
                if (dtComp.Columns.Contains("A"))
                {
                    testVariable.A = drVal["A"].ToString();
                }
                if (dtComp.Columns.Contains("B"))
                {
                    testVariable.B = drVal["B"].ToString();
                }
                if (dtComp.Columns.Contains("C"))
                {
                    testVariable.C = drVal["C"].ToString();
                }
                if (dtComp.Columns.Contains("D"))
                {
                    testVariable.D = drVal["D"].ToString();
                }
                if (dtComp.Columns.Contains("E"))
                {
                    testVariable.E = drVal["E"].ToString();
                }
                if (dtComp.Columns.Contains("estandar"))
                {
                    testVariable.estandar = drVal["estandar"].ToString();
                }
                if (dtComp.Columns.Contains("centil"))
                {
                    testVariable.centil = drVal["centil"].ToString();
                }
                if (dtComp.Columns.Contains("decatipo"))
                {
                    testVariable.decatipo = drVal["decatipo"].ToString();
                }
                if (dtComp.Columns.Contains("Competencia"))
                {
                    testVariable.Competencia = drVal["Competencia"].ToString();
                }
                if (dtComp.Columns.Contains("Var1"))
                {
                    testVariable.Var1 = drVal["Var1"].ToString();
                }
                if (dtComp.Columns.Contains("Var2"))
                {
                    testVariable.Var2 = drVal["Var2"].ToString();
                }
                if (dtComp.Columns.Contains("id_var_competencia"))
                {
                    testVariable.id_var_competencia = drVal["id_var_competencia"].ToString();
                }
                if (dtComp.Columns.Contains("Prueba"))
                {
                    testVariable.Prueba = drVal["Prueba"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado"))
                {
                    testVariable.Resultado = drVal["Resultado"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado Persona"))
                {
                    testVariable.Resultado_Persona = drVal["Resultado Persona"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado Comp"))
                {
                    testVariable.Resultado_Comp = drVal["Resultado Comp"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado Var"))
                {
                    testVariable.Resultado_Var = drVal["Resultado Var"].ToString();
                }
                if (dtComp.Columns.Contains("Peso"))
                {
                    testVariable.Peso = drVal["Peso"].ToString();
                }
                if (dtComp.Columns.Contains("Peso Prorrateado"))
                {
                    testVariable.Peso_Prorrateado = drVal["Peso Prorrateado"].ToString();
                }

                // Records are added in the row order of dtComp, so report output follows the order
                // the data source returns.
                personInfo.Add(testVariable);
            }

            #endregion

            // varpsy is assigned only here. An exception anywhere above leaves the caller with no
            // results, and no partial results are returned.
            varpsy = personInfo;
            return personProcessInfo;
        }
    }
}

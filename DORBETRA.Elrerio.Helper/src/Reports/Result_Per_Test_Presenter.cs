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
    /// <summary>
    /// Builds the per-test or competence data for a candidate's report from data tables, copying
    /// each known column into a TestPsyVariables item as a string.
    /// </summary>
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
            // Rows of the selected test (or of the competence calculation when comp is "COMP");
            // returned through varpsy.
            List<TestPsyVariables> personInfo = new List<TestPsyVariables>();
            cleverVars = new List<TestPsyVariables>();
            PersonInfoNaturalScore personProcessInfo = new PersonInfoNaturalScore();
            personProcessInfo.PersonProcessID = personProcessId;
            Int32 varCompanyID = 0;

            varCompanyID = CompanyIdCalculate;

            objModel = new ModelPsychometric();
            objModelReports = new ModelReports();
            // One row per assigned test of the process; the first row also carries the person's
            // details, so the same values are expected on every row.
            DataTable dt_Testcompletados = objModel.GetAllTestCodes(personProcessId, string.Empty);
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("abreviatura", typeof(string)));

            // dt gathers the abbreviations of completed tests, but nothing below reads it.
            foreach (DataRow dr in dt_Testcompletados.Rows)
            {
                // bool.Parse throws if "completada" is DBNull or any text other than
                // "True"/"False", so every row must carry a boolean.
                if (bool.Parse(dr["completada"].ToString()))
                {
                    dt.Rows.Add(dr["abreviatura"]);
                }

            }

            // With no assigned tests the person fields stay unset and the method still goes on to
            // load results.
            if (dt_Testcompletados.Rows.Count > 0)
            {
                personProcessInfo.Gender = dt_Testcompletados.Rows[0]["sexo"].ToString();
                personProcessInfo.Name = dt_Testcompletados.Rows[0]["nombre"].ToString();
                personProcessInfo.jobPosition = dt_Testcompletados.Rows[0]["puesto"].ToString();
                personProcessInfo.Age = dt_Testcompletados.Rows[0]["edad"].ToString();
                // "COMP" is the competence report, which spans all tests; any other value is taken
                // as a single test abbreviation.
                if (comp != "COMP")
                {
                    // Select throws IndexOutOfRangeException when the abbreviation is not among
                    // the assigned tests, and a quote inside comp breaks the filter expression.
                    personProcessInfo.AppliedDate = dt_Testcompletados.Select("abreviatura='" + comp + "'")[0]["fecha_contestado"].ToString();
                    personProcessInfo.Baremo = dt_Testcompletados.Select("abreviatura='" + comp + "'")[0]["baremo"].ToString();
                    personProcessInfo.TestName = dt_Testcompletados.Select("abreviatura='" + comp + "'")[0]["prueba"].ToString();
                }
            }

            #region Resultados por test

            DataTable dtComp = new DataTable();
            DataTable dtcleverresult = new DataTable();
            // Competence mode: the test name lists every submitted test and the applied date is
            // the latest answer date.
            if (comp == "COMP")
            {
                personProcessInfo.TestName = objModelReports.GetTestsSubmitted(personProcessInfo.PersonProcessID);
                if (dt_Testcompletados.Rows.Count > 0)
                {
                    // "1 = 1" matches every row, so this only sorts by fecha_contestado descending
                    // and takes the first, e.g. of dates 10 and 12 of a month it keeps the 12th.
                    personProcessInfo.AppliedDate = dt_Testcompletados.Select("1 = 1", "fecha_contestado desc")[0]["fecha_contestado"].ToString();
                }

                // The true argument is passed to the competence calculation for the chosen
                // company, not for the candidate's own company unless the caller makes them equal.
                dtComp = (new ModelCompetences()).CalculateCompetencesResults(personProcessId, varCompanyID, true);
                dtcleverresult = objModelReports.GetCleaverResults(personProcessId);

                // Cleaver rows are returned separately through cleverVars and hold only variable
                // and valor.
                foreach (DataRow drVal in dtcleverresult.Rows)
                {
                    TestPsyVariables var = new TestPsyVariables();

                    if (dtcleverresult.Columns.Contains("variable"))
                    {
                        var.variable = drVal["variable"].ToString();
                    }

                    if (dtcleverresult.Columns.Contains("valor"))
                    {
                        var.valor = drVal["valor"].ToString();
                    }

                    cleverVars.Add(var);
                }
            }
            else
            {
                // The trailing 1 is passed through unchanged to GetData.
                dtComp = objModelReports.GetData(comp, personProcessInfo.PersonProcessID, 1);
            }

            // Result tables differ per test, so each column is copied only if present; absent
            // fields stay null on the item.
            foreach (DataRow drVal in dtComp.Rows)
            {
                TestPsyVariables var = new TestPsyVariables();


                if (dtComp.Columns.Contains("nombre"))
                {
                    var.nombre = drVal["nombre"].ToString();
                }
                // When both "nombre" and "Escala" exist, "Escala" wins because it is assigned
                // second.
                if (dtComp.Columns.Contains("Escala"))
                {
                    var.nombre = drVal["Escala"].ToString();
                }
                if (dtComp.Columns.Contains("puntos"))
                {
                    var.puntos = drVal["puntos"].ToString();
                }
                // Contains is case-insensitive for DataColumnCollection and the indexer resolves
                // "percentil" to the same column, so the differing case here still works.
                if (dtComp.Columns.Contains("Percentil"))
                {
                    var.percentil = drVal["percentil"].ToString();
                }
                if (dtComp.Columns.Contains("rango"))
                {
                    var.rango = drVal["rango"].ToString();
                }
                if (dtComp.Columns.Contains("rango conversion"))
                {
                    var.rango_conversion = drVal["rango conversion"].ToString();
                }
                if (dtComp.Columns.Contains("id_tipo_calculo_cleaver"))
                {
                    var.id_tipo_calculo_clever = drVal["id_tipo_calculo_cleaver"].ToString();
                }
                if (dtComp.Columns.Contains("tipo_calculo"))
                {
                    var.tipo_calculo = drVal["tipo_calculo"].ToString();
                }
                if (dtComp.Columns.Contains("dominio"))
                {
                    var.dominio = drVal["dominio"].ToString();
                }
                if (dtComp.Columns.Contains("influencia"))
                {
                    var.influencia = drVal["influencia"].ToString();
                }
                if (dtComp.Columns.Contains("estabilidad"))
                {
                    var.estabilidad = drVal["estabilidad"].ToString();
                }
                if (dtComp.Columns.Contains("cumplimiento"))
                {
                    var.cumplimiento = drVal["cumplimiento"].ToString();
                }
                if (dtComp.Columns.Contains("natural"))
                {
                    var.natural = drVal["natural"].ToString();
                }
                if (dtComp.Columns.Contains("tipo_de_calculo"))
                {
                    var.tipo_de_calculo = drVal["tipo_de_calculo"].ToString();
                }
                if (dtComp.Columns.Contains("puntaje_natural"))
                {
                    var.puntaje_natural = drVal["puntaje_natural"].ToString();
                }
                // "PuntajeNatural" overrides "puntaje_natural" when both exist, and the repeated
                // block below puts "puntaje_natural" back on top.
                if (dtComp.Columns.Contains("PuntajeNatural"))
                {
                    var.puntaje_natural = drVal["PuntajeNatural"].ToString();
                }
                if (dtComp.Columns.Contains("natural"))
                {
                    var.natural = drVal["natural"].ToString();
                }
                if (dtComp.Columns.Contains("tipo_de_calculo"))
                {
                    var.tipo_de_calculo = drVal["tipo_de_calculo"].ToString();
                }
                if (dtComp.Columns.Contains("puntaje_natural"))
                {
                    var.puntaje_natural = drVal["puntaje_natural"].ToString();
                }
                if (dtComp.Columns.Contains("puntaje_normal"))
                {
                    var.puntaje_normal = drVal["puntaje_normal"].ToString();
                }
                if (dtComp.Columns.Contains("errores"))
                {
                    var.errores = drVal["errores"].ToString();
                }
                if (dtComp.Columns.Contains("ajuste"))
                {
                    var.ajuste = drVal["ajuste"].ToString();
                }
                if (dtComp.Columns.Contains("valor"))
                {
                    var.valor = drVal["valor"].ToString();
                }
                if (dtComp.Columns.Contains("correcion"))
                {
                    var.correcion = drVal["correcion"].ToString();
                }
                if (dtComp.Columns.Contains("corregido"))
                {
                    var.corregido = drVal["corregido"].ToString();
                }
                if (dtComp.Columns.Contains("aciertos"))
                {
                    var.aciertos = drVal["aciertos"].ToString();
                }
                if (dtComp.Columns.Contains("posicionamiento"))
                {
                    var.posicionamiento = drVal["posicionamiento"].ToString();
                }
                if (dtComp.Columns.Contains("codigo"))
                {
                    var.codigo = drVal["codigo"].ToString();
                }
                if (dtComp.Columns.Contains("factork"))
                {
                    var.factork = drVal["factork"].ToString();
                }
                if (dtComp.Columns.Contains("naturalk"))
                {
                    var.naturalk = drVal["naturalk"].ToString();
                }
                if (dtComp.Columns.Contains("valort"))
                {
                    var.valort = drVal["valort"].ToString();
                }
                if (dtComp.Columns.Contains("clasificacion"))
                {
                    var.clasificacion = drVal["clasificacion"].ToString();
                }
                if (dtComp.Columns.Contains("A"))
                {
                    var.A = drVal["A"].ToString();
                }
                if (dtComp.Columns.Contains("B"))
                {
                    var.B = drVal["B"].ToString();
                }
                if (dtComp.Columns.Contains("C"))
                {
                    var.C = drVal["C"].ToString();
                }
                if (dtComp.Columns.Contains("D"))
                {
                    var.D = drVal["D"].ToString();
                }
                if (dtComp.Columns.Contains("E"))
                {
                    var.E = drVal["E"].ToString();
                }
                if (dtComp.Columns.Contains("estandar"))
                {
                    var.estandar = drVal["estandar"].ToString();
                }
                if (dtComp.Columns.Contains("centil"))
                {
                    var.centil = drVal["centil"].ToString();
                }
                if (dtComp.Columns.Contains("decatipo"))
                {
                    var.decatipo = drVal["decatipo"].ToString();
                }
                if (dtComp.Columns.Contains("Competencia"))
                {
                    var.Competencia = drVal["Competencia"].ToString();
                }
                if (dtComp.Columns.Contains("Var1"))
                {
                    var.Var1 = drVal["Var1"].ToString();
                }
                if (dtComp.Columns.Contains("Var2"))
                {
                    var.Var2 = drVal["Var2"].ToString();
                }
                if (dtComp.Columns.Contains("id_var_competencia"))
                {
                    var.id_var_competencia = drVal["id_var_competencia"].ToString();
                }
                if (dtComp.Columns.Contains("Prueba"))
                {
                    var.Prueba = drVal["Prueba"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado"))
                {
                    var.Resultado = drVal["Resultado"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado Persona"))
                {
                    var.Resultado_Persona = drVal["Resultado Persona"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado Comp"))
                {
                    var.Resultado_Comp = drVal["Resultado Comp"].ToString();
                }
                if (dtComp.Columns.Contains("Resultado Var"))
                {
                    var.Resultado_Var = drVal["Resultado Var"].ToString();
                }
                if (dtComp.Columns.Contains("Peso"))
                {
                    var.Peso = drVal["Peso"].ToString();
                }
                if (dtComp.Columns.Contains("Peso Prorrateado"))
                {
                    var.Peso_Prorrateado = drVal["Peso Prorrateado"].ToString();
                }

                personInfo.Add(var);
            }

            #endregion

            // Out parameters must be assigned before returning; varpsy is set only here, at the
            // end.
            varpsy = personInfo;
            return personProcessInfo;
        }
    }
}

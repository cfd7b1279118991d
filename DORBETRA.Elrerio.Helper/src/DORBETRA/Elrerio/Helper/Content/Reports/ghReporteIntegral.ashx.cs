/*
 * Builds an integral report for one person's test application and streams it back as PDF or Word.
 * ProcessRequest reads format, person and language, then sets the UI culture and loads the
 * classification list into the listClasificacion field; that list must be loaded before the
 * per-test loop because prepareGraphics reads it. Each test the person took becomes one chart data
 * set from prepareGraphics and one interpretations data set from prepareInterpretations, placed in
 * one of fourteen numbered slots by the test's row number. The slots, together with a cover data
 * set built from the person's profile, are bound to crIntegral.rpt's subreports and exported.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.SessionState;

namespace DORBETRA.Elrerio.Helper.Content.Reports
{
    /// <summary>
    /// Each request gets its own instance (IsReusable is false), so the listClasificacion field
    /// only ever holds data for the current request; IRequiresSessionState gives the handler access
    /// to session state.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghReporteIntegral : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// A name-to-value classification lookup, loaded per request for the current culture and
        /// searched by nombre both on the cover and inside prepareGraphics.
        /// </summary>
        private DORBETRA.Elrerio.Helper.Classes.Entitys.Lista_Clasificacion[] listClasificacion;
        /// <summary>
        /// A fixed key string passed unchanged to the chart query and the cover query.
        /// </summary>
        private const string KEYCODE = "pfo3d9Ps";

        /// <summary>
        /// Runs in order: format check, parameters and culture, language list, per-test slot
        /// filling, cover rows, report binding, export.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            ExportFormatType crFormatTypeFinal;
            string strContentTypeFinal;
            CrystalReportsPresenter crPresenter = new CrystalReportsPresenter();
            int idPersonaPrueba = 0;
            string strLanguage = string.Empty;

            // Only the exact values "pdf" and "word" continue; a missing or different value
            // returns with nothing written.
            if (context.Request.QueryString["formato"] != null)
            {
                switch (context.Request.QueryString["formato"])
                {
                    case "pdf":
                        crFormatTypeFinal = ExportFormatType.PortableDocFormat;
                        strContentTypeFinal = "application/pdf";
                        break;
                    case "word":
                        crFormatTypeFinal = ExportFormatType.WordForWindows;
                        strContentTypeFinal = "application/doc";
                        break;
                    default:
                        return;
                }
            }
            else
            {
                return;
            }
            if (context.Request.QueryString["PP"] != null)
            {
                // PP holds a single id here; a missing or non-numeric value leaves idPersonaPrueba
                // at 0.
                int.TryParse(context.Request.QueryString["PP"].ToString(), out idPersonaPrueba);
            }
            if (context.Request.QueryString["lng"] != null)
            {
                strLanguage = context.Request.QueryString["lng"].ToString();
            }
            // Se setea el lenguaje
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strLanguage.Equals("I") ? "en-US" : "es-MX", true);
            // The culture name is the language argument passed to every text-producing query and
            // to prepareGraphics' classification list.
            var strName = Thread.CurrentThread.CurrentUICulture.Name;
            DateTime curDatedt = DateTime.Now;
            // English gets month-first and other languages day-first formatting; the result is
            // stored in the cover row's IsEng column.
            string curDate = curDatedt.ToString(strLanguage.Equals("I") ? "MM/dd/yyyy" : "dd/MM/yyyy", Thread.CurrentThread.CurrentUICulture);


            //Portada, Caracteristica General, Areas de Oportunidad, Graficas
            dsPortada dsPortadaInt = new dsPortada();
            dsPortada.dtPortadaIntegralRow rowPortadaIntegral;

            dsGraficas dsGraficasInt1 = new dsGraficas();

            dsGraficas dsGraficasInt2 = new dsGraficas();
            dsGraficas dsGraficasInt3 = new dsGraficas();
            dsGraficas dsGraficasInt4 = new dsGraficas();
            dsGraficas dsGraficasInt5 = new dsGraficas();
            dsGraficas dsGraficasInt6 = new dsGraficas();
            dsGraficas dsGraficasInt7 = new dsGraficas();
            dsGraficas dsGraficasInt8 = new dsGraficas();
            dsGraficas dsGraficasInt9 = new dsGraficas();
            dsGraficas dsGraficasInt10 = new dsGraficas();
            dsGraficas dsGraficasInt11 = new dsGraficas();
            dsGraficas dsGraficasInt12 = new dsGraficas();
            dsGraficas dsGraficasInt13 = new dsGraficas();
            dsGraficas dsGraficasInt14 = new dsGraficas();

            dsInterpretaciones dsInterpretacionesInt1 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt2 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt3 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt4 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt5 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt6 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt7 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt8 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt9 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt10 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt11 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt12 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt13 = new dsInterpretaciones();
            dsInterpretaciones dsInterpretacionesInt14 = new dsInterpretaciones();

            // Builds at most three language descriptions for the cover from the person's language
            // records.
            DataTable idiomas = crPresenter.GetIdiomasPersona(idPersonaPrueba);
            string[] strIdiomas = new string[3];
            // i advances for every row, blank or not, so row n always maps to slot n and a blank
            // idioma leaves that slot null, later shown as "".
            int i = 0;
            foreach (DataRow dr in idiomas.Rows)
            {
                if (!string.IsNullOrEmpty(dr["idioma"].ToString()))
                {
                    strIdiomas[i] = dr["idioma"].ToString();
                    // Native languages get " Nativo", percentage scores get the value and " %",
                    // and others get points plus the evaluation text; example: "English" with
                    // valor 80 as a percentage becomes "English 80 %".
                    if ((bool)dr["EsNativo"])
                    {
                        strIdiomas[i] += " Nativo";
                    }
                    else
                    {
                        if ((bool)dr["EsPorcentaje"])
                        {
                            strIdiomas[i] += " " + dr["valor"].ToString() + " %";
                        }
                        else
                        {
                            strIdiomas[i] += " " + dr["valor"].ToString() + " pts. " + dr["Evaluacion"].ToString();
                        }
                    }
                }
                i++;
            }


            int idExamenPersona = 0;
            int numero = 0;
            string abreviatura = "";
            GraphicDesign graphDesi = new GraphicDesign();

            // Loaded before the test loop because prepareGraphics looks up classification values
            // in this field.
            listClasificacion = crPresenter.GetClasification(strName);
            DataTable pruebasInt, pruebasConPorcentaje;
            pruebasConPorcentaje = crPresenter.GetPruebasIntegralConPorcentaje(idPersonaPrueba);

            // Clone copies only the schema, giving an empty table whose columns match the rows
            // copied in below.
            pruebasInt = pruebasConPorcentaje.Clone();

            // For English, five test kinds are excluded by abbreviation and the kept rows are
            // renumbered; for every other language all rows are kept as returned.
            if (strLanguage == "I")
            {
                int countRows = 1;
                foreach (DataRow drp in pruebasConPorcentaje.Rows)
                {
                    if (!(new string[] { TestEnum.Panorama.ToString(), TestEnum.Cleaver.ToString(), TestEnum.CondicionesSocioAmbientales.ToString(),
                        TestEnum.Biografico.ToString(), TestEnum.MenteAbierta.ToString() }.Contains(drp["abreviatura"].ToString())))
                    {
                        object[] rowVar = drp.ItemArray;
                        // The first column is overwritten with a running count, so the kept rows
                        // get consecutive numbers starting at 1; example: four tests with the
                        // second excluded give 1, 2, 3.
                        rowVar[0] = countRows.ToString();
                        // Rows.Add with an object array creates a new row in pruebasInt instead of
                        // moving drp, which belongs to another table.
                        pruebasInt.Rows.Add(rowVar);
                        countRows++;
                    }
                }
            }
            else
            {
                // Copy duplicates both schema and rows, replacing the empty clone.
                pruebasInt = pruebasConPorcentaje.Copy();
            }
            foreach (DataRow drPrueba in pruebasInt.Rows)
            {
                // rowNumber picks the slot; a value outside 1 to 14, or one that fails to parse
                // and becomes 0, matches no branch, so that test is dropped from the report, and a
                // repeated number overwrites the earlier slot.
                int.TryParse(drPrueba["rowNumber"].ToString(), out numero);
                int.TryParse(drPrueba["id_examen_persona"].ToString(), out idExamenPersona);
                // After the loop this variable still holds the last test's abbreviation, which the
                // cover code reads.
                abreviatura = drPrueba["abreviatura"].ToString();

                // The weight sum is passed to the indicator query; Convert.ToDecimal needs a
                // non-null numeric value here.
                decimal sumaPesos = Convert.ToDecimal(drPrueba["sumaPeso"]);
                #region Indicadores/Graficas
                // prepareGraphics reads the first three images, so the chart call must return at
                // least three entries for every test.
                byte[][] arrImagenes = graphDesi.GetChart(idPersonaPrueba, idExamenPersona, abreviatura, KEYCODE, strName);
                List<IndicatorsGraphInt> dtIndicadoresGraficaIntegral = crPresenter.GetIndicadoresGraficaIntegral(idPersonaPrueba, idExamenPersona, abreviatura, strName, sumaPesos);
                List<Interpretations> dtInterpretaciones = crPresenter.GetIntepretaciones(idExamenPersona, idPersonaPrueba, abreviatura, strName);
                // Each slot number fills its pair of chart and interpretation data sets; both come
                // from the same test and must stay in step, because subreport N of each kind is
                // bound to slot N.
                if (numero == 1)
                {
                    dsGraficasInt1 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt1 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 2)
                {
                    dsGraficasInt2 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt2 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 3)
                {
                    dsGraficasInt3 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt3 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 4)
                {
                    dsGraficasInt4 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt4 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 5)
                {
                    dsGraficasInt5 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt5 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 6)
                {
                    dsGraficasInt6 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt6 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 7)
                {
                    dsGraficasInt7 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt7 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 8)
                {
                    dsGraficasInt8 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt8 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 9)
                {
                    dsGraficasInt9 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt9 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 10)
                {
                    dsGraficasInt10 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt10 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 11)
                {
                    dsGraficasInt11 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt11 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 12)
                {
                    dsGraficasInt12 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt12 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 13)
                {
                    dsGraficasInt13 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt13 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                else if (numero == 14)
                {
                    dsGraficasInt14 = prepareGraphics(dtIndicadoresGraficaIntegral, arrImagenes, abreviatura);
                    dsInterpretacionesInt14 = prepareInterpretations(dtInterpretaciones, abreviatura);
                }
                #endregion Indicadores/Graficas
            }

            #region Portada
            // "INT" requests integral cover data; each returned element adds one cover row.
            var portada = crPresenter.GetPortada(0, idPersonaPrueba, "INT", KEYCODE, strName);
            foreach (var personInfo in portada)
            {
                string strPruebas = "";
                rowPortadaIntegral = dsPortadaInt.dtPortadaIntegral.NewdtPortadaIntegralRow();
                // This column receives the formatted current date, not a language flag.
                rowPortadaIntegral.IsEng = curDate;
                rowPortadaIntegral.nombre_persona = personInfo.nombre_persona.ToString();
                rowPortadaIntegral.sexo = personInfo.sexo.ToString();
                rowPortadaIntegral.edad = personInfo.edad;
                rowPortadaIntegral.institucion = personInfo.institucion;
                rowPortadaIntegral.escolaridad = personInfo.escolaridad;
                rowPortadaIntegral.carrera = personInfo.carrera;
                rowPortadaIntegral.ultima_empresa = personInfo.ultima_empresa;
                rowPortadaIntegral.ultimo_puesto = personInfo.ultimo_puesto;
                rowPortadaIntegral.fecha_aplicacion = personInfo.fecha_aplicacion;
                rowPortadaIntegral.puesto = personInfo.puesto;
                rowPortadaIntegral.empresa = personInfo.empresa_aplica;
                rowPortadaIntegral.fotografia = (personInfo.fotografia == null ? null : personInfo.fotografia);
                // The logo is resized to 286 by 90 only when present, otherwise the column gets
                // null.
                rowPortadaIntegral.logo_empresa = (personInfo.logo == null ? null : ResizeImage.ResizeCenter(personInfo.logo, 286, 90));
                // Language slots that stayed null become empty strings.
                rowPortadaIntegral.idioma1 = string.IsNullOrEmpty(strIdiomas[0]) ? "" : strIdiomas[0];
                rowPortadaIntegral.idioma2 = string.IsNullOrEmpty(strIdiomas[1]) ? "" : strIdiomas[1];
                rowPortadaIntegral.idioma3 = string.IsNullOrEmpty(strIdiomas[2]) ? "" : strIdiomas[2];
                rowPortadaIntegral.Of = LngPyxoomHelper.Of;
                // The comma-separated test codes become display names joined with ", "; example:
                // two codes give "Name1, Name2, ", and the next step trims it to "Name1, Name2".
                foreach (string p in personInfo.pruebas.ToString().Split(','))
                {
                    strPruebas += UIUtils.GetTestNameByCode(p, strName) + ", ";
                }
                if (strPruebas.Length > 0)
                {
                    strPruebas = strPruebas.Substring(0, strPruebas.Length - 2);
                }
                rowPortadaIntegral.pruebas = strPruebas;
                // A null or empty performance value is shown as the localized no-data text.
                rowPortadaIntegral.rendimiento = (personInfo.rendimiento == null || personInfo.rendimiento == string.Empty) ? LngPyxoomHelper.NoData : personInfo.rendimiento.ToString();
                rowPortadaIntegral.excedente = personInfo.excedente == null ? LngPyxoomHelper.NoData : personInfo.excedente.ToString();
                // SingleOrDefault returns null when no classification matches the name and throws
                // when more than one does.
                rowPortadaIntegral.clasificacion = personInfo.clasificacion == null ? LngPyxoomHelper.NoData : listClasificacion.Where(p => p.nombre == personInfo.clasificacion.ToString()).
                        Select(p => p.valor).SingleOrDefault();
                // Compares against the abbreviation left over from the last processed test, so the
                // raw classification replaces the looked-up one only when that last test is P12.
                if (abreviatura.Equals(ReportsType.P12.ToString()))
                {
                    rowPortadaIntegral.clasificacion = (personInfo.clasificacion == null) ? LngPyxoomHelper.NoData : personInfo.clasificacion;
                }

                // rgb is read as three two-digit hex pairs; example: "FF8000" gives R 255, G 128
                // and B 0, so the text needs at least six characters.
                if (personInfo.rgb != null)
                {
                    rowPortadaIntegral.R = Convert.ToInt32(personInfo.rgb.ToString().Substring(0, 2), 16);
                    rowPortadaIntegral.G = Convert.ToInt32(personInfo.rgb.ToString().Substring(2, 2), 16);
                    rowPortadaIntegral.B = Convert.ToInt32(personInfo.rgb.ToString().Substring(4, 2), 16);
                }

                rowPortadaIntegral.color = (personInfo.color == null) ? LngPyxoomHelper.NoData : crPresenter.ColorString(personInfo.color.ToString());
                // Rounded to two places with decimal's default midpoint-to-even rule, so 2.345
                // becomes 2.34 and 2.355 becomes 2.36; a missing average shows the no-data text.
                rowPortadaIntegral.promedioContratado = (!personInfo.promedioContratado.HasValue) ? LngPyxoomHelper.NoData : Decimal.Round(decimal.Parse(personInfo.promedioContratado.ToString()), 2).ToString();
                rowPortadaIntegral.promedioVacante = (!personInfo.promedioVacante.HasValue) ? LngPyxoomHelper.NoData : Decimal.Round(decimal.Parse(personInfo.promedioVacante.ToString()), 2).ToString();
                // Counts the tests kept after English filtering, not the rows originally returned.
                rowPortadaIntegral.num_pruebas = pruebasInt.Rows.Count;
                rowPortadaIntegral.tipoReporte = abreviatura;
                rowPortadaIntegral.bEvento = personInfo.bit_evento;
                // Overwrites the abbreviation set two lines above, so this column always ends up
                // holding "INT".
                rowPortadaIntegral.tipoReporte = "INT";
                rowPortadaIntegral.identificadorPersonal = (personInfo.identificador_personal == null) ? string.Empty : personInfo.identificador_personal.ToString();
                rowPortadaIntegral.IntegralReport = LngPyxoomHelper.IntegralReport;
                rowPortadaIntegral.IndividualResults = LngPyxoomHelper.IndividualResults;
                rowPortadaIntegral.IntegralPerformance = LngPyxoomHelper.IntegralPerformance;
                rowPortadaIntegral.Clasification = LngPyxoomHelper.Clasification;
                rowPortadaIntegral.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                rowPortadaIntegral.GroupResults = LngPyxoomHelper.GroupResults;
                rowPortadaIntegral.Vacancy = LngPyxoomHelper.Vacancy;
                rowPortadaIntegral.Hired = LngPyxoomHelper.Hired;
                rowPortadaIntegral.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                dsPortadaInt.dtPortadaIntegral.AdddtPortadaIntegralRow(rowPortadaIntegral);
            }

            #endregion Portada

            // The report must be loaded before binding; the cover data set feeds both the main
            // report and the cover subreport, and the chart and interpretation subreports 1 to 14
            // take the matching slots, so every name here must exist in crIntegral.rpt.
            ReportDocument rptGeneralCharacteristics = new ReportDocument();
            rptGeneralCharacteristics.Load(context.Server.MapPath("~\\bin\\Reports\\crIntegral.rpt"));
            rptGeneralCharacteristics.SetDataSource(dsPortadaInt);
            rptGeneralCharacteristics.Subreports["crPortadaIntegral"].SetDataSource(dsPortadaInt);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral1"].SetDataSource(dsGraficasInt1);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral2"].SetDataSource(dsGraficasInt2);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral3"].SetDataSource(dsGraficasInt3);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral4"].SetDataSource(dsGraficasInt4);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral5"].SetDataSource(dsGraficasInt5);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral6"].SetDataSource(dsGraficasInt6);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral7"].SetDataSource(dsGraficasInt7);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral8"].SetDataSource(dsGraficasInt8);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral9"].SetDataSource(dsGraficasInt9);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral10"].SetDataSource(dsGraficasInt10);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral11"].SetDataSource(dsGraficasInt11);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral12"].SetDataSource(dsGraficasInt12);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral13"].SetDataSource(dsGraficasInt13);
            rptGeneralCharacteristics.Subreports["crGraficaIntegral14"].SetDataSource(dsGraficasInt14);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral1"].SetDataSource(dsInterpretacionesInt1);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral2"].SetDataSource(dsInterpretacionesInt2);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral3"].SetDataSource(dsInterpretacionesInt3);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral4"].SetDataSource(dsInterpretacionesInt4);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral5"].SetDataSource(dsInterpretacionesInt5);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral6"].SetDataSource(dsInterpretacionesInt6);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral7"].SetDataSource(dsInterpretacionesInt7);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral8"].SetDataSource(dsInterpretacionesInt8);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral9"].SetDataSource(dsInterpretacionesInt9);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral10"].SetDataSource(dsInterpretacionesInt10);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral11"].SetDataSource(dsInterpretacionesInt11);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral12"].SetDataSource(dsInterpretacionesInt12);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral13"].SetDataSource(dsInterpretacionesInt13);
            rptGeneralCharacteristics.Subreports["crInterpretacionesIntegral14"].SetDataSource(dsInterpretacionesInt14);

            try
            {
                // The export runs only after all data sources are bound; the whole file is
                // produced in a stream and copied into a byte array of the same length.
                using (Stream st = rptGeneralCharacteristics.ExportToStream(crFormatTypeFinal))
                {
                    rptGeneralCharacteristics.Dispose();
                    byte[] bytes = new byte[st.Length];
                    // Rewinds before copying so the read starts at the first byte.
                    st.Position = 0;
                    st.Read(bytes, 0, Convert.ToInt32(st.Length));
                    HttpBrowserCapabilities browser = HttpContext.Current.Request.Browser;
                    context.Response.Clear();
                    context.Response.ClearHeaders();
                    // A PDF is sent inline, except for the one browser name tested, which gets it
                    // as an attachment; Word output is always an attachment named Reporte.doc.
                    if (strContentTypeFinal == "application/pdf")
                    {
                        if (browser.Browser != "Chrome")
                        {
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        }
                        else
                        {
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                        }
                    }
                    else
                    {
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");
                    }
                    // Set after ClearHeaders so the content type survives the clearing above.
                    context.Response.ContentType = strContentTypeFinal;
                    context.Response.BinaryWrite(bytes);
                    context.Response.Flush();
                    // Ends the request right after the bytes are flushed; the finally block calls
                    // it again on every path.
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                    rptGeneralCharacteristics.Dispose();
                }
            }
            catch (Exception ex)
            {
                var strMessage = ex.Message;
            }
            finally
            {
                // Runs whether or not export succeeded; on failure no body and no error status are
                // written before the request ends.
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Prepares UI for interpretations
        /// </summary>
        /// <param name="dtInterpretaciones"></param>
        /// <param name="tipoReporte"></param>
        /// <returns></returns>
        private dsInterpretaciones prepareInterpretations(List<Interpretations> dtInterpretaciones, string tipoReporte)
        {
            // Builds a new data set for one test, with rows whose content depends on the test
            // code; every row repeats the same set of localized section labels so the subreport
            // can read them from any row.
            dsInterpretaciones ds = new dsInterpretaciones();

            // P4 merges all category-1 texts into one sentence row placed first, then adds every
            // other non-null category as its own row.
            if (tipoReporte.Equals("P4"))
            {
                string strInterpretacionCategoria0 = "";
                foreach (Interpretations drIn in dtInterpretaciones)
                {
                    // Only category 1 is collected here; items with a null category are skipped in
                    // both P4 passes.
                    if (drIn.categoria.GetValueOrDefault() == 1 && drIn.categoria != null)
                    {
                        strInterpretacionCategoria0 += drIn.texto + ", ";
                    }
                }
                if (strInterpretacionCategoria0.Length > 0)
                {
                    // Drops the trailing ", "; example: texts "A" and "B" give "A, B", which is
                    // framed by the two localized phrases with two spaces before the closing one.
                    strInterpretacionCategoria0 = strInterpretacionCategoria0.Substring(0, strInterpretacionCategoria0.Length - 2);

                    dsInterpretaciones.dtInterpretacionesRow row;
                    row = ds.dtInterpretaciones.NewdtInterpretacionesRow();
                    row.categoria = 1;
                    row.texto = LngPyxoomHelper.ValuesPrevail + " " + strInterpretacionCategoria0 + "  " + LngPyxoomHelper.CouldAfirmThat;
                    row.codigoReporte = tipoReporte;
                    row.AllportValues = LngPyxoomHelper.AllportVal;
                    row.Behavior = LngPyxoomHelper.Behavior;
                    row.Intelligence = LngPyxoomHelper.Intelligence;
                    row.Personality = LngPyxoomHelper.Personality;
                    row.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                    row.Values = LngPyxoomHelper.Values;
                    row.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                    row.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                    row.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                    row.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                    row.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                    row.LessAreas = LngPyxoomHelper.LessAreas;
                    row.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                    row.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                    row.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                    row.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                    row.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                    row.PrevailValues = LngPyxoomHelper.PrevailValues;
                    row.AverageValues = LngPyxoomHelper.AverageValues;
                    row.AverageAreas = LngPyxoomHelper.AverageAreas;
                    row.Discrepancy = LngPyxoomHelper.Discrepancy;
                    row.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                    row.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                    row.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                    row.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                    row.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                    row.Recommendations = LngPyxoomHelper.Recommendations;
                    row.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                    row.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                    ds.dtInterpretaciones.AdddtInterpretacionesRow(row);

                }
                // Second pass, in list order: categories other than 1 keep their own text, and
                // null categories are left out.
                foreach (Interpretations drIn in dtInterpretaciones)
                {
                    if (drIn.categoria != null && drIn.categoria.GetValueOrDefault() != 1)
                    {
                        dsInterpretaciones.dtInterpretacionesRow row;
                        row = ds.dtInterpretaciones.NewdtInterpretacionesRow();
                        row.categoria = drIn.categoria.Value;
                        row.texto = drIn.texto;
                        row.codigoReporte = tipoReporte;
                        row.AllportValues = LngPyxoomHelper.AllportVal;
                        row.Behavior = LngPyxoomHelper.Behavior;
                        row.Intelligence = LngPyxoomHelper.Intelligence;
                        row.Personality = LngPyxoomHelper.Personality;
                        row.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                        row.Values = LngPyxoomHelper.Values;
                        row.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                        row.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                        row.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                        row.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                        row.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                        row.LessAreas = LngPyxoomHelper.LessAreas;
                        row.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                        row.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                        row.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                        row.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                        row.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                        row.PrevailValues = LngPyxoomHelper.PrevailValues;
                        row.AverageValues = LngPyxoomHelper.AverageValues;
                        row.AverageAreas = LngPyxoomHelper.AverageAreas;
                        row.Discrepancy = LngPyxoomHelper.Discrepancy;
                        row.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                        row.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                        row.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                        row.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                        row.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                        row.Recommendations = LngPyxoomHelper.Recommendations;
                        row.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                        row.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                        ds.dtInterpretaciones.AdddtInterpretacionesRow(row);
                    }

                }

            }
            else if (tipoReporte.Equals("P12"))
            {
                // P12 takes the row category from tipo instead of categoria; items with an empty
                // tipo are not added.
                foreach (Interpretations drIn in dtInterpretaciones)
                {
                    dsInterpretaciones.dtInterpretacionesRow row;
                    row = ds.dtInterpretaciones.NewdtInterpretacionesRow();
                    if (drIn.tipo.ToString() != string.Empty)
                    {
                        // tipo must hold an integer text, otherwise Convert.ToInt32 throws and the
                        // request ends in the handler's catch.
                        row.categoria = Convert.ToInt32(drIn.tipo.ToString());
                        row.texto = drIn.texto.ToString();
                        row.codigoReporte = tipoReporte;
                        row.AllportValues = LngPyxoomHelper.AllportVal;
                        row.Behavior = LngPyxoomHelper.Behavior;
                        row.Intelligence = LngPyxoomHelper.Intelligence;
                        row.Personality = LngPyxoomHelper.Personality;
                        row.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                        row.Values = LngPyxoomHelper.Values;
                        row.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                        row.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                        row.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                        row.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                        row.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                        row.LessAreas = LngPyxoomHelper.LessAreas;
                        row.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                        row.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                        row.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                        row.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                        row.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                        row.PrevailValues = LngPyxoomHelper.PrevailValues;
                        row.AverageValues = LngPyxoomHelper.AverageValues;
                        row.AverageAreas = LngPyxoomHelper.AverageAreas;
                        row.Discrepancy = LngPyxoomHelper.Discrepancy;
                        row.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                        row.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                        row.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                        row.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                        row.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                        row.Recommendations = LngPyxoomHelper.Recommendations;
                        row.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                        row.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                        ds.dtInterpretaciones.AdddtInterpretacionesRow(row);
                    }
                }
            }
            else if (tipoReporte.Equals("P16"))
            {
                // P16 adds every item and needs categoria set on each one, because .Value throws
                // on null.
                foreach (Interpretations drIn in dtInterpretaciones)
                {
                    dsInterpretaciones.dtInterpretacionesRow row;
                    row = ds.dtInterpretaciones.NewdtInterpretacionesRow();
                    row.categoria = drIn.categoria.Value;
                    row.texto = drIn.texto.ToString();
                    row.codigoReporte = tipoReporte;
                    row.AllportValues = LngPyxoomHelper.AllportVal;
                    // P16 uses different label texts: Behavior gets the personality text and
                    // Personality gets the KOS personality text.
                    row.Behavior = LngPyxoomHelper.Personality;
                    row.Intelligence = LngPyxoomHelper.Intelligence;
                    row.Personality = LngPyxoomHelper.KOSPersonality;
                    row.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                    row.Values = LngPyxoomHelper.Values;
                    row.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                    row.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                    row.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                    row.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                    row.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                    row.LessAreas = LngPyxoomHelper.LessAreas;
                    row.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                    row.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                    row.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                    row.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                    row.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                    row.PrevailValues = LngPyxoomHelper.PrevailValues;
                    row.AverageValues = LngPyxoomHelper.AverageValues;
                    row.AverageAreas = LngPyxoomHelper.AverageAreas;
                    row.Discrepancy = LngPyxoomHelper.Discrepancy;
                    row.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                    row.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                    row.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                    row.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                    row.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                    row.Recommendations = LngPyxoomHelper.Recommendations;
                    row.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                    row.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                    // These three assignments come after the standard ones and overwrite them, so
                    // for P16 the columns hold the general-characteristics, opportunity-areas and
                    // recommendations texts.
                    row.AverageAreas = LngPyxoomHelper.rptGeneralCharacteristics;
                    row.DevelopSkills = LngPyxoomHelper.rptOportunityAreas;
                    row.LessAreas = LngPyxoomHelper.Recommendations;
                    ds.dtInterpretaciones.AdddtInterpretacionesRow(row);
                }
            }
            else
            {
                // Any other test code adds one row per item with the standard labels, also
                // requiring categoria to be non-null.
                foreach (Interpretations drIn in dtInterpretaciones)
                {
                    dsInterpretaciones.dtInterpretacionesRow row;
                    row = ds.dtInterpretaciones.NewdtInterpretacionesRow();
                    row.categoria = drIn.categoria.Value;
                    row.texto = drIn.texto.ToString();
                    row.codigoReporte = tipoReporte;
                    row.AllportValues = LngPyxoomHelper.AllportVal;
                    row.Behavior = LngPyxoomHelper.Behavior;
                    row.Intelligence = LngPyxoomHelper.Intelligence;
                    row.Personality = LngPyxoomHelper.Personality;
                    row.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                    row.Values = LngPyxoomHelper.Values;
                    row.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                    row.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                    row.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                    row.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                    row.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                    row.LessAreas = LngPyxoomHelper.LessAreas;
                    row.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                    row.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                    row.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                    row.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                    row.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                    row.PrevailValues = LngPyxoomHelper.PrevailValues;
                    row.AverageValues = LngPyxoomHelper.AverageValues;
                    row.AverageAreas = LngPyxoomHelper.AverageAreas;
                    row.Discrepancy = LngPyxoomHelper.Discrepancy;
                    row.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                    row.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                    row.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                    row.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                    row.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                    row.Recommendations = LngPyxoomHelper.Recommendations;
                    row.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                    row.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                    ds.dtInterpretaciones.AdddtInterpretacionesRow(row);
                }
            }


            // An empty input list yields an empty data set for the slot, except for P4, which adds
            // nothing either when no category-1 text exists.
            return ds;
        }

        /// <summary>
        /// Prepares de UI for graphics
        /// </summary>
        /// <param name="dtIndicadoresGraficaIntegral"></param>
        /// <param name="arrImagenes"></param>
        /// <param name="tipoReporte"></param>
        /// <returns></returns>
        private dsGraficas prepareGraphics(List<IndicatorsGraphInt> dtIndicadoresGraficaIntegral, byte[][] arrImagenes, string tipoReporte)
        {
            // Produces a one-row data set from the first indicator entry and the first three
            // images, so the indicator list must not be empty.
            dsGraficas ds = new dsGraficas();
            dsGraficas.dtGraficasIntegralRow rowGraficasInt1 = ds.dtGraficasIntegral.NewdtGraficasIntegralRow();

            rowGraficasInt1.grafica1 = arrImagenes[0];
            rowGraficasInt1.grafica2 = arrImagenes[1];

            rowGraficasInt1.grafica3 = arrImagenes[2];


            // Only element 0 of the indicator list is ever read; any further entries are ignored.
            rowGraficasInt1.fecha = dtIndicadoresGraficaIntegral[0].fecha_contestado;
            // The weight is shown unless it is missing or its text is exactly "0.00"; the
            // comparison is on text, so a zero written in another form is still shown.
            rowGraficasInt1.peso = dtIndicadoresGraficaIntegral[0].peso.HasValue && !(dtIndicadoresGraficaIntegral[0].peso.ToString() == "0.00") ? dtIndicadoresGraficaIntegral[0].peso.ToString() : LngPyxoomHelper.NoData;
            rowGraficasInt1.rendimiento = (dtIndicadoresGraficaIntegral[0].rendimiento == null) ? LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral[0].rendimiento.ToString();
            rowGraficasInt1.ci = dtIndicadoresGraficaIntegral[0].CI.ToString();
            rowGraficasInt1.eficiencia = dtIndicadoresGraficaIntegral[0].eficiencia.ToString();
            rowGraficasInt1.tipoReporte = tipoReporte;
            // A missing or empty classification becomes "0"; otherwise the value is looked up by
            // name in the list loaded by ProcessRequest, giving null when nothing matches.
            rowGraficasInt1.clasificacion = dtIndicadoresGraficaIntegral[0].clasificacion == null || dtIndicadoresGraficaIntegral[0].clasificacion.ToString() == string.Empty
                ? "0"
                : listClasificacion.Where(p => p.nombre == dtIndicadoresGraficaIntegral[0].clasificacion.ToString()).
                        Select(p => p.valor).SingleOrDefault();
            // The test-specific indicators are filled only for their own test code; P13 gets
            // aggressiveness and receptivity, each falling back to no-data text when missing.
            if (tipoReporte == "P13")
            {
                rowGraficasInt1.agresividad = !dtIndicadoresGraficaIntegral[0].agresividad.HasValue ? LngPyxoomHelper.NoData : (dtIndicadoresGraficaIntegral[0].agresividad.ToString());
                rowGraficasInt1.receptividad = !dtIndicadoresGraficaIntegral[0].receptividad.HasValue ? LngPyxoomHelper.NoData : (dtIndicadoresGraficaIntegral[0].receptividad.ToString());
            }
            if (tipoReporte == "P15")
            {
                // P15 gets hits, errors and adjustment, each with the same no-data fallback.
                rowGraficasInt1.aciertos = !dtIndicadoresGraficaIntegral[0].aciertos.HasValue ? LngPyxoomHelper.NoData : (dtIndicadoresGraficaIntegral[0].aciertos.ToString());
                rowGraficasInt1.errores = !dtIndicadoresGraficaIntegral[0].errores.HasValue ? LngPyxoomHelper.NoData : (dtIndicadoresGraficaIntegral[0].errores.ToString());
                rowGraficasInt1.ajuste = !dtIndicadoresGraficaIntegral[0].ajuste.HasValue ? LngPyxoomHelper.NoData : (dtIndicadoresGraficaIntegral[0].ajuste.ToString());
            }
            if (tipoReporte == "P14")
            {
                // P14 replaces the looked-up classification with the raw text, showing no-data
                // text only when it is null.
                rowGraficasInt1.clasificacion = dtIndicadoresGraficaIntegral[0].clasificacion == null ? LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral[0].clasificacion;
            }
            if (tipoReporte == "P4")
            {
                // For P4 the same efficiency value as above is assigned again, so the result is
                // unchanged.
                rowGraficasInt1.eficiencia = dtIndicadoresGraficaIntegral[0].eficiencia.ToString();
            }
            // Every chart row carries the full set of localized headings, whichever test it
            // belongs to.
            rowGraficasInt1.LifoBehavior = LngPyxoomHelper.LifoBehavior;
            rowGraficasInt1.Date = LngPyxoomHelper.Date;
            rowGraficasInt1.Weight = LngPyxoomHelper.Weight;
            rowGraficasInt1.Clasification = LngPyxoomHelper.ClasificationCol;
            rowGraficasInt1.Agressiveness = LngPyxoomHelper.Agressiveness;
            rowGraficasInt1.Receptivity = LngPyxoomHelper.Receptivity;
            rowGraficasInt1.Hits = LngPyxoomHelper.Hits;
            rowGraficasInt1.Errors = LngPyxoomHelper.Errors;
            rowGraficasInt1.Adjustement = LngPyxoomHelper.Adjustement;
            rowGraficasInt1.CleaverBehavior = LngPyxoomHelper.CleaverBehavior;
            rowGraficasInt1.Performance = LngPyxoomHelper.Performance;
            rowGraficasInt1.LifoBehavior = LngPyxoomHelper.LifoBehavior;
            rowGraficasInt1.WonIntelligence = LngPyxoomHelper.WonIntelligence;
            rowGraficasInt1.Efficiency = LngPyxoomHelper.Efficiency;
            rowGraficasInt1.RvnIntelligence = LngPyxoomHelper.RvnIntelligence;
            rowGraficasInt1.CPPersonality = LngPyxoomHelper.CppPersonality;
            rowGraficasInt1.GdnPersonality = LngPyxoomHelper.GdnPersonality;
            rowGraficasInt1.KOSPersonality = LngPyxoomHelper.KOSPersonality;
            rowGraficasInt1.PPVPersonality = LngPyxoomHelper.PpvPersonality;
            rowGraficasInt1.DORBETRAValues = LngPyxoomHelper.DORBETRAValues;
            rowGraficasInt1.AllValues = LngPyxoomHelper.AllportVal;
            rowGraficasInt1.IAIntelligence = LngPyxoomHelper.IAIntelligence;
            rowGraficasInt1.TmnIntelligence = LngPyxoomHelper.TmnIntelligence;
            rowGraficasInt1.BTAIntelligence = LngPyxoomHelper.BtaIntelligence;
            rowGraficasInt1.BARIntelligence = LngPyxoomHelper.BarIntelligence;
            ds.dtGraficasIntegral.AdddtGraficasIntegralRow(rowGraficasInt1);
            // Always holds exactly one row.
            return ds;
        }

        /// <summary>
        /// A new handler instance per request keeps listClasificacion from being shared between
        /// requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}

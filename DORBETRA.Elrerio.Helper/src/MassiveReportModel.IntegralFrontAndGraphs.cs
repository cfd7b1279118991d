/*
 * Builds the two single-row typed DataSets that feed the integral report: GetPortadaInt fills the
 * cover, and GetGraficasInt fills the chart page. The cover row takes person, company and front
 * data, formats some of it (sex, age, languages, test list, classification, RGB colour) and adds
 * localized captions. The chart row takes three pre-rendered chart images and a set of indicator
 * strings, and shows the localized "no data" text for empty or zero values. Both methods are
 * static, share no state and can be called in any order.
 */
using System;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Models
{
    using CrystalReports.DataSets;

    public partial class MassiveReportModel : BaseModel
    {
        #region " GetImages"

        #region " Grafica Integrales "

        private static dsPortada GetPortadaInt(ReportPsiFrontInfo frontInfo, MassiveReportGeneralInfo companyInfo, ReportPersonInfo personInfo, int num_pruebas)
        {
            // The cover DataSet holds exactly one row of dtPortadaIntegral, which is filled field
            // by field and added at the end.
            using (var ds = new dsPortada())
            {
                var crpPresenter = new CrystalReportsPresenter();
                var row = ds.dtPortadaIntegral.NewdtPortadaIntegralRow();
                var pruebas = "";
                // Languages arrive as one '|'-separated string, and empty segments are dropped.
                // For example, "Spanish||English" gives two entries, so idioma3 stays empty.
                var idiomas = frontInfo.Lan.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                //PersonalInfo
                row.nombre_persona = personInfo.pfn;
                // An empty gender gives an empty string. "F" gives the localized Female label, and
                // any other non-empty value gives Male.
                row.sexo = personInfo.gen.Length > 0 ? (personInfo.gen.Equals("F") ? LngPyxoomHelper.Female : LngPyxoomHelper.Male) : string.Empty;
                // The age value is concatenated with the localized Years label rather than
                // formatted separately.
                row.edad = frontInfo.Ano + LngPyxoomHelper.Years;
                row.institucion = frontInfo.Ins;
                row.escolaridad = frontInfo.Esc;
                row.carrera = frontInfo.Car;
                row.ultima_empresa = frontInfo.Emp;
                row.ultimo_puesto = frontInfo.UPu;
                row.fecha_aplicacion = frontInfo.Fec;

                //puesto
                row.puesto = frontInfo.Pto;

                //Empresa
                row.empresa = companyInfo.CompanyName;
                // No photograph is supplied for this report, so the column gets an empty byte
                // array.
                row.fotografia = new byte[0];
                row.logo_empresa = companyInfo.CompanyLogo;

                //Idiomas
                row.idioma1 = idiomas.Length > 0 ? idiomas[0] : string.Empty;
                row.idioma2 = (idiomas.Length > 1) ? idiomas[1] : string.Empty;
                row.idioma3 = (idiomas.Length > 2) ? idiomas[2] : string.Empty;

                //pruebas
                foreach (var item in frontInfo.Pru.Split(','))
                {
                    // Each comma-separated test name is followed by ", ". For example, Pru "A,B"
                    // builds "A, B, ".
                    pruebas += item + ", ";
                }
                if (pruebas.Length > 0)
                {
                    // This removes the trailing ", " left by the loop, so "A, B, " becomes "A, B".
                    // An empty Pru yields ", ", which becomes "".
                    pruebas = pruebas.Substring(0, pruebas.Length - 2);
                }
                row.pruebas = pruebas;

                //Otros frontales
                row.rendimiento = frontInfo.Ren;
                row.excedente = frontInfo.Exc;

                //Clasificación Comparativa
                var clasifications = crpPresenter.GetClasification(companyInfo.Culture);
                // A null Cla shows NoData. Otherwise the culture's classification list is searched
                // by nombre and its valor is used. No match gives the default value, and more than
                // one match makes SingleOrDefault throw.
                row.clasificacion = (frontInfo.Cla == null) ? LngPyxoomHelper.NoData : clasifications.Where(p => p.nombre == frontInfo.Cla.ToString()).Select(p => p.valor).SingleOrDefault();

                // The colour is read as three two-digit hex pairs, which needs at least six
                // characters. For example, "FF8000" gives R=255, G=128 and B=0. An empty string
                // skips the block and leaves R, G and B unset, while null enters it and sets each
                // to 0.
                if (frontInfo.RGB != string.Empty)
                {
                    row.R = string.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(0, 2), 16);
                    row.G = string.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(2, 2), 16);
                    row.B = string.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(4, 2), 16);
                }

                //Color Rojo/Verde/Azul/Amarillo
                row.color = (frontInfo.Col == null) ? LngPyxoomHelper.NoData : crpPresenter.ColorString(frontInfo.Col.ToString());

                //Promedios
                row.promedioContratado = frontInfo.PCt;
                row.promedioVacante = frontInfo.PVt;

                //Número de pruebas
                row.num_pruebas = num_pruebas;
                // The event flag is converted with Convert.ToBoolean, so its value must be
                // convertible to a boolean.
                row.bEvento = Convert.ToBoolean(frontInfo.Bev);
                // The fixed "INT" marks this cover row as the integral report type.
                row.tipoReporte = "INT";

                #region " Idiomas "
                // Captions are copied into the row from LngPyxoomHelper so the report's static
                // text follows the current language instead of being fixed in the report layout.
                row.IntegralReport = LngPyxoomHelper.IntegralReport;                            
                row.IndividualResults = LngPyxoomHelper.IndividualResults;                             
                row.IntegralPerformance = LngPyxoomHelper.IntegralPerformance;
                row.Clasification = LngPyxoomHelper.Clasification;
                row.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                row.GroupResults = LngPyxoomHelper.GroupResults;
                row.Vacancy = LngPyxoomHelper.Vacancy;
                row.Hired = LngPyxoomHelper.Hired;
                row.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                row.Blue = LngPyxoomHelper.Blue;
                row.Clasification = LngPyxoomHelper.Clasification;
                row.ColorTitle = LngPyxoomHelper.Color;
                row.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                row.CompiTitle = LngPyxoomHelper.CompiTitle;
                row.Courses = LngPyxoomHelper.Courses;
                row.CourseSuggest = LngPyxoomHelper.CourseSuggest;
                row.CoursesUp = LngPyxoomHelper.CoursesUp;
                row.DevelopCompetencesTips = LngPyxoomHelper.DevelopCompetencesTips;
                row.Excedent = LngPyxoomHelper.Excedent;
                row.Female = LngPyxoomHelper.Female;
                row.Green = LngPyxoomHelper.Green;
                row.GroupResults = LngPyxoomHelper.GroupResults;
                row.Of = LngPyxoomHelper.Of;
                row.IndividualResults = LngPyxoomHelper.IndividualResults;
                row.INF = LngPyxoomHelper.INF;
                row.IntegralPerformance = LngPyxoomHelper.IntegralPerformance;
                row.ITM = LngPyxoomHelper.ITM;
                row.Male = LngPyxoomHelper.Male;
                row.Name = LngPyxoomHelper.Name;
                row.NoData = LngPyxoomHelper.NoData;
                row.Persons = LngPyxoomHelper.Persons;
                row.PositionRequirements = LngPyxoomHelper.PositionRequirements;
                row.Profile = LngPyxoomHelper.Profile;
                row.ProfileRequirement = LngPyxoomHelper.ProfileRequirement;
                row.ProfileRequires = LngPyxoomHelper.PositionRequires;
                row.Programs = LngPyxoomHelper.Programs;
                row.ProgramsSuggest = LngPyxoomHelper.ProgramsSuggest;
                row.ProgramsUp = LngPyxoomHelper.ProgramsUp;
                row.Red = LngPyxoomHelper.Red;
                row.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                row.RowError = LngPyxoomHelper.RowError;
                row.STM = LngPyxoomHelper.STM;
                row.SUP = LngPyxoomHelper.SUP;
                row.Tests = LngPyxoomHelper.Tests;
                row.TM = LngPyxoomHelper.TM;
                row.Total = LngPyxoomHelper.Total;
                row.TotalShow = LngPyxoomHelper.TotalShow;
                row.TrainingTools = LngPyxoomHelper.TrainingTools;
                row.Yellow = LngPyxoomHelper.Yellow;
                #endregion

                //Portada 
                ds.dtPortadaIntegral.AdddtPortadaIntegralRow(row);

                return ds;
            }
        }

        /// <summary>
        /// Saca las imagenes de las gráficas para mandar a una DataTable para guardar en crpt,Ya
        /// que las imagenes del reporte integral van en un DataTable a diferencia de los demás reportes
        /// </summary>
        /// <param name="dtIndicadoresGraficaIntegral"></param>
        /// <param name="arrImagenes"></param>
        /// <param name="tipoReporte"></param>
        /// <returns></returns>
        private static dsGraficas GetGraficasInt(ReportPsiIndicadores dtIndicadoresGraficaIntegral, byte[][] arrImagenes, string tipoReporte)
        {
            // The chart DataSet likewise holds a single dtGraficasIntegral row.
            using (var ds = new dsGraficas())
            {
                var row = ds.dtGraficasIntegral.NewdtGraficasIntegralRow();

                //Recordar que el ornden del arreglo de bytes arrImagenes
                //viene dado por el orden en que se renderean las gráficas
                //en la página htmlGraficas.aspx
                //Cambiar el orden del arreglo, cambiará la gráfica en la ventana
                row.grafica1 = arrImagenes[0];
                // arrImagenes must have at least three elements or indexing throws; any images
                // after the third are ignored.
                row.grafica2 = arrImagenes[1];
                row.grafica3 = arrImagenes[2];

                // The date, ci and eficiencia are copied as they are, with no NoData substitution.
                row.fecha = dtIndicadoresGraficaIntegral.dtec;
                // Only the exact strings "" and "0.00" become NoData. Other forms such as "0" pass
                // through unchanged, and the same rule applies to rendimiento below.
                row.peso = ((dtIndicadoresGraficaIntegral.peso == string.Empty) || ((dtIndicadoresGraficaIntegral.peso == "0.00")) ?
                            LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.peso);
                row.rendimiento = ((dtIndicadoresGraficaIntegral.rdm == string.Empty) || ((dtIndicadoresGraficaIntegral.rdm == "0.00")) ?
                               LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.rdm);
                row.ci = dtIndicadoresGraficaIntegral.ci;
                row.eficiencia = dtIndicadoresGraficaIntegral.efi;

                row.tipoReporte = tipoReporte;
                row.clasificacion = dtIndicadoresGraficaIntegral.cls;

                // Agresividad and receptividad are filled only for "P13" and are left unset for
                // other report types. Here the zero test is "0", not "0.00".
                if (tipoReporte == "P13")
                {
                    row.agresividad = ((dtIndicadoresGraficaIntegral.ags == string.Empty) || (dtIndicadoresGraficaIntegral.ags == "0") ?
                                       LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.ags);
                    row.receptividad = ((dtIndicadoresGraficaIntegral.rcp == string.Empty) || (dtIndicadoresGraficaIntegral.rcp == "0") ?
                                        LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.rcp);
                }

                // Aciertos, errores and ajuste are filled only for "P15", using the same "" or "0"
                // rule to show NoData.
                if (tipoReporte == "P15")
                {
                    row.aciertos = ((dtIndicadoresGraficaIntegral.aci == string.Empty) || (dtIndicadoresGraficaIntegral.aci == "0") ?
                                    LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.aci);
                    row.errores = ((dtIndicadoresGraficaIntegral.err == string.Empty) || (dtIndicadoresGraficaIntegral.err == "0") ?
                                    LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.err);
                    row.ajuste = ((dtIndicadoresGraficaIntegral.ajt == string.Empty) || (dtIndicadoresGraficaIntegral.ajt == "0") ?
                                  LngPyxoomHelper.NoData : dtIndicadoresGraficaIntegral.ajt);
                }

                // Chart captions come from LngPyxoomHelper, so the chart labels follow the current
                // language like the cover's.
                row.Adjustement = LngPyxoomHelper.Adjustement;
                row.Agressiveness = LngPyxoomHelper.Agressiveness;
                row.Clasification = LngPyxoomHelper.Clasif;
                row.CleaverBehavior = LngPyxoomHelper.CleaverBehavior;
                row.Efficiency = LngPyxoomHelper.Efficiency;
                row.Errors = LngPyxoomHelper.Errors;
                row.Hits = LngPyxoomHelper.Hits;
                row.LifoBehavior = LngPyxoomHelper.LifoBehavior;
                row.Performance = LngPyxoomHelper.Performance;
                row.Receptivity = LngPyxoomHelper.Receptivity;
                row.Weight = LngPyxoomHelper.Weight;
                row.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                row.AllValues = LngPyxoomHelper.AllportVal;
                row.RvnIntelligence = LngPyxoomHelper.RvnIntelligence;
                row.CPPersonality = LngPyxoomHelper.CppPersonality;
                row.GdnPersonality = LngPyxoomHelper.GdnPersonality;
                row.PPVPersonality = LngPyxoomHelper.PpvPersonality;
                row.DORBETRAValues = LngPyxoomHelper.DORBETRAValues;
                row.IAIntelligence = LngPyxoomHelper.IAIntelligence;
                row.TmnIntelligence = LngPyxoomHelper.TmnIntelligence;
                row.BTAIntelligence = LngPyxoomHelper.BtaIntelligence;
                row.BARIntelligence = LngPyxoomHelper.BarIntelligence;

                // As with the cover, the row is added once all columns are set.
                ds.dtGraficasIntegral.AdddtGraficasIntegralRow(row);

                // The caller gets the DataSet with its single chart row for binding to the report.
                return ds;
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Packs the reports for a set of ids into one ZIP archive. SaveMassiveReport fetches JSON report
 * rows through the Entities context and renders each row in parallel with GetReportInt. Each
 * result is added to a shared ZipFile under a lock, and LogUpd writes progress every tenth entry.
 * The archive is then saved under the product's repository folder, using MassiveReport.FileName as
 * its name. Errors are logged with saveErrorLog against the first id.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {
        private Random rand;

        /// <summary>
        /// culture defaults to null when omitted, and all three values go to the base constructor.
        /// </summary>
        public MassiveReportModel(string reportType, int languageId, string culture = default(string)) : base(reportType, languageId, culture)
        {
            rand = new Random();
        }


        /// <summary>
        /// Returns true whenever no exception escapes, even when the row fetch failed and nothing
        /// was written. Any later failure is logged and rethrown.
        /// </summary>
        public async Task<bool> SaveMassiveReport(List<int> psiMassiveIds, List<ReporteRango> Ranges)
        {
            try
            {
                int ppCount = 0, ppTotal = 0;
                string logFrmt = string.Empty;
                // Stays null if the fetch throws before assignment, and a null value skips
                // building the archive.
                List<GetJsonReportPsiInfo_Result> reports = null;

                try
                {
                    using (Entities context = new Entities())
                    {
                        reports = context.GetJsonReportPsiInfo(psiMassiveIds, LanguageId, 1).ToList();
                        // logFrmt must take two format arguments: the running count and the total.
                        // An empty result throws here, the error is logged, and reports keeps the
                        // empty list, so an archive with no entries is still saved.
                        logFrmt = reports[0].logFrmt;
                    }
                }
                catch (Exception e)
                {
                    await saveErrorLog(psiMassiveIds.First(), e.Message, string.Format("msrId: {0}", psiMassiveIds.First()));
                }

                if (psiMassiveIds.Count > 0 &&
                    reports != null)
                {
                    ppTotal = reports.Count;
                    // Guards both the zip and ppCount, which every loop iteration shares.
                    object l = new object();

                    using (ZipFile zip = new ZipFile())
                    {
                        // Parallel.For returns only after every iteration ends, so zip.Save sees
                        // all entries. An exception in any iteration reaches the outer handler as
                        // an AggregateException. Entries are added in completion order, not row
                        // order.
                        Parallel.For(0, reports.Count, j =>
                            {
                                var item = reports.ElementAt(j);
                                byte[] reportBytes = null;
                                string reportText = string.Empty;
                                string entryName;
                                ReportPersonInfo personInfo;
                                // The shared counter is incremented only inside the lock below.

                                string nameFormat = "{0}.{1}_{2}_Integral_" + MassiveReport.FileName.Substring(MassiveReport.FileName.LastIndexOf("_")).Replace(".zip", ".pdf");
                                personInfo = JsonConvert.DeserializeObject<ReportPersonInfo>(item.personInfo);
                                // The name joins pnf, pnl and ppi with the part of
                                // MassiveReport.FileName from its last underscore, with .zip
                                // turned into .pdf. For FileName "run_42.zip", pnf "x", pnl "y"
                                // and ppi 7, it gives "x.y_7_Integral__42.pdf". A FileName with no
                                // underscore makes Substring(-1) throw.
                                entryName = string.Format(nameFormat, personInfo.pnf, personInfo.pnl, personInfo.ppi);

                                // Rendering runs outside the lock, so reports are built
                                // concurrently; only adding the entry and counting are serialized.
                                reportBytes = GetReportInt(item, MassiveReport, personInfo, lPsi, Ranges);
                                lock (l)
                                {
                                    ppCount++;
                                    // reportText is never assigned in the shown code, so the byte
                                    // array branch is always the one taken.
                                    if (reportText.Length > 0)
                                        zip.AddEntry(entryName, reportText);
                                    else
                                        zip.AddEntry(entryName, reportBytes);

                                    // Progress is written at counts 10, 20, 30 and so on: with 25
                                    // rows the last update shows 20 of 25. The database call runs
                                    // while holding the lock, so other iterations wait to add
                                    // their entries.
                                    if (ppCount % 10 == 0)
                                    {
                                        using (Entities context = new Entities())
                                        {
                                            LogUpd(context, MassiveReport.MassiveReportId, Classes.Enums.ProcessReportStatus.SP_Stop, string.Format(logFrmt, ppCount, ppTotal), string.Empty);
                                        }
                                    }
                                }
                            });

                        // With ProductId 3 and MassiveReportId 42 this gives
                        // ~/repository/p_3/ReportIndustriales_42/ followed by FileName. The last
                        // fallback strips the leading "~/" before combining with the base
                        // directory.
                        string file = string.Format("~/repository/p_{0}/ReportIndustriales_{1}/{2}", ProductEntity.ProductId, MassiveReport.MassiveReportId.ToString(), MassiveReport.FileName);
                        // Outside a web request there is no HttpContext, so the virtual path is
                        // mapped through the hosting environment or the application base directory.
                        zip.Save(System.Web.HttpContext.Current != null ? System.Web.HttpContext.Current.Server.MapPath(file)
                            : System.Web.Hosting.HostingEnvironment.IsHosted ? System.Web.Hosting.HostingEnvironment.MapPath(file)
                            : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Substring(2)));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Waits synchronously for the log task, then rethrows a new Exception that keeps
                // only the message, not the original stack or inner exception.
                saveErrorLog(psiMassiveIds.First(), ex.Message, string.Format("msrId: {0}", psiMassiveIds.First())).GetAwaiter().GetResult();
                throw new Exception(ex.Message);
            }
        }
    }
}

/*
 * Builds label dictionaries for chart series from VarPsiDecript entries, keyed Y1, Y2 and so on.
 * Two methods sort the entries by posicion and give each one the next Y key, and one of them keeps
 * only positions below 11. Each label is the entry's Name, or its position as text when Name is
 * null. The third method links positions 1 to 6 through a shared IdPrueba and reads the names from
 * the first chain it finds. The methods share no state.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public class ModelReportsMasive
    {
        public Dictionary<string, string> GetChartDataVariables(VarPsiDecript[] varpsi)
        {
            using (var db = new Entities())
            {
                var returnList = new Dictionary<string, string>();
                // Keys follow sort order rather than the position itself. Positions 2, 5 and 9
                // become Y1, Y2 and Y3, so gaps close up.
                var newVars = varpsi.Where(vp => vp.posicion < 11).OrderBy(vp => vp.posicion).ToList();
                for (int i = 0; i < newVars.Count(); i++)
                {
                    returnList.Add("Y" + (i + 1), newVars[i].Name == null ? newVars[i].posicion.ToString() : newVars[i].Name);
                }
                return returnList;
            }

        }
        public Dictionary<string, string> GetChartAllportVariables(VarPsiDecript[] varpsi)
        {
            var returnList = new Dictionary<string, string>();
            var i = 1;


            // DefaultIfEmpty yields a null element when a position is missing, and the later steps
            // read from it with null-conditional access so the missing name stays null.
            var newVars = (from a in varpsi where a.posicion == 1 select new { a.Name, a.IdPrueba })
                .SelectMany(a => (from b in varpsi where b.posicion == 2 && b.IdPrueba == a.IdPrueba select new { b.Name, b.IdPrueba })
                .DefaultIfEmpty(), (a, b) => new { a, b })
        .SelectMany(a => (from c in varpsi where c.posicion == 3 && c.IdPrueba == a.b?.IdPrueba select new { c.Name, c.IdPrueba })
                .DefaultIfEmpty(), (a, c) => new { a, c })
        .SelectMany(a => (from d in varpsi where d.posicion == 4 && d.IdPrueba == a.c?.IdPrueba select new { d.Name, d.IdPrueba })
                .DefaultIfEmpty(), (a, d) => new { a, d })
        .SelectMany(a => (from e in varpsi where e.posicion == 5 && e.IdPrueba == a.d?.IdPrueba select new { e.Name, e.IdPrueba })
                .DefaultIfEmpty(), (a, e) => new { a, e })
        .SelectMany(a => (from f in varpsi where f.posicion == 6 && f.IdPrueba == a.e?.IdPrueba select new { f.Name, f.IdPrueba })
                .DefaultIfEmpty(), (a, f) => new { a, f })
        .Select(a => new { Y1 = a.a.a.a.a.a.Name, Y2 = a.a.a.a.a.b?.Name, Y3 = a.a.a.a.c?.Name, Y4 = a.a.a.d?.Name, Y5 = a.a.e?.Name, Y6 = a.f?.Name }).ToList();


            // Each row of newVars is one chain that starts at a position-1 entry, with each later
            // position matched on the IdPrueba of the entry before it. a.a.a.a.a.a unwinds the
            // nested pairs back to position 1. Only the first row is read, so at least one
            // position-1 entry must exist or indexing [0] throws. When several chains exist, the
            // order of varpsi decides which one is used.
            returnList.Add("Y" + i, newVars[0].Y1);
            i++;
            returnList.Add("Y" + i, newVars[0].Y2);
            i++;
            returnList.Add("Y" + i, newVars[0].Y3);
            i++;
            returnList.Add("Y" + i, newVars[0].Y4);
            i++;
            returnList.Add("Y" + i, newVars[0].Y5);
            i++;
            returnList.Add("Y" + i, newVars[0].Y6);

            return returnList;

        }
        public Dictionary<string, string> GetChartDataGen(VarPsiDecript[] varpsi)
        {
            using (var db = new Entities())
            {
                var returnList = new Dictionary<string, string>();
                // Unlike GetChartDataVariables, no position filter applies here, so every entry
                // gets a key. OrderBy is stable, so entries with equal posicion keep their input
                // order.
                var newVars = varpsi.OrderBy(vp => vp.posicion).ToList();
                for (int i = 0; i < newVars.Count(); i++)
                {
                    returnList.Add("Y" + (i + 1), newVars[i].Name == null ? newVars[i].posicion.ToString() : newVars[i].Name);
                }
                return returnList;
            }
        }
    }
}

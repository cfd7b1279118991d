/*
 * Builds a one-row table numbering the distinct percentile ranges stored for the test behind a
 * person's test: n ranges give columns R1 to Rn holding 1 to n.
 */
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using System.Security.Cryptography;

namespace DORBETRA.Elrerio.Model {
    public partial class ModelReports : ModelBase {
        public DataTable GetPPVtDataRanges(int languageID, int personTestID) {

            using (ElrerioDataContext db = new ElrerioDataContext()) {

                var testId = cInt(GetTestIdFromPersonTestId(personTestID));

                // Only the count of distinct range values is used below, not the values
                // themselves.
                var innerQuery = db.Rangos_percentil
                             .Where(r => r.id_prueba == testId)
                             .Select(r => r.rango)
                             .Distinct()
                             .ToList();

                var count = innerQuery.Count;

                DataTable dt = new DataTable("Rangos");

                for (int i = 0; i < count; i++) {
                    DataColumn col = new DataColumn("R" + (i + 1).ToString());
                    dt.Columns.Add(col);
                }

                DataRow row1 = dt.NewRow();
                dt.Rows.Add(row1);

                // With three ranges the row reads 1, 2, 3; with none, the table has no columns and
                // one empty row.
                for (int i = 0; i < count; i++) dt.Rows[0][i] = i + 1;

                // Marks the added row as unchanged, so it is not reported as a pending insert.
                dt.AcceptChanges();

                return dt;
            };
        }
    }
}

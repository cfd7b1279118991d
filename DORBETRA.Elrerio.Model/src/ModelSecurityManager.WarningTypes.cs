/*
 * Reads and rewrites which warning types a user is subscribed to, using the Tipo_Aviso and
 * Usuario_Tipo_Aviso tables. GetWarningTypesByUser returns one table listing every warning type
 * except code "CUR", with aviso_activo true where the user has a Usuario_Tipo_Aviso row for that
 * type and false otherwise. SaveWarningTypes replaces the user's rows: it deletes the existing
 * ones, then inserts one row for each supplied code that matches a Tipo_Aviso.codigo. Each method
 * opens and disposes its own ElrerioDataContext, so calls share no state.
 */
#region namespaces

	using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using DORBETRA.Elrerio.Model.LINQExtensions;
    
#endregion

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        /// <summary>
        /// Builds the result in two halves, unsubscribed types flagged false and subscribed types
        /// flagged true, and merges them sorted by id_tipo_aviso into columns id_tipo_aviso,
        /// codigo, nombre_tipo_aviso and aviso_activo. The LINQ queries below are only composed;
        /// they run when the final result is enumerated.
        /// </summary>
        public DataTable GetWarningTypesByUser(int UserID)
        {
                using (ElrerioDataContext db = new ElrerioDataContext())
                {
                    var query1 = from TA in db.Tipo_Aviso join UTA in db.Usuario_Tipo_Aviso on TA.id_tipo_aviso equals UTA.id_tipo_aviso
                                 select new
                                 {
                                     TA = TA,
                                     UTA = UTA
                                 };
                    // Ids of the types the user already has. query2 uses them as a "not in"
                    // filter, which keeps the two halves from both listing the same type.
                    var qSelected = (from q in query1
                                     where q.UTA.id_usuario == UserID
                                     select q.TA.id_tipo_aviso);
                    // Worked example: with types 1, 2 and 3 and a user subscribed only to 2,
                    // query2 yields 1 and 3 with aviso_activo false.
                    var query2 = from TA in db.Tipo_Aviso
                                 where !qSelected.Contains(TA.id_tipo_aviso) &&
                                        !TA.codigo.Equals("CUR")
                                 select new
                                 {
                                    id_tipo_aviso = TA.id_tipo_aviso,
                                    codigo = TA.codigo,
                                    nombre_tipo_aviso = TA.nombre_tipo_aviso,
                                    aviso_activo = false
                                 };
                    // In the same example, query3 yields type 2 with aviso_activo true. If the
                    // join matches one type twice for this user, the identical rows are merged by
                    // the Union below.
                    var query3 = from TA in db.Tipo_Aviso join UTA in db.Usuario_Tipo_Aviso on TA.id_tipo_aviso equals UTA.id_tipo_aviso
                                 where UTA.id_usuario == UserID && !TA.codigo.Equals("CUR")
                                 select new
                                 {
                                     id_tipo_aviso = TA.id_tipo_aviso,
                                     codigo = TA.codigo,
                                     nombre_tipo_aviso = TA.nombre_tipo_aviso,
                                     aviso_activo = true
                                 };

                    // When ProductLite is set, codes "PVV" and "DC" are also dropped from both
                    // halves, on top of the "CUR" exclusion.
                    if (ProductLite)
                    {
                        return (from Q2 in query2
                                where
                                Q2.codigo != "PVV"
                                &&
                                Q2.codigo != "DC"
                                select new
                                {
                                    id_tipo_aviso = Q2.id_tipo_aviso,
                                    codigo = Q2.codigo,
                                    nombre_tipo_aviso = Q2.nombre_tipo_aviso,
                                    aviso_activo = Q2.aviso_activo
                                })
                                .Union(from Q3 in query3
                                       where
                                       Q3.codigo != "PVV"
                                       &&
                                       Q3.codigo != "DC"
                                       select new
                                       {
                                           id_tipo_aviso = Q3.id_tipo_aviso,
                                           codigo = Q3.codigo,
                                           nombre_tipo_aviso = Q3.nombre_tipo_aviso,
                                           aviso_activo = Q3.aviso_activo
                                       }
                                       ).OrderBy(id => id.id_tipo_aviso).AsDataTable();
                    }
                    else
                    {
                        return (from Q2 in query2
                                select new
                                {
                                    id_tipo_aviso = Q2.id_tipo_aviso,
                                    codigo = Q2.codigo,
                                    nombre_tipo_aviso = Q2.nombre_tipo_aviso,
                                    aviso_activo = Q2.aviso_activo
                                })
                                .Union(from Q3 in query3
                                       select new
                                       {
                                           id_tipo_aviso = Q3.id_tipo_aviso,
                                           codigo = Q3.codigo,
                                           nombre_tipo_aviso = Q3.nombre_tipo_aviso,
                                           aviso_activo = Q3.aviso_activo
                                       }
                                       ).OrderBy(id => id.id_tipo_aviso).AsDataTable();
                    }
                }
        }

		/// <summary>
		/// Outcomes by input: UserID of 0 or less changes nothing; a null array clears all of the
		/// user's rows; an empty array clears them and adds none.
		/// </summary>
		public void SaveWarningTypes(int UserID, string[] WarningTypesAssociated)
        {
                using (ElrerioDataContext db = new ElrerioDataContext())
                {
                    if (UserID > 0 && WarningTypesAssociated != null)
                    {
                        // Removes every existing subscription first, so the saved set fully
                        // replaces the old one instead of being merged with it.
                        db.Usuario_Tipo_Aviso.DeleteBatch(UTA => UTA.id_usuario == UserID);
                        db.SubmitChanges();

                        List<Usuario_Tipo_Aviso> wTypesWaiting = new List<Usuario_Tipo_Aviso>();

                        // Joins the in-memory codes against Tipo_Aviso. Codes with no matching
                        // type are dropped without error, and a code repeated in the array yields
                        // a repeated row; for example, ["A","X"] where only A exists gives one
                        // row.
                        var wTAssociated = (from WTA in WarningTypesAssociated
                                            join TA in db.Tipo_Aviso on WTA equals TA.codigo
                                            select new
                                            {
                                                id_usuario = UserID,
                                                id_tipo_aviso = TA.id_tipo_aviso
                                            }
                                            ).AsDataTable();

                        foreach (DataRow associatedRow in wTAssociated.Rows)
                        {
                            Usuario_Tipo_Aviso newRecord = new Usuario_Tipo_Aviso();
                            // Columns are read by position, following the order id_usuario,
                            // id_tipo_aviso in the projection above; reordering that projection
                            // would swap these values.
                            newRecord.id_usuario = (int)associatedRow[0];
                            newRecord.id_tipo_aviso = (int)associatedRow[1];
                            wTypesWaiting.Add(newRecord);
                        }

                        db.Usuario_Tipo_Aviso.InsertAllOnSubmit(wTypesWaiting);
                        db.SubmitChanges();
                        
                    }
                    else if (UserID > 0)
                    {
                            db.Usuario_Tipo_Aviso.DeleteBatch(UTA => UTA.id_usuario == UserID);
                            db.SubmitChanges();
                    }
                }
        }
    }
}

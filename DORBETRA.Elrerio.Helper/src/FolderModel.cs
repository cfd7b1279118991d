/*
 * Reads and edits a company's folder tree stored as Vacante rows, where IdPadre points to the
 * parent folder and 0 marks a root. Some methods open their own Entities context per call, while
 * the combo-box and path helpers use the caller's context. Folder lists come from the
 * ProcesosContadorCarpetasSel procedure and are nested by GetFoldersOrdered, which also rolls
 * person counts up each subtree. The combo-box and path helpers instead flatten the tree into
 * strings joined with " \ ". Moving people, registering folders and saving permissions write
 * through SaveChanges, and the person move also runs inside an explicit transaction.
 */
using DORBETRA.Elrerio.Helper.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;

using DORBETRA.Elrerio.Utility;

using LngPyxoomHelper = DORBETRA.Elrerio.Language.LngPyxoomHelper;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class FolderModel : BaseModel
    {
        #region StageFolders
        /// <summary>
        /// The context is disposed on return, so the list is fully built before this method exits.
        /// </summary>
        internal static List<VM_Folder> FolderListGet(int companyId, int userId, bool isOrderAscending = true)
        {
            using (Entities context = new Entities())
            {
                return FolderListFiltered(context, companyId, userId, isOrderAscending);
            }
        }

        internal static List<VM_Folder> FolderListGetEvaluator(int evaluator)
        {
            return GetFoldersOrdered(new List<VM_Folder>(), 0);
        }

        /// <summary>
        /// Moves the given Persona_Proceso rows, plus every other process row of the same people
        /// and their exam results, into folderId, then returns the refreshed folder tree.
        /// </summary>
        internal static List<VM_Folder> FolderPersonSet(int companyId, int folderId, string personIds, int userId)
        {
            // An input of "12|15|" yields ["12","15"]; empty pieces from doubled or trailing bars
            // are dropped.
            string[] ids = personIds.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            // A piece that is not an integer makes int.Parse throw here, before any context is
            // opened, so nothing is changed.
            int[] ppIds = ids.Select(f => int.Parse(f)).ToArray();
            using (Entities context = new Entities())
            {
                // Allows the queries and the save up to 600 seconds.
                context.Database.CommandTimeout = 600;
                using (var transaction = context.Database.BeginTransaction())
                {
                    try
                    {
                        // This query is deferred, so it runs again each time it is enumerated
                        // below.
                        var personFolders = context.Persona_Proceso.Where(f => ppIds.Contains(f.id_persona_proceso));

                        // Selects the other process rows of the same people (same id_persona but a
                        // different row id), so all of a person's processes move together.
                        var personFoldersGroup = (from pp in context.Persona_Proceso
                                                  join fu in personFolders
                                                  on pp.id_persona equals fu.id_persona
                                                  where pp.id_persona_proceso != fu.id_persona_proceso
                                                  select pp);

                        // Exam result rows tied to the selected process rows also carry id_vacante
                        // and must follow them into the new folder.
                        var resultsFolder = (from erpp in context.Resultado_Examen_Persona_Proceso
                                             join fu in personFolders on erpp.id_persona_proceso equals fu.id_persona_proceso
                                             select erpp);

                      
                        // Each selected row gets the new folder and then a history entry through
                        // ProcessModel in the same context, so both are written by the single
                        // SaveChanges below.
                        foreach (Persona_Proceso pp in personFolders)
                        {
                            pp.id_vacante = folderId;
                            ProcessModel.UpdatePersonProcessHistorical(context, pp);
                            // The group query runs once for every selected row, and each pass sets
                            // the same folder on all related rows.
                            foreach (Persona_Proceso cp in personFoldersGroup)
                            {
                                cp.id_vacante = folderId;
                            }
                        }

                        // Updates the result rows only after the process rows, though all edits
                        // are saved together below.
                        foreach (Resultado_Examen_Persona_Proceso erpp in resultsFolder)
                        {
                            erpp.id_vacante = folderId;
                        }

                        // All edits reach the database in one SaveChanges, and the commit makes
                        // them permanent as a single unit.
                        context.SaveChanges();
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        // Any failure undoes the whole move, and the exception is rethrown to the
                        // caller.
                        transaction.Rollback();
                        throw;
                    }

                    // Reads the tree again with the same context after the commit, always in
                    // ascending order, so the caller sees the new counts.
                    return FolderListFiltered(context, companyId, userId, true);
                }
            }
        }

        /// <summary>
        /// Turns the procedure rows visible to the user into VM_Folder objects and nests them under
        /// root 0.
        /// </summary>
        private static List<VM_Folder> FolderListFiltered(Entities context, int companyId, int userId, bool isOrderAscending)
        {
            List<VM_Folder> lst = new List<VM_Folder>();
            // The procedure takes the user's person id rather than the user id, so the Usuario row
            // is looked up first.
            Usuario user = context.Usuario.Where(n => n.id_usuario == userId).SingleOrDefault();

            // Each row's nullable columns are read with .Value, which throws
            // InvalidOperationException when a column is null.
            foreach (ProcesosContadorCarpetasSel_Result item in context.ProcesosContadorCarpetasSel((long)user.id_persona, companyId, isOrderAscending))
            {
                // PeopleAll starts equal to PeopleThis and is replaced by the subtree total in
                // GetFoldersOrdered; a null propietario counts as not owner.
                lst.Add(new VM_Folder()
                {
                    FatherId = item.id_padre.Value,
                    Id = item.id_vacante.Value,
                    Level = (byte)item.Nivel.Value,
                    Name = item.nombre,
                    PeopleAll = item.cantidad.Value,
                    PeopleThis = item.cantidad.Value,
                    Default = item.bit_default,
                    Owner = item.propietario ?? false
                });
            }

            // Only folders whose parent chain reaches 0 within the list end up in the returned
            // tree.
            return GetFoldersOrdered(lst, 0);
        }

        /// <summary>
        /// Walks up from the given level and loads, with zero counts, any parent folders not
        /// already in lst, so the tree can connect to its roots.
        /// </summary>
        private static void FolderListAddMissingParents(Entities context, List<VM_Folder> lst, List<int> lstIds, int level)
        {
            // Takes the distinct parents of folders at this level; lstIds must already hold the
            // ids present in lst.
            IEnumerable<int> fatherIds = lst.Where(f => f.Level == level).Select(f => f.FatherId).Distinct();
            // Example: parents {4,7} with lstIds holding 4 leaves only 7 to fetch.
            List<int> parentsFind = fatherIds.Except(lstIds).ToList();

            List<VM_Folder> parents = context.Vacante.Where(f => parentsFind.Contains(f.id_vacante)).Select(f => new VM_Folder()
            {
                Id = f.id_vacante,
                FatherId = f.IdPadre,
                Level = f.Nivel,
                Name = f.observacion,
                PeopleThis = 0,
                PeopleAll = 0
            }).ToList();

            lst.AddRange(parents);
            // Records the fetched ids so a later level does not load them a second time.
            lstIds.AddRange(parentsFind);

            // Stops at level 1, so the parents of level-1 folders are never fetched.
            if (level > 1)
            {
                FolderListAddMissingParents(context, lst, lstIds, level - 1);
            }
        }

        /// <summary>
        /// Builds the nested tree from a flat list by recursion from fatherId; parent links are
        /// expected to form a tree.
        /// </summary>
        private static List<VM_Folder> GetFoldersOrdered(List<VM_Folder> all, int fatherId = 0)
        {
            List<VM_Folder> lst = all.Where(f => f.FatherId == fatherId).ToList();

            foreach (VM_Folder folder in lst)
            {
                // Children are nested before the total is taken, so each child's PeopleAll already
                // covers its own subtree.
                folder.Folders = GetFoldersOrdered(all, folder.Id);
                // Example: folder A with PeopleThis 3 and children B (2) and C (4), each without
                // children, gives A.PeopleAll = 3 + 2 + 4 = 9.
                folder.PeopleAll = folder.PeopleThis + folder.Folders.Sum(s => s.PeopleAll);
            }

            return lst;
        }

        private static bool hasPersons(Entities context, int[] folderFatherIds, List<int> idsForUpd)
        {
            return false;
        }

        /// <summary>
        /// Create a new folder for a Company
        /// </summary>
        /// <param name="model">Folder information for create the new folder</param>
        /// <param name="companyId">Company id for insert the new folder in the company</param>
        /// <param name="userId">User id for assigned ownership of this folder to the user</param>
        /// <returns></returns>
        internal static VM_Folder FolderRegister(VM_Folder model, int companyId, int userId)
        {
            // A model Id of 0 means create; any other Id edits that existing folder.
            bool isNew = model.Id == 0;
            using (Entities context = new Entities())
            {
                // A name counts as taken when another undeleted folder in the same company and
                // under the same parent already uses it; the folder's own row is excluded so an
                // unchanged name still saves.
                bool isExists = context.Vacante.Any(f => f.IdPadre == model.FatherId && f.Eliminado == false && f.id_vacante != model.Id && f.observacion == model.Name && f.id_empresa == companyId);

                if (isExists)
                {
                    model.Error = LngPyxoomHelper.FolderExistsEqual;
                }
                else if (model.Name == null)
                {
                    // On either error nothing is saved, and the model is returned with Error set
                    // for the caller to check.
                    model.Error = LngPyxoomHelper.FolderNameRequired;
                }
                else
                {
                    Usuario user = context.Usuario.Where(n => n.id_usuario == userId).FirstOrDefault();
                    // An edit loads the row with Single, which throws if the Id does not exist; a
                    // new row starts public, not deleted, with status 1.
                    Vacante entity = !isNew ? context.Vacante.Single(f => f.id_vacante == model.Id) : new Vacante()
                    {
                        Eliminado = false,
                        bit_publico = true,
                        bit_evento = true,
                        id_estatus = 1
                    };
                    entity.IdPadre = model.FatherId;
                    entity.Nivel = model.Level;
                    entity.observacion = model.Name;
                    entity.id_empresa = companyId;
                    // The user's person becomes the responsible person, and on an edit this
                    // replaces the previous one.
                    entity.id_responsable = user.id_persona;
                    // The activation time is reset on every save, edits included.
                    entity.fecha_activacion = DateTime.Now;

                    if (isNew)
                    {
                        context.Vacante.Add(entity);
                    }
                    context.SaveChanges();
                    // SaveChanges fills in the generated key of a new row, so the caller gets the
                    // real folder id back.
                    model.Id = entity.id_vacante;
                }

                return model;
            }
        }
        #endregion

        #region ComboBoxLists
        /// <summary>
        /// Get the List of folders for select 2
        /// </summary>
        /// <param name="context">ObjectContext for use Entity Framework</param>
        /// <param name="companyId">Id of the company that have the folders</param>
        /// <returns>List of folders for select 2</returns>
        internal static List<SelectListItem> GetSelectFolderCatalog(Entities context, int companyId)
        {
            // Flat list of all undeleted folders in the company, showing bare names in database
            // order.
            return context.Vacante.Where(f => !f.Eliminado && f.id_empresa == companyId).Select(f => new SelectListItem()
            {
                Value = f.id_vacante.ToString(),
                Text = f.observacion
            }).ToList();
        }

        /// <summary>
        /// Get a folder list form a specific Company,
        /// for use in a Combobox in Java Script
        /// </summary>
        /// <param name="context">ObjectContext for use Entity Framework</param>
        /// <param name="companyId">Id of the company that have the folders</param>
        /// <returns>List of folders for a DropDownList</returns>
        internal static List<SelectListItem> GetSelectFolder(Entities context, int companyId)
        {
            // Each item shows the full path, for example "Ventas \ Norte", and sorting by that
            // text keeps every subfolder next to its parent.
            return GetFoldersListPersonInitial(context, 0, companyId).OrderBy(p => p.Text).Select(f => new SelectListItem()
            {
                Value = f.idFolder.ToString(),
                Text = f.Text
            }
            ).ToList();
        }

        /// <summary>
        /// Get all the children folders from a principal folder
        /// </summary>
        /// <param name="context">ObjectContext for use Entity Framework</param>
        /// <param name="idParent">Id of the principal folder</param>
        /// <param name="companyId">Id of the company that have the folders</param>
        /// <returns>List of all the folder from a Folder Parent.</returns>
        private static List<FolderItem> GetFoldersListPersonInitial(Entities context, int idParent, int companyId)
        {
            // Collects the company's root folders and then each root's subtree, all labelled with
            // full path text.
            List<FolderItem> lstFolders = new List<FolderItem>();
            string strFather = string.Empty;

            // strFather is still empty here, so each root's Text is just its name.
            List<FolderItem> lstf = context.Vacante.Where(F => F.IdPadre == 0 && F.Eliminado == false && F.id_empresa == companyId).Select(F => new FolderItem()
            {
                idFolder = F.id_vacante,
                idFather = F.IdPadre,
                Text = ((strFather == string.Empty) ? string.Empty : strFather + " \\ ") + F.observacion
            }).ToList();

            if (lstf.Count() > 0)
            {
                lstFolders.AddRange(lstf);
            }

            foreach (FolderItem folderItem in lstf)
            {
                // Each root's subtree is appended after all the roots; GetSelectFolder sorts the
                // final order.
                lstFolders.AddRange(GetFoldersListPerson(context, folderItem.idFolder, strFather));
            }

            return lstFolders;
        }

        /// <summary>
        /// Method Recursive for get the all the children folders and concatenate a string
        /// </summary>
        /// <param name="context">ObjectContext for use Entity Framework</param>
        /// <param name="idParent">Id of the principal folder</param>
        /// <param name="strFather">String for concatenate</param>
        /// <returns>List of Folders for use in a DropDownList</returns>
        private static List<FolderItem> GetFoldersListPerson(Entities context, int idParent, string strFather)
        {
            // Returns every undeleted descendant of idParent, each labelled with the path from the
            // top folder down to it.
            List<FolderItem> lstFolders = new List<FolderItem>();

            // A deleted or missing parent leaves strFather unchanged, but its undeleted children
            // are still listed.
            Vacante parent = context.Vacante.SingleOrDefault(p => p.id_vacante == idParent && p.Eliminado == false);
            if (parent != null)
            {
                // The first folder name starts the path; later ones are appended after a
                // separator.
                if (strFather.Trim().Length == 0)
                {
                    strFather += parent.observacion;
                }
                else
                {
                    strFather += " \\ " + parent.observacion;
                }
            }

            // Example: strFather "Ventas" and a child "Norte" give Text "Ventas \ Norte".
            List<FolderItem> lstf = (from F in context.Vacante
                                     where F.IdPadre == idParent && F.Eliminado == false
                                     select new FolderItem()
                                     {
                                         idFolder = F.id_vacante,
                                         idFather = F.IdPadre,
                                         Text = ((strFather == string.Empty) ? string.Empty : strFather + " \\ ") + F.observacion
                                     }).ToList();

            if (lstf.Count() > 0)
            {
                lstFolders.AddRange(lstf);
            }

            foreach (FolderItem folderItem in lstf)
            {
                // The recursive call adds the child's own name to the path, so grandchildren are
                // labelled "Ventas \ Norte \ ...".
                lstFolders.AddRange(GetFoldersListPerson(context, folderItem.idFolder, strFather));
            }

            return lstFolders;
        }

        /// <summary>
        /// Get the child list of Folders
        /// </summary>
        /// <param name="fatherId">default = 0</param>
        /// <returns>List of idFolder</returns>
        private static List<int> GetFoldersChild(int fatherId = 0)
        {
            // Returns the ids of all undeleted descendants of fatherId: the direct children first,
            // then their deeper descendants.
            List<int> idsFather = new List<int>();
            List<int> idsFinal = new List<int>();
            // Each call opens and disposes its own context before recursing, so only one context
            // is open at a time.
            using (Entities context = new Entities())
            {
                idsFather = context.Vacante.Where(f => f.IdPadre == fatherId && f.Eliminado == false).Select(f => f.id_vacante).ToList();
            }

            foreach (int id in idsFather)
            {
                idsFinal.AddRange(GetFoldersChild(id));
            }

            // Example: root 0 with children [1,2], where 1 has child 3, returns [1,2,3].
            idsFather.AddRange(idsFinal.ToList());
            return idsFather;
        }
        #endregion

        #region UpdateFolderTypePermission
        internal static VM_FolderPermission FolderPermisionGet(int folderId)
        {
            using (Entities context = new Entities())
            {
                // Single throws if the folder does not exist; a folder is private exactly when
                // bit_publico is false.
                return context.Vacante.Where(cv => cv.id_vacante == folderId).Select(cv => new VM_FolderPermission()
                {
                    FolderId = cv.id_vacante,
                    FolderName = cv.observacion,
                    IsPrivate = cv.bit_publico == false
                }).Single();
            }
        }

        /// <summary>
        /// Save the setting changed for type permission of a Folder
        /// </summary>
        /// <param name="model">Data Model View</param>
        /// <returns>model of data modified</returns>
        internal static VM_FolderPermission FolderPermisionSave(VM_FolderPermission model)
        {
            // Saves the public or private setting and replaces the folder's recruiter list.
            using (Entities context = new Entities())
            {
                Vacante CurrentFolder = context.Vacante.Single(f => f.id_vacante == model.FolderId);

                CurrentFolder.bit_publico = !model.IsPrivate;

                // Every existing recruiter row of the folder is removed, whatever the new setting
                // is.
                IQueryable<Reclutador> oldRecruiters = context.Reclutador.Where(f => f.id_vacante == model.FolderId);

                if (oldRecruiters.Count() > 0)
                {
                    context.Reclutador.RemoveRange(oldRecruiters);
                    // This save also writes the bit_publico change, and it runs separately from
                    // the final save, so the two writes happen apart.
                    context.SaveChanges();
                }


                // A public folder ends with no recruiters; a private one gets those listed in
                // RecruiterStr, for example "5|9".
                if (model.IsPrivate)
                {
                    // A null RecruiterStr is treated as empty, so no recruiters are added.
                    string[] ids = (model.RecruiterStr ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                    /* Add when exists new Recruters for this Folder */
                    if (ids.Length != 0)
                    {
                        List<Reclutador> lstNewReclutador = new List<Reclutador>();
                        foreach (string str in ids)
                        {
                            // Each recruiter starts now and runs until BaseModel.MaxDate.
                            lstNewReclutador.Add(new Reclutador()
                            {
                                id_vacante = model.FolderId,
                                id_persona = int.Parse(str),
                                fecha_inicio = DateTime.Now,
                                fecha_meta = BaseModel.MaxDate
                            });
                        }
                        context.Reclutador.AddRange(lstNewReclutador);
                    }
                }

                context.SaveChanges();
                return model;
            }
        }
        #endregion

        /// <summary>
        /// Get a Folder Name for split parent
        /// </summary>
        /// <param name="context">ObjectContext for use Entity Framework</param>
        /// <param name="idFolder">Id of the folder selected</param>
        /// <param name="strFather">String for concatenate</param>
        /// <returns>strFather</returns>
        internal static string GetFoldersPerson(Entities context, int idFolder, string strFather)
        {
            // Builds a folder's path by walking up its parents and putting each ancestor's name in
            // front of the string built so far.
            Vacante F = context.Vacante.SingleOrDefault(p => p.id_vacante == idFolder && p.Eliminado == false);

            if (F != null)
            {
                if (strFather.Trim().Length == 0)
                {
                    strFather += F.observacion;
                }
                else
                {
                    // Example: called for "Ventas" with strFather "Norte", this gives "Ventas \
                    // Norte".
                    strFather = F.observacion + " \\ " + strFather;
                }
            }

            // Only the parent's id is used from this query; its Text is not part of the result.
            FolderItem folder = (from f in context.Vacante
                                 where f.id_vacante == F.IdPadre && f.Eliminado == false
                                 select new FolderItem()
                                 {
                                     idFolder = f.id_vacante,
                                     idFather = f.IdPadre,
                                     Text = ((strFather == string.Empty) ? string.Empty : strFather + " \\ ") + f.observacion
                                 }).FirstOrDefault();

            if (folder != null)
            {
                // The walk ends once a folder's parent is not an undeleted row, as with root
                // parent 0.
                strFather = GetFoldersPerson(context, folder.idFolder, strFather);
            }

            return strFather;
        }

        internal static string GetFoldersForBreadcrumb(int CompanyId, int UserId)
        {
            using (Entities context = new Entities())
            {
                // Joins the procedure's result values with "|" into one string; no results give an
                // empty string.
                return string.Join("|", context.GetFoldersBreadcrumb_Sel(CompanyId, UserId));
            }
        }
    }
    /// <summary>
    /// One folder as a list entry: its id, its parent's id and its display text, which is the full
    /// path in the helpers above.
    /// </summary>
    public class FolderItem
    {
        public int idFolder
        {
            get;
            set;
        }
        
        public int idFather
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

    }
}

/*
 * Reads and writes the configuration of competence models, each method opening its own
 * ElrerioDataContext, doing one query or change and submitting before the context is disposed. A
 * model's level assignments are cleared for one organizational level and then added back one row
 * per call. Competence names and descriptions are stored encrypted and decrypted when read.
 * Descriptors and interpretations are inserted or updated by their composite keys, and range
 * lookups come back as dictionaries keyed by the range id as text. No state is shared between
 * calls, so every method commits on its own and a sequence of calls is not atomic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelCompetences : ModelBase
    {
        #region Delete
        /// <summary>
        /// Removes the level assignments of a model at one organizational level, keeping only the
        /// row for the model's competence whose code is "comp28". SetLevelCompetence inserts
        /// without looking for an existing row, so clearing the level first keeps the rows it adds
        /// from being duplicated.
        /// </summary>
        public void DeleteModelCompetenceLevel(int idModelo, int idNivelOrg)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // When the model has no competence with that code, FirstOrDefault yields 0, so the
                // filter below then spares only rows whose competence id is 0.
                int idVar = (from VC in db.Var_Competencias
                             join MC in db.Modelo_Competencias on VC.id_var_competencia equals MC.id_var_competencia
                             where MC.id_modelo == idModelo && VC.code == "comp28"
                             select VC.id_var_competencia).FirstOrDefault();

                List<Modelo_Competencias_Nivel> MCLL = db.Modelo_Competencias_Nivel
                                        .Where(MCL =>
                                                     MCL.id_modelo == idModelo
                                                     && MCL.id_nivel_organizacional == idNivelOrg
                                                     && MCL.id_var_competencia != idVar

                                            ).ToList();

                // The deletes are only queued here, and the single SubmitChanges sends them
                // together; an empty list leaves the database unchanged.
                db.Modelo_Competencias_Nivel.DeleteAllOnSubmit(MCLL);
                db.SubmitChanges();
            } 
        }
        #endregion

        #region Save
        /// <summary>
        /// Adds one competence to a level with the given order, with no check for a row that
        /// already holds the same model, level and competence.
        /// </summary>
        public void SetLevelCompetence(int idModelo, int idNivelOrg, int idVarCompetencia, int Orden)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                Modelo_Competencias_Nivel ModCompe = new Modelo_Competencias_Nivel();
                ModCompe.id_modelo = idModelo;
                ModCompe.id_nivel_organizacional = idNivelOrg;
                ModCompe.id_var_competencia = idVarCompetencia;
                ModCompe.orden = Orden;

                db.Modelo_Competencias_Nivel.InsertOnSubmit(ModCompe);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// A competenceID of 0 means create a new additional, non-generic competence and link it to
        /// the model; any other value updates that competence's name and description, and then
        /// modelId and competenceTypeID are not used.
        /// </summary>
        public void CompetenceSave(int competenceID, int modelId, int competenceTypeID, string Name, string Description)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                if (competenceID == 0)
                {
                    Var_Competencias VarComp = new Var_Competencias();
                    VarComp.id_tipo_competencia = competenceTypeID;
                    VarComp.nombre = Encrypt(Name);
                    VarComp.descripcion = Encrypt(Description);
                    VarComp.bit_Generica = false;
                    VarComp.bit_adicional = true;
                    db.Var_Competencias.InsertOnSubmit(VarComp);
                    // This submit comes before the link is built because the link reads
                    // VarComp.id_var_competencia from the row just stored; if the second submit
                    // fails, the competence stays saved without a link to the model.
                    db.SubmitChanges();

                    Modelo_Competencias ModelComp = new Modelo_Competencias();
                    ModelComp.id_modelo = modelId;
                    ModelComp.id_var_competencia = VarComp.id_var_competencia;
                    ModelComp.bit_activa = true;
                    ModelComp.bit_central = false;
                    ModelComp.orden = 0;
                    db.Modelo_Competencias.InsertOnSubmit(ModelComp);
                    db.SubmitChanges();
                }
                else 
                {
                    // SingleOrDefault returns null when no row has this id, so an unknown non-zero
                    // id makes the next line throw, and more than one match throws instead.
                    Var_Competencias VarComp = db.Var_Competencias.SingleOrDefault(e => e.id_var_competencia == competenceID);
                    VarComp.nombre = Encrypt(Name);
                    VarComp.descripcion = Encrypt(Description);
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Returns a table with at most the rows for this id, holding the name and description as
        /// plain text after Decrypt.
        /// </summary>
        public DataTable GetCompetenceDescription(int competenceID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var qry = from vc in db.Var_Competencias
                          where vc.id_var_competencia == competenceID
                          select new
                          {
                              nombre = Decrypt(vc.nombre),
                              descripcion = Decrypt(vc.descripcion)
                          };

                return qry.AsDataTable();
            }
        }

        /// <summary>
        /// Lists the descriptors of one company, level and competence ordered by range; Range_Des
        /// packs three fields with "|", so title "Basic", descriptor "Knows X" and range 2 give
        /// "Basic|Knows X|2".
        /// </summary>
        public DataTable GetDescriptorList(int companyID, int levelID, int competenceID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var qry = from dc in db.Descriptor_Competencia
                          where dc.id_empresa == companyID && dc.id_nivel_organizacional == levelID && dc.id_var_competencia == competenceID
                          orderby dc.rango
                          select new
                          {
                              dc.rango,
                              dc.titulo_rango,
                              dc.descriptor,
                              Range_Des = dc.titulo_rango + "|" + dc.descriptor + "|" + dc.rango.ToString()
                          };

                return qry.AsDataTable();
            }
        }

        public void SaveDescriptor(int companyID, int levelID, int competenceID, int range, string title, string descriptor)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Checks whether a descriptor already exists for the same company, level,
                // competence and range, which is the key both branches below use.
                bool needSave = (from dc in db.Descriptor_Competencia
                                 where dc.id_empresa == companyID && dc.id_nivel_organizacional == levelID && dc.rango == range && dc.id_var_competencia == competenceID
                                 select dc.id_var_competencia).Count() > 0;

                if (needSave)
                {
                    var desComp = db.Descriptor_Competencia.SingleOrDefault(e => e.id_empresa == companyID
                                                                       && e.id_nivel_organizacional == levelID
                                                                       && e.id_var_competencia == competenceID
                                                                       && e.rango == range);

                    // An existing row only gets its descriptor text replaced; the title argument
                    // is stored only when a new row is inserted.
                    desComp.descriptor = descriptor;
                    db.SubmitChanges();  
                }
                else
                {
                    Descriptor_Competencia desComp = new Descriptor_Competencia();
                    desComp.id_empresa = companyID;
                    desComp.id_nivel_organizacional = levelID;
                    desComp.id_var_competencia = competenceID;
                    desComp.rango = range;
                    desComp.titulo_rango = title;
                    desComp.descriptor = descriptor;
                    db.Descriptor_Competencia.InsertOnSubmit(desComp);
                    db.SubmitChanges();  
                }
            }
        }

        /// <summary>
        /// Maps each range id of the company, as a string, to its descriptor, so id 5 becomes key
        /// "5"; a company with no ranges gives an empty dictionary, and a repeated id would make
        /// ToDictionary throw.
        /// </summary>
        public Dictionary<string,string> GetCompetencesRanges(int companyID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var qry = from rc in db.Rango_Competencia
                          where rc.id_empresa == companyID
                          select new
                          {
                            rc.id_rango_competencia,
                            rc.descriptor
                          };

                return qry.ToDictionary(f => f.id_rango_competencia.ToString(), r => r.descriptor);
            }
        }

        /// <summary>
        /// Does the same for profile ranges, keying each descriptor by id_rango_perfil_competencia
        /// as text.
        /// </summary>
        public Dictionary<string, string> GetCompetencesProfileRanges(int companyID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var qry = from rpc in db.Rango_Perfil_Competencia
                          where rpc.id_empresa == companyID
                          select new
                          {
                              rpc.id_rango_perfil_competencia,
                              rpc.descriptor
                          };

                return qry.ToDictionary(f => f.id_rango_perfil_competencia.ToString(), r => r.descriptor);
            }
        }

        /// <summary>
        /// Inserts or updates the company and evaluee interpretations for one combination of
        /// company, level, competence, competence range and profile range; SingleOrDefault throws
        /// if that combination matches more than one row.
        /// </summary>
        public void SaveInterpretation(int companyID, int levelID, int competenceID, int rangeCompetenceID, int rangeCompetenceProfileID, string descriptionCompany, string descriptionEvaluate)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                Interpretacion_Competencias interp = db.Interpretacion_Competencias.SingleOrDefault(ic => ic.id_empresa == companyID &&
                    ic.id_nivel_organizacional == levelID && ic.id_var_competencia == competenceID && ic.id_rango_competencia == rangeCompetenceID && ic.id_rango_perfil_competencia == rangeCompetenceProfileID);

                // When the row exists, both interpretation texts are overwritten and its five key
                // fields stay as they are.
                if (interp != null)
                {
                    interp.interpretacion_empresa = descriptionCompany;
                    interp.interpretacion_evaluado = descriptionEvaluate;
                    db.SubmitChanges();
                }
                else
                {
                    Interpretacion_Competencias newInterpretation = new Interpretacion_Competencias();
                    newInterpretation.id_empresa = companyID;
                    newInterpretation.id_nivel_organizacional = levelID;
                    newInterpretation.id_var_competencia = competenceID;
                    newInterpretation.id_rango_competencia = rangeCompetenceID;
                    newInterpretation.id_rango_perfil_competencia = rangeCompetenceProfileID;
                    newInterpretation.interpretacion_empresa = descriptionCompany;
                    newInterpretation.interpretacion_evaluado = descriptionEvaluate;
                    db.Interpretacion_Competencias.InsertOnSubmit(newInterpretation);
                    db.SubmitChanges();
                }
            }
        }
        #endregion
    }
}

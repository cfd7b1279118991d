/*
 * Loads and saves development recommendation texts for a company. When the view raises
 * GetAdvisementsTexts, the active competences, organizational levels and development levels for
 * the company's calculation id are flattened into "id,text|id,text" strings on the view, and their
 * ids select the stored recommendation texts. When the view raises SaveAdvisements, its
 * AdvisementsToSave string is parsed into records, and they are handed to the model in one list.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Clase que contiene los eventos, y maneja las interacciones entre la vista y el modelo.
    /// </summary>
    public class AdvisementPresenter : BasePresenter
    {
        #region Atributos
        private IAdvisementView objView;
        private ModelTalentManagement objModel;
        #endregion

        public AdvisementPresenter(IAdvisementView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            objModel = new ModelTalentManagement();

            // Both handlers run only when the view raises these events.
            objView.GetAdvisementsTexts += new GetAdvisementsHandler(GetAdvisementsTexts);
            objView.SaveAdvisements += new SaveAdvisementsHandler(SaveAdvisements);

            if (!isPostBack)
                Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Obtiene los textos de las recomendaciones a mostrar
        /// </summary>
        private void GetAdvisementsTexts()
        {
            //Carga los Contenidos asociados a las competencias
            string lstrItems = string.Empty;
            Dictionary<int, string> lstrDesComponent = objModel.GetCompetencesActives(objView.CurrentCompanyConfiguration.CompanyIdCalculate);
            // An empty dictionary leaves CompetencesData unset, which also keeps the Substring
            // below from getting a negative length.
            if (lstrDesComponent.Count() > 0)
            {
                foreach (var iterator in lstrDesComponent)
                {
                    lstrItems += iterator.Key.ToString() + "," + iterator.Value + "|";
                }
                // Drops the trailing "|": entries 3 "Lead" and 5 "Plan" give "3,Lead|5,Plan|",
                // then "3,Lead|5,Plan".
                lstrItems = lstrItems.Substring(0, lstrItems.Length - 1);
                objView.CompetencesData = lstrItems;
            }
            //Carga los Contenidos asociados a las escalas
            lstrItems = string.Empty;
            Dictionary<int, string> lstrDesScale = objModel.GetOrganizationalLevelsActives(objView.CurrentCompanyConfiguration.CompanyIdCalculate);
            if (lstrDesScale.Count() > 0)
            {
                foreach (var iterator in lstrDesScale)
                {
                    lstrItems += iterator.Key.ToString() + "," + iterator.Value + "|";
                }
                lstrItems = lstrItems.Substring(0, lstrItems.Length - 1);
                objView.OrganizationalLevelsData = lstrItems;
            }
            //Carga los Contenidos asociados al Nivel de Desarrollo
            lstrItems = string.Empty;
            Dictionary<int, string> lstrDesLevel = objModel.GetDevelopmentLevels(objView.CurrentCompanyConfiguration.CompanyIdCalculate);
            if (lstrDesLevel.Count() > 0)
            {
                foreach (var iterator in lstrDesLevel)
                {
                    lstrItems += iterator.Key.ToString() + "," + iterator.Value + "|";
                }
                lstrItems = lstrItems.Substring(0, lstrItems.Length - 1);
                objView.DevelopmentLevelsData = lstrItems;
            }

            // All three key arrays are passed even when a dictionary was empty; in that case its
            // array has length zero.
            int[] Arraylstrdevelopment_component = lstrDesComponent.Keys.ToArray();
            int[] Arraylstrdevelopment_scale = lstrDesScale.Keys.ToArray();
            int[] Arraylstrdevelopment_level = lstrDesLevel.Keys.ToArray();
            List<string> lstrAdvisementsIDs = objModel.GetAdvisementsTextsByCompanyID(objView.CurrentCompanyConfiguration.CompanyIdCalculate,Arraylstrdevelopment_component, Arraylstrdevelopment_scale, Arraylstrdevelopment_level);

            if (lstrAdvisementsIDs.Count() > 0)
            {
                lstrItems = string.Empty;
                // The model's strings are joined with nothing added between them, and only the
                // final character of the whole result is removed.
                foreach (var iterator in lstrAdvisementsIDs)
                {
                    lstrItems += iterator;
                }
                lstrItems = lstrItems.Substring(0, lstrItems.Length - 1);
                objView.AdvisementsData = lstrItems;
            }
        }

        /// <summary>
        ///Guarda los textos creados
        /// </summary>
        private void SaveAdvisements()
        {
            // Records are separated by "||" and fields within a record by a single "|";
            // "4|a|b||9|c|d" gives two records.
            string[] lvtrAdvisements = Regex.Split(objView.AdvisementsToSave, @"\|\|");
            Recomendacion_Desarrollo objRecomendationText;
            List<Recomendacion_Desarrollo> lstrTexts = new List<Recomendacion_Desarrollo>();
            if (lvtrAdvisements.Length > 0)
            {
                foreach (string s in lvtrAdvisements)
                {
                    // A record whose text contains "|" yields more than three fields and is
                    // skipped by the check below, as is any other field count.
                    string[] lvtrAdvisement = s.Split('|');
                    if (lvtrAdvisement.Length == 3)//se busca que se encuentren los datos para creación
                    { 
                        objRecomendationText = new Recomendacion_Desarrollo();
                        // Every record gets the view's SelectedCompanies as its company.
                        objRecomendationText.id_empresa = objView.SelectedCompanies;
                        // int.Parse throws on a non-numeric id, and that stops the whole save,
                        // since the model is only called after the loop.
                        objRecomendationText.id_recomendacion = int.Parse(lvtrAdvisement[0]);
                        objRecomendationText.texto_empresa = lvtrAdvisement[1];
                        objRecomendationText.texto_evaluado = lvtrAdvisement[2];
                        lstrTexts.Add(objRecomendationText);
                    }
                }
                // The list is passed even when no record had three fields.
                objModel.SaveAdvisements(lstrTexts);
            }
        }
    }
}

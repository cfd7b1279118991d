/*
 * Switches a company's active color-range set, for either psychometric or normal scoring, to the
 * set with a given range count, and records the change in the history tables. It stores the new
 * count in an encrypted company parameter, deactivates the current ranges, activates the chosen
 * ones and closes their open history rows. It then queues fresh open history rows copied from the
 * chosen ranges and their color details. Everything is committed through one data context with a
 * final SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Actualiza el rango hacia un empresa
        /// </summary>
        /// <param name="id_company">id empresa</param>
        /// <param name="range">rango</param>
        /// <param name="psi">ingresos psitotecnico o normales</param>
        public void UpdateStatusRangebyCompany(int id_company, int range, bool psi,bool has_comp)
        {
            // The context lives only for this call, so entities tracked here, such as the
            // parameter row, are saved only by the SubmitChanges at the end of the block.
            using (ElrerioDataContext _db = new ElrerioDataContext())
            {
                #region Criterio de Activacion por Modelo
                //Agregue la desacativacion a los que estan activos y coincidan con la empresa y la psi
                //Agregue una desactivacion en la historia de sus rango Colores
                //Desactive tambien los detalle rangos colores de historioco
                //Y cree un registro en la historico con los cambios

                //Por ultimo obtengo aquel rango que se activara
                //Agrego una nueva activacion al mismo o actualice su fecha por desactivacion
                //Y le pongo general uno nuevo en la historico

                Empresa_Parametros_Empresa rangeCountParameter;
                // The psi flag picks which encrypted parameter name is looked up. SingleOrDefault
                // gives null when the company lacks the parameter and throws if the join yields
                // more than one row.
                if (psi)
                    rangeCountParameter = (from P in _db.Parametros_Empresa
                                       join PE in _db.Empresa_Parametros_Empresa on P.id_parametro equals PE.id_parametro
                         where PE.id_empresa == id_company &&
                                P.nombre_parametro == "+9MxwZEdTj+o+TTAK1WRQg=="
                               select PE).SingleOrDefault();
                else
                    rangeCountParameter = (from P in _db.Parametros_Empresa
                                       join PE in _db.Empresa_Parametros_Empresa on P.id_parametro equals PE.id_parametro
                         where PE.id_empresa == id_company &&
                                P.nombre_parametro == "WMlErNVjCknOxEkkPzli9w=="
                               select PE).SingleOrDefault();
                // The range count is stored encrypted as text; for example, a range of 5 is saved
                // as Encrypt("5"). A company with no row for the parameter keeps none.
                if (rangeCountParameter != null)
                    rangeCountParameter.valor = Encrypt(range.ToString());
                // These IDs are materialized now, before the deactivation below, so they still
                // name the ranges that were active on entry. The deferred queries that follow are
                // re-evaluated each time they are used.
                List<int> rangosDesact = _db.Rango_Color.Where(RCD => RCD.id_empresa == id_company &&
                                                                        RCD.bit_activo == true &&
                                                                        RCD.bit_psicometria == psi).Select(RCD => RCD.id_rango_color).ToList();

                // Example: for company 7, psi true and range 3, every active psychometric range of
                // company 7 is switched off here. Then every psychometric range of company 7 with
                // num_rangos 3 is switched on below.
                var activeRanges = _db.Rango_Color.Where(RCD => RCD.id_empresa == id_company &&
                                                     RCD.bit_activo == true &&
                                                     RCD.bit_psicometria == psi);
                // ToList loads the matching rows only to count them, so UpdateBatch runs only when
                // at least one row matches.
                if (activeRanges.ToList().Count > 0)
                    _db.Rango_Color.UpdateBatch(activeRanges, ra => new Rango_Color { bit_activo = false });

                // Deactivation comes before activation, so a chosen range that was already active
                // is switched off first and then switched back on.
                var chosenRanges = _db.Rango_Color.Where(RCN => RCN.id_empresa == id_company &&
                                                     RCN.num_rangos == range &&
                                                     RCN.bit_psicometria == psi);
                if (chosenRanges.ToList().Count > 0)
                    _db.Rango_Color.UpdateBatch(chosenRanges, rn => new Rango_Color { bit_activo = true });


                // An open history row is one whose end date equals MaxDate. Closing sets the end
                // to the current time, and this covers every open range history of the company for
                // the same psi flag.
                var openHistory = _db.Historia_Rango_Color.Where(AHR => (AHR.id_empresa == id_company &&
                                                                AHR.bit_psicometria == psi) &&
                                                                AHR.fin_historico == MaxDate);
                if (openHistory.ToList().Count > 0)
                    _db.Historia_Rango_Color.UpdateBatch(openHistory, ar => new Historia_Rango_Color { fin_historico = DateTime.Now });


                // Detail history is matched only by the range IDs captured before deactivation,
                // not by company or end date.
                var openDetailHistory = _db.Historia_Color_Detalle.Where(AHD => rangosDesact.Contains((int)AHD.id_rango_color));
                if (openDetailHistory.ToList().Count > 0)
                    _db.Historia_Color_Detalle.UpdateBatch(openDetailHistory, ad => new Historia_Color_Detalle { fin_historico = DateTime.Now });



                // Each chosen range gets a new open history row, marked open with MaxDate, which a
                // later call to this method will close.
                var chosenRangeSets = _db.Rango_Color.Where(IH => IH.id_empresa == id_company &&
                                              IH.num_rangos == range &&
                                                                 IH.bit_psicometria == psi);
                // InsertOnSubmit only queues the row. Nothing is written until SubmitChanges, so a
                // failure before then leaves none of these inserts in the database.
                foreach (var rangeSet in chosenRangeSets)
                {
                    var rangeHistory = new Historia_Rango_Color();
                    rangeHistory.id_rango_color = rangeSet.id_rango_color;
                    rangeHistory.id_empresa = rangeSet.id_empresa;
                    rangeHistory.id_nivel_organizacional = rangeSet.id_nivel_organizacional;
                    rangeHistory.num_rangos = rangeSet.num_rangos;
                    rangeHistory.bit_tope = rangeSet.bit_tope;
                    rangeHistory.bit_activo = rangeSet.bit_activo;
                    rangeHistory.bit_psicometria = rangeSet.bit_psicometria;
                    rangeHistory.bit_default = rangeSet.bit_default;
                    rangeHistory.id_persona_crea = rangeSet.id_persona_crea;
                    rangeHistory.fecha_creacion = DateTime.Now;
                    rangeHistory.inicio_historico = DateTime.Now;
                    rangeHistory.fin_historico = MaxDate;
                    _db.Historia_Rango_Color.InsertOnSubmit(rangeHistory);
                }

                // The query is left deferred, so its use inside Contains below becomes part of the
                // detail query rather than a separate list.
                var chosenRangeIDs = _db.Rango_Color.Where(RC => RC.id_empresa == id_company &&
                                                                 RC.num_rangos == range &&
                                                                 RC.bit_psicometria == psi).Select(RC => RC.id_rango_color);

                // The projection reads only the columns that the history copy needs.
                var chosenDetails = from HD in _db.Color_Detalle
                             where chosenRangeIDs.Contains((int)HD.id_rango_color)
                             select new
                             {
                                 HD.id_color,
                                 HD.id_rango_color,
                                 HD.rango,
                                 HD.nombre,
                                 HD.descripcion,
                                 HD.color,
                                 HD.nombre_color,
                                 HD.lim_inf,
                                 HD.lim_sup,
                                 HD.excedente,
                                 HD.bit_excedido,
                                 HD.bit_excluido
                             };

                // Each color detail of the chosen ranges gets an open history row starting now.
                foreach (var detail in chosenDetails)
                {
                    var detailHistory = new Historia_Color_Detalle
                    {
                        id_color = detail.id_color,
                        id_rango_color = detail.id_rango_color,
                        rango = detail.rango,
                        nombre = detail.nombre,
                        descripcion = detail.descripcion,
                        color = detail.color,
                        nombre_color = detail.nombre_color,
                        lim_inf = detail.lim_inf,
                        lim_sup = detail.lim_sup,
                        excedente = detail.excedente,
                        bit_excedido = detail.bit_excedido,
                        bit_excluido = detail.bit_excluido,
                        inicio_historico = DateTime.Now,
                        fin_historico = MaxDate
                    };
                    _db.Historia_Color_Detalle.InsertOnSubmit(detailHistory);
                }

                #endregion

                // The queued history inserts and the changed parameter value are committed here
                // together.
                _db.SubmitChanges();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Deshabilita un usuario en la base de datos
        /// </summary>
        /// <param name="sLogin">El nombre de usuario</param>
        /// <param name="sPwd">La contraseña del usuario</param>
        /// <returns>True si logra deshabilitar el usuario</returns>
        public Boolean DisableUser(String sLogin, String sPwd)
        {
            String userLogin;
            String userPwd;
            Usuario query;

            userLogin = Encrypt(sLogin);
            userPwd = Encrypt(sPwd);

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Login and password are encrypted first because the stored columns hold encrypted
                // values. SingleOrDefault throws if two users share the same encrypted pair.
                query = context.Usuario.SingleOrDefault(f => f.login == userLogin
                    && f.password == userPwd);
                if (query == null) return false;
                // The user row is kept and only marked inactive. Returns false when no user
                // matches.
                query.bit_activo = false;
                query.fecha_actualizacion = DateTime.Now;
                context.SubmitChanges();
                return true;

            }
        }

        /// <summary>
        /// Regresa un listado con los puestos asociados por empresa
        /// </summary>
        /// <param name="companyID">Identificador de la empresa</param>
        /// <returns>Tabla con los datos necesarios del puesto</returns>
        public DataTable GetJobPositionsByCompany(int companyID)
        {
            DataTable dtJobPositons;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Inner join: a position with no Puesto_Empresa row for companyID is left out. The
                // table has three columns: codigo, nombre, descripcion.
                var query = from pue in context.Puesto
                            join EMP in context.Puesto_Empresa on pue.id_puesto equals EMP.id_puesto
                            where EMP.id_empresa == companyID
                            select new { pue.codigo, pue.nombre, pue.descripcion };

                //Realizamos la conversion de la consulta
                dtJobPositons = query.AsDataTable();
            }

            return dtJobPositons;
        }

        /// <summary>
        /// Guarda los colores y los rangos para las competencias de la empresa
        /// </summary>
        /// <param name="objColor">Lista de los colores de los rangos que se guardaran</param>
        /// <param name="ids">Lista de los identificadores que pertenecen a los rangos</param>
        /// <param name="CompanyID">Identificador de la empresa</param>
        /// <param name="OrgLevelID">
        /// Identificador del nivel organizacional que se va a actualizar
        /// </param>
        /// <param name="ColorConfigID">Id del color config que se automatizara </param>
        /// <param name="UserID">Id del usuario que esta realizando el campbio al color</param>
        /// <param name="Bit_Default">
        /// Bit que indica que si el color configurable es el default
        /// </param>
        /// <param name="Range_Number">Numero de rangos que tiene el color config </param>
        /// <param name="Bit_Tope">
        /// Bit que indica si el color configurable es con tope o sin tope
        /// </param>
        /// <param name="Bit_Active">
        /// Bit que indica si el color estara activo o desactivo
        /// </param>
        /// <param name="Psi">Bit que indica si son competencias o PSI</param>
        /// <param name="HasPsi">Bit que indica si tiene psi la empresa</param>
        /// <param name="HasComp">Bit que indica si hay competencias configurables</param>
        /// <param name="HasInt">Bit que indica si hay entrevistas contestadas</param>
        /// <param name="forCorpCompany">Si el color que se le esta cambiando pertenece a Soy Alguien o a Soy Personal</param>
        /// <param name="SchemaCentral">Esquema central de la base de datos</param>
        /// <param name="languageId">Id del idioma actual del usuario</param>
        public void SaveCompetenceColorRange(List<Color_Detalle> objColor, List<int> ids, int CompanyID, int OrgLevelID, int ColorConfigID, int UserID, Boolean Bit_Default, int Range_Number, Boolean Bit_Tope, Boolean Bit_Active, Boolean Psi, Boolean HasPsi, Boolean HasComp, Boolean HasInt, int forCorpCompany, bool SchemaCentral, int languageId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                //Se declaran las variables que se utilizaran para la configuracion de rangos
                var query = (from COL in context.Color_Detalle
                             where ids.Contains(COL.id_color)
                             select COL).ToList();

                // Left join of each colour detail with its description texts, kept when the text
                // is in languageId or absent, so only the user's language text is edited below.
                var queryTextosIdioma = context.Color_Detalle.SelectMany(COL => context.Texto_idioma.Where(p => p.id_texto == COL.id_texto_descripcion).DefaultIfEmpty(), (COL, TI) => new { COL, TI }).Where(h => ((h.TI.id_idioma == null || h.TI.id_idioma == languageId) && ids.Contains(h.COL.id_color))).Select(h => h.TI).ToList();

                Historia_Color_Detalle objColorHistory;
                Texto_idioma oTextoIdioma;

                int i;

                // Pairing is by position: query[i] is matched to objColor[i] and updated only when
                // their id_color agree. The database query has no ORDER BY, so rows whose order
                // differs from objColor are skipped; objColor needs at least as many entries as
                // rows found.
                for (i = 0; i < query.Count(); i++)
                {
                    if (query[i].id_color == objColor[i].id_color)
                    {
                        query[i].id_rango_color = objColor[i].id_rango_color;
                        query[i].rango = objColor[i].rango;
                        query[i].nombre = objColor[i].nombre;
                        query[i].descripcion = objColor[i].descripcion;
                        query[i].color = objColor[i].color;
                        query[i].nombre_color = objColor[i].nombre_color;
                        query[i].lim_inf = objColor[i].lim_inf;
                        query[i].lim_sup = objColor[i].lim_sup;
                        query[i].bit_excluido = objColor[i].bit_excluido;
                        query[i].bit_excedido = objColor[i].bit_excedido;

                        // SingleOrDefault throws if more than one text row for this
                        // id_texto_descripcion survived the language filter. A null result (no
                        // text row, from the left join) just leaves the description text
                        // unchanged.
                        oTextoIdioma = queryTextosIdioma.Where(p => p != null && p.id_texto == query[i].id_texto_descripcion).SingleOrDefault();
                        if (oTextoIdioma != null)
                            oTextoIdioma.texto = objColor[i].descripcion;
                    }
                }

                var queryColorDetail = from CD in context.Color_Detalle
                                       where CD.id_rango_color == ColorConfigID
                                       select CD;

                //Historico Color Detalle
                var queryHistoryColorDetail = from HCD in context.Historia_Color_Detalle
                                              join CD in queryColorDetail on HCD.id_rango_color equals CD.id_rango_color
                                              where HCD.rango == CD.rango && HCD.fin_historico == MaxDate
                                              select HCD;

                // Closes the open history rows (fin_historico == MaxDate) for every range of this
                // colour configuration. It must run before the new rows are inserted, since those
                // also carry MaxDate and would otherwise be closed at once.
                context.Historia_Color_Detalle.UpdateBatch(queryHistoryColorDetail, Hist => new Historia_Color_Detalle { fin_historico = DateTime.Now });

                // The new history rows are copied from the in-memory entities, so they carry the
                // values just assigned above and not the stored ones.
                var queryColorDetailTmp = query.ToList();

                List<Historia_Color_Detalle> objListHist = new List<Historia_Color_Detalle>();

                // Only the rows found by ids get a new history row, while the close above covers
                // every range of ColorConfigID. A range not passed in ids is left with no open
                // history row.
                foreach (Color_Detalle ColorDetail in queryColorDetailTmp)
                {
                    objColorHistory = new Historia_Color_Detalle();
                    objColorHistory.id_color = ColorDetail.id_color;
                    objColorHistory.id_rango_color = ColorDetail.id_rango_color;
                    objColorHistory.rango = ColorDetail.rango;
                    objColorHistory.nombre = ColorDetail.nombre;
                    objColorHistory.descripcion = ColorDetail.descripcion;
                    objColorHistory.color = ColorDetail.color;
                    objColorHistory.nombre_color = ColorDetail.nombre_color;
                    objColorHistory.lim_inf = ColorDetail.lim_inf;
                    objColorHistory.lim_sup = ColorDetail.lim_sup;
                    objColorHistory.excedente = ColorDetail.excedente;
                    objColorHistory.bit_excluido = ColorDetail.bit_excluido;
                    objColorHistory.bit_excedido = ColorDetail.bit_excedido;
                    // DateTime.Now is read again for each row and differs from the close time
                    // above by a few milliseconds, so the end of one period and the start of the
                    // next need not match exactly.
                    objColorHistory.inicio_historico = DateTime.Now;
                    objColorHistory.fin_historico = MaxDate;

                    objListHist.Add(objColorHistory);
                }

                context.Historia_Color_Detalle.InsertAllOnSubmit(objListHist);

                // One SubmitChanges saves the detail edits, text edits and history inserts
                // together. The recalculations below run after it, so they see the new ranges.
                context.SubmitChanges();

                //Solo si tiene psicometria y es el resultado de la psicometria
                if (Psi && HasPsi)
                    RecalculateColors(OrgLevelID, CompanyID, Psi, HasComp, forCorpCompany, SchemaCentral);

                //Si no tiene psicometria y son las competencias, se le actualiza las competencias 
                if (Psi == false && HasComp)
                    RecalculateCompetencesConfigPsi(OrgLevelID, CompanyID, forCorpCompany, SchemaCentral);

                //Si no tiene psicometria y son el resultado de las competencias se actualizan los que ya tienen entrevistas
                if (Psi == false && HasInt)
                    UpdateCompetencesColorResultInterview(OrgLevelID, CompanyID, SchemaCentral);
            }
        }
    }
}

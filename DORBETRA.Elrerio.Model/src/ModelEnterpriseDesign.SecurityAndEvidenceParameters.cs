/*
 * Stores per-company security and evidence settings, and reads a company's mail location. Each
 * save looks up the company's parameter rows by their encrypted parameter names, sets each value
 * to an encrypted string, then writes all of them in one SubmitChanges call. Both names and values
 * go through Encrypt, and the read goes through Decrypt.
 */
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        #region Seguridad

        public void SaveParametersSecurity(int companyID, string DaysHistoric, string DaysVigencia, Boolean CorreoUnificado)
        {
            using (var db = new ElrerioDataContext())
            {

                // Names are encrypted before the query because the lookup compares them against
                // the stored nombre_parametro, so a match needs Encrypt's output to equal the
                // stored text.
                var parHistoric = Encrypt("historico_cantidad_permitida");
                var parVigency = Encrypt("periodo_cambio_password");
                var parUnificar = Encrypt("cuenta_correo_unificado");


                // Each lookup expects one row for this company and name; that row must already
                // exist, since the method only updates values and adds nothing.
                var epmH = (from P in db.Parametros_Empresa
                            join EPM in db.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                            where EPM.id_empresa == companyID && P.nombre_parametro == parHistoric 
                            select EPM).SingleOrDefault();
                epmH.valor = Encrypt(DaysHistoric);

                var epmV = (from P in db.Parametros_Empresa
                            join EPM in db.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                            where EPM.id_empresa == companyID && P.nombre_parametro == parVigency 
                            select EPM).SingleOrDefault();
                epmV.valor = Encrypt(DaysVigencia);


                var epmC = (from P in db.Parametros_Empresa
                            join EPM in db.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                            where EPM.id_empresa == companyID && P.nombre_parametro == parUnificar 
                            select EPM).SingleOrDefault();
                // bool.ToString writes "True" or "False", and that text is what gets encrypted and
                // stored.
                epmC.valor = Encrypt(CorreoUnificado.ToString());


                // The three edits are only tracked until this point; none reaches the database
                // before SubmitChanges.
                db.SubmitChanges();

            }
        }


        #endregion

        #region Evidencia

        /// <summary>
        /// generateEvidence is stored under the required-evidence parameter, and evidenceRequired
        /// under the mandatory one.
        /// </summary>
        public void SaveParametersEvidence(int companyID, bool generateEvidence, bool evidenceRequired)
        {
            using (var db = new ElrerioDataContext())
            {

                var requiredEvidenceName = Encrypt("bit_evidencia_requerida");
                var mandatoryEvidenceName = Encrypt("bit_evidencia_obligatoria");

                // The lookup rule is the same as for the security parameters: one existing row per
                // company and encrypted name.
                var requiredEvidence = (from P in db.Parametros_Empresa
                            join EPM in db.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                            where EPM.id_empresa == companyID && P.nombre_parametro == requiredEvidenceName 
                            select EPM).SingleOrDefault();
                requiredEvidence.valor = Encrypt(generateEvidence.ToString());


                var mandatoryEvidence = (from P in db.Parametros_Empresa
                            join EPM in db.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                            where EPM.id_empresa == companyID && P.nombre_parametro == mandatoryEvidenceName 
                            select EPM).SingleOrDefault();
                mandatoryEvidence.valor = Encrypt(evidenceRequired.ToString());



                // Both values are persisted together here, and nothing is written if the method
                // stops before this call.
                db.SubmitChanges();

            }
        }


        #endregion

        #region Atlas

        public string GetUbicacionInt(int companyID)
        {
            using (var db = new ElrerioDataContext())
            {
                // Takes the first mail configuration row for the company; with none, ubicacionInt is null
                // and is passed to Decrypt as is.
                String ubicacionInt = db.Configuracion_Correo.Where(CC => CC.id_empresa == companyID).Select(CC=>CC.ubicacion_int).FirstOrDefault();

                return Decrypt(ubicacionInt);
            }
        }


        #endregion
    }
}

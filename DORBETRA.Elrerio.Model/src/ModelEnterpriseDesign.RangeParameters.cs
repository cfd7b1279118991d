/*
 * Reads three fixed settings of one company by joining parameter definitions to that company's
 * values, and returns a dictionary from Decrypt-ed name to Decrypt-ed value.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {

        public Dictionary<string, string> getParametersCompany(int id_company)
        {
            using (ElrerioDataContext dc = new ElrerioDataContext())
            {
                //obtener parametros string de la empresa
                var TopeRend = "QJCnQZQmDzpcp6ia/MTp5Fd7YKwThxphf2Dm1QhKWqM=";
                var Rango_Psi = "+9MxwZEdTj+o+TTAK1WRQg==";
                var Rango_Comp = "WMlErNVjCknOxEkkPzli9w==";

                // Names are matched in their stored form, before Decrypt is applied.
                var param = from PAR in dc.Parametros_Empresa
                            join EPE in dc.Empresa_Parametros_Empresa on PAR.id_parametro equals EPE.id_parametro
                            where (
                            PAR.nombre_parametro == TopeRend || PAR.nombre_parametro == Rango_Psi || PAR.nombre_parametro == Rango_Comp) && EPE.id_empresa == id_company
                            select new { id_parametro = PAR.id_parametro, nombre_parametro = Decrypt(PAR.nombre_parametro), valor = Decrypt(EPE.valor) };

                // Enumerating inside the using block runs the deferred query before disposal; no
                // matches yield an empty dictionary, and duplicate decrypted names make
                // ToDictionary throw.
                return param.ToDictionary(p => p.nombre_parametro, p => p.valor);
            }

        }
    }
}

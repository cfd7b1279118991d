/*
 * Reads parameter values for one company and stores new text rows, each method opening its own
 * ElrerioDataContext that is disposed before it returns. Parameter lookups join Parametros_Empresa
 * to Empresa_Parametros_Empresa on id_parametro, filter by parameter name and company, and pass
 * the stored value through Decrypt. New text goes through Encrypt before it is stored.
 */
namespace DORBETRA.Elrerio.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public partial class ModelEnterpriseDesign : ModelBase
    {
        private ModelSecurityManager objModelSecurity = new ModelSecurityManager();

        public string GetMainMessageInteractive(int companyId)
        {
            string message;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws unless exactly one value matches this encrypted parameter name for
                // the company.
                message = (from pe in context.Parametros_Empresa
                           join epe in context.Empresa_Parametros_Empresa on pe.id_parametro equals epe.id_parametro
                           where pe.nombre_parametro == "IJZVvk/PpjhNkB5Mmav+loG67fsJd2gDc9RBPy1OJvY=" && epe.id_empresa == companyId
                           select Decrypt(epe.valor)).Single<string>();
            }
            return message;
        }

        public int GetDaysExpiration(int companyId)
        {
            int num;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // int.Parse throws if the decrypted value is not an integer.
                num = int.Parse((from pe in context.Parametros_Empresa
                                join epe in context.Empresa_Parametros_Empresa on pe.id_parametro equals epe.id_parametro
                                where pe.nombre_parametro == "uNgWEgNw71tAZ8Gg5jveHu7JdedaleXIfJaiEXGrxI4=" && epe.id_empresa == companyId
                                select Decrypt(epe.valor)).Single<string>());
            }
            return num;
        }

		public string GetLimiteEvaluaciones (int companyID)
		{
			int candidatos;
			string returnvalue;

			using(ElrerioDataContext context = new ElrerioDataContext()){

				// The plain name is encrypted before the comparison, so it is matched in the same
				// encrypted form as the literal names used in the other lookups.
				string limite = Encrypt("limite_evaluados");
				var parametroEbaluados = (from P in context.Parametros_Empresa
				                         join EPM in context.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
				                         where EPM.id_empresa == companyID && P.nombre_parametro == limite
				                         select EPM.valor).SingleOrDefault();
				parametroEbaluados = Decrypt(parametroEbaluados.ToString());

				candidatos = (from P in context.Persona
				               where P.bit_candidato == true && P.id_empresa == companyID
				               select P.id_persona).Count();

				// Returns the parsed limit plus the company's candidate count, then the decrypted
				// limit itself; a limit of "10" with 3 candidates gives "13|10".
				returnvalue = (int.Parse(parametroEbaluados)+candidatos) + "|" + parametroEbaluados;
			}

			return returnvalue;
		}

        public long? SaveTextoDocumentoVinculado(string text)
        {
            long maxIdTexto;
            long? id_text;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // New ids are the current maxima plus one; with maxima 40 and 25 the row gets
                // id_texto_idioma 41 and id_texto 26, and 26 is returned.
                maxIdTexto = context.Texto_idioma.Select<Texto_idioma, long>(f => f.id_texto_idioma).Max();
                long? maxTextId = context.Texto_idioma.Select<Texto_idioma, long?>(f => f.id_texto).Max();
                // If no row has an id_texto, Max yields null and the lifted addition keeps id_text
                // null.
                id_text = maxTextId + 1;
                Texto_idioma t = new Texto_idioma
                {
                    id_texto_idioma = maxIdTexto + 1L,
                    id_texto = id_text,
                    id_idioma = 1,
                    texto = Encrypt(text)
                };
				context.Texto_idioma.InsertOnSubmit(t);
				context.SubmitChanges();
            }
            return id_text;
        }
    }
}

using System;
using DORBETRA.Elrerio.Model;
using System.Xml.Linq;
using System.Data;
using System.Net.Mail;

namespace DORBETRA.Olympus.Presenters.Utils
{
    /// <summary>
    /// Helpers for encrypted names, ages, mail configuration and answer XML.
    /// </summary>
    public class PresenterUtils
    {
        /// <summary>
        /// Regresa el Nombre completo desencriptado
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public string GetDecryptFullName(string fullName)
        {
            var result = string.Empty;

            if (fullName == null) return result;

            // Each space-separated part is decrypted on its own and rejoined with single spaces.
            // Empty parts produced by repeated spaces are still passed to sDecrypt.
            var nameObject = fullName.Split(' ');

            foreach (var name in nameObject)
            {
                if (result == string.Empty)
                {
                    result += ModelBase.sDecrypt(name);
                }
                else
                {
                    result = result + " " + ModelBase.sDecrypt(name);
                }
            }

            return result;
        }

        /// <summary>
        /// Regresa el Nombre completo encriptado
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public string GetEncryptFullName(string fullName)
        {
            var result = string.Empty;

            if (fullName == null) return result;

            var nameObject = fullName.Split(' ');

            foreach (var name in nameObject)
            {
                if (result == string.Empty)
                {
                    result += ModelBase.sEncrypt(name);
                }
                else
                {
                    result = result + " " + ModelBase.sEncrypt(name);
                }
            }

            return result;
        }

        /// <summary>
        /// The birthday arrives encrypted and is decrypted before parsing. A null value gives age
        /// 0.
        /// </summary>
        public int GetAge(string birthDay)
        {
            if (birthDay == null) return 0;

            birthDay = ModelBase.sDecrypt(birthDay);
            DateTime fechaNacimiento = Convert.ToDateTime(birthDay);
            int ret = 0;

            int lAniosTranscurridos = 0;  // anios transcurridos desde el nacimiento a hoy
            int lDiaNacimiento = 0;
            int lMesNacimiento = 0;
            int lAnioNacimiento = 0;
            int lDiaActual = 0;
            int lMesActual = 0;
            int lAnioActual = 0;
            lDiaNacimiento = fechaNacimiento.Day;
            lMesNacimiento = fechaNacimiento.Month;
            lAnioNacimiento = fechaNacimiento.Year;
            DateTime localDate = DateTime.Now;
            lDiaActual = localDate.Day;
            lMesActual = localDate.Month;
            lAnioActual = localDate.Year;
            lAniosTranscurridos = lAnioActual - lAnioNacimiento;//anios transcurridos
            ret = lAniosTranscurridos;

            //primero comparamos los meses: si es el mismo mes, comparamos los dias,
            // si es un mes posterior no es necesario restar 1 para calcular la 
            // edad de la persona; pero si no, restamos 1

            if (lMesNacimiento == lMesActual && lDiaNacimiento == lDiaActual)
                ret = lAniosTranscurridos;
            else if (lMesNacimiento > lMesActual)
                ret--;
            else if (lAnioNacimiento < localDate.Year && lMesNacimiento == lMesActual && lDiaActual < lDiaNacimiento) // si el anio de nacimiento es anterior a este anio y la fecha de nacimiento es mayor a la de hoy entonces se le resta 1 a los años transcurridos
                ret--;
            else
                ret = lAniosTranscurridos;

            return ret;
        }

        /// <summary>
        /// Works on a plain DateTime and uses the same rule: a year is subtracted only when the
        /// birthday hasn't come yet this year. Example: born on 15 June 1990 and checked on 1 June
        /// 2020 gives 29.
        /// </summary>
        public static int GetYears(DateTime birthdate)
        {
            int age= DateTime.Today.Year - birthdate.Year;
            if (birthdate.Month > DateTime.Today.Month )
                {
                age--;
                }
            else if (birthdate.Month == DateTime.Today.Month && birthdate.Day > DateTime.Today.Day)
                {
                age--;
                }

            return age;
        }

        /// <summary>
        /// Obtiene la Configuracion del Correo de la Empresa
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataTable GetMailConfiguration(int CompanyID, string strKey)
        {
            return new ModelEnterpriseDesign().GetMailConfiguration(CompanyID, strKey);
        }

        /// <summary>
        /// Genera el XDocument que se va a almacear en la BD desde un DataTable
        /// </summary>
        /// <param name="objData"></param>
        /// <returns></returns>
        public XDocument GenerateXDocument(DataTable objData)
        {
            XDocument info = new XDocument();
            XElement Respuestas = new XElement("ROOT");
            XElement RespuestasDetalle;
            // Columns are read by position starting at index 1, so column 0 is skipped, and the
            // table needs at least nine columns.
            foreach (DataRow row in objData.Rows)
            {
                // DBNull.Value.ToString() is an empty string, so empty answers become empty
                // attributes. resp_numero has its decimal comma replaced by a point, so 3,5 is
                // stored as 3.5.
                RespuestasDetalle = new XElement("Respuestas",
                    new XAttribute("id_examen_persona", row[1].ToString())
                    , new XAttribute("id_preguntas_prueba", row[2].ToString())
                    , new XAttribute("id_respuestas_prueba", row[3].ToString())
                    , new XAttribute("resp_mas", row[4].ToString() == string.Empty ? DBNull.Value.ToString() : row[4].ToString())
                    , new XAttribute("resp_menos", row[5].ToString() == string.Empty ? DBNull.Value.ToString() : row[5].ToString())
                    , new XAttribute("resp_alpha", row[6].ToString() == string.Empty ? DBNull.Value.ToString() : row[6].ToString())
                    , new XAttribute("resp_seleccion", row[7].ToString() == string.Empty ? DBNull.Value.ToString() : row[7].ToString())
                    , new XAttribute("resp_numero", row[8].ToString().Replace(',', '.') == string.Empty ? DBNull.Value.ToString() : row[8].ToString().Replace(',', '.')));
                Respuestas.Add(RespuestasDetalle);
            }

            info.Add(Respuestas);
            return info;
        }

    }
}

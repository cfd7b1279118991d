/*
 * Builds lists of MMPI interpretations from rows of psychometric variables and provides small
 * lookups for report generation. The two combination methods walk the unused rows in order and
 * pair each one with the next unused row. They fetch interpretations for each pair through
 * FuncGet_Interpretacion_MMPI and then flag both rows as used, while a last row left without a
 * partner is interpreted alone. The outer loop and the flagging loop share a mutable usado flag on
 * the rows, so the order in which rows are flagged decides which rows pair up. The other methods
 * read company parameters, company ids and interpretation texts from the Entities context, compute
 * ages from birthdates and pass section lookups to ModelPsychometric.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    ///     Title:ModelReports
    ///     Description: Namespace that group class for get Reports Data
    /// </summary>
    public partial class ModelReports : BaseModel
    {

        /// <summary>
        /// Method that get getCombinacionesAltasBajas.
        /// </summary>
        /// <param name="var"> List of ranges to search</param>
        /// <param name="personprocessID"></param>
        /// <param name="Alto"></param>
        /// <param name="TempInt"></param>
        public List<IntMMPI> CombinacionesAltasBajas(List<RangeVarPs> @var, int personprocessID, bool Alto, List<IntMMPI> TempInt)
        {
            // A row counts as the last one when its Row equals counter, so Row values are expected
            // to run from 1 to counter; a row numbered above counter produces no interpretation at
            // all.
            int counter = @var.Count();
            var ListaVariables = new List<IntMMPI>();
            int idvp2;
            int? rango2;
            // Alto chooses the "Alto" label for both range arguments of the lookup, and otherwise
            // the same walk runs with "Bajo". Every result is appended to the caller's TempInt.
            if (Alto)
            {
                // The Where filter is evaluated lazily as the loop advances, so a row flagged
                // while its predecessor was being paired is skipped when the loop reaches it.
                // Changing usado does not change the list itself, so the enumeration can continue.
                foreach (var a in @var.Where(v => v.usado == 0).Select(v => new { v.id_var_psicometrica, v.rango_persona, v.usado, v.Row }))
                {
                    if (a.usado == 0)
                    {
                        //Buscar el siguiente valor info

                        if (a.Row < counter)
                        {
                            // The partner is the first unused row after a in list order. The list
                            // has to hold a later unused row whenever a.Row < counter, or laterRows[0]
                            // throws.
                            var laterRows = @var.Where(v => v.usado == 0 && v.Row > a.Row).Select(v => new { v.id_var_psicometrica, v.rango_persona, v.usado, v.Row }).ToList();
                            idvp2 = laterRows[0].id_var_psicometrica;
                            rango2 = laterRows[0].rango_persona;
                            if (laterRows[0].usado == 0)
                            {

                                // Each interpretation returned for the pair is copied field by
                                // field into a new IntMMPI before it is appended, so TempInt holds
                                // its own objects rather than the ones the lookup yields.
                                foreach (var mmpi in FuncGet_Interpretacion_MMPI(a.id_var_psicometrica, a.rango_persona, idvp2, rango2, personprocessID, "Alto", "Alto"))
                                {
                                    IntMMPI temp = new IntMMPI()
                                    {
                                        var1 = mmpi.var1,
                                        var2 = mmpi.var2,
                                        rango1 = mmpi.rango1,
                                        textorango1 = mmpi.textorango1,
                                        rango2 = mmpi.rango2,
                                        textorango2 = mmpi.textorango2,
                                        interpretacion = mmpi.interpretacion,
                                        tipo = mmpi.tipo,
                                    };
                                    TempInt.Add(temp);
                                }
                                // Flagging happens after the interpretations are appended, and the
                                // next pass of the outer loop then sees row a.Row + 1 as used and
                                // moves past it. Example: with rows 1 to 4 unused and counter 4,
                                // the walk yields the pairs (1,2) and (3,4) and makes no
                                // single-row call.
                                foreach (var item in @var.AsEnumerable())
                                {
                                    if (item.Row == a.Row || item.Row == a.Row + 1)
                                    {
                                        item.usado = 1;
                                    }
                                }
                            }
                        }
                        // Only a still unused row numbered exactly counter reaches this branch. It
                        // is interpreted alone, with null partner values and a null second label.
                        if (a.Row == counter)
                        {
                            foreach (var mmpi in FuncGet_Interpretacion_MMPI(a.id_var_psicometrica, a.rango_persona, null, null,
                                                          personprocessID, "Alto", null))
                            {
                                IntMMPI temp = new IntMMPI()
                                {
                                    var1 = mmpi.var1,
                                    var2 = mmpi.var2,
                                    rango1 = mmpi.rango1,
                                    textorango1 = mmpi.textorango1,
                                    rango2 = mmpi.rango2,
                                    textorango2 = mmpi.textorango2,
                                    interpretacion = mmpi.interpretacion,
                                    tipo = mmpi.tipo,
                                };
                                TempInt.Add(temp);
                                
                            }
                        }
                    }
                }
            }
            else
            {
                // Runs the same walk as the Alto branch, with "Bajo" as the label for both rows of
                // a pair.
                foreach (var a in @var.Where(v => v.usado == 0).Select(v => new { v.id_var_psicometrica, v.rango_persona, v.usado, v.Row }))
                {
                    if (a.usado == 0)
                    {
                        //Buscar el siguiente valor info

                        if (a.Row < counter)
                        {
                            var laterRows = @var.Where(v => v.usado == 0 && v.Row > a.Row).Select(v => new { v.id_var_psicometrica, v.rango_persona, v.usado, v.Row }).ToList();
                            idvp2 = laterRows[0].id_var_psicometrica;
                            rango2 = laterRows[0].rango_persona;
                            if (laterRows[0].usado == 0)
                            {

                                foreach (var mmpi in FuncGet_Interpretacion_MMPI(a.id_var_psicometrica, a.rango_persona, idvp2, rango2, personprocessID,"Bajo","Bajo"))
                                {
                                    IntMMPI temp = new IntMMPI()
                                    {
                                        var1 = mmpi.var1,
                                        var2 = mmpi.var2,
                                        rango1 = mmpi.rango1,
                                        textorango1 = mmpi.textorango1,
                                        rango2 = mmpi.rango2,
                                        textorango2 = mmpi.textorango2,
                                        interpretacion = mmpi.interpretacion,
                                        tipo= mmpi.tipo,
                                    };
                                    TempInt.Add(temp);
                                }
                                foreach (var item in @var.AsEnumerable())
                                {
                                    if (item.Row == a.Row || item.Row == a.Row + 1)
                                    {
                                        item.usado = 1;
                                    }
                                }
                            }
                        }
                        // A lone last row here gets "Bajo" as its only label.
                        if (a.Row == counter)
                        {
                            foreach (var mmpi in FuncGet_Interpretacion_MMPI(a.id_var_psicometrica, a.rango_persona, null, null,
                                                          personprocessID, "Bajo", null))
                            {
                                IntMMPI temp = new IntMMPI()
                                {
                                    var1 = mmpi.var1,
                                    var2 = mmpi.var2,
                                    rango1 = mmpi.rango1,
                                    textorango1 = mmpi.textorango1,
                                    rango2 = mmpi.rango2,
                                    textorango2 = mmpi.textorango2,
                                    interpretacion = mmpi.interpretacion,
                                    tipo = mmpi.tipo,
                                };
                                TempInt.Add(temp);
                            }
                        }
                    }
                }
            }
            // ToList returns a new list with the entries of TempInt. The caller's TempInt has also
            // been changed in place and holds the same appended entries.
            return TempInt.ToList();
        }

        /// <summary>
        ///  Method that get Combinaciones_MMPI_Get.
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="personprocessID"></param>
        /// <param name="filtro"></param>
        /// <param name="filtro2"></param>
        public List<IntMMPI> Combinaciones_MMPI_Get(long examID, int personprocessID, string filtro, string filtro2)
        {
            using (var _context = new Entities())
            {
                // GetTempInterpretSalud supplies the rows for this exam, filtered by the two
                // filter strings. Each row carries its own texto label, which takes the place of
                // the fixed Alto or Bajo labels used in CombinacionesAltasBajas.
                var temp = GetTempInterpretSalud(examID, filtro, filtro2);
                var ListaVariables = new List<IntMMPI>();
                var fidvp2 = new List<IntMMPI>();
                // As in CombinacionesAltasBajas, the last row is the one whose Row equals the row
                // count.
                int counter = temp.Count();
                int idvp2;
                int? rango2;
                string tRango2 = string.Empty;
                // OrderBy buffers every row that passes the Where filter before the first pass, so
                // rows flagged during the loop are still yielded. The projection runs afterwards,
                // one row at a time, so a.usado shows the flag as it stands when that row is
                // reached.
                foreach (var a in temp.AsEnumerable().Where(Temp => Temp.usado == 0).OrderBy(Temp => Temp.Row).Select(Temp => new { Temp.id_var_psicometrica, Temp.rango_persona, Temp.usado, Temp.Row, Temp.texto }))
                {
                    // A row that was paired with the row before it, after the sort had been
                    // buffered, arrives here with usado 1 and is skipped.
                    if (a.usado == 0)
                    {
                        //Buscar el siguiente valor
                        if (a.Row < counter)
                        {
                            // These are the unused rows after a, ordered by Row. laterRows[0] becomes
                            // the partner, so at least one such row has to exist whenever a.Row <
                            // counter.
                            var laterRows = temp.AsEnumerable().Where(Temp => Temp.usado == 0 && Temp.Row > a.Row).OrderBy(Temp => Temp.Row).Select(Temp => new { Temp.id_var_psicometrica, Temp.rango_persona, Temp.usado, Temp.texto }).ToList();
                            idvp2 = laterRows[0].id_var_psicometrica;
                            rango2 = laterRows[0].rango_persona;
                            var used = laterRows[0].usado;
                            tRango2 = laterRows[0].texto;
                            if (used == 0)
                            {
                                // The texto of each row in the pair is passed as that row's label,
                                // so the two rows of a pair can carry different labels.
                                foreach (var ItemValue in FuncGet_Interpretacion_MMPI(a.id_var_psicometrica, a.rango_persona, idvp2, rango2, personprocessID, a.texto, tRango2))
                                {
                                    IntMMPI temp2 = new IntMMPI()
                                    {
                                        var1 = ItemValue.var1,
                                        var2 = ItemValue.var2,
                                        rango1 = ItemValue.rango1,
                                        textorango1 = ItemValue.textorango1,
                                        rango2 = ItemValue.rango2,
                                        textorango2 = ItemValue.textorango2,
                                        interpretacion = ItemValue.interpretacion,
                                        tipo = ItemValue.tipo
                                    };
                                    ListaVariables.Add(temp2);
                                }
                                // Both rows of the pair are flagged used by Row and Row + 1, not
                                // by the partner's identity. This matches laterRows[0] only while the
                                // rows are numbered consecutively from 1 and the next row has not
                                // been used yet. For example, rows 1 to 4 give the pairs (1,2) and
                                // (3,4). With rows 1 to 3, the pair (1,2) is followed by row 3
                                // interpreted on its own.
                                foreach (var item in temp.AsEnumerable())
                                {
                                    if (item.Row == a.Row || item.Row == a.Row + 1)
                                    {
                                        item.usado = 1;
                                    }
                                }
                                // Once a pair has been handled, continue moves straight to the
                                // next row. The single-row branch below is reached only by the
                                // last row.
                                continue;
                            }
                        }
                        if (a.Row == counter)
                        {

                            // The flag is read again from the list by Row, and the first row with
                            // that Row decides. A last row that was already flagged as a partner
                            // is not interpreted a second time.
                            if (temp.AsEnumerable().Where(Temp => Temp.Row == a.Row).Select(Temp => Temp.usado).ToList()[0] == 0)
                            {
                                foreach (var ItemValue in FuncGet_Interpretacion_MMPI(a.id_var_psicometrica, a.rango_persona, null, null,
                                                                   personprocessID, a.texto, null))
                                {
                                    IntMMPI temp3 = new IntMMPI()
                                    {
                                        var1 = ItemValue.var1,
                                        var2 = ItemValue.var2,
                                        rango1 = ItemValue.rango1,
                                        textorango1 = ItemValue.textorango1,
                                        rango2 = ItemValue.rango2,
                                        textorango2 = ItemValue.textorango2,
                                        interpretacion = ItemValue.interpretacion,
                                        tipo = ItemValue.tipo
                                    };
                                    ListaVariables.Add(temp3);
                                }
                            }
                        }
                    }
                }
                // The results come only from this method's own list. Unlike
                // CombinacionesAltasBajas, nothing is appended to a list the caller supplies.
                return ListaVariables;
            }
        }
    
        /// <summary>
        ///  Method that get UpdateValues_IdVarPsichometric.
        /// </summary>
        /// <param name="dtTemp"></param>
        /// <param name="varPsyc"></param>
        private List<ResultExamPersonState> UpdateValues_IdVarPsichometric(List<ResultExamPersonState> dtTemp, int varPsyc)
        {
            // Every entry whose variable id equals varPsyc is flagged, not only the first. The
            // same list instance is returned after it has been changed in place.
            foreach (var val in dtTemp)
            {
                if (val.id_var_psicometrica == varPsyc)
                {
                    val.usado = true;
                }
            }
            return dtTemp;
        }

        /// <summary>
        ///  Method that get GetValuesText.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="culture"></param>
        private string GetValuesText(DataRow dr, string culture)
        {
            using (Entities _context = new Entities())
            {
                // The language row is found by its code, and its id limits the texts below to that
                // language.
                var Idioma = _context.Idioma_Catalogo.Where(i => i.codigo.Equals(culture)).FirstOrDefault();
                string valueInterpretation = null;

                var iVar1 = dr.Field<int?>("id_var1");
                var iVar2 = dr.Field<int?>("id_var2");
                var iVar3 = dr.Field<int?>("id_var3");
                // The three ids from the DataRow are treated as a set, so a stored combination
                // matches no matter which column holds each id.
                var iVars = new int?[] { iVar1, iVar2, iVar3 };

                // The stored id_var1 has to be one of the three ids. The checks on id_var2 and
                // id_var3 are dropped when the matching DataRow value is null. Example: a row with
                // ids 5 and 7 and no third id matches a stored combination of 7 and 5, whatever
                // its id_var3 holds.
                var textosInt = _context.Interpretaciones_Valores.Join(_context.Texto_idioma, iv => (long?)iv.id_texto, ti => ti.id_texto,
                    (iv, ti) => new { iv, ti })
                    .Where(h => iVars.Contains(h.iv.id_var1) && (iVar2 == null || iVars.Contains(h.iv.id_var2))
                    && (iVar3 == null || iVars.Contains(h.iv.id_var3))
                    && h.ti.id_idioma == Idioma.id_idioma).Select(h => h.ti.texto).ToList();
                // When no text matches, null is returned. When several match, no ordering is
                // applied, so the text returned is whichever comes first in the query result.
                if (textosInt.Count > 0)
                {
                    valueInterpretation = textosInt.FirstOrDefault();
                }

                return valueInterpretation;
            }
        }

        /// <summary>
        /// Method that Get Basic Competency Active Setting by enterprise.
        /// </summary>
        /// <param name="IdEmpresa"></param>
        public bool BasicCompetenceActive(int IdEmpresa)
        {
            using (Entities _context = new Entities())
            {
                // The parameter name is stored encrypted, so the lookup compares against the
                // encrypted form of the name. This equality finds the row only if Encrypt gives
                // the same output each time for the same input.
                string parametroComp = Encryption.Encrypt("competencia_basica");
                // If no parameter has that name, SingleOrDefault yields the default id, and the
                // company lookup below then searches for that id.
                var ParamCompBasica = (from PE in _context.Parametros_Empresa where PE.nombre_parametro == parametroComp
                              select PE.id_parametro).SingleOrDefault();

                // The stored value is decrypted and parsed as a boolean, so it has to decrypt to
                // "True" or "False" in any letter case. If the company has no row for the
                // parameter, SingleOrDefault yields null and false is returned. If there is more
                // than one row, SingleOrDefault throws.
                var param = (from EPE in _context.Empresa_Parametros_Empresa
                        where EPE.id_parametro == ParamCompBasica && EPE.id_empresa == IdEmpresa
                        select new { EPE.valor }).ToList()
                        .Select(p => new { valor = Encryption.Decrypt(p.valor.ToString()) }).SingleOrDefault();
                return param != null && bool.Parse(param.valor);
            }
        }
        
        /// <summary>
        /// Method that Gets the CompanyId by the PersonProcessId passed.
        /// </summary>
        /// <param name="personProcessID"></param>
       public int GetCompanyIdFromPersonProcess(int personProcessID)
       {
           using (Entities _context = new Entities())
           {

               // The process is joined to its person to reach the company. If no process has this
               // id, SingleOrDefault yields 0, and more than one match throws.
               var companyId = (from pp in _context.Persona_Proceso
                               join p in _context.Persona on pp.id_persona equals p.id_persona
                               where pp.id_persona_proceso == personProcessID
                               select p.id_empresa).SingleOrDefault();
               // Callers get 0 for an unknown process rather than an exception, so 0 has to be
               // handled as "no company found".
               return companyId;
           }
       }
        
        /// <summary>
        /// Method to Descript sge value for pdfCreator classes.
        /// </summary>
        /// <param name="birthday">Birthdate to convert in their related age value.</param>
        private string GetDescriptAge(DateTime? birthday)
        {
            // A missing birthdate gives the localized no-data text. Otherwise the result is the
            // age, a space and the localized word for years.
            if (!birthday.HasValue)
                return LngPyxoomHelper.NoData;
            else
                return GetAge(birthday.Value) + " " + LngPyxoomHelper.Years;
        }
        
        
        /// <summary>
        /// This function let us get the current age value based in a birthday.
        /// </summary>
        /// <param name="birthDay">Birthdate to convert in their related age value.</param>
        public int GetAge(DateTime birthDay)
        {
            //Variable to save the result
            int edad = 0, edadActual = 0;

            //Save today date, the birthday month and year
            int DiaAct, MesAct;

            // The age is the difference in calendar years, reduced by one while this year's
            // birthday is still ahead. The current date comes from local time through
            // DateTime.Now.
            int Dia, Mes, Ano;
            Dia = birthDay.Day;
            Mes = birthDay.Month;
            Ano = birthDay.Year;
            DateTime hoy = DateTime.Now;
            DiaAct = hoy.Day;
            MesAct = hoy.Month;
            //Calculate the age
            edadActual = hoy.Year - Ano;
            edad = edadActual;

            //If it hasn't arrived to the birthday month, then restale a year
            if (Mes == MesAct && Dia == DiaAct)
            { edad = edadActual; }
            else if (Mes > MesAct)
            {
                // The birthday month is still ahead this year. Example: someone born on 20
                // November 1990 is 2024 minus 1990, minus 1, so 33, on 5 June 2024.
                edad--;
            }
            else if (Ano < hoy.Year && Mes == MesAct && DiaAct < Dia)
            {
                // It is the birthday month, but the day has not come yet. Example: someone born on
                // 15 March 1990 is 33 on 10 March 2024. Someone born on 29 February is counted a
                // year older only from 1 March in a non-leap year.
                edad--;

            }
            else
            {
                edad = edadActual;
            }

            //Return the result
            return edad;
        }
        
        /// <summary>
        /// Method that Get Section Registered Time.
        /// </summary>
        /// <param name="sectionQuestionnaireID"></param>
        /// <param name="personTestId"></param>
        public int GetSectionRegisteredTime(int sectionQuestionnaireID, long personTestId)
        {
            ModelPsychometric MPsychometric = new ModelPsychometric();
            // A new ModelPsychometric is created for each call, and whatever GetSectionAnswered
            // returns for the section and person test is returned unchanged.
            return MPsychometric.GetSectionAnswered(sectionQuestionnaireID, personTestId);
        }
    }
}

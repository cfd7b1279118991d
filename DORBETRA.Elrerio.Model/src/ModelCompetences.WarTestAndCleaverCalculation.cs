using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Data.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Clase que maneja la informacion CompetencesZone.
    /// </summary>
    public partial class ModelCompetences : ModelBase
    {
        #region Calculo de resultado por competencia

        /// <summary>
        /// Método que realiza el cálculo de competencias
        /// </summary>
        public void CalculateCompetencesResult()
        {
            // Cálculo de resultados para las competencias medidas con WarTest
            CalculateCompetencesWarTestAndMDIO();

            // Cálculo de resultados para las competencias medidas con Cleaver
            CalculateCompetencesCleaver();
        }

        /// <summary>
        /// En este metodo e calcula los resultados para la competencias medidas unicamente con War Test
        /// </summary>
        private void CalculateCompetencesWarTestAndMDIO()
        {
            // Ids de las preguntas que aplican para calcular el resultado de la competencia
            var Variables = from VPS in Db.Var_Psicometricas
                            join Q6 in Db.ConfiguracionCompetencias on VPS.id_var_psicometrica equals Q6.id_var_psicometrica1
                            join RCEC in Db.Rango_Cleaver_Equivalente_Comp on Q6.id_rango_prueba equals (int?)RCEC.id_rango_prueba
                            join RPB in Db.Rangos_Prueba on RCEC.id_rango_prueba equals RPB.id_rango_prueba
                            join PRU in Db.Prueba on VPS.id_prueba equals PRU.id_prueba
                            select new { Q6, RCEC, VPS, PRU };

            // Ids que tienen configurado rango para calcular
            var QuestionCalcRule = from q in Variables
                                   select new
                                   {
                                       // The inner joins keep only variables that have a
                                       // configured range with an equivalence row, a Rangos_Prueba
                                       // row and a Prueba row. A join on a null id_rango_prueba
                                       // finds no match, so .Value is read only on joined rows.
                                       // peso_prorrateado is 0.0 in every row and resultado_variable
                                       // is the person's range (0 when null); the rule mapping below
                                       // reads both.
                                       id_var_competencia = q.Q6.id_var_competencia,
                                       id_tipo_prueba = q.PRU.id_tipo_prueba,
                                       id_prueba = q.PRU.id_prueba,
                                       id_var_psicometrica1 = q.Q6.id_var_psicometrica1,
                                       valorPresion1 = q.Q6.valorPresion1,
                                       id_var_psicometrica2 = q.Q6.id_var_psicometrica2,
                                       valorPresion2 = q.Q6.valorPresion2,
                                       zonaPresion1 = q.Q6.zonaPresion1,
                                       zonaPresion2 = q.Q6.zonaPresion2,
                                       rango_persona = q.Q6.rango_persona,
                                       rango_comp = q.RCEC.rango_comp,
                                       peso = q.Q6.peso,
                                       id_rango_prueba = q.Q6.id_rango_prueba.Value,
                                       peso_prorrateado = 0.0,
                                       resultado_variable = (double)(q.Q6.rango_persona ?? 0)
                                   };

            // Declaracion de variable para ids de competencias
            var competenceIDs = (from q in QuestionCalcRule select q.id_var_competencia).Distinct().ToArray();

            // Lista final de competencias
            CompetenceWorTestOrMTOI = new List<Model.Detalle_Competencias>();

            // Inicia calculo de competencias
            foreach (var competenceID in competenceIDs)
            {
                // QuestionCalcRule is a deferred query, so this runs a new database query for each
                // competence; the rules are built from its rows in memory, as LINQ to SQL builds no
                // entity inside a query. Each id comes from that same query, so the list has at
                // least one row, which RULE[0] depends on.
                List<Model.ConfiguracionCompetencias> RULE = (from DATA in QuestionCalcRule.AsEnumerable()
                                                              where DATA.id_var_competencia == competenceID
                                                              select new Model.ConfiguracionCompetencias
                                                              {
                                                                  // A null rango_comp becomes 0 for both zone bounds.
                                                                  // peso falls back to the configured peso while
                                                                  // peso_prorrateado is 0, and a null configured peso
                                                                  // stays null.
                                                                  id_var_psicometrica = DATA.id_var_psicometrica1,
                                                                  id_var_competencia = DATA.id_var_competencia,
                                                                  id_rango_prueba = DATA.id_rango_prueba,
                                                                  id_prueba = DATA.id_prueba,
                                                                  valorPresion1 = (int)DATA.resultado_variable,
                                                                  minimoZona1 = DATA.rango_comp ?? 0,
                                                                  maximoZona1 = DATA.rango_comp ?? 0,
                                                                  id_var_psicometrica2 = null,
                                                                  valorPresion2 = 0,
                                                                  minimoZona2 = 0,
                                                                  maximoZona2 = 0,
                                                                  peso = DATA.peso_prorrateado == 0 ? (decimal?)DATA.peso : (decimal?)DATA.peso_prorrateado
                                                              }).ToList();

                // Resultado de calcular la competencia WarTest
                Model.Detalle_Competencias RESULT = CalculateWeightedPercentageWarTestByRules(ref RULE);

                // One entry per competence that has at least one joined row. The order follows
                // Distinct, which does not guarantee any order.
                CompetenceWorTestOrMTOI.Add(RESULT);
            }
        }

        /// <summary>
        /// En este metodo e calcula los resultados para la competencias medidas unicamente con War Test mediante las ecuaciones pentenecientes a las reglas
        /// </summary>
        /// <param name="RULE">Reglas</param>
        /// <returns>Detalle_Competencias</returns>
        private Detalle_Competencias CalculateWeightedPercentageWarTestByRules(ref List<Model.ConfiguracionCompetencias> RULE)
        {
            // Valor de la pregunta si el peso es valido
            var VALORPREGUNTA = RULE[0].valorPresion1;
            // The mapping gives minimoZona1 and maximoZona1 the same rango_comp value, so the
            // range check passes only on an exact match. For example, rango_comp 3 accepts a value
            // of 3 and rejects 2 or 4.
            var POSICIONMINA = RULE[0].minimoZona1;
            var POSICIONMAXA = RULE[0].maximoZona1;

            // Only RULE[0] is read, so later rows for the same competence do not change the
            // result. For example, value 3 with peso 0.25 gives valor 0.75. A null peso gives 0,
            // and a value outside the range gives 0. An empty list throws
            // ArgumentOutOfRangeException on RULE[0].
            if (VALORPREGUNTA >= POSICIONMINA && VALORPREGUNTA <= POSICIONMAXA)
            {
                // Porcentaje por pregunta
                var PREGPORC = RULE[0].peso == null ? 0 : (decimal)RULE[0].peso;

                // porcentaje ponderado
                var PCTJPOND = (decimal)VALORPREGUNTA * PREGPORC;

                // porcentaje ponderado
                var INFOCOMPETENCIA = new Model.Detalle_Competencias()
                {
                    id_var_competencia = RULE[0].id_var_competencia,
                    clave = false,
                    valor = PCTJPOND,
                    id_prueba = RULE[0].id_prueba
                };

                return (INFOCOMPETENCIA);
            }
            else
            {
                // porcentaje ponderado
                var INFOCOMPETENCIA = new Model.Detalle_Competencias()
                {
                    id_var_competencia = RULE[0].id_var_competencia,
                    clave = false,
                    valor = (decimal)0,
                    id_prueba = RULE[0].id_prueba
                };

                return (INFOCOMPETENCIA);
            }
        }

        /// <summary>
        /// Método que calcula las competencias mediante el test cleaver
        /// </summary>
        private void CalculateCompetencesCleaver()
        {
            // If a competence is flagged for more than one calculation type, the checks run in
            // order 1, 2, 3. The value from the last matching type is the one kept. Competences
            // with id -1 are not considered.
            decimal PORCENTAJECOMPETENCIA = 0;

            // Peso total de las variables por competencia
            var VARIABLESPORCOMPETENCIA = from q in Db.Variable_Cleaver_Configuracion_Comp
                                          group q by new { id_var_competencia = q.id_var_competencia } into GRP
                                          select new { id_var_competencia = GRP.Key.id_var_competencia, peso = GRP.Sum(p => p.peso.Value) };

            // Calculo de porcentaje de competencias
            foreach (var CWT in (from q in VARIABLESPORCOMPETENCIA where q.id_var_competencia != -1 select q.id_var_competencia).Distinct().ToList())
            {
                // Calculo de competencia para 1 x 1
                if ((from x in Db.Var_Competencias where x.id_var_competencia == CWT && x.id_tipo_calculo_cleaver == 1 select x).Any())
                {
                    // Each type check is a separate Any() query, so there are up to three round
                    // trips per competence.
                    PORCENTAJECOMPETENCIA = CalculateCompetenceCleaverWeightedPercentageFirstRule(CWT);
                }

                // Calculo de competencia para 2 x 2
                if ((from x in Db.Var_Competencias where x.id_var_competencia == CWT && x.id_tipo_calculo_cleaver == 2 select x).Any())
                {
                    PORCENTAJECOMPETENCIA = CalculateCompetenceCleaverWeightedPercentageSecondRule(CWT);
                }

                // Calculo de competencia para 2 x 1
                if ((from x in Db.Var_Competencias where x.id_var_competencia == CWT && x.id_tipo_calculo_cleaver == 3 select x).Any())
                {
                    PORCENTAJECOMPETENCIA = CalculateCompetenceCleaverWeightedPercentageThirdRule(CWT);
                }
            }
        }

        /// <summary>
        /// Método que calcula la competencia cleaver con la regla (COMTEST_CLEAVER = 1 X 1).
        /// </summary>
        /// <param name="idCompetencia">Id de competencia</param>
        /// <returns>Porcentaje de competencia</returns>
        private decimal CalculateCompetenceCleaverWeightedPercentageFirstRule(int idCompetencia)
        {
            decimal cmpPorcentaje = 0.0m;

            // Join entre las tablas de competencias, con cleaver configuracion comp y preguntas
            var competenceCleaverConfiguration = from VCC in Db.Variable_Cleaver_Configuracion_Comp
                                                 join VCO in Db.Var_Competencias on VCC.id_var_competencia equals VCO.id_var_competencia
                                                 join T1 in this.GeneralController.CleaverResultPorTest on VCC.id_var_psicometrica1 equals T1.id_var_psicometrica
                                                 where VCC.id_var_competencia == idCompetencia && T1.id_tipo_calculo_cleaver == 1
                                                 select new { VCC, VCO, T1 };

            // Join entre información anterior, sin la variable T2
            var competenceCleaverWithoutT2 = from DATA in competenceCleaverConfiguration
                                             join T2 in this.GeneralController.CleaverResultPorTest on DATA.VCC.id_var_psicometrica2 equals T2.id_var_psicometrica
                                             where T2.id_tipo_calculo_cleaver == 1
                                             select new { DATA, T2 };

            // Join con T3 y T4
            var userResults = from DATA in competenceCleaverWithoutT2
                              from T3 in this.GeneralController.CleaverResultPorTest
                              from T4 in this.GeneralController.CleaverResultPorTest
                              where T3.id_var_psicometrica == DATA.DATA.VCC.id_var_psicometrica1 && T4.id_var_psicometrica == DATA.DATA.VCC.id_var_psicometrica2
                                    && T3.id_tipo_calculo_cleaver == 1 && T4.id_tipo_calculo_cleaver == 1
                              select new
                              {
                                  // T3 and T4 are filtered on the same variables and the same
                                  // calculation type as T1 and T2. With one result per variable
                                  // and type, T3 is the same row as T1 and T4 the same as T2. Each
                                  // extra result row for a variable multiplies the rows here. The
                                  // sp values are the zone ids GetCompetencesCleaverZone gives for
                                  // each percentile.
                                  id_var_competencia = DATA.DATA.VCC.id_var_competencia,
                                  id_var_psicometrica1 = DATA.DATA.VCC.id_var_psicometrica1,
                                  percentil_valor1 = DATA.DATA.T1.percentil_valor,
                                  sp1 = GetCompetencesCleaverZone(DATA.DATA.T1.percentil_valor),
                                  id_var_psicometrica2 = DATA.DATA.VCC.id_var_psicometrica2,
                                  percentil_valor2 = DATA.T2.percentil_valor,
                                  sp2 = GetCompetencesCleaverZone(DATA.T2.percentil_valor),
                                  percentil_valor3 = T3.percentil_valor,
                                  sp3 = GetCompetencesCleaverZone(T3.percentil_valor),
                                  percentil_valor4 = T4.percentil_valor,
                                  sp4 = GetCompetencesCleaverZone(T4.percentil_valor),
                                  rango_persona = 0,
                                  peso = DATA.DATA.VCC.peso,
                                  code = DATA.DATA.VCO.code
                              };

            // Consultar Si esta definido el valor de los resultados
            if (userResults != null)
            {
                // CAPTURA LA POSICION DENTRO DE LA ZONA (COLOR)
                var configuration = (from T1 in userResults
                                     from CCZ in Db.Cleaver_Combinaciones_Zonas
                                     where T1.sp1 == CCZ.id_zona1 || T1.sp2 == CCZ.id_zona1 || T1.sp3 == CCZ.id_zona1 || T1.sp4 == CCZ.id_zona1
                                     && T1.sp1 == CCZ.id_zona2 || T1.sp2 == CCZ.id_zona2 || T1.sp3 == CCZ.id_zona2 || T1.sp4 == CCZ.id_zona2
                                     select new
                                     {
                                         // Without parentheses, && binds tighter than ||, so this
                                         // reads as sp1, sp2 or sp3 equal to id_zona1, or sp4
                                         // equal to id_zona1 together with sp1 equal to id_zona2,
                                         // or sp2, sp3 or sp4 equal to id_zona2. One result row
                                         // can therefore pair with many zone-combination rows.
                                         // id_var_psicometrica3 and 4 repeat variables 1 and 2
                                         // because T3 and T4 were joined on those same variables.
                                         id_var_competencia = T1.id_var_competencia,
                                         id_var_psicometrica1 = T1.id_var_psicometrica1,
                                         valor1 = T1.percentil_valor1,
                                         id_var_psicometrica2 = T1.id_var_psicometrica2,
                                         valor2 = T1.percentil_valor2,
                                         id_var_psicometrica3 = T1.id_var_psicometrica1,
                                         valor3 = T1.percentil_valor3,
                                         id_var_psicometrica4 = T1.id_var_psicometrica2,
                                         valor4 = T1.percentil_valor4,
                                         zona1 = T1.sp1,
                                         zona2 = T1.sp2,
                                         zona3 = T1.sp3,
                                         zona4 = T1.sp4,
                                         rango_persona = T1.rango_persona,
                                         peso = T1.peso,
                                         id_rango_prueba = CCZ.id_rango_prueba.Value
                                     });
                // PORCENTAJE INTERMEDIO DE REQUERIMIENTO
                var psychometricVarIDs = (from q in configuration select q.id_var_psicometrica1).Distinct().ToList();

                int valorPsicometrica = 0;
                int idCompetencias = 0;
                int idValorRango = 0;

                // Each id comes from configuration, so variableRows has at least one row and Min does not
                // throw on an empty sequence.
                foreach (int psychometricVarID in psychometricVarIDs)
                {
                    //INVOCA AL PENTAGONO
                    var variableRows = from q in configuration where q.id_var_psicometrica1 == psychometricVarID select q;

                    // A null percentile counts as 0, so one null row pulls the group's minimum
                    // down to 0.
                    valorPsicometrica = variableRows.Min(p => p.valor1 == null ? 0 : (int)p.valor1);
                    // All rows were filtered to idCompetencia, so this minimum always equals that
                    // id.
                    idCompetencias = variableRows.Min(p => p.id_var_competencia == null ? 0 : p.id_var_competencia);

                    // Capturar el rango
                    idValorRango = variableRows.Min(p => p.id_rango_prueba == 0 ? 0 : p.id_rango_prueba);

                    // Equivalence rows for the smallest range id in the group, kept only if they
                    // also have a Rangos_Prueba row.
                    var idrango = (from q in Db.Rango_Cleaver_Equivalente_Comp
                                   join RPB in Db.Rangos_Prueba on q.id_rango_prueba equals RPB.id_rango_prueba
                                   where q.id_rango_prueba == idValorRango
                                   select q);
                }

                cmpPorcentaje = 0;
            }

            return cmpPorcentaje;
        }

        /// <summary>
        /// Método que calcula la competencia cleaver con la regla (COMTEST_CLEAVER = 2 X 2).
        /// </summary>
        /// <param name="idCompetencia">Id de competencia</param>
        /// <returns>Porcentaje de competencia</returns>
        private decimal CalculateCompetenceCleaverWeightedPercentageSecondRule(int idCompetencia)
        {
            decimal cmpPorcentaje = 0.0m;

            // Join entre las tablas de competencias, con cleaver configuracion comp y preguntas
            var competenceCleaverConfiguration = from VCC in Db.Variable_Cleaver_Configuracion_Comp
                                                 join VCO in Db.Var_Competencias on VCC.id_var_competencia equals VCO.id_var_competencia
                                                 join T1 in this.GeneralController.CleaverResultPorTest on VCC.id_var_psicometrica1 equals T1.id_var_psicometrica
                                                 where VCC.id_var_competencia == idCompetencia && T1.id_tipo_calculo_cleaver == 2
                                                 select new { VCC, VCO, T1 };

            // Join entre información anterior, sin la variable T2
            var competenceCleaverWithoutT2 = from DATA in competenceCleaverConfiguration
                                             join T2 in this.GeneralController.CleaverResultPorTest on DATA.VCC.id_var_psicometrica2 equals T2.id_var_psicometrica
                                             where T2.id_tipo_calculo_cleaver == 2
                                             select new { DATA, T2 };

            // Join con T3 y T4
            var userResults = from DATA in competenceCleaverWithoutT2
                              from T3 in this.GeneralController.CleaverResultPorTest
                              from T4 in this.GeneralController.CleaverResultPorTest
                              where T3.id_var_psicometrica == DATA.DATA.VCC.id_var_psicometrica1 && T4.id_var_psicometrica == DATA.DATA.VCC.id_var_psicometrica2
                                    && T3.id_tipo_calculo_cleaver == 2 && T4.id_tipo_calculo_cleaver == 2
                              select new
                              {
                                  id_var_competencia = DATA.DATA.VCC.id_var_competencia,
                                  id_var_psicometrica1 = DATA.DATA.VCC.id_var_psicometrica1,
                                  percentil_valor1 = DATA.DATA.T1.percentil_valor,
                                  sp1 = GetCompetencesCleaverZone(DATA.DATA.T1.percentil_valor),
                                  id_var_psicometrica2 = DATA.DATA.VCC.id_var_psicometrica2,
                                  percentil_valor2 = DATA.T2.percentil_valor,
                                  sp2 = GetCompetencesCleaverZone(DATA.T2.percentil_valor),
                                  percentil_valor3 = T3.percentil_valor,
                                  sp3 = GetCompetencesCleaverZone(T3.percentil_valor),
                                  percentil_valor4 = T4.percentil_valor,
                                  sp4 = GetCompetencesCleaverZone(T4.percentil_valor),
                                  rango_persona = 0,
                                  peso = DATA.DATA.VCC.peso,
                                  code = DATA.DATA.VCO.code
                              };

            // Consultar Si esta definido el valor de los resultados
            if (userResults != null)
            {
                // CAPTURA LA POSICION DENTRO DE LA ZONA (COLOR)
                var configuration = (from T1 in userResults
                                     from CCZ in Db.Cleaver_Combinaciones_Zonas
                                     where (T1.sp1 == CCZ.id_zona1 && T1.sp2 == CCZ.id_zona2 || T1.sp1 == CCZ.id_zona2 && T1.sp2 == CCZ.id_zona1)
                                     && T1.code != "comp24"
                                     select new
                                     {
                                         // A combination matches when the pair (sp1, sp2) equals
                                         // (id_zona1, id_zona2) in either order. For example,
                                         // zones A and B match both the A-B and the B-A rows. Rows
                                         // whose competence code is "comp24" are left out.
                                         id_var_competencia = T1.id_var_competencia,
                                         id_var_psicometrica1 = T1.id_var_psicometrica1,
                                         valor1 = T1.percentil_valor1,
                                         id_var_psicometrica2 = T1.id_var_psicometrica2,
                                         valor2 = T1.percentil_valor2,
                                         zona1 = T1.sp1,
                                         zona2 = T1.sp2,
                                         rango_persona = T1.rango_persona,
                                         peso = T1.peso,
                                         id_rango_prueba = CCZ.id_rango_prueba.Value
                                     });

                // PORCENTAJE INTERMEDIO DE REQUERIMIENTO
                var psychometricVarIDs = (from q in configuration select q.id_var_psicometrica1).Distinct().ToList();

                int valorPsicometrica = 0;
                int idCompetencias = 0;
                int idValorRango = 0;


                // Each id comes from configuration, so variableRows has at least one row and Min does not
                // throw on an empty sequence.
                foreach (int psychometricVarID in psychometricVarIDs)
                {
                    //INVOCA AL PENTAGONO
                    var variableRows = from q in configuration where q.id_var_psicometrica1 == psychometricVarID select q;

                    // A null percentile counts as 0, so one null row pulls the group's minimum
                    // down to 0.
                    valorPsicometrica = variableRows.Min(p => p.valor1 == null ? 0 : (int)p.valor1);
                    // All rows were filtered to idCompetencia, so this minimum always equals that
                    // id.
                    idCompetencias = variableRows.Min(p => p.id_var_competencia == null ? 0 : p.id_var_competencia);

                    // Capturar el rango
                    idValorRango = variableRows.Min(p => p.id_rango_prueba == 0 ? 0 : p.id_rango_prueba);

                    // Equivalence rows for the smallest range id in the group, kept only if they
                    // also have a Rangos_Prueba row.
                    var idrango = (from q in Db.Rango_Cleaver_Equivalente_Comp
                                   join RPB in Db.Rangos_Prueba on q.id_rango_prueba equals RPB.id_rango_prueba
                                   where q.id_rango_prueba == idValorRango
                                   select q);
                }

                cmpPorcentaje = 0;
            }

            return cmpPorcentaje;
        }

        /// <summary>
        /// Método que calcula la competencia cleaver con la regla (COMTEST_CLEAVER = 2 X 1).
        /// </summary>
        /// <param name="idCompetencia">Id de competencia</param>
        /// <returns>Porcentaje de competencia</returns>
        private decimal CalculateCompetenceCleaverWeightedPercentageThirdRule(int idCompetencia)
        {
            // This calculation starts from the type 3 results and then joins the configuration of
            // the requested competence.
            decimal cmpPorcentaje = 0.0m;

            // Join entre las tablas de competencias, con cleaver configuracion comp y preguntas
            var competenceCleaverConfiguration = from T1 in this.GeneralController.CleaverResultPorTest
                                                 where T1.id_tipo_calculo_cleaver == 3
                                                 join VCC in Db.Variable_Cleaver_Configuracion_Comp on T1.id_var_psicometrica equals VCC.id_var_psicometrica1
                                                 join VCO in Db.Var_Competencias on VCC.id_var_competencia equals VCO.id_var_competencia
                                                 where VCC.id_var_competencia == idCompetencia
                                                 select new { VCC, VCO, T1 };

            // Join entre información anterior, sin la variable T2
            var competenceCleaverWithoutT2 = from DATA in competenceCleaverConfiguration
                                             join T2 in this.GeneralController.CleaverResultPorTest on DATA.VCC.id_var_psicometrica2 equals T2.id_var_psicometrica
                                             where T2.id_tipo_calculo_cleaver == 3
                                             select new { DATA, T2 };

            // Join con T3 y T4
            var userResults = from DATA in competenceCleaverWithoutT2
                              join T3 in this.GeneralController.CleaverResultPorTest on DATA.DATA.VCC.id_var_psicometrica1 equals T3.id_var_psicometrica
                              where T3.id_tipo_calculo_cleaver == 2
                              join T4 in this.GeneralController.CleaverResultPorTest on DATA.DATA.VCC.id_var_psicometrica2 equals T4.id_var_psicometrica
                              where T4.id_tipo_calculo_cleaver == 2
                              orderby DATA.DATA.VCC.id_var_competencia
                              select new
                              {
                                  // Unlike rules 1 and 2, T1 and T2 take calculation type 3 while
                                  // T3 and T4 take type 2 for the same two variables. So sp3 and
                                  // sp4 are the type 2 zones of the variables whose type 3 zones
                                  // are sp1 and sp2.
                                  id_var_competencia = DATA.DATA.VCC.id_var_competencia,
                                  id_var_psicometrica1 = DATA.DATA.VCC.id_var_psicometrica1,
                                  percentil_valor1 = DATA.DATA.T1.percentil_valor,
                                  sp1 = GetCompetencesCleaverZone(DATA.DATA.T1.percentil_valor),
                                  id_var_psicometrica2 = DATA.DATA.VCC.id_var_psicometrica2,
                                  percentil_valor2 = DATA.T2.percentil_valor,
                                  sp2 = GetCompetencesCleaverZone(DATA.T2.percentil_valor),
                                  percentil_valor3 = T3.percentil_valor,
                                  sp3 = GetCompetencesCleaverZone(T3.percentil_valor),
                                  percentil_valor4 = T4.percentil_valor,
                                  sp4 = GetCompetencesCleaverZone(T4.percentil_valor),
                                  rango_persona = 0,
                                  peso = DATA.DATA.VCC.peso,
                                  code = DATA.DATA.VCO.code
                              };

            // Consultar Si esta definido el valor de los resultados
            if (userResults != null)
            {
                // CAPTURA LA POSICION DENTRO DE LA ZONA (COLOR)
                var CONFIGURATION = (from T1 in userResults
                                     from CCZ in Db.Cleaver_Combinaciones_Zonas
                                     where (T1.sp1 == CCZ.id_zona1 && T1.sp2 == CCZ.id_zona2 || T1.sp1 == CCZ.id_zona2 && T1.sp2 == CCZ.id_zona1)
                                     && T1.code != "comp24"
                                     select new
                                     {
                                         // Same zone-pair rule as the 2 x 2 calculation.
                                         // id_rango_prueba stays nullable here, so the Min below
                                         // turns a null into 0.
                                         id_var_competencia = T1.id_var_competencia,
                                         id_var_psicometrica1 = T1.id_var_psicometrica1,
                                         valor1 = T1.percentil_valor1,
                                         id_var_psicometrica2 = T1.id_var_psicometrica2,
                                         valor2 = T1.percentil_valor2,
                                         zona1 = T1.sp1,
                                         zona2 = T1.sp2,
                                         rango_persona = T1.rango_persona,
                                         peso = T1.peso,
                                         id_rango_prueba = (int?)CCZ.id_rango_prueba.Value
                                     });

                // PORCENTAJE INTERMEDIO DE REQUERIMIENTO
                var psychometricVarIDs = (from q in CONFIGURATION select q.id_var_psicometrica1).Distinct().ToList();

                int V_psicometrica = 0;
                int ID_competencias = 0;
                int ID_valor_Rango = 0;

                // Each id comes from CONFIGURATION, so variableRows has at least one row and Min does not
                // throw on an empty sequence.
                foreach (int psychometricVarID in psychometricVarIDs)
                {
                    //INVOCA AL PENTAGONO
                    var variableRows = from q in CONFIGURATION where q.id_var_psicometrica1 == psychometricVarID select q;

                    // A null percentile counts as 0, so one null row pulls the group's minimum
                    // down to 0.
                    V_psicometrica = variableRows.Min(p => p.valor1 == null ? 0 : (int)p.valor1);
                    // All rows were filtered to idCompetencia, so this minimum always equals that
                    // id.
                    ID_competencias = variableRows.Min(p => p.id_var_competencia == null ? 0 : p.id_var_competencia);

                    // Capturar el rango
                    ID_valor_Rango = variableRows.Min(p => p.id_rango_prueba == null ? 0 : (int)p.id_rango_prueba);

                    // Equivalence rows for the smallest range id in the group, kept only if they
                    // also have a Rangos_Prueba row.
                    var idrango = (from q in Db.Rango_Cleaver_Equivalente_Comp
                                   join RPB in Db.Rangos_Prueba on q.id_rango_prueba equals RPB.id_rango_prueba
                                   where q.id_rango_prueba == ID_valor_Rango
                                   select q);
                }

                cmpPorcentaje = 0;
            }

            return cmpPorcentaje;
        }
        #endregion

        #region Funciónes complementarias al cáclulo de las competencias
        /// <summary>
        /// Método que parsea un valor a entero
        /// </summary>
        /// <param name="valor">Valor a parsear</param>
        /// <returns>Valor entero</returns>
        private int ConvertInt(string valor)
        {
            int tVal;

            // Null, empty, non-numeric and out-of-range strings all give 0, so they cannot be told
            // apart from a stored 0. TryParse uses the current culture and accepts surrounding
            // whitespace and a leading sign.
            if (int.TryParse(valor, out tVal)) return tVal; else return 0;
        }
        #endregion
    }
}

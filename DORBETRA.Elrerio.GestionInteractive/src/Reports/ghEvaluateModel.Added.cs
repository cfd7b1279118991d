/*
 * Reads evaluation results and shapes them for the report datasets and charts. Each query method
 * opens its own Entities context, runs one query and disposes the context before returning, so no
 * state is shared between calls. Filtering and joins are written before ToList, and Encryption
 * calls, index-based Select and null defaults run afterwards on the loaded rows in memory. Most
 * DataTable results are built by AsDataTable from anonymous rows. GetEvaluateCourses and
 * GetEvaluatePrograms share one private query that differs only in the program flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class ghEvaluateModel
    {
        /// <summary>
        /// Portada del reporte: persona (nombre encriptado), puesto, nivel, fecha, logo y página de la empresa, sexo y edad
        /// </summary>
        public DataTable GetEvaluateInfoFront(Int32 personProcessID)
        {
            // The context is disposed when the method returns, so the query is fully materialized
            // with ToList inside the using block.
            using (Entities context = new Entities())
            {
                // Inner joins of process, person, position and company, so a process id missing
                // from any of them yields an empty table. The name is decrypted part by part,
                // joined with one space and encrypted again as a single value. The birth date is
                // decrypted and parsed exactly as dd/MM/yyyy; any other format throws
                // FormatException and the whole call fails. A null organizational level becomes 0.
                return (from pp in context.Persona_Proceso
                        join p in context.Persona on pp.id_persona equals p.id_persona
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join e in context.Empresa on p.id_empresa equals e.id_empresa
                        where pp.id_persona_proceso == personProcessID
                        select new { p.primer_nombre, p.apellido_paterno, p.carrera, pu.nombre, pu.id_puesto, pu.id_nivel_organizacional, pp.fecha_registro, e.logo, e.url_pagina_empresa, p.sexo, p.fecha_nacimiento })
                        .ToList()
                        .Select(f => new
                        {
                            persona_nombre = Encryption.Encrypt(Encryption.Decrypt(f.primer_nombre) + " " + Encryption.Decrypt(f.apellido_paterno)),
                            persona_profesion = f.carrera,
                            puesto_nombre = f.nombre,
                            puesto_Id = f.id_puesto,
                            nivel_organizacional_id = f.id_nivel_organizacional ?? 0,
                            fecha_aplicacion = f.fecha_registro,
                            empresa_logo = f.logo,
                            empresa_paginaWeb = f.url_pagina_empresa,
                            persona_sexo = f.sexo,
                            persona_edad = GetAge(DateTime.ParseExact(Encryption.Decrypt(f.fecha_nacimiento), "dd/MM/yyyy", null)).ToString()
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Requerimientos del puesto: descriptores de competencia del nivel organizacional del puesto
        /// </summary>
        public DataTable GetEvaluateRequeriments(Int32 personProcessID)
        {
            using (Entities context = new Entities())
            {
                // A descriptor is kept only when it belongs to the person's company and the
                // position's organizational level, and when its rango equals the profile detail's
                // valor cast to int for the same competence. For example, a detail with valor 3
                // picks the descriptors with rango 3. Several matches give several rows; no match
                // gives an empty table.
                return (from pp in context.Persona_Proceso
                        join p in context.Persona on pp.id_persona equals p.id_persona
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join dc in context.Descriptor_Competencia on pu.id_nivel_organizacional equals dc.id_nivel_organizacional
                        join d in context.Detalle_Competencias on new { pu.id_perfil, dc.id_var_competencia } equals new { d.id_perfil, d.id_var_competencia }
                        where pp.id_persona_proceso == personProcessID && dc.id_empresa == p.id_empresa && dc.rango == (int)d.valor
                        select new { descriptor = dc.descriptor }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Competencias evaluadas con su nivel de desarrollo: el nivel cuya puntuación tiene el rango del perfil y cubre la diferencia valor - perfil
        /// </summary>
        public DataTable GetEvaluateCompetencesByLevelDes(Int32 personProcessID, Int32 companyID)
        {
            using (Entities context = new Entities())
            {
                // Every result is paired with every score band of the company's development
                // levels. A pair is kept when the band's rango_perfil equals the result's and the
                // gap valor - rango_perfil lies in [gap_inf, gap_sup], both ends inclusive.
                // Example: valor 4 and rango_perfil 3 give a gap of 1, which matches a band for
                // profile 3 with gap_inf 0 and gap_sup 2. A result with no band is dropped, and
                // overlapping bands give one row each. Names are decrypted after ToList, and a
                // null rango_perfil is output as 0.
                return (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        from ndp in context.Nivel_Desarrollo_Puntuacion
                        join nd in context.Nivel_Desarrollo on ndp.id_nivel_desarrollo equals nd.id_nivel_desarrollo
                        where r.id_persona_proceso == personProcessID && nd.id_empresa == companyID
                            && ndp.rango_perfil == r.rango_perfil && r.valor - r.rango_perfil >= ndp.gap_inf && r.valor - r.rango_perfil <= ndp.gap_sup
                        select new { r.id_var_competencia, vc.nombre, nd.id_nivel_desarrollo, nd.nombre_nivel_desarrollo, vc.descripcion, r.rango_perfil, r.valor })
                        .ToList()
                        .Select(f => new
                        {
                            id_var_competencia = f.id_var_competencia,
                            competencia = Encryption.Decrypt(f.nombre),
                            id_nivel_desarrollo = f.id_nivel_desarrollo,
                            nivelDesarrollo = f.nombre_nivel_desarrollo,
                            definicion = f.descripcion,
                            rango_perfil = f.rango_perfil ?? 0,
                            valor = f.valor
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Interpretaciones (para la empresa o para el evaluado) de las competencias del proceso en el nivel organizacional
        /// </summary>
        public DataTable GetEvaluateInterpretations(Int32 personProcessID, Int32 levelOrgId, Boolean isCompany, Int32 companyID)
        {
            using (Entities context = new Entities())
            {
                // Interpretations join on competence only, filtered by organizational level and
                // company, so every development level recorded for a competence gets the same
                // text. Distinct removes repeated (competence, level, text) triples, which arise
                // when several rows give identical values.
                return (from r in context.Resultado_Recomendacion_Persona_Proceso
                        join ic in context.Interpretacion_Competencias on r.id_var_competencia equals ic.id_var_competencia
                        where r.id_persona_proceso == personProcessID && ic.id_nivel_organizacional == levelOrgId && ic.id_empresa == companyID
                        select new
                        {
                            // isCompany is captured as a constant, so it picks one column for the
                            // whole query: interpretacion_empresa when true,
                            // interpretacion_evaluado otherwise.
                            id_var_competencia = r.id_var_competencia,
                            id_nivel_desarrollo = r.id_nivel_desarrollo,
                            interpretacion = isCompany ? ic.interpretacion_empresa : ic.interpretacion_evaluado
                        }).Distinct().ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Competencias de los procesos con sus cursos (o programas); una competencia sin curso sale con conCurso false
        /// </summary>
        public DataTable GetEvaluateCourses(Int32[] personProcessID, Int32 companyID)
        {
            // false selects rows whose Curso.bit_programa is false; GetEvaluatePrograms passes
            // true for the opposite set.
            return this.GetEvaluateCourses(personProcessID, companyID, false);
        }

        public DataTable GetEvaluatePrograms(Int32[] personProcessID, Int32 companyID)
        {
            return this.GetEvaluateCourses(personProcessID, companyID, true);
        }

        private DataTable GetEvaluateCourses(Int32[] personProcessID, Int32 companyID, bool program)
        {
            using (Entities context = new Entities())
            {
                // Each DefaultIfEmpty makes a left join, so every competence result of the listed
                // processes appears at least once. When there is no course link, or the linked
                // course belongs to another company or has the other bit_programa, c is null: the
                // row carries conCurso false and null course fields. A competence with two
                // qualifying course links gives two rows. An empty personProcessID array matches
                // nothing.
                return (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        from rc in context.Resultado_Curso_Persona_Proceso.Where(f => f.id_persona_proceso == r.id_persona_proceso && f.id_var_competencia == r.id_var_competencia).DefaultIfEmpty()
                        from c in context.Curso.Where(f => f.id_curso == rc.id_curso && f.id_empresa == companyID && f.bit_programa == program).DefaultIfEmpty()
                        from nd in context.Nivel_Desarrollo.Where(f => f.id_nivel_desarrollo == rc.id_nivel_desarrollo).DefaultIfEmpty()
                        where personProcessID.Contains(r.id_persona_proceso)
                        select new { vc.nombre, nd.nombre_nivel_desarrollo, c.nombre_curso, c.proveedor, c.Sede, c.link, r.valor, conCurso = c != null })
                        .ToList()
                        .Select(f => new
                        {
                            conCurso = f.conCurso,
                            nombre_nivel_desarrollo = f.nombre_nivel_desarrollo,
                            competencia = Encryption.Decrypt(f.nombre),
                            nombre_curso = f.nombre_curso,
                            proveedor = f.proveedor,
                            Sede = f.Sede,
                            link = f.link,
                            valor = f.valor
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Puntos de la gráfica lineal del examen: posición (rango), rango de la persona, del perfil y de las claves
        /// </summary>
        public DataTable GetLinearGraphData(int LanguageID, int examID, int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Rows are ordered by id_var_psicometrica and loaded before the indexed Select, so
                // rango is the 1-based position in that order: three rows get 1, 2 and 3 whatever
                // their ids. pos_clave repeats rango_perfil only where clave is true; a false or
                // null clave gives null.
                return context.Resultado_Examen_Persona_Proceso
                    .Where(r => r.id_examen_persona == examID && r.id_persona_proceso == personProcessID)
                    .OrderBy(r => r.id_var_psicometrica).ToList()
                    .Select((r, i) => new
                    {
                        rango = i + 1,
                        pos_variable_persona = r.rango_persona,
                        pos_variable_perfil = r.rango_perfil,
                        pos_clave = r.clave == true ? r.rango_perfil : null
                    }).AsDataTable();
            }
        }

        /// <summary>
        /// Valores (MSDT): los puntos se leen como los de la gráfica lineal
        /// </summary>
        public DataTable GetLinearGraphDataVPSW(int LanguageID, int examID, int personProcessID)
        {
            // Same query and result shape as GetLinearGraphData for the same arguments.
            return this.GetLinearGraphData(LanguageID, examID, personProcessID);
        }

        /// <summary>
        /// Puntos de la gráfica de competencias del proceso: valor de la persona, perfil y claves
        /// </summary>
        public DataTable GetCompetencesGraphData(int LanguageID, int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Works like the linear graph, but the person point is valor instead of
                // rango_persona, and id_var_competencia is kept next to the 1-based rango.
                return context.Resultado_Competencia_Persona_Proceso
                    .Where(r => r.id_persona_proceso == personProcessID)
                    .OrderBy(r => r.id_var_competencia).ToList()
                    .Select((r, i) => new
                    {
                        rango = i + 1,
                        id_var_competencia = r.id_var_competencia,
                        pos_variable_persona = r.valor,
                        pos_variable_perfil = r.rango_perfil,
                        pos_clave = r.clave == true ? r.rango_perfil : null
                    }).AsDataTable();
            }
        }

        /// <summary>
        /// Competencias básicas del perfil del puesto del proceso
        /// </summary>
        public List<int> GetBasicComp(int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Returns the competence ids of profile details flagged basica for the process's
                // position; an unknown process gives an empty list.
                return (from pp in context.Persona_Proceso
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join d in context.Detalle_Competencias on pu.id_perfil equals d.id_perfil
                        where pp.id_persona_proceso == personProcessID && d.basica
                        select d.id_var_competencia).ToList();
            }
        }

        /// <summary>
        /// Variables (eje Y) de Allport: GetChartVariables ya limita Allport a sus 10 posiciones
        /// </summary>
        public DataTable GetChartAllportVariables(int LanguageID, int ExamID)
        {
            return this.GetChartVariables(LanguageID, ExamID);
        }

        /// <summary>
        /// Rangos de competencia de la empresa como etiquetas del eje X: una fila ID, R1..Rn
        /// </summary>
        public DataTable GetCompetenceChartRanges()
        {
            using (Entities context = new Entities())
            {
                // Ordering by rango_inf makes R1 the lowest range.
                var ranges = context.Rango_Competencia.OrderBy(r => r.rango_inf).Select(r => r.descriptor).ToList();
                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(int));
                // Columns are ID, then one R column per range: three ranges give ID, R1, R2 and
                // R3.
                for (int i = 1; i <= ranges.Count; i++)
                    dt.Columns.Add("R" + i, typeof(string));
                DataRow row = dt.NewRow();
                // ID holds the number of R columns. With no ranges the table has only the ID
                // column and one row whose ID is 0.
                row["ID"] = ranges.Count;
                for (int i = 1; i <= ranges.Count; i++)
                    row["R" + i] = ranges[i - 1];
                // The table always holds exactly one row.
                dt.Rows.Add(row);
                return dt;
            }
        }

        /// <summary>
        /// Cleaver (CLE): percentil, porcentaje, perfil y percentiles de cada variable por tipo de cálculo
        /// </summary>
        public DataTable GetCLEGraphData(int personTestID, int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Each exam result joins its Cleaver result row. Ordering by calculation type and
                // then by variable keeps each type's variables together, in id order.
                return (from r in context.Resultado_Examen_Persona_Proceso
                        join c in context.Cleaver_Resultados_Examen on r.id_resultado_examen_persona equals c.id_resultado_examen_persona
                        where r.id_examen_persona == personTestID && r.id_persona_proceso == personProcessID
                        orderby r.id_tipo_calculo_cleaver, r.id_var_psicometrica
                        select new
                        {
                            r.id_tipo_calculo_cleaver,
                            r.id_var_psicometrica,
                            c.porcentaje_valor,
                            c.percentil_valor,
                            perfil = r.rango_perfil,
                            percentiles = r.percentil
                        }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Perfil de LIFO (cálculo 0): "P12" y luego "nombre,valor,clave"; vacío si no hay perfil
        /// </summary>
        public string[] GetLifoGraphDataPerfil(int personProcessID, int examID)
        {
            using (Entities context = new Entities())
            {
                // Only results with id_tipo_calculo_lifo 0 are read. No ordering is applied, so
                // the lines follow whatever order the query returns.
                var graphData = (from REPP in context.Resultado_Examen_Persona_Proceso
                                 join VP in context.Var_Psicometricas on REPP.id_var_psicometrica equals VP.id_var_psicometrica
                                 where REPP.id_persona_proceso == personProcessID && REPP.id_examen_persona == examID && REPP.id_tipo_calculo_lifo == 0
                                 select new { VP.nombre, REPP.valor, REPP.clave }).ToList();

                // With no rows the method returns an empty array, without the leading "P12"
                // element.
                if (graphData.Count == 0)
                    return new string[0];

                // The output starts with the literal "P12", followed by one "name,valor,clave"
                // string per row. clave is written as 1 when true and 0 when false or null: a row
                // with valor 5 and a true key gives the decrypted name followed by ",5,1".
                return new[] { "P12" }.Concat(graphData.Select(f => Encryption.Decrypt(f.nombre) + "," + f.valor + "," + (f.clave == true ? 1 : 0))).ToArray();
            }
        }

        /// <summary>
        /// Entrevista por competencias: posición, valor de la persona y del perfil, y la competencia
        /// </summary>
        public DataTable GetInterviewCompetencesGraphData(int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Each interview result reaches its competence through the interview-competence
                // row and its process through Persona_Proceso_Entrevista. Rows are ordered by
                // competence id and numbered after ToList, giving posicion 1..n. A process with
                // several interviews on the same competence yields one row per result.
                return (from r in context.Resultados_Entrevista_Competencia
                        join ec in context.Entrevista_VarCompetencias on r.id_entrevista_competencia equals ec.id_entrevista_competencia
                        join ppe in context.Persona_Proceso_Entrevista on ec.id_entrevista equals ppe.id_entrevista
                        join vc in context.Var_Competencias on ec.id_var_competencia equals vc.id_var_competencia
                        where ppe.id_persona_proceso == personProcessID
                        orderby vc.id_var_competencia
                        select new { r.valor_persona, r.valor_perfil, vc.nombre }).ToList()
                        .Select((f, i) => new { posicion = i + 1, valor_persona = f.valor_persona, valor_perfil = f.valor_perfil, competencia = Encryption.Decrypt(f.nombre) })
                        .AsDataTable();
            }
        }
    }
}

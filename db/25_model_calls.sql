-- Procedures the model calls through ElrerioDataContext.ExecuteProcedure and EnterpriseDesignBusinessComponent: MMPI interpretations,
-- competency interpretations, interview scoring, the recalculations after a level's colour ranges or configuration change, and the
-- competencies of the interview Excel export.
CREATE FUNCTION "ElrerioUser"."FuncGet_Interpretacion_MMPI"("id_var_psicometrica1" integer, "rango1" integer, "id_var_psicometrica2" integer, "rango2" integer, "id_persona_proceso" integer,
  "texto_rango1" varchar, "texto_rango2" varchar)
RETURNS TABLE(var1 integer, rango1 integer, textorango1 varchar, var2 integer, rango2 integer, textorango2 varchar, interpretacion varchar, tipo varchar) LANGUAGE sql STABLE AS $$
SELECT $1, $2, $6, $3, $4, $7, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i."id_texto_Interpretacion" ORDER BY ti.id_idioma LIMIT 1)::varchar, v.tipo::varchar
FROM "ElrerioUser"."Interpretaciones_MMPI" i JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = i.id_var_psicometrica1
WHERE i.id_var_psicometrica1 = $1 AND $2 BETWEEN i.rango_inferior1 AND i.rango_superior1
  AND (CASE WHEN $3 IS NULL THEN i.id_var_psicometrica2 IS NULL ELSE i.id_var_psicometrica2 = $3 AND $4 BETWEEN i.rango_inferior2 AND i.rango_superior2 END) ORDER BY i.id_interpretacion $$;
-- The health scales (range type S) of an MMPI exam whose range text is filtro or filtro2, numbered in order.
CREATE FUNCTION "ElrerioUser"."GetTempInterpretSalud"("id_examen_persona" bigint, "filtro" varchar, "filtro2" varchar)
RETURNS TABLE(id_var_psicometrica integer, rango_persona integer, texto varchar, usado integer, "Row" integer) LANGUAGE sql STABLE AS $$
SELECT r.id_var_psicometrica, r.rango_persona, t.texto::varchar, 0, (row_number() OVER (ORDER BY v.posicionamiento))::integer
FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Rangos_Interpretaciones_MMPI" m ON m.tipo = 'S' AND r.valor BETWEEN m.rango_inferior AND m.rango_superior
CROSS JOIN LATERAL (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = m.id_texto ORDER BY ti.id_idioma LIMIT 1) t
WHERE r.id_examen_persona = $1 AND t.texto IN ($2, $3) ORDER BY v.posicionamiento $$;
-- The interpretation of each competency result of the process, from its interview (ENTC) or its evaluation (COMPI), for the
-- company's level, in the culture's language.
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Competencias_Get_SP"("PERSONA_PROCESO_ID" integer, "REPORT_TYPE" varchar, "CULTURE" varchar DEFAULT NULL)
RETURNS TABLE(id_var_competencia integer, competencia varchar, valor numeric, rango_perfil numeric, interpretacion text) LANGUAGE sql STABLE AS $$
WITH r AS (SELECT x.id_var_competencia, x.valor, x.rango_perfil FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" x WHERE $2 = 'COMPI' AND x.id_persona_proceso = $1
  UNION ALL SELECT ev.id_var_competencia, re.valor_persona, re.valor_perfil FROM "ElrerioUser"."Persona_Proceso_Entrevista" pe JOIN "ElrerioUser"."Entrevista_VarCompetencias" ev ON ev.id_entrevista = pe.id_entrevista
  JOIN "PyxoomUser"."Resultados_Entrevista_Competencia" re ON re.id_entrevista_competencia = ev.id_entrevista_competencia WHERE $2 = 'ENTC' AND pe.id_persona_proceso = $1)
SELECT r.id_var_competencia, c.nombre, r.valor, r.rango_perfil,
  coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti JOIN "ElrerioUser"."Idioma_Catalogo" l ON l.id_idioma = ti.id_idioma WHERE ti.id_texto = ic.id_texto_evaluado AND l.codigo = $3), ic.interpretacion_evaluado)
FROM r JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = r.id_var_competencia JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = $1
JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto)
LEFT JOIN "ElrerioUser"."Interpretacion_Competencias" ic ON ic.id_empresa = va.id_empresa AND ic.id_nivel_organizacional = pu.id_nivel_organizacional AND ic.id_var_competencia = r.id_var_competencia
  AND ic.id_rango_competencia = round(r.valor) AND ic.id_rango_perfil_competencia = round(r.rango_perfil)
ORDER BY r.id_var_competencia $$;
-- An interview's score: per competency the mean evidence grade of its evaluated key elements against the job profile (capped,
-- excess, yield), the interview's totals, and the process's interview indicators coloured by the company's competency ranges.
CREATE FUNCTION "ElrerioUser"."Resultado_Entrevista_Calculate_SP"("id_entrevista" integer, "id_persona_proceso" integer, "id_empresa" integer, "id_vacante" integer, "bit_recalcular" boolean)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE v_perfil integer; v_niv integer; t record;
BEGIN
  SELECT pu.id_perfil, pu.id_nivel_organizacional INTO v_perfil, v_niv FROM "ElrerioUser"."Persona_Proceso" pp LEFT JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante
  LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto) WHERE pp.id_persona_proceso = $2;
  DELETE FROM "PyxoomUser"."Resultados_Entrevista_Competencia" r USING "ElrerioUser"."Entrevista_VarCompetencias" ev WHERE ev.id_entrevista = $1 AND r.id_entrevista_competencia = ev.id_entrevista_competencia;
  INSERT INTO "PyxoomUser"."Resultados_Entrevista_Competencia" (id_entrevista_competencia, valor_perfil, valor_persona, tope, exceso, rendimiento)
  SELECT x.id, x.perfil, x.persona, least(x.persona, x.perfil), greatest(x.persona - x.perfil, 0), CASE WHEN x.perfil > 0 THEN least(x.persona / x.perfil, 1) * 100 ELSE 100 END
  FROM (SELECT ev.id_entrevista_competencia id, coalesce(max(d.valor), 0) perfil, coalesce(round(avg(e.valor_grado_evidencia) FILTER (WHERE e.bit_evaluado), 2), 0) persona
    FROM "ElrerioUser"."Entrevista_VarCompetencias" ev LEFT JOIN "PyxoomUser"."Entrevista_Competencia_ElementoClave" e ON e.id_entrevista_competencia = ev.id_entrevista_competencia
    LEFT JOIN "ElrerioUser"."Detalle_Competencias" d ON d.id_perfil = v_perfil AND d.id_var_competencia = ev.id_var_competencia WHERE ev.id_entrevista = $1 GROUP BY ev.id_entrevista_competencia) x;
  SELECT sum(r.valor_perfil) p, sum(r.valor_persona) s, sum(r.tope) tp, sum(r.exceso) ex INTO t FROM "PyxoomUser"."Resultados_Entrevista_Competencia" r
  JOIN "ElrerioUser"."Entrevista_VarCompetencias" ev ON ev.id_entrevista_competencia = r.id_entrevista_competencia WHERE ev.id_entrevista = $1;
  DELETE FROM "PyxoomUser"."Resultado_Final_Entrevista" WHERE "Resultado_Final_Entrevista".id_entrevista = $1;
  INSERT INTO "PyxoomUser"."Resultado_Final_Entrevista" (id_entrevista, "total_Perfil", "total_Persona", "total_Tope", "total_Excedente", "total_Rendimiento", "Rendimiento", "Excedente", fecha_actualizacion, fecha_aplicacion)
  VALUES ($1, t.p, t.s, t.tp, t.ex, t.tp, round(coalesce(100 * t.tp / nullif(t.p, 0), 0), 2), round(coalesce(100 * t.ex / nullif(t.p, 0), 0), 2), now(), now());
  DELETE FROM "ElrerioUser"."Indicadores_Entrevista" WHERE "Indicadores_Entrevista".id_persona_proceso = $2;
  INSERT INTO "ElrerioUser"."Indicadores_Entrevista" (id_persona_proceso, total_perfil, total_persona, total_tope, total_excedente, total_rendimiento, rendimiento, excedente, fecha_actualizacion,
    nombre_rango_color, clasificacion, rgb, color)
  SELECT $2, f."total_Perfil", f."total_Persona", f."total_Tope", f."total_Excedente", f."total_Rendimiento", f."Rendimiento", f."Excedente", now(), c.color, c.clasificacion, c.rgb, c.color
  FROM "PyxoomUser"."Resultado_Final_Entrevista" f LEFT JOIN LATERAL "ElrerioUser"."Color_Rendimiento"($3, v_niv, f."Rendimiento", false) c ON true WHERE f.id_entrevista = $1;
END $$;
-- The processes of a company's level (the company's own, or of the corporate company's companies).
CREATE FUNCTION "ElrerioUser"."fnProcesos_Nivel"(niv integer, emp integer, corp integer) RETURNS TABLE(id_persona_proceso integer, id_empresa integer) LANGUAGE sql STABLE AS $$
SELECT pp.id_persona_proceso, va.id_empresa FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante
JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto)
WHERE pu.id_nivel_organizacional = $1 AND (va.id_empresa = $2 OR va.id_empresa IN (SELECT ce.id_empresa FROM "ElrerioUser"."Corporativo_Empresa" ce JOIN "ElrerioUser"."Corporativo" co
  ON co.id_corporativo = ce.id_corporativo WHERE co.id_empresa = nullif($3, 0))) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Color_Recalculate_SP"("id_nivel_organizacional" integer, "id_empresa" integer, "bit_psicometria" boolean, "bit_competencias" boolean,
  "id_empresa_corporativo" integer, "bit_esquema_central" boolean) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  IF $3 THEN
    UPDATE "ElrerioUser"."Indicadores" i SET (rgb, color, clasificacion) = (SELECT coalesce(c.rgb, ''), coalesce(c.color, ''), coalesce(c.clasificacion, '') FROM (SELECT 1) o
      LEFT JOIN "ElrerioUser"."Color_Rendimiento"(p.id_empresa, $1, i.rendimiento, true) c ON true)
    FROM "ElrerioUser"."fnProcesos_Nivel"($1, $2, $5) p WHERE i.id_persona_proceso = p.id_persona_proceso;
    PERFORM "ElrerioUser"."Rendimiento_Integral_Calculate_SP"(p.id_persona_proceso) FROM "ElrerioUser"."fnProcesos_Nivel"($1, $2, $5) p;
  END IF;
  IF $4 THEN
    UPDATE "ElrerioUser"."Indicadores_Competencias" i SET (rgb, color, clasificacion, id_color) = (SELECT coalesce(c.rgb, ''), coalesce(c.color, ''), coalesce(c.clasificacion, ''), c.id_color
      FROM (SELECT 1) o LEFT JOIN "ElrerioUser"."Color_Rendimiento"(p.id_empresa, $1, i.rendimiento, false) c ON true)
    FROM "ElrerioUser"."fnProcesos_Nivel"($1, $2, $5) p WHERE i.id_persona_proceso = p.id_persona_proceso;
  END IF;
END $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Competencias_Recalculate_SP"("id_nivel_organizacional" integer, "id_empresa" integer, "id_empresa_corporativo" integer, "bit_esquema_central" boolean)
RETURNS void LANGUAGE sql AS $$
SELECT count(*) FROM "ElrerioUser"."fnProcesos_Nivel"($1, $2, $3) p, LATERAL "ElrerioUser"."Resultado_Competencias_Save_SP"(p.id_persona_proceso) r $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Entrevista_Color_Recalculate_SP"("id_nivel_organizacional" integer, "id_empresa" integer, "bit_esquema_central" boolean) RETURNS void LANGUAGE sql AS $$
UPDATE "ElrerioUser"."Indicadores_Entrevista" i SET (nombre_rango_color, clasificacion, rgb, color) = (SELECT c.color, c.clasificacion, c.rgb, c.color FROM (SELECT 1) o
  LEFT JOIN "ElrerioUser"."Color_Rendimiento"(p.id_empresa, $1, i.rendimiento, false) c ON true)
FROM "ElrerioUser"."fnProcesos_Nivel"($1, $2, NULL) p WHERE i.id_persona_proceso = p.id_persona_proceso $$;
-- The competencies evaluated in the interviews of the listed processes ("1,2,3"), code: the id, which names the result columns of
-- Personas_Informe_CompetenciasEntrevista_SP.
CREATE FUNCTION "ElrerioUser"."Personas_Informe_PerfilEntrevista_SP"("ID_PERSONA_PROCESO" varchar)
RETURNS TABLE(id_var_competencia integer, code varchar, nombre varchar, bit_central boolean) LANGUAGE sql STABLE AS $$
SELECT c.id_var_competencia, c.id_var_competencia::varchar, c.nombre, EXISTS (SELECT 1 FROM "ElrerioUser"."Modelo_Competencias" mc JOIN "ElrerioUser"."Modelo" m ON m.id_modelo = mc.id_modelo
  JOIN "ElrerioUser"."Vacante" va ON va.id_empresa = m.id_empresa JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_vacante = va.id_vacante
  WHERE pp.id_persona_proceso = ANY(string_to_array($1, ',')::integer[]) AND mc.id_var_competencia = c.id_var_competencia AND mc.bit_central)
FROM "ElrerioUser"."Var_Competencias" c WHERE c.id_var_competencia IN (SELECT ev.id_var_competencia FROM "ElrerioUser"."Persona_Proceso_Entrevista" pe
  JOIN "ElrerioUser"."Entrevista_VarCompetencias" ev ON ev.id_entrevista = pe.id_entrevista WHERE pe.id_persona_proceso = ANY(string_to_array($1, ',')::integer[]))
ORDER BY c.id_var_competencia $$;

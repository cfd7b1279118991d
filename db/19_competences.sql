-- Competency procedures: competencies scored from the psychometric ranges through the competency configuration, saved per process,
-- and the development courses, technical courses, readings and recommendations chosen for the gaps.
CREATE FUNCTION "ElrerioUser"."Resultado_Arbol_Competencias_SP"("ProcesoId" integer, "ConfigCompId" integer, "EmpresaId" integer, "NivelId" integer, "CULTURE" varchar DEFAULT NULL)
RETURNS TABLE(id_var_competencia integer, "Competencia" varchar, codigo varchar, "Prueba" varchar, "Var1" varchar, "Var2" varchar, "Resultado_Persona" integer, "Rango_Conversion" integer, "Peso" numeric(18,2), "Peso_Prorrateado" numeric(18,2), "Resultado_Var" numeric(18,2), "Resultado_Comp" numeric(18,2)) LANGUAGE sql STABLE AS $$
WITH r AS (SELECT DISTINCT ON (r.id_var_psicometrica) r.id_var_psicometrica, r.rango_persona, r.id_examen_persona FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r
    WHERE r.id_persona_proceso = $1 ORDER BY r.id_var_psicometrica, r.id_examen_persona DESC),
  t AS (SELECT vc.id_var_competencia, vc.id_var_psicometrica, vc.peso, r.rango_persona,
      coalesce((SELECT e.rango_comp FROM "ElrerioUser"."Rango_Variable_Psi_Equivalente_Comp" e WHERE e.id_configuracion_comp = vc.id_configuracion_comp AND e.id_var_competencia = vc.id_var_competencia
        AND e.id_var_psicometrica = vc.id_var_psicometrica AND r.rango_persona BETWEEN e.rango_inf AND e.rango_sup LIMIT 1), r.rango_persona) AS rango_comp
    FROM "ElrerioUser"."Variable_Configuracion_Comp" vc JOIN r ON r.id_var_psicometrica = vc.id_var_psicometrica WHERE vc.id_configuracion_comp = $2 AND (vc.id_empresa IS NULL OR vc.id_empresa = $3)),
  p AS (SELECT t.*, (t.peso / nullif(sum(t.peso) OVER (PARTITION BY t.id_var_competencia), 0))::numeric(18,2) AS prorr FROM t)
SELECT p.id_var_competencia, c.nombre::varchar,
  c.code, pr.abreviatura, v.nombre, NULL::varchar, p.rango_persona, p.rango_comp, p.peso, p.prorr, (p.rango_comp * p.prorr)::numeric(18,2), (sum(p.rango_comp * p.prorr) OVER (PARTITION BY p.id_var_competencia))::numeric(18,2)
FROM p JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = p.id_var_competencia JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = p.id_var_psicometrica
JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = v.id_prueba ORDER BY p.id_var_competencia, v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Competencia_Persona_Save_SP"("ProcesoId" integer, "ConfigCompId" integer, "EmpresaId" integer, "NivelId" integer, "CULTURE" varchar)
RETURNS TABLE(id_var_competencia integer, "Competencia" varchar, codigo varchar, "Prueba" varchar, "Var1" varchar, "Var2" varchar, "Resultado_Persona" integer, "Rango_Conversion" integer, "Peso" numeric(18,2), "Peso_Prorrateado" numeric(18,2), "Resultado_Var" numeric(18,2), "Resultado_Comp" numeric(18,2)) LANGUAGE plpgsql AS $$
DECLARE v_perfil integer; v_vacante integer; v_rend numeric;
BEGIN
  SELECT pu.id_perfil, pp.id_vacante INTO v_perfil, v_vacante FROM "ElrerioUser"."Persona_Proceso" pp LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto WHERE pp.id_persona_proceso = $1;
  CREATE TEMP TABLE IF NOT EXISTS arbol_tmp ON COMMIT DROP AS SELECT * FROM "ElrerioUser"."Resultado_Arbol_Competencias_SP"($1, $2, $3, $4, $5) LIMIT 0;
  DELETE FROM arbol_tmp;
  INSERT INTO arbol_tmp SELECT * FROM "ElrerioUser"."Resultado_Arbol_Competencias_SP"($1, $2, $3, $4, $5);
  DELETE FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" WHERE id_persona_proceso = $1;
  INSERT INTO "PyxoomUser"."Resultado_Competencia_Persona_Proceso" (id_persona_proceso, id_var_competencia, clave, valor, rango_perfil, id_vacante, id_perfil, rendimiento)
  SELECT $1, a.id_var_competencia, coalesce(d.clave, false), max(a."Resultado_Comp"), d.valor, v_vacante, v_perfil,
    CASE WHEN coalesce(d.valor, 0) > 0 THEN least(max(a."Resultado_Comp") / d.valor, 1) * 100 ELSE 100 END
  FROM arbol_tmp a LEFT JOIN "ElrerioUser"."Detalle_Competencias" d ON d.id_perfil = v_perfil AND d.id_var_competencia = a.id_var_competencia GROUP BY a.id_var_competencia, d.clave, d.valor;
  SELECT avg(r.rendimiento) INTO v_rend FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" r WHERE r.id_persona_proceso = $1;
  DELETE FROM "ElrerioUser"."Indicadores_Competencias" WHERE id_persona_proceso = $1;
  IF v_rend IS NOT NULL THEN
    INSERT INTO "ElrerioUser"."Indicadores_Competencias" (id_persona_proceso, rendimiento, rgb, excedente, color, clasificacion, id_color, fecha_actualizacion, solidez, "rendimientoBasico")
    SELECT $1, round(v_rend, 2), coalesce(c.rgb, ''), 0, coalesce(c.color, ''), coalesce(c.clasificacion, ''), c.id_color, now(),
      CASE WHEN NOT EXISTS (SELECT 1 FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" x WHERE x.id_persona_proceso = $1 AND x.clave AND x.rendimiento < 100) THEN 'SI' ELSE 'NO' END, round(v_rend, 2)
    FROM (SELECT 1) o LEFT JOIN "ElrerioUser"."Color_Rendimiento"($3, $4, v_rend, false) c ON true;
  END IF;
  RETURN QUERY SELECT * FROM arbol_tmp;
END $$;
-- (the competency tree of the process, as the reports read it)
CREATE FUNCTION "ElrerioUser"."Resultado_Competencias_Save_SP"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(id_var_competencia integer, "Competencia" varchar, codigo varchar, "Prueba" varchar, "Var1" varchar, "Var2" varchar, "Resultado_Persona" integer, "Rango_Conversion" integer, "Peso" numeric(18,2), "Peso_Prorrateado" numeric(18,2), "Resultado_Var" numeric(18,2), "Resultado_Comp" numeric(18,2)) LANGUAGE plpgsql AS $$
DECLARE v_emp integer; v_niv integer; v_conf integer;
BEGIN
  SELECT va.id_empresa, pu.id_nivel_organizacional INTO v_emp, v_niv FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante
  LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto) WHERE pp.id_persona_proceso = $1;
  SELECT n.id_configuracion_comp INTO v_conf FROM "ElrerioUser"."Nivel_Configuracion_Comp" n WHERE n.id_empresa = v_emp AND n.id_nivel_organizacional = v_niv AND n.bit_activa LIMIT 1;
  IF v_conf IS NOT NULL THEN RETURN QUERY SELECT * FROM "ElrerioUser"."Resultado_Competencia_Persona_Save_SP"($1, v_conf, v_emp, v_niv, NULL); END IF;
END $$;
CREATE FUNCTION "ElrerioUser"."Brechas_Competencia"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(id_var_competencia integer, id_nivel_organizacional integer, id_nivel_desarrollo integer, brecha numeric) LANGUAGE sql STABLE AS $$
SELECT r.id_var_competencia, pu.id_nivel_organizacional, nd.id_nivel_desarrollo, r.rango_perfil - r.valor
FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" r JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = r.id_persona_proceso
JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto)
LEFT JOIN LATERAL (SELECT n.id_nivel_desarrollo FROM "ElrerioUser"."Nivel_Desarrollo_Puntuacion" n JOIN "ElrerioUser"."Nivel_Desarrollo" d ON d.id_nivel_desarrollo = n.id_nivel_desarrollo
  WHERE d.id_empresa = va.id_empresa AND n.rango_perfil = r.rango_perfil AND (r.rango_perfil - r.valor) BETWEEN n.gap_inf AND n.gap_sup LIMIT 1) nd ON true
WHERE r.id_persona_proceso = $1 AND r.rango_perfil > r.valor $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Competencias_Cursos"("PERSON_PROCESS_ID" integer, "COMPANY_ID" integer, "ISPROGRAM" boolean, "TOP_COURSES" integer) RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Resultado_Curso_Persona_Proceso" x USING "ElrerioUser"."Curso" c WHERE x.id_persona_proceso = $1 AND c.id_curso = x.id_curso AND coalesce(c.bit_programa, false) = coalesce($3, false);
INSERT INTO "ElrerioUser"."Resultado_Curso_Persona_Proceso" (id_persona_proceso, id_curso, id_var_competencia, id_nivel_organizacional, id_nivel_desarrollo, orden, fecha_registro)
SELECT $1, k.id_curso, k.id_var_competencia, k.id_nivel_organizacional, k.id_nivel_desarrollo, k.orden, now() FROM (
  SELECT cn.*, row_number() OVER (ORDER BY b.brecha DESC, cn.orden) rn FROM "ElrerioUser"."Brechas_Competencia"($1) b
  JOIN "ElrerioUser"."Curso_Nivel_Organizacional" cn ON cn.id_var_competencia = b.id_var_competencia AND cn.id_nivel_organizacional = b.id_nivel_organizacional AND (b.id_nivel_desarrollo IS NULL OR cn.id_nivel_desarrollo = b.id_nivel_desarrollo)
  JOIN "ElrerioUser"."Curso" c ON c.id_curso = cn.id_curso AND c.id_empresa = $2 AND coalesce(c.bit_programa, false) = coalesce($3, false)) k
WHERE $4 IS NULL OR $4 <= 0 OR k.rn <= $4 $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Competencias_Cursos_Tecnicos"("PERSON_PROCESS_ID" integer, "COMPANY_ID" integer, "TOP_COURSES" integer) RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Resultado_Curso_Tecnico_Proceso" WHERE id_persona_proceso = $1;
INSERT INTO "ElrerioUser"."Resultado_Curso_Tecnico_Proceso" (id_persona_proceso, id_curso_tecnico, id_puesto, id_empresa, nombre_curso, descripcion, fecha_registro)
SELECT $1, c.id_curso_tecnico, c.id_puesto, c.id_empresa, c.nombre_curso, c.descripcion, now() FROM "ElrerioUser"."Persona_Proceso" pp
JOIN "ElrerioUser"."Curso_Tecnico" c ON c.id_puesto = pp.id_puesto AND c.id_empresa = $2 WHERE pp.id_persona_proceso = $1 ORDER BY c.id_curso_tecnico LIMIT CASE WHEN coalesce($3, 0) > 0 THEN $3 END $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Competencias_Recomendaciones"("PERSON_PROCESS_ID" integer, "COMPANY_ID" integer) RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Resultado_Recomendacion_Persona_Proceso" WHERE id_persona_proceso = $1;
DELETE FROM "ElrerioUser"."Resultado_Lectura_Persona_Proceso" WHERE id_persona_proceso = $1;
INSERT INTO "ElrerioUser"."Resultado_Recomendacion_Persona_Proceso" (id_persona_proceso, id_recomendacion, id_var_competencia, id_nivel_organizacional, id_nivel_desarrollo, fecha_registro)
SELECT DISTINCT $1, r.id_recomendacion, r.id_var_competencia, r.id_nivel_organizacional, r.id_nivel_desarrollo, now() FROM "ElrerioUser"."Brechas_Competencia"($1) b
JOIN "PyxoomUser"."Recomendacion_Desarrollo_Nivel_Organizacional" r ON r.id_var_competencia = b.id_var_competencia AND r.id_nivel_organizacional = b.id_nivel_organizacional AND (b.id_nivel_desarrollo IS NULL OR r.id_nivel_desarrollo = b.id_nivel_desarrollo)
JOIN "ElrerioUser"."Recomendacion_Desarrollo" d ON d.id_recomendacion = r.id_recomendacion AND d.id_empresa = $2;
INSERT INTO "ElrerioUser"."Resultado_Lectura_Persona_Proceso" (id_persona_proceso, id_lectura, id_var_competencia, id_nivel_organizacional, id_nivel_desarrollo, fecha_registro)
SELECT DISTINCT $1, l.id_lectura, l.id_var_competencia, l.id_nivel_organizacional, l.id_nivel_desarrollo, now() FROM "ElrerioUser"."Brechas_Competencia"($1) b
JOIN "PyxoomUser"."Lectura_Nivel_Organizacional" l ON l.id_var_competencia = b.id_var_competencia AND l.id_nivel_organizacional = b.id_nivel_organizacional AND (b.id_nivel_desarrollo IS NULL OR l.id_nivel_desarrollo = b.id_nivel_desarrollo)
JOIN "ElrerioUser"."Lectura" d ON d.id_lectura = l.id_lectura AND d.id_empresa = $2 $$;

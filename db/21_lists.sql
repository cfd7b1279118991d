-- List and chart procedures of the reports (variables, ranges, languages, chart points), requisitions, notices and companies, as functions in "ElrerioUser".
-- The chart's variable names of an exam's test in one row, a column Y1..Yn each (encrypted: the callers decrypt the row), by position
-- (Allport: by the exam's value, highest first).
CREATE FUNCTION "ElrerioUser"."Var_Psicometricas_Y"("id_examen_persona" bigint, "by_value" boolean) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE c refcursor := 'variables'; n varchar[];
BEGIN
  SELECT coalesce(array_agg(v.nombre ORDER BY CASE WHEN $2 THEN (SELECT max(r.valor) FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r
    WHERE r.id_examen_persona = e.id_examen_persona AND r.id_var_psicometrica = v.id_var_psicometrica) END DESC NULLS LAST, v.posicionamiento), '{}') INTO n
  FROM "ElrerioUser"."Examen_persona" e JOIN "ElrerioUser"."Cuestionario" q ON q.id_cuestionario = e.id_cuestionario
  JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_prueba = q.id_prueba WHERE e.id_examen_persona = $1;
  OPEN c FOR EXECUTE 'SELECT ' || coalesce((SELECT string_agg(format('$1[%s]::varchar AS "Y%s"', i, i), ', ') FROM generate_series(1, cardinality(n)) i), '') USING n;
  RETURN NEXT c;
END $$;
CREATE FUNCTION "ElrerioUser"."Var_Psicometricas_GetList_SP"("id_examen_persona" bigint, "id_idioma" integer DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE sql AS $$ SELECT "ElrerioUser"."Var_Psicometricas_Y"($1, false) $$;
CREATE FUNCTION "ElrerioUser"."Var_Psicometricas_AllportGetList_SP"("id_examen_persona" bigint, "id_idioma" integer DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE sql AS $$ SELECT "ElrerioUser"."Var_Psicometricas_Y"($1, true) $$;
CREATE FUNCTION "ElrerioUser"."Rangos_Percentil_GetCodeList_SP"("id_idioma" integer, "id_examen_persona" bigint)
RETURNS TABLE(id_rangos_percentil integer, rango integer, percentil_inf integer, percentil_sup integer, nombre varchar, codigo varchar) LANGUAGE sql STABLE AS $$
SELECT rp.id_rangos_percentil, rp.rango, rp.percentil_inf, rp.percentil_sup, tn.texto::varchar, tc.texto::varchar FROM "ElrerioUser"."Examen_persona" e JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario
JOIN "ElrerioUser"."Rangos_percentil" rp ON rp.id_prueba = c.id_prueba LEFT JOIN "ElrerioUser"."Texto_idioma" tn ON tn.id_texto = rp.id_texto AND tn.id_idioma = $1
LEFT JOIN "ElrerioUser"."Texto_idioma" tc ON tc.id_texto = rp.id_texto_codigo AND tc.id_idioma = $1 WHERE e.id_examen_persona = $2 ORDER BY rp.rango $$;
CREATE FUNCTION "ElrerioUser"."Idioma_Persona_Get_SP"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(id_idioma integer, idioma varchar, id_evaluacion integer, "Evaluacion" varchar, valor integer, "EsPorcentaje" boolean, "EsNativo" boolean) LANGUAGE sql STABLE AS $$
SELECT ip.id_idioma, i.nombre, ip.id_evaluacion, ev.descripcion, ip.puntaje, ip."EsPorcentaje", ip."EsNativo" FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Idioma_Persona" ip ON ip.id_persona = pp.id_persona
JOIN "ElrerioUser"."Idioma_Catalogo" i ON i.id_idioma = ip.id_idioma LEFT JOIN "ElrerioUser"."Idioma_Evaluaciones" ev ON ev.id_evaluacion = ip.id_evaluacion WHERE pp.id_persona_proceso = $1 ORDER BY i.nombre $$;
CREATE FUNCTION "ElrerioUser"."Grafica_Puntos"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "LANGUAGE_ID" integer)
RETURNS TABLE(id_var_psicometrica integer, variable varchar, codigo varchar, posicionamiento integer, valor integer, percentil integer, rango integer, valor_perfil numeric) LANGUAGE sql STABLE AS $$
SELECT v.id_var_psicometrica, coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = v.id_texto AND ti.id_idioma = coalesce($3, 1)), v.nombre)::varchar, v.codigo, v.posicionamiento, r.valor, r.percentil, r.rango_persona, d.valor
FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
LEFT JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = r.id_perfil AND d.id_var_psicometria = r.id_var_psicometrica
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."GraficaPersona_GetValoresCoordenadas_SP"("PERSON_PROCESS_ID" integer, "EXAMN_ID" bigint)
RETURNS TABLE(id_var_psicometrica integer, variable varchar, codigo varchar, posicionamiento integer, valor integer, percentil integer, rango integer, valor_perfil numeric) LANGUAGE sql STABLE AS $$
SELECT * FROM "ElrerioUser"."Grafica_Puntos"($1, $2, 1) $$;
CREATE FUNCTION "ElrerioUser"."GraficaGordonPersona_GetCoordenadas_SP"("ID_IDIOMA" integer, "ID_PERSONA_PROCESO" integer, "ID_EXAMEN_PERSONA" bigint)
RETURNS TABLE(id_var_psicometrica integer, variable varchar, codigo varchar, posicionamiento integer, valor integer, percentil integer, rango integer, valor_perfil numeric) LANGUAGE sql STABLE AS $$
SELECT * FROM "ElrerioUser"."Grafica_Puntos"($2, $3, $1) $$;
CREATE FUNCTION "ElrerioUser"."Grafica_MMPI_SP"("PERSON_PROCESS_ID" integer, "POSICION1" integer, "POSICION2" integer, "ID_EXAMEN_PERSONA" bigint)
RETURNS TABLE(id_var_psicometrica integer, variable varchar, codigo varchar, posicionamiento integer, valor integer, percentil integer, rango integer, valor_perfil numeric) LANGUAGE sql STABLE AS $$
SELECT * FROM "ElrerioUser"."Grafica_Puntos"($1, $4, 1) g WHERE g.posicionamiento BETWEEN $2 AND $3 $$;
-- The Cleaver chart's points: each scored variable by calculation type with its normalised percentile and percentage, and the profile's value.
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_GetCleaverByExamID_SP"("ID_PERSONA_PROCESO" integer, "ID_EXAMEN_PERSONA" bigint)
RETURNS TABLE(id_var_psicometrica integer, codigo varchar, id_tipo_calculo_cleaver integer, percentil_valor double precision, porcentaje_valor double precision, perfil numeric, percentiles double precision) LANGUAGE sql STABLE AS $$
SELECT r.id_var_psicometrica, v.codigo, r.id_tipo_calculo_cleaver, c.percentil_valor, c.porcentaje_valor, d.valor, NULL::double precision
FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "PyxoomUser"."Cleaver_Resultados_Examen" c ON c.id_resultado_examen_persona = r.id_resultado_examen_persona AND c.id_persona_proceso = r.id_persona_proceso
LEFT JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = r.id_perfil AND d.id_var_psicometria = r.id_var_psicometrica
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY r.id_tipo_calculo_cleaver, v.posicionamiento $$;
-- The competencies of a process's chart in one row: ID (how many) and their names (encrypted) in Y1..Y60, which the callers decrypt.
DO $$ BEGIN
EXECUTE format('CREATE FUNCTION "ElrerioUser"."GraficaPersonaCompetencias_GetVarCompetencias_SP"("ID_IDIOMA" integer, "ID_PERSONA_PROCESO" integer) RETURNS TABLE("ID" integer, %s)
  LANGUAGE sql STABLE AS %L', (SELECT string_agg(format('"Y%s" varchar', i), ', ') FROM generate_series(1, 60) i),
  format('SELECT cardinality(a.n), %s FROM (SELECT coalesce(array_agg(c.nombre ORDER BY r.id_var_competencia), ''{}'') n FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" r
    JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = r.id_var_competencia WHERE r.id_persona_proceso = $2) a', (SELECT string_agg(format('a.n[%s]', i), ', ') FROM generate_series(1, 60) i)));
END $$;
CREATE FUNCTION "ElrerioUser"."Cleaver_Resultados_Examen_GetByPersonID_SP"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(id_var_psicometrica integer, variable varchar, codigo varchar, puntos integer, percentil integer, rango integer, percentil_valor double precision, porcentaje_valor double precision) LANGUAGE sql STABLE AS $$
SELECT v.id_var_psicometrica, v.nombre, v.codigo, r.valor, r.percentil, r.rango_persona, c.percentil_valor, c.porcentaje_valor FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r
JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica JOIN "ElrerioUser"."Prueba" p ON p.id_prueba = v.id_prueba AND p.abreviatura = 'P1'
LEFT JOIN "PyxoomUser"."Cleaver_Resultados_Examen" c ON c.id_resultado_examen_persona = r.id_resultado_examen_persona AND c.id_persona_proceso = r.id_persona_proceso
WHERE r.id_persona_proceso = $1 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Usuario_Save_WarningTypes_SP"("USER_ID" integer, "XML_WARNING_TYPES" text) RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Usuario_Tipo_Aviso" WHERE id_usuario = $1;
INSERT INTO "ElrerioUser"."Usuario_Tipo_Aviso" (id_usuario, id_tipo_aviso) SELECT DISTINCT $1, m[1]::integer FROM regexp_matches(coalesce($2, ''), '(\d+)', 'g') m
WHERE EXISTS (SELECT 1 FROM "ElrerioUser"."Tipo_Aviso" t WHERE t.id_tipo_aviso = m[1]::integer) $$;
CREATE FUNCTION "ElrerioUser"."Requisicion_GetGeneralInformationByID_SP"("REQUISITION_ID" integer)
RETURNS TABLE(id_requisicion integer, id_puesto integer, puesto varchar, id_persona_crea integer, nombre_persona_crea varchar, id_tipo_contratacion integer, contratacion varchar, fecha_registro timestamp, fecha_meta timestamp,
  no_recursos integer, sueldo varchar, prestaciones text, requerimientos text, justificacion text, id_estatus integer, estatus varchar) LANGUAGE sql STABLE AS $$
SELECT r.id_requisicion, r.id_puesto, p.nombre, r.id_persona_crea, concat_ws(' ', pe.primer_nombre, pe.apellido_paterno, pe.apellido_materno)::varchar, r.id_tipo_contratacion, tc.contratacion, r.fecha_registro, r.fecha_meta,
  r.no_recursos, r.sueldo, r.prestaciones, r.requerimientos, r.justificacion, f.id_estatus, es.estatus
FROM "ElrerioUser"."Requisicion" r LEFT JOIN "ElrerioUser"."Puesto" p ON p.id_puesto = r.id_puesto LEFT JOIN "ElrerioUser"."Persona" pe ON pe.id_persona = r.id_persona_crea
LEFT JOIN "ElrerioUser"."Tipo_Contratacion" tc ON tc.id_tipo_contratacion = r.id_tipo_contratacion
LEFT JOIN LATERAL (SELECT x.id_estatus FROM "ElrerioUser"."Requisicion_Flujo" x WHERE x.id_requisicion = r.id_requisicion ORDER BY x.fecha_registro DESC, x.id_requisicion_flujo DESC LIMIT 1) f ON true
LEFT JOIN "ElrerioUser"."Estatus_Requisicion" es ON es.id_estatus = f.id_estatus WHERE r.id_requisicion = $1 $$;
CREATE FUNCTION "ElrerioUser"."Requisicion_Comentarios_UpdateComments_SP"("REQUISITION_ID" integer, "PERSON_ID" integer, "COMMENT" text, "IS_UPDATE" boolean)
RETURNS TABLE(id_requisicion_comentario integer, id_persona integer, nombre_persona varchar, comentario text, fecha_registro timestamp) LANGUAGE plpgsql AS $$
BEGIN
  IF $4 AND coalesce($3, '') <> '' THEN
    INSERT INTO "ElrerioUser"."Requisicion_Comentarios" (id_requisicion, id_persona, comentario, fecha_registro) VALUES ($1, $2, $3, now());
  END IF;
  RETURN QUERY SELECT c.id_requisicion_comentario, c.id_persona, concat_ws(' ', p.primer_nombre, p.apellido_paterno, p.apellido_materno)::varchar, c.comentario, c.fecha_registro
  FROM "ElrerioUser"."Requisicion_Comentarios" c LEFT JOIN "ElrerioUser"."Persona" p ON p.id_persona = c.id_persona WHERE c.id_requisicion = $1 ORDER BY c.fecha_registro;
END $$;
-- The corporate company's companies: contract dates (encrypted), users per role "FA:available,contracted|SP:...|CN:..." (encrypted counts),
-- active users; estatus and color are filled in by the caller.
CREATE FUNCTION "ElrerioUser"."Empresa_GetCompanies_SP"("COMPANY_ID" integer, "COMPANY_NAME" varchar, "B_DATE" timestamp, "E_DATE" timestamp, "STRUCTURE_ID" integer)
RETURNS TABLE(id_empresa integer, nombre varchar, fecha_actualizacion timestamp, id_estructura_negocio integer, fecha_inicio varchar, fecha_fin varchar, usuarios text, usuarios_activos integer,
  estatus varchar, color varchar) LANGUAGE sql STABLE AS $$
SELECT e.id_empresa, e.nombre, e.fecha_actualizacion, e.id_estructura_negocio, c.fecha_inicio, c.fecha_vencimiento,
  (SELECT string_agg(r.codigo || ':' || cu.usuarios_disponibles || ',' || cu.usuarios_contratados, '|' ORDER BY array_position(ARRAY['FA', 'SP', 'CN'], r.codigo::text))
    FROM "ElrerioUser"."Contratos_Usuarios" cu JOIN "ElrerioUser"."Rol" r ON r.id_rol = cu.id_rol WHERE cu.id_contrato = c.id_contrato AND r.codigo IN ('FA', 'SP', 'CN')),
  (SELECT count(*)::integer FROM "ElrerioUser"."Usuario" u WHERE u.id_empresa = e.id_empresa AND u.bit_activo), NULL::varchar, NULL::varchar
FROM "ElrerioUser"."Empresa" e LEFT JOIN LATERAL (SELECT * FROM "ElrerioUser"."Contratos" x WHERE x.id_empresa = e.id_empresa ORDER BY x.id_contrato DESC LIMIT 1) c ON true
WHERE (e.id_empresa = $1 OR e.id_empresa IN (SELECT ce.id_empresa FROM "ElrerioUser"."Corporativo_Empresa" ce JOIN "ElrerioUser"."Corporativo" co ON co.id_corporativo = ce.id_corporativo
    WHERE co.id_empresa = $1)) AND ($2 IS NULL OR e.nombre ILIKE '%' || $2 || '%') AND ($3 IS NULL OR e.fecha_actualizacion >= $3) AND ($4 IS NULL OR e.fecha_actualizacion < $4 + interval '1 day')
  AND ($5 IS NULL OR e.id_estructura_negocio = $5) ORDER BY e.nombre $$;
-- A company's users with their role and contract counts; ubicacion: the sign-in address of its corporate company's mail configuration
-- (encrypted); correo_administrador: the e-mail of the PERSON_ID person.
CREATE FUNCTION "ElrerioUser"."Empresa_GetUsers_SP"("COMPANY_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_empresa integer, id_persona integer, login varchar, password varchar, codigo varchar, ubicacion varchar, usuarios_contratados text, usuarios_disponibles text, id_usuario integer,
  correo_administrador varchar) LANGUAGE sql STABLE AS $$
SELECT u.id_empresa, u.id_persona, u.login, u.password, r.codigo, cc.ubicacion, cu.usuarios_contratados, cu.usuarios_disponibles, u.id_usuario,
  (SELECT a.correo_electronico FROM "ElrerioUser"."Persona" a WHERE a.id_persona = $2) FROM "ElrerioUser"."Usuario" u
JOIN "ElrerioUser"."Usuario_Roles" ur ON ur.id_usuario = u.id_usuario JOIN "ElrerioUser"."Rol" r ON r.id_rol = ur.id_rol
LEFT JOIN "ElrerioUser"."Contratos" c ON c.id_empresa = u.id_empresa LEFT JOIN "ElrerioUser"."Contratos_Usuarios" cu ON cu.id_contrato = c.id_contrato AND cu.id_rol = r.id_rol
LEFT JOIN "ElrerioUser"."Corporativo_Empresa" ce ON ce.id_empresa = u.id_empresa LEFT JOIN "ElrerioUser"."Corporativo" co ON co.id_corporativo = ce.id_corporativo
LEFT JOIN "ElrerioUser"."Configuracion_Correo" cc ON cc.id_empresa = co.id_empresa
WHERE u.id_empresa = $1 ORDER BY u.id_usuario $$;
CREATE FUNCTION "ElrerioUser"."Empresa_Off_Company"("COMPANY_ID" integer, "ACTIVE" boolean) RETURNS void LANGUAGE sql AS $$
UPDATE "ElrerioUser"."Usuario" SET bit_activo = $2, fecha_actualizacion = now() WHERE id_empresa = $1 $$;
CREATE FUNCTION "ElrerioUser"."Accion_Empresa_GetCompanyActions_SP"() RETURNS TABLE(id_empresa integer, id_accion_empresa integer, nombre_accion varchar, descripcion varchar, bit_activo boolean, codigo varchar, usuarios_contratados text, usuarios_disponibles text, descripcion_accion varchar)
LANGUAGE sql STABLE AS $$
SELECT ea.id_empresa, a.id_accion_empresa, a.nombre_accion, a.descripcion, ea.bit_activo, r.codigo, cu.usuarios_contratados, cu.usuarios_disponibles, a.descripcion FROM "ElrerioUser"."Empresa_Accion_Empresa" ea
JOIN "ElrerioUser"."Accion_Empresa" a ON a.id_accion_empresa = ea.id_accion_empresa LEFT JOIN "ElrerioUser"."Contratos" c ON c.id_empresa = ea.id_empresa
LEFT JOIN "ElrerioUser"."Contratos_Usuarios" cu ON cu.id_contrato = c.id_contrato LEFT JOIN "ElrerioUser"."Rol" r ON r.id_rol = cu.id_rol ORDER BY ea.id_empresa, a.id_accion_empresa $$;

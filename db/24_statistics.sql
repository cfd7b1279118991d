-- Corporate companies, the competency statistical report (cover, filters, averages, frequency distribution), the user's temporary
-- tables of the comparative and group competency reports (and their Excel exports), the comparative test scoring, the special
-- psychometric/competency export, the JSON psychometric report and the massive person load.
CREATE FUNCTION "ElrerioUser"."Empresa_AddCompanyForCorp_SP"("CORP_COMPANY_ID" integer, "COMPANY_NAME" varchar, "CONTRACT_REGISTER_DATE" varchar, "CONTRACT_BEGIN_DATE" varchar,
  "CONTRACT_END_DATE" varchar, "AVAILABLE_FA_USERS" varchar, "STRUCTURE_ID" integer, "USERNAME_ADMIN" varchar, "PASSWORD_ADMIN" varchar, "CONTACT_NAME" varchar,
  "CONTACT_MIDDLE_NAME" varchar, "CONTACT_LAST_NAME" varchar, "CONTACT_S_LAST_NAME" varchar, "CONTACT_EMAIL" varchar, "WITH_IPM" boolean, "SA_LOG" varchar,
  "NEXT_PROFILE_DATE" varchar, "UNDEFINED_PERIOD" boolean, "FA_USERS" varchar, "SP_USERS" varchar, "CN_USERS" varchar, "FechaNacimiento" varchar)
RETURNS TABLE(id_empresa integer, id_persona integer, id_usuario integer) LANGUAGE plpgsql AS $$
DECLARE v_emp integer; v_con integer; v_per integer; v_usr integer; v_corp integer;
BEGIN
  INSERT INTO "ElrerioUser"."Empresa" (nombre, fecha_actualizacion, id_texto_inicio_instrucciones, id_estructura_negocio) VALUES ($2, now(), '', $7) RETURNING "Empresa".id_empresa INTO v_emp;
  INSERT INTO "ElrerioUser"."Contratos" (id_tipo_licencia, id_empresa, nombre_vendedor, email_vendedor, telefono_vendedor, primer_nombre_contacto, segundo_nombre_contacto, apellido_paterno_contacto,
    apellido_materno_contacto, email_contacto, telefono_contacto, fecha_registro, fecha_inicio, fecha_vencimiento, fecha_vencimiento_temporal, bit_cancelado)
  VALUES (1, v_emp, coalesce($16, ''), '', '', $10, $11, $12, $13, $14, '', $3, $4, $5, $5, false) RETURNING "Contratos".id_contrato INTO v_con;
  INSERT INTO "ElrerioUser"."Contratos_Usuarios" (id_contrato, id_rol, usuarios_contratados, usuarios_disponibles, usuarios_totales)
  SELECT v_con, (SELECT min(r.id_rol) FROM "ElrerioUser"."Rol" r WHERE r.codigo = x.c), x.t, x.a, x.t FROM (VALUES ('FA', $19, $6), ('SP', $20, $20), ('CN', $21, $21)) x(c, t, a);
  INSERT INTO "ElrerioUser"."Persona" (primer_nombre, segundo_nombre, apellido_paterno, apellido_materno, correo_electronico, fecha_registro, bit_candidato, id_empresa, "bit_RH",
    bit_reporte_normalizacion, bit_all, recurso_clave, fecha_nacimiento, eliminado)
  VALUES ($10, $11, $12, $13, $14, now(), false, v_emp, true, false, true, false, $22, false) RETURNING "Persona".id_persona INTO v_per;
  INSERT INTO "ElrerioUser"."Usuario" (id_persona, id_empresa, login, password, bit_activo, fecha_actualizacion, todas_empresas)
  VALUES (v_per, v_emp, $8, $9, true, now(), false) RETURNING "Usuario".id_usuario INTO v_usr;
  INSERT INTO "ElrerioUser"."Usuario_Roles" (id_usuario, id_rol) SELECT v_usr, min(r.id_rol) FROM "ElrerioUser"."Rol" r WHERE r.codigo = 'FA';
  SELECT c.id_corporativo INTO v_corp FROM "ElrerioUser"."Corporativo" c WHERE c.id_empresa = $1;
  IF v_corp IS NULL THEN
    INSERT INTO "ElrerioUser"."Corporativo" (id_empresa, nombre_corporativo, fecha_registro) SELECT $1, coalesce(e.nombre, ''), now() FROM "ElrerioUser"."Empresa" e WHERE e.id_empresa = $1
    RETURNING "Corporativo".id_corporativo INTO v_corp;
  END IF;
  INSERT INTO "ElrerioUser"."Corporativo_Empresa" (id_corporativo, id_empresa, fecha_registro) VALUES (v_corp, v_emp, now());
  RETURN QUERY SELECT v_emp, v_per, v_usr;
END $$;
-- The user counts of a company's contract per role (FA, SP, CN): contracted and available, as the caller encrypted them.
CREATE FUNCTION "ElrerioUser"."Contratos_UpdateCorpContract_SP"("COMPANY_ID" integer, "FA_USERS" varchar, "A_FA_USERS" varchar, "SP_USERS" varchar, "A_SP_USERS" varchar,
  "CN_USERS" varchar, "A_CN_USERS" varchar) RETURNS void LANGUAGE sql AS $$
UPDATE "ElrerioUser"."Contratos_Usuarios" cu SET usuarios_contratados = x.t, usuarios_totales = x.t, usuarios_disponibles = x.a
FROM "ElrerioUser"."Contratos" c, "ElrerioUser"."Rol" r, (VALUES ('FA', $2, $3), ('SP', $4, $5), ('CN', $6, $7)) x(c, t, a)
WHERE c.id_empresa = $1 AND cu.id_contrato = c.id_contrato AND r.id_rol = cu.id_rol AND r.codigo = x.c $$;
CREATE FUNCTION "ElrerioUser"."Accion_Empresa_SaveCompanyActions_SP"("COMPANY_ID" integer, "UNDEFINED_PERIOD" boolean, "BEGIN_DATE" varchar, "END_DATE" varchar, "STRUCTURE_ID" integer,
  "FA_USERS" varchar, "A_FA_USERS" varchar, "SP_USERS" varchar, "A_SP_USERS" varchar, "CN_USERS" varchar, "A_CN_USERS" varchar) RETURNS void LANGUAGE sql AS $$
UPDATE "ElrerioUser"."Contratos" SET fecha_inicio = coalesce($3, fecha_inicio), fecha_vencimiento = coalesce($4, fecha_vencimiento), fecha_vencimiento_temporal = coalesce($4, fecha_vencimiento_temporal)
WHERE id_empresa = $1;
UPDATE "ElrerioUser"."Empresa" SET id_estructura_negocio = $5, fecha_actualizacion = now() WHERE id_empresa = $1;
SELECT "ElrerioUser"."Contratos_UpdateCorpContract_SP"($1, $6, $7, $8, $9, $10, $11) $$;

-- The person processes that the statistical report's filters choose (PERSON_ID: the processes of the vacancies the person is
-- responsible for or recruits; yield: the competency yield).
CREATE FUNCTION "ElrerioUser"."fnEstadistico_Procesos"(vac integer, vst integer, pst integer, elem integer, niv integer, ini timestamp, fin timestamp, rini numeric, rfin numeric,
  emp integer, evt integer, per integer, pue integer, nom varchar, car integer, uni integer) RETURNS SETOF integer LANGUAGE sql STABLE AS $$
SELECT pp.id_persona_proceso FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, v.id_puesto) LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = pp.id_persona_proceso
WHERE ($10 IS NULL OR v.id_empresa = $10) AND ($1 IS NULL OR pp.id_vacante = $1) AND ($2 IS NULL OR v.id_estatus = $2) AND ($3 IS NULL OR pp.id_estatus_persona = $3)
  AND ($4 IS NULL OR pu.id_elemento_ua = $4) AND ($5 IS NULL OR pu.id_nivel_organizacional = $5) AND ($6 IS NULL OR pp.fecha_registro >= $6) AND ($7 IS NULL OR pp.fecha_registro < $7 + interval '1 day')
  AND ($8 IS NULL OR ic.rendimiento >= $8) AND ($9 IS NULL OR ic.rendimiento <= $9) AND ($11 IS NULL OR pp.id_vacante = $11) AND ($12 IS NULL OR v.id_responsable = $12 OR pp.id_reclutador = $12)
  AND ($13 IS NULL OR pu.id_puesto = $13) AND (coalesce($14, '') = '' OR concat_ws(' ', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno) ILIKE '%' || $14 || '%')
  AND ($15 IS NULL OR p.carrera = $15::text) AND ($16 IS NULL OR p.id_universidad = $16) AND NOT coalesce(p.eliminado, false) $$;
-- Per competency over the chosen processes: average, mode, standard deviation and the counts of results in each half-point step.
CREATE FUNCTION "ElrerioUser"."fnEstadistico_Competencias"(pps integer[], emp integer)
RETURNS TABLE(orden integer, id_var_competencia integer, code varchar, nombre varchar, perfil varchar, promedio numeric, moda varchar, dstd numeric, clave boolean, bit_central boolean,
  "C1" integer, "C1_5" integer, "C2" integer, "C2_5" integer, "C3" integer, "C3_5" integer, "C4" integer, "C4_5" integer, "C5" integer) LANGUAGE sql STABLE AS $$
SELECT (row_number() OVER (ORDER BY c.id_var_competencia))::integer, c.id_var_competencia, c.code, c.nombre, max(r.rango_perfil)::varchar, round(avg(r.valor), 2),
  (mode() WITHIN GROUP (ORDER BY r.valor))::varchar, round(coalesce(stddev_samp(r.valor), 0), 2), bool_or(r.clave),
  EXISTS (SELECT 1 FROM "ElrerioUser"."Modelo_Competencias" mc JOIN "ElrerioUser"."Modelo" m ON m.id_modelo = mc.id_modelo WHERE m.id_empresa = $2 AND mc.id_var_competencia = c.id_var_competencia AND mc.bit_central),
  count(*) FILTER (WHERE round(r.valor * 2) <= 2)::integer, count(*) FILTER (WHERE round(r.valor * 2) = 3)::integer, count(*) FILTER (WHERE round(r.valor * 2) = 4)::integer,
  count(*) FILTER (WHERE round(r.valor * 2) = 5)::integer, count(*) FILTER (WHERE round(r.valor * 2) = 6)::integer, count(*) FILTER (WHERE round(r.valor * 2) = 7)::integer,
  count(*) FILTER (WHERE round(r.valor * 2) = 8)::integer, count(*) FILTER (WHERE round(r.valor * 2) = 9)::integer, count(*) FILTER (WHERE round(r.valor * 2) >= 10)::integer
FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" r JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = r.id_var_competencia
WHERE r.id_persona_proceso = ANY($1) GROUP BY c.id_var_competencia, c.code, c.nombre $$;
CREATE FUNCTION "ElrerioUser"."Reporte_GetPortadaInfo_Estadistico_SP"("VACANCY_ID" integer DEFAULT NULL, "VACANCY_STATUS_ID" integer DEFAULT NULL, "PROCESS_PERSON_STATUS_ID" integer DEFAULT NULL, "ADMINISTRATIVE_ELEMENT_ID" integer DEFAULT NULL,
  "ORGANIZATIONAL_LEVEL_ID" integer DEFAULT NULL, "BEGIN_EVALUATION_DATE" timestamp DEFAULT NULL, "END_EVALUATION_DATE" timestamp DEFAULT NULL, "BEGIN_YIELD_RANGE" numeric DEFAULT NULL, "END_YIELD_RANGE" numeric DEFAULT NULL, "COMPANY_ID" integer DEFAULT NULL,
  "EVENT_ID" integer DEFAULT NULL, "PERSON_ID" integer DEFAULT NULL, "JOB_POSITION_ID" integer DEFAULT NULL, "PERSON_NAME" varchar DEFAULT NULL, "CARRER_ID" integer DEFAULT NULL, "UNIVERSITY_ID" integer DEFAULT NULL, "ALIAS" varchar DEFAULT NULL)
RETURNS TABLE(nombre varchar, logo bytea, muestra integer, prom_rendimiento numeric) LANGUAGE sql STABLE AS $$
SELECT coalesce(nullif($17, ''), e.nombre)::varchar, e.logo, count(ic.id_persona_proceso)::integer, round(coalesce(avg(ic.rendimiento), 0), 2)
FROM "ElrerioUser"."Empresa" e LEFT JOIN "ElrerioUser"."fnEstadistico_Procesos"($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16) f(id) ON true
LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = f.id WHERE e.id_empresa = $10 GROUP BY e.nombre, e.logo $$;
-- The filters chosen, as label and value (categoria 1: the vacancy and job filters; 2: the others).
CREATE FUNCTION "ElrerioUser"."Reporte_Filtros_EstadisticoCompetencias_Get_SP"("EVENT_ID" integer DEFAULT NULL, "VACANCY_ID" integer DEFAULT NULL, "VACANCY_STATUS_ID" integer DEFAULT NULL, "PROCESS_PERSON_STATUS_ID" integer DEFAULT NULL,
  "ADMINISTRATIVE_ELEMENT_ID" integer DEFAULT NULL, "ORGANIZATIONAL_LEVEL_ID" integer DEFAULT NULL, "BEGIN_EVALUATION_DATE" varchar DEFAULT NULL, "END_EVALUATION_DATE" varchar DEFAULT NULL, "BEGIN_YIELD_RANGE" numeric DEFAULT NULL, "END_YIELD_RANGE" numeric DEFAULT NULL,
  "COMPANY_ID" integer DEFAULT NULL, "JOB_POSITION_ID" integer DEFAULT NULL, "PERSON_NAME" varchar DEFAULT NULL, "CARRER_ID" integer DEFAULT NULL, "UNIVERSITY_ID" integer DEFAULT NULL, "ID_IDIOMA" integer DEFAULT NULL)
RETURNS TABLE(nombre varchar, valor varchar, categoria integer) LANGUAGE sql STABLE AS $$
SELECT x.n::varchar, x.v::varchar, x.c FROM (VALUES
  ('Vacante', (SELECT coalesce(v.observacion, p.nombre) FROM "ElrerioUser"."Vacante" v LEFT JOIN "ElrerioUser"."Puesto" p ON p.id_puesto = v.id_puesto WHERE v.id_vacante = coalesce($2, $1)), 1),
  ('Estatus de la vacante', (SELECT s.estatus FROM "ElrerioUser"."Estatus_Vacante" s WHERE s.id_estatus = $3), 1),
  ('Estatus del candidato', (SELECT s.estatus FROM "ElrerioUser"."Estatus_Persona" s WHERE s.id_estatus = $4), 1),
  ('Elemento administrativo', (SELECT e.nombre FROM "ElrerioUser"."Elemento_Unidad_Administrativa" e WHERE e.id_elemento_ua = $5), 1),
  ('Nivel organizacional', (SELECT n.nombre FROM "ElrerioUser"."Nivel_Organizacional" n WHERE n.id_nivel_organizacional = $6), 1),
  ('Puesto', (SELECT p.nombre FROM "ElrerioUser"."Puesto" p WHERE p.id_puesto = $12), 1),
  ('Fecha de evaluación', nullif(concat_ws(' - ', nullif($7, ''), nullif($8, '')), ''), 2),
  ('Rango de rendimiento', nullif(concat_ws(' - ', $9, $10), ''), 2),
  ('Nombre', nullif($13, ''), 2),
  ('Carrera', (SELECT c.descripcion FROM "ElrerioUser"."Carreras" c WHERE c.id_carrera = $14), 2),
  ('Universidad', (SELECT u.nombre_universidad FROM "ElrerioUser"."Universidades" u WHERE u.id_universidad = $15), 2)) x(n, v, c)
WHERE x.v IS NOT NULL $$;
CREATE FUNCTION "ElrerioUser"."Filtros_EstadisticoCompetencias_SP"("VACANCY_ID" integer DEFAULT NULL, "VACANCY_STATUS_ID" integer DEFAULT NULL, "PROCESS_PERSON_STATUS_ID" integer DEFAULT NULL, "ADMINISTRATIVE_ELEMENT_ID" integer DEFAULT NULL,
  "ORGANIZATIONAL_LEVEL_ID" integer DEFAULT NULL, "BEGIN_EVALUATION_DATE" timestamp DEFAULT NULL, "END_EVALUATION_DATE" timestamp DEFAULT NULL, "BEGIN_YIELD_RANGE" numeric DEFAULT NULL, "END_YIELD_RANGE" numeric DEFAULT NULL)
RETURNS TABLE(nombre varchar, valor varchar) LANGUAGE sql STABLE AS $$
SELECT f.nombre, f.valor FROM "ElrerioUser"."Reporte_Filtros_EstadisticoCompetencias_Get_SP"(NULL, $1, $2, $3, $4, $5, $6::date::varchar, $7::date::varchar, $8, $9, NULL, NULL, NULL, NULL, NULL, NULL) f $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Estadistico_Promedios_Get_SP"("VACANCY_ID" integer DEFAULT NULL, "VACANCY_STATUS_ID" integer DEFAULT NULL, "PROCESS_PERSON_STATUS_ID" integer DEFAULT NULL, "ADMINISTRATIVE_ELEMENT_ID" integer DEFAULT NULL,
  "ORGANIZATIONAL_LEVEL_ID" integer DEFAULT NULL, "BEGIN_EVALUATION_DATE" timestamp DEFAULT NULL, "END_EVALUATION_DATE" timestamp DEFAULT NULL, "BEGIN_YIELD_RANGE" numeric DEFAULT NULL, "END_YIELD_RANGE" numeric DEFAULT NULL, "COMPANY_ID" integer DEFAULT NULL,
  "PERSON_ID" integer DEFAULT NULL, "EVENT_ID" integer DEFAULT NULL, "JOB_POSITION_ID" integer DEFAULT NULL, "PERSON_NAME" varchar DEFAULT NULL, "CARRER_ID" integer DEFAULT NULL, "UNIVERSITY_ID" integer DEFAULT NULL, "ID_IDIOMA" integer DEFAULT NULL)
RETURNS TABLE(orden integer, id_var_competencia integer, code varchar, nombre varchar, promedio numeric, moda varchar, dstd numeric, bit_central boolean, perfil varchar, clave boolean) LANGUAGE sql STABLE AS $$
SELECT s.orden, s.id_var_competencia, s.code, s.nombre, s.promedio, s.moda, s.dstd, s.bit_central, s.perfil, nullif(s.clave, false)
FROM "ElrerioUser"."fnEstadistico_Competencias"(ARRAY(SELECT "ElrerioUser"."fnEstadistico_Procesos"($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $12, $11, $13, $14, $15, $16)), $10) s ORDER BY s.orden $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Estadistico_DistFrec_SP"("VACANCY_ID" integer DEFAULT NULL, "VACANCY_STATUS_ID" integer DEFAULT NULL, "PROCESS_PERSON_STATUS_ID" integer DEFAULT NULL, "ADMINISTRATIVE_ELEMENT_ID" integer DEFAULT NULL,
  "ORGANIZATIONAL_LEVEL_ID" integer DEFAULT NULL, "BEGIN_EVALUATION_DATE" timestamp DEFAULT NULL, "END_EVALUATION_DATE" timestamp DEFAULT NULL, "BEGIN_YIELD_RANGE" numeric DEFAULT NULL, "END_YIELD_RANGE" numeric DEFAULT NULL, "COMPANY_ID" integer DEFAULT NULL,
  "PERSON_ID" integer DEFAULT NULL, "EVENT_ID" integer DEFAULT NULL, "JOB_POSITION_ID" integer DEFAULT NULL, "PERSON_NAME" varchar DEFAULT NULL, "CARRER_ID" integer DEFAULT NULL, "UNIVERSITY_ID" integer DEFAULT NULL, "ID_IDIOMA" integer DEFAULT NULL)
RETURNS TABLE(consecutivo integer, code varchar, nombre varchar, "C1" integer, "C1_5" integer, "C2" integer, "C2_5" integer, "C3" integer, "C3_5" integer, "C4" integer, "C4_5" integer, "C5" integer,
  "bDesencriptar" boolean) LANGUAGE sql STABLE AS $$
SELECT s.orden, s.code, s.nombre, s."C1", s."C1_5", s."C2", s."C2_5", s."C3", s."C3_5", s."C4", s."C4_5", s."C5", true
FROM "ElrerioUser"."fnEstadistico_Competencias"(ARRAY(SELECT "ElrerioUser"."fnEstadistico_Procesos"($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $12, $11, $13, $14, $15, $16)), $10) s ORDER BY s.orden $$;
-- The Helper's statistical report over the given processes (ptPersonaProceso: the table-valued parameter as jsonb, one object {"id": n}
-- per row): three result sets as cursors, the cover (nombre, muestra, promedio), the averages per competency and the frequency distribution.
CREATE SCHEMA IF NOT EXISTS "Pyxoom";
CREATE FUNCTION "Pyxoom"."ReporteEstadisticoGet"("ptPersonaProceso" jsonb, "piIdEmpresa" integer, "piIdIdioma" integer, "piIdPersona" integer) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE c1 refcursor := 'portada'; c2 refcursor := 'grafica'; c3 refcursor := 'frecuencias'; ids integer[] := ARRAY(SELECT (e->>'id')::integer FROM jsonb_array_elements($1) e);
BEGIN
  OPEN c1 FOR SELECT e.nombre, count(ic.id_persona_proceso)::integer AS muestra, round(coalesce(avg(ic.rendimiento), 0), 2) AS promedio FROM "ElrerioUser"."Empresa" e
    LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = ANY(ids) WHERE e.id_empresa = $2 GROUP BY e.nombre;
  OPEN c2 FOR SELECT s.orden, s.code, s.nombre, s.perfil, s.promedio, s.moda, s.dstd, s.clave, s.bit_central FROM "ElrerioUser"."fnEstadistico_Competencias"(ids, $2) s ORDER BY s.orden;
  OPEN c3 FOR SELECT s.orden AS consecutivo, s.code, s.nombre, s."C1", s."C1_5", s."C2", s."C2_5", s."C3", s."C3_5", s."C4", s."C4_5", s."C5", true AS "bDesencriptar"
    FROM "ElrerioUser"."fnEstadistico_Competencias"(ids, $2) s ORDER BY s.orden;
  RETURN NEXT c1; RETURN NEXT c2; RETURN NEXT c3;
END $$;
-- Whether every given process has solid competency results.
CREATE FUNCTION "Pyxoom"."ReporteEstadisticoSolidValid"("ptPersonaProceso" jsonb, "piIdEmpresa" integer, "piIdPersona" integer) RETURNS TABLE(valido boolean) LANGUAGE sql STABLE AS $$
SELECT count(*) > 0 AND bool_and(coalesce(ic.solidez, 'NO') = 'SI') FROM jsonb_array_elements($1) u LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = (u->>'id')::integer $$;

-- The processes of a comparative/group report for a user: the process list ("1,2,3") paired by position with the job list (each
-- process's own job where the job list is shorter); each pair's profile is the job's. An empty entry (the search page sends "1," per
-- process) matches no process.
CREATE FUNCTION "ElrerioUser"."fnProcesosPuestos"(procesos varchar, puestos varchar) RETURNS TABLE(id_persona_proceso integer, id_perfil integer, orden bigint) LANGUAGE sql STABLE AS $$
SELECT nullif(trim(p.id), '')::integer, pu.id_perfil, p.o FROM unnest(string_to_array(nullif($1, ''), ',')) WITH ORDINALITY p(id, o)
LEFT JOIN unnest(string_to_array(nullif($2, ''), ',')) WITH ORDINALITY j(id, o) ON j.o = p.o
JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = nullif(trim(p.id), '')::integer
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(nullif(trim(j.id), '')::integer, pp.id_puesto) $$;
CREATE FUNCTION "ElrerioUser"."Temporal_Resultados_GetData_SP"("UsuarioId" integer, "EsComparativo" boolean, "ListaProcesos" varchar, "ListaPuestos" varchar, "EmpresaId" integer,
  "pEncryptionKeyCode" varchar DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM "ElrerioUser"."Temporal_Procesos_sin_Resultados" WHERE id_usuario = $1;
  DELETE FROM "ElrerioUser"."Temporal_Indicadores_Competencias" WHERE id_usuario = $1;
  INSERT INTO "ElrerioUser"."Temporal_Procesos_sin_Resultados" (id_usuario, id_persona_proceso, id_perfil) SELECT $1, f.id_persona_proceso, f.id_perfil FROM "ElrerioUser"."fnProcesosPuestos"($3, $4) f ORDER BY f.orden;
  IF NOT coalesce($2, false) THEN
    INSERT INTO "ElrerioUser"."Temporal_Resultado_Competencia_Persona" (id_usuario, id_persona_proceso, id_var_competencia, clave, valor, rango_perfil, id_vacante, id_perfil, rendimiento)
    SELECT $1, r.id_persona_proceso, r.id_var_competencia, coalesce(r.clave, false), r.valor, coalesce(r.rango_perfil, 0), r.id_vacante, f.id_perfil, r.rendimiento
    FROM "PyxoomUser"."Resultado_Competencia_Persona_Proceso" r JOIN "ElrerioUser"."fnProcesosPuestos"($3, $4) f ON f.id_persona_proceso = r.id_persona_proceso;
    INSERT INTO "ElrerioUser"."Temporal_Indicadores_Competencias" (id_usuario, id_persona_proceso, rendimiento, rgb, excedente, color, clasificacion, id_color, fecha_actualizacion, id_perfil, solidez)
    SELECT $1, i.id_persona_proceso, i.rendimiento, i.rgb, i.excedente, i.color, i.clasificacion, i.id_color, now(), f.id_perfil, i.solidez
    FROM "ElrerioUser"."Indicadores_Competencias" i JOIN "ElrerioUser"."fnProcesosPuestos"($3, $4) f ON f.id_persona_proceso = i.id_persona_proceso;
  END IF;
END $$;
-- A process's competency results against another profile, for a user's comparative report: one process with its configuration and
-- level (ProcesoId...), or the lists of processes and jobs.
CREATE FUNCTION "ElrerioUser"."Temporal_Resultado_Competencia_Persona_Save_SP"("ProcesoId" integer DEFAULT NULL, "UsuarioId" integer DEFAULT NULL, "PerfilId" integer DEFAULT NULL,
  "ConfigCompId" integer DEFAULT NULL, "EmpresaId" integer DEFAULT NULL, "NivelId" integer DEFAULT NULL, "ListaProcesos" varchar DEFAULT NULL, "ListaPuestos" varchar DEFAULT NULL)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
  IF $1 IS NOT NULL THEN
    DELETE FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" WHERE id_usuario = $2 AND id_persona_proceso = $1 AND id_perfil IS NOT DISTINCT FROM $3;
    INSERT INTO "ElrerioUser"."Temporal_Resultado_Competencia_Persona" (id_usuario, id_persona_proceso, id_var_competencia, clave, valor, rango_perfil, id_vacante, id_perfil, rendimiento)
    SELECT $2, $1, a.id_var_competencia, coalesce(d.clave, false), max(a."Resultado_Comp"), coalesce(d.valor, 0), pp.id_vacante, $3,
      CASE WHEN coalesce(d.valor, 0) > 0 THEN least(max(a."Resultado_Comp") / d.valor, 1) * 100 ELSE 100 END
    FROM "ElrerioUser"."Resultado_Arbol_Competencias_SP"($1, $4, $5, $6) a JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = $1
    LEFT JOIN "ElrerioUser"."Detalle_Competencias" d ON d.id_perfil = $3 AND d.id_var_competencia = a.id_var_competencia GROUP BY a.id_var_competencia, d.clave, d.valor, pp.id_vacante;
  ELSE
    DELETE FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" WHERE id_usuario = $2;
    INSERT INTO "ElrerioUser"."Temporal_Resultado_Competencia_Persona" (id_usuario, id_persona_proceso, id_var_competencia, clave, valor, rango_perfil, id_vacante, id_perfil, rendimiento)
    SELECT $2, r.id_persona_proceso, r.id_var_competencia, coalesce(d.clave, false), r.valor, coalesce(d.valor, 0), r.id_vacante, f.id_perfil,
      CASE WHEN coalesce(d.valor, 0) > 0 THEN least(r.valor / d.valor, 1) * 100 ELSE 100 END
    FROM "ElrerioUser"."fnProcesosPuestos"($7, $8) f JOIN "PyxoomUser"."Resultado_Competencia_Persona_Proceso" r ON r.id_persona_proceso = f.id_persona_proceso
    LEFT JOIN "ElrerioUser"."Detalle_Competencias" d ON d.id_perfil = f.id_perfil AND d.id_var_competencia = r.id_var_competencia;
  END IF;
  GET DIAGNOSTICS n = ROW_COUNT;
  RETURN n;
END $$;
-- The yield, colour and solidity of each process of the user's temporary competency results.
CREATE FUNCTION "ElrerioUser"."Temporal_Indicadores_Competencia_Persona_Save_SP"("UsuarioId" integer, "ListaProcesos" varchar, "ListaPuestos" varchar, "EmpresaId" integer) RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Temporal_Indicadores_Competencias" WHERE id_usuario = $1;
INSERT INTO "ElrerioUser"."Temporal_Indicadores_Competencias" (id_usuario, id_persona_proceso, rendimiento, rgb, excedente, color, clasificacion, id_color, fecha_actualizacion, id_perfil, solidez)
SELECT $1, t.id_persona_proceso, round(t.rend, 2), coalesce(c.rgb, ''), 0, coalesce(c.color, ''), coalesce(c.clasificacion, ''), c.id_color, now(), t.id_perfil, CASE WHEN t.solido THEN 'SI' ELSE 'NO' END
FROM (SELECT r.id_persona_proceso, r.id_perfil, avg(r.rendimiento) rend, NOT bool_or(r.clave AND r.rendimiento < 100) solido, max(pu.id_nivel_organizacional) niv
  FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" r JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = r.id_persona_proceso
  LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto WHERE r.id_usuario = $1 GROUP BY r.id_persona_proceso, r.id_perfil) t
LEFT JOIN LATERAL "ElrerioUser"."Color_Rendimiento"($4, t.niv, t.rend, false) c ON true $$;
-- A test's results (TMN, GDN, BTA) against the compared profile, into the user's temporary results with the job's equivalent baremo.
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveTMN_Comparativo_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "BAREMO_EQ_ID" integer, "USER_ID" integer, "PROFILE_ID" integer)
RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Temporal_Resultado_examen_persona" WHERE id_usuario = $4 AND id_examen_persona = $1 AND id_perfil IS NOT DISTINCT FROM $5;
INSERT INTO "ElrerioUser"."Temporal_Resultado_examen_persona" (id_usuario, id_resultado_examen_persona, id_examen_persona, id_var_psicometrica, valor, rango_persona, valor_tope, clave, percentil, id_perfil,
  id_tipo_calculo_cleaver, rango_perfil, tope, preguntas_contestadas, aciertos, id_nivel_organizacional, id_baremo, id_vacante, aciertos_totales, id_tipo_calculo_lifo, id_persona_proceso, id_cuestionario)
SELECT $4, r.id_resultado_examen_persona, r.id_examen_persona, r.id_var_psicometrica, r.valor, r.rango_persona, r.valor_tope, d.clave, r.percentil, $5, r.id_tipo_calculo_cleaver, d.valor, r.tope,
  r.preguntas_contestadas, r.aciertos, r.id_nivel_organizacional, $3, r.id_vacante, r.aciertos_totales, r.id_tipo_calculo_lifo, r.id_persona_proceso, e.id_cuestionario
FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = r.id_examen_persona
LEFT JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = $5 AND d.id_var_psicometria = r.id_var_psicometrica WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2 $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveGDN_Comparativo_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "BAREMO_EQ_ID" integer, "USER_ID" integer, "PROFILE_ID" integer)
RETURNS void LANGUAGE sql AS $$ SELECT "ElrerioUser"."Resultado_Examen_Persona_SaveTMN_Comparativo_SP"($1, $2, $3, $4, $5) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveBTA_Comparativo_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "BAREMO_EQ_ID" integer, "USER_ID" integer, "PROFILE_ID" integer,
  "BIRTHDATE" varchar) RETURNS void LANGUAGE sql AS $$ SELECT "ElrerioUser"."Resultado_Examen_Persona_SaveTMN_Comparativo_SP"($1, $2, $3, $4, $5) $$;
-- The competencies of the user's group report (code: the id, which names the result columns c<code> and rn<code>), with the
-- compared profile's value.
CREATE FUNCTION "ElrerioUser"."Reporte_Competencias_Excel_Get_SP"("USER_ID" integer, "COMPANY_ID" integer, "PROFILE_ID" integer DEFAULT NULL)
RETURNS TABLE(id_var_competencia integer, code varchar, nombre varchar, bit_central boolean, valor numeric, clave boolean) LANGUAGE sql STABLE AS $$
SELECT c.id_var_competencia, c.id_var_competencia::varchar, c.nombre, EXISTS (SELECT 1 FROM "ElrerioUser"."Modelo_Competencias" mc JOIN "ElrerioUser"."Modelo" m ON m.id_modelo = mc.id_modelo
    WHERE m.id_empresa = $2 AND mc.id_var_competencia = c.id_var_competencia AND mc.bit_central), max(r.rango_perfil), coalesce(bool_or(r.clave), false)
FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" r JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = r.id_var_competencia
WHERE r.id_usuario = $1 AND ($3 IS NULL OR r.id_perfil = $3) GROUP BY c.id_var_competencia, c.nombre ORDER BY c.id_var_competencia $$;
-- The rows of the group reports, one per process: the person, and per competency id N its result cN and yield rnN (ids 1 to 60);
-- the color and its hex value (RGB); the group reports give the color as both ("Amarillo|FFFF00"), which their Excel pages split.
-- Personas_InformeGrupalCompetencias_SP and ..._Historia_Color_ByUserID_SP read the user's temporary tables (one profile or all);
-- Personas_Informe_CompetenciasEntrevista_SP the interviews of the listed processes ("1,2,3", or "1|2|" as the Excel page sends them).
DO $$
DECLARE cols text := (SELECT string_agg(format('c%s numeric, rn%s numeric', i, i), ', ') FROM generate_series(1, 60) i);
  vals text := (SELECT string_agg(format('a.v[%s], a.y[%s]', i, i), ', ') FROM generate_series(1, 60) i);
  res text := 'id_temporal integer, identificador varchar, nombre_persona varchar, puesto_actual varchar, vacante_origen varchar, fecha_evaluacion timestamp, estatus varchar, %s,
    rendimiento numeric, excedente numeric, solidez_resultados varchar, color varchar, "RGB" varchar, clasificacion varchar, diferencia_rendimiento numeric';
  body text := 'SELECT t.id_temporal, p.identificador_personal, concat_ws('' '', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno)::varchar, pu.nombre,
    coalesce(va.observacion, pu.nombre)::varchar, pp.fecha_registro, es.estatus, %s, i.rendimiento, i.excedente, i.solidez, i.color, i.rgb, i.clasificacion, i.rendimiento - coalesce(ic.rendimiento, i.rendimiento)
  FROM %s JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = t.id_persona_proceso JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona
  LEFT JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto)
  LEFT JOIN "ElrerioUser"."Estatus_Persona" es ON es.id_estatus = pp.id_estatus_persona LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = t.id_persona_proceso,
  LATERAL (SELECT array_agg(r.valor ORDER BY k.id) v, array_agg(r.rendimiento ORDER BY k.id) y FROM generate_series(1, 60) k(id) LEFT JOIN %s ON r.id_var_competencia = k.id) a
  WHERE %s ORDER BY t.id_temporal';
  temp text := '"ElrerioUser"."Temporal_Procesos_sin_Resultados" t LEFT JOIN (SELECT x.id_usuario, x.id_persona_proceso, x.id_perfil, x.rendimiento, x.excedente, x.solidez, x.color || ''|'' || x.rgb AS color, x.rgb, x.clasificacion
    FROM "ElrerioUser"."Temporal_Indicadores_Competencias" x) i ON i.id_usuario = t.id_usuario
    AND i.id_persona_proceso = t.id_persona_proceso AND i.id_perfil IS NOT DISTINCT FROM t.id_perfil';
  tempr text := '(SELECT x.id_var_competencia, x.valor, x.rendimiento FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" x WHERE x.id_usuario = t.id_usuario
    AND x.id_persona_proceso = t.id_persona_proceso AND x.id_perfil IS NOT DISTINCT FROM t.id_perfil) r';
BEGIN
  EXECUTE format('CREATE FUNCTION "ElrerioUser"."Personas_InformeGrupalCompetencias_SP"("USER_ID" integer, "COMPANY_ID" integer, "PROFILE_ID" integer DEFAULT NULL) RETURNS TABLE(%s) LANGUAGE sql STABLE AS %L',
    format(res, cols), format(body, vals, temp, tempr, 't.id_usuario = $1 AND ($3 IS NULL OR t.id_perfil = $3)'));
  EXECUTE format('CREATE FUNCTION "ElrerioUser"."Personas_Informe_Competencias_Historia_Color_ByUserID_SP"("USER_ID" integer, "COMPANY_ID" integer, "CULTURE" varchar DEFAULT NULL) RETURNS TABLE(%s)
    LANGUAGE sql STABLE AS %L', format(res, cols), format(body, vals, temp, tempr, 't.id_usuario = $1'));
  EXECUTE format('CREATE FUNCTION "ElrerioUser"."Personas_Informe_CompetenciasEntrevista_SP"("COMPANY_ID" integer, "ID_PERSONA_PROCESO" varchar) RETURNS TABLE(%s) LANGUAGE sql STABLE AS %L',
    format(res, cols), format(body, vals, '(SELECT u.o::integer AS id_temporal, trim(u.x)::integer AS id_persona_proceso FROM unnest(string_to_array(translate($2, ''|'', '',''), '','')) WITH ORDINALITY u(x, o) WHERE trim(u.x) <> '''') t
      LEFT JOIN (SELECT e.id_persona_proceso, e.rendimiento, e.excedente, NULL::varchar AS solidez, e.color, e.rgb, e.clasificacion FROM "ElrerioUser"."Indicadores_Entrevista" e) i ON i.id_persona_proceso = t.id_persona_proceso',
    '(SELECT ev.id_var_competencia, max(re.valor_persona) AS valor, max(re.rendimiento) AS rendimiento FROM "ElrerioUser"."Persona_Proceso_Entrevista" pe
      JOIN "ElrerioUser"."Entrevista_VarCompetencias" ev ON ev.id_entrevista = pe.id_entrevista JOIN "PyxoomUser"."Resultados_Entrevista_Competencia" re ON re.id_entrevista_competencia = ev.id_entrevista_competencia
      WHERE pe.id_persona_proceso = t.id_persona_proceso GROUP BY ev.id_var_competencia) r', 'true'));
END $$;
-- The special psychometric/competency export of the listed processes ("1,2,3"): the person, then each test's variables in their
-- order (Cleaver: the three calculations 3, 2, 1).
DO $$
DECLARE g record; n integer := 0; cols text := ''; vals text := ''; lats text := '';
BEGIN
  FOR g IN SELECT * FROM (VALUES ('CLEAVER', 'P1', 3, '{Dominio3,Influencia3,Estabilidad3,Cumplimiento3}'), ('CLEAVER', 'P1', 2, '{Dominio2,Influencia2,Estabilidad2,Cumplimiento2}'),
      ('CLEAVER', 'P1', 1, '{Dominio1,Influencia1,Estabilidad1,Cumplimiento1}'), ('GORDON', 'P2', NULL, '{Ascendencia,Perseverancia,EstEmocional,Sociabilidad,Cautela,Originalidad,RelPersonales,Vigor}'),
      ('IA', 'P3', NULL, '{CapacidadIntelectual,CulturaGeneral,Razonamiento,Clasificacion,Juicio,Vocabulario,Abstraccion,Deduccion,Logica,Sintesis,DinamicaNumerica}'),
      ('VALPSW', 'P4', NULL, '{Universalismo,Tradición,Seguridad,Poder,Logro,Hedonismo,Estimulacion,Conformidad,Benevolencia,Autodireccion}'),
      ('BTA', 'P5', NULL, '{CI,RapidezyAnticipación,Aprendizaje,Abstraccion,Observacion,Atencion,SentidoComun}'),
      ('TMN', 'P6', NULL, '{CI,Informacion,Juicio,Vocabulario,Sintesis,Concentracion,Analisis,Abstraccion,Planeacion,Organizacion,Atencion}'),
      ('VALALL', 'P8', NULL, '{Teorico,Economico,Estetico,Social,Politico,Religioso}'), ('RAV', 'P9', NULL, '{CapacidadIntelectual}'),
      ('CP', 'P10', NULL, '{Dominancia,CapacidadDeCategoria,Sociabilidad,PresenciaSocial,Autoaceptacion,SentidodeBienestar,Responsabilidad,Socialización,Autocontrol,Tolerancia,BuenaImpresion,Comunalidad,Logroconformidad,LogroIndependencia,Eficiencia,SentidoPsicologico,Flexibilidad,Feminidad}'),
      ('BAR', 'P11', NULL, '{HabilidadIntelectual,ConocimientosGenerales,ComprensionVocabulario,RazonamientoVerbal,RazonamientoLogico,RazonamientoNumerico}')) x(pre, abv, tc, names) LOOP
    n := n + 1;
    cols := cols || (SELECT string_agg(format(', %I integer', g.pre || nm), '') FROM unnest(g.names::text[]) nm);
    vals := vals || (SELECT string_agg(format(', g%s.a[%s]', n, i), '') FROM generate_series(1, cardinality(g.names::text[])) i);
    lats := lats || format(', LATERAL (SELECT array_agg(r.valor ORDER BY v.posicionamiento) a FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v
      ON v.id_var_psicometrica = r.id_var_psicometrica JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = v.id_prueba WHERE r.id_persona_proceso = pp.id_persona_proceso AND pr.abreviatura = %L
      AND (%L::integer IS NULL OR r.id_tipo_calculo_cleaver = %L::integer)) g%s', g.abv, g.tc, g.tc, n);
  END LOOP;
  EXECUTE format('CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_Proceso_Comparativo_PSI_COMP_SP"("piCOMPANYID" integer, "pcPERSONPROCESSIDs" varchar)
    RETURNS TABLE(nombre_completo varchar, fecha_registro timestamp, puesto varchar, categoria varchar, referido_por varchar, fecha_aplicacion timestamp, dictamen varchar%s,
      "Transparencia" integer, "RendicionCuentas" integer) LANGUAGE sql STABLE AS %L', cols,
    format('SELECT concat_ws('' '', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno)::varchar, p.fecha_registro, pu.nombre, n.nombre, p.referido_por,
      (SELECT max(e.fecha_contestado) FROM "ElrerioUser"."Persona_Proceso_Examen" pe JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = pe.id_examen_persona WHERE pe.id_persona_proceso = pp.id_persona_proceso),
      pp."Dictamen"%s, NULL::integer, NULL::integer
    FROM unnest(string_to_array($2, '','')) WITH ORDINALITY u(x, o) JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = trim(u.x)::integer
    JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona LEFT JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante
    LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto) LEFT JOIN "ElrerioUser"."Nivel_Organizacional" n ON n.id_nivel_organizacional = pu.id_nivel_organizacional%s
    ORDER BY u.o', vals, lats));
END $$;
-- The psychometric report of each listed process ("1,2,3") as JSON texts: the person, the cover, the interpretations (of the tests
-- whose report procedure gives categoria and texto), the indicators of each test and the results of each variable (the member names
-- of ReportPersonInfo, ReportPsiFrontInfo, ReportPsiInterp, ReportPsiIndicadores and ReportPsiGraphInfo); the names and the age (Ano)
-- from the person's data kept with pEncryptionKeyCode (PersonaEncriptada), where given. A Cleaver result gives its chart's label and value
-- (percentil_valor, porcentaje_valor) and profile value as Resultado_Examen_Persona_GetCleaverByExamID_SP does; absent texts are ''.
CREATE FUNCTION "ElrerioUser"."GetJsonReportPsiInfo"("piEmpresaId" integer, "pcPPs" varchar, "ID_IDIOMA" integer, "pEncryptionKeyCode" varchar DEFAULT NULL)
RETURNS TABLE("personInfo" text, "frontInfo" text, "interprInfo" text, "indicadoresInfo" text, "graphInfo" text) LANGUAGE sql STABLE AS $$
SELECT json_build_object('pid', p.id_persona, 'ppi', pp.id_persona_proceso, 'jpi', pu.id_puesto, 'loi', pu.id_nivel_organizacional, 'ptp', 0, 'vid', pp.id_vacante, 'iev', coalesce(va.bit_evento, false),
    'pfn', CASE WHEN k.n IS NULL THEN concat_ws(' ', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno) ELSE concat_ws(' ', k.n, nullif(k.ap, ''), nullif(k.am, '')) END,
    'pnf', coalesce(k.n, p.primer_nombre), 'pnl', coalesce(k.ap, p.apellido_paterno), 'jpn', pu.nombre, 'gen', p.sexo,
    'photo', encode(p.fotografia, 'base64'))::text,
  json_build_object('Ano', CASE WHEN k.f ~ '^\d\d/\d\d/\d{4}$' THEN date_part('year', age(to_date(k.f, 'DD/MM/YYYY')))::integer ELSE 0 END, 'Esc', coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = es.id_texto_esc AND ti.id_idioma = $3), es.id_texto), 'Ins', coalesce(un.nombre_universidad, p.institucion_educativa),
    'Car', p.carrera, 'Emp', p.ultima_empresa, 'UPu', p.ultimo_puesto, 'Fec', to_char(pp.fecha_registro, 'DD/MM/YYYY'), 'Pto', pu.nombre,
    'Pru', (SELECT string_agg(pr.abreviatura, ',' ORDER BY pr.orden) FROM "ElrerioUser"."Persona_Proceso_Examen" pe JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = pe.id_examen_persona
      JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba WHERE pe.id_persona_proceso = pp.id_persona_proceso),
    'Lan', (SELECT i.codigo FROM "ElrerioUser"."Idioma_Catalogo" i WHERE i.id_idioma = $3), 'Ren', ip.rendimiento::text, 'Exc', ip.excedente::text, 'Cla', ip.clasificacion, 'RGB', ip.rgb, 'Col', ip.color,
    'PCt', NULL, 'PVt', NULL, 'Bev', NULL)::text,
  coalesce((WITH x AS (SELECT pr.abreviatura abv, pe.id_persona_proceso ppi, pe.id_examen_persona iep, pr.orden o FROM "ElrerioUser"."Persona_Proceso_Examen" pe
      JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = pe.id_examen_persona JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario
      JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba WHERE pe.id_persona_proceso = pp.id_persona_proceso)
    SELECT json_agg(json_build_object('abv', t.abv, 'categoria', t.categoria::text, 'texto', t.texto, 'tipo', NULL) ORDER BY t.o, t.categoria) FROM (SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Cleaver_Get_SP"($3, x.ppi, x.iep) i WHERE x.abv = 'P1'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Gordon_Get_SP"(x.ppi, x.iep, $3) i WHERE x.abv = 'P2'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Abstracta_Get_SP"(x.ppi, x.iep, $3) i WHERE x.abv = 'P3'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Valores_Get_SP"(x.ppi, x.iep, $3) i WHERE x.abv = 'P4'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Beta_Get_SP"(x.ppi, x.iep, $3) i WHERE x.abv = 'P5'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Terman_Get_SP"(x.ppi, x.iep, $3) i WHERE x.abv = 'P6'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Allport_Get_SP"(x.iep, x.ppi, $3) i WHERE x.abv = 'P8'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Raven_Get_SP"(x.ppi, x.iep, $3) i WHERE x.abv = 'P9'
      UNION ALL SELECT x.abv, i.categoria, i.texto, x.o FROM x, LATERAL "ElrerioUser"."Reporte_Interpretaciones_Barsit_Get_SP"(x.iep, x.ppi, $3) i WHERE x.abv = 'P11') t), '[]')::text,
  coalesce((SELECT json_agg(json_build_object('abv', pr.abreviatura, 'rdm', i.rendimiento::text, 'dtec', NULL, 'ci', NULL, 'efi', NULL, 'peso', NULL, 'ags', NULL, 'rcp', NULL, 'iep', i.id_examen_persona,
      'cls', i.clasificacion, 'aci', NULL, 'err', NULL, 'ajt', NULL) ORDER BY pr.orden) FROM "ElrerioUser"."Indicadores" i JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = i.id_examen_persona
    JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba WHERE i.id_persona_proceso = pp.id_persona_proceso), '[]')::text,
  coalesce((SELECT json_agg(json_build_object('abv', pr.abreviatura, 'tipo', pr.id_tipo_prueba, 'ivp', r.id_var_psicometrica::text, 'val', r.valor::text, 'clv', r.clave::text, 'tcc', coalesce(r.id_tipo_calculo_cleaver, 0)::text,
      'pvl', coalesce(c.percentil_valor::text, r.rango_perfil::text), 'pev', c.porcentaje_valor::text, 'cod', v.codigo, 'tyc', v.tipo, 'perf', coalesce(d.valor::text, ''), 'perc', coalesce(r.percentil::text, ''), 'rgo', r.rango_persona::text, 'trg', r.tope::text, 'pvp', NULL, 'pvpe', NULL,
      'pcl', NULL, 'tlf', r.id_tipo_calculo_lifo::text, 'med', NULL, 'met', NULL, 'pcv', NULL) ORDER BY pr.orden, v.posicionamiento)
    FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = v.id_prueba
    LEFT JOIN "PyxoomUser"."Cleaver_Resultados_Examen" c ON c.id_resultado_examen_persona = r.id_resultado_examen_persona AND c.id_persona_proceso = r.id_persona_proceso
    LEFT JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = r.id_perfil AND d.id_var_psicometria = r.id_var_psicometrica
    WHERE r.id_persona_proceso = pp.id_persona_proceso), '[]')::text
FROM unnest(regexp_split_to_array(trim(both '|,' from $2), '[,|]')) WITH ORDINALITY u(x, o) JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = trim(u.x)::integer JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona
LEFT JOIN "ElrerioUser"."Vacante" va ON va.id_vacante = pp.id_vacante LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, va.id_puesto)
LEFT JOIN "ElrerioUser"."Escolaridad" es ON es.id_escolaridad = p.id_escolaridad LEFT JOIN "ElrerioUser"."Universidades" un ON un.id_universidad = p.id_universidad
LEFT JOIN "ElrerioUser"."Indicadores_Psicometria" ip ON ip.id_persona_proceso = pp.id_persona_proceso
LEFT JOIN LATERAL (SELECT pgp_sym_decrypt(x.primer_nombre, $4) n, pgp_sym_decrypt(x.apellido_paterno, $4) ap, pgp_sym_decrypt(x.apellido_materno, $4) am, pgp_sym_decrypt(x.fecha_nacimiento, $4) f
  FROM "ElrerioUser"."PersonaEncriptada" x WHERE $4 IS NOT NULL AND x.id_persona = p.id_persona LIMIT 1) k ON true ORDER BY u.o $$;
CREATE FUNCTION "PyxoomUser"."GetJsonReportPsiInfo"("piEmpresaId" integer, "pcPPs" varchar, "ID_IDIOMA" integer, "pEncryptionKeyCode" varchar DEFAULT NULL)
RETURNS TABLE("personInfo" text, "frontInfo" text, "interprInfo" text, "indicadoresInfo" text, "graphInfo" text) LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."GetJsonReportPsiInfo"($1, $2, $3, $4) $$;
-- The massive person load: each row of the table-valued parameter ptLinea (jsonb: one object per row, keyed by column name) gives a
-- person (found by identifier or new), a candidate user (new account, expiring after piDiasExpiracion days) and a process in the event's
-- vacancy (evento: the vacancy's name; none: the company's default vacancy) for the job of that code. A row that can't be loaded gets
-- conError and the message keys ("|"-separated).
CREATE SCHEMA IF NOT EXISTS "Elrerio";
CREATE FUNCTION "ElrerioUser"."MasivoPersonaInsUpd"("piIdEmpresa" integer, "piIdUsuarioSistema" integer, "piDiasExpiracion" integer, "ptLinea" jsonb DEFAULT '[]')
RETURNS TABLE("conError" boolean, mensaje varchar, id_vacante integer, id_puesto integer, id_nivel_orranizacional integer, id_persona integer, id_persona_proceso bigint, id_usuario integer,
  id_examen_persona_cle bigint, "calcularCreaver" boolean, "calcularComp" boolean) LANGUAGE plpgsql AS $$
DECLARE l jsonb; v_vac integer; v_pue integer; v_niv integer; v_per integer; v_pp integer; v_usr integer; v_msg text; v_rec integer;
BEGIN
  SELECT u.id_persona INTO v_rec FROM "ElrerioUser"."Usuario" u WHERE u.id_usuario = $2;
  FOR l IN SELECT e FROM jsonb_array_elements($4) e ORDER BY (e->>'registro')::integer LOOP
    v_msg := ''; v_per := NULL; v_pp := NULL; v_usr := NULL;
    SELECT v.id_vacante INTO v_vac FROM "ElrerioUser"."Vacante" v WHERE v.id_empresa = $1 AND NOT coalesce(v."Eliminado", false)
      AND (CASE WHEN coalesce(l->>'evento', '') = '' THEN v.bit_default ELSE v.observacion = l->>'evento' END) ORDER BY v.id_vacante LIMIT 1;
    IF v_vac IS NULL THEN v_msg := v_msg || '|MassivePersonMsgEventNotFoundFrmt'; END IF;
    SELECT p.id_puesto, p.id_nivel_organizacional INTO v_pue, v_niv FROM "ElrerioUser"."Puesto" p JOIN "ElrerioUser"."Puesto_Empresa" pe ON pe.id_puesto = p.id_puesto AND pe.id_empresa = $1
      WHERE p.codigo = l->>'puestoCodigo' LIMIT 1;
    IF v_pue IS NULL THEN v_msg := v_msg || '|MassivePersonMsgJobPositionNotFound'; END IF;
    IF EXISTS (SELECT 1 FROM "ElrerioUser"."Usuario" u WHERE u.login = l->>'cuentaNueva') THEN v_msg := v_msg || '|MassivePersonMsgAccountExists'; END IF;
    IF (SELECT count(*) FROM jsonb_array_elements($4) o WHERE o->>'identificador' = l->>'identificador') > 1 THEN v_msg := v_msg || '|MassivePersonMsgIdentifierExistsInRowsFile'; END IF;
    IF v_msg = '' THEN
      SELECT p.id_persona INTO v_per FROM "ElrerioUser"."Persona" p WHERE p.id_empresa = $1 AND p.identificador_personal = l->>'identificador' AND NOT coalesce(p.eliminado, false);
      IF v_per IS NULL THEN
        INSERT INTO "ElrerioUser"."Persona" (identificador_personal, primer_nombre, apellido_paterno, apellido_materno, fecha_nacimiento, sexo, correo_electronico, telefono_movil, fecha_registro,
          bit_candidato, id_empresa, "bit_RH", bit_reporte_normalizacion, bit_all, recurso_clave, eliminado)
        VALUES (l->>'identificador', l->>'primerNombre', l->>'apellidoPaterno', l->>'apellidoMaterno', l->>'fechaNacimientoStrEncrypted', l->>'genero', l->>'correo', l->>'telefono', now(),
          true, $1, false, false, false, false, false) RETURNING "Persona".id_persona INTO v_per;
      ELSE
        UPDATE "ElrerioUser"."Persona" SET primer_nombre = l->>'primerNombre', apellido_paterno = l->>'apellidoPaterno', apellido_materno = l->>'apellidoMaterno',
          fecha_nacimiento = l->>'fechaNacimientoStrEncrypted', sexo = l->>'genero', correo_electronico = l->>'correo' WHERE "Persona".id_persona = v_per;
      END IF;
      INSERT INTO "ElrerioUser"."Usuario" (id_persona, id_empresa, login, password, bit_activo, fecha_actualizacion, todas_empresas, fecha_expiracion)
      VALUES (v_per, $1, l->>'cuentaNueva', l->>'contrasenaNueva', true, now(), false, now() + make_interval(days => coalesce($3, 0))) RETURNING "Usuario".id_usuario INTO v_usr;
      INSERT INTO "ElrerioUser"."Usuario_Roles" (id_usuario, id_rol) SELECT v_usr, min(r.id_rol) FROM "ElrerioUser"."Rol" r WHERE r.codigo = 'PA';
      INSERT INTO "ElrerioUser"."Persona_Proceso" (id_persona, id_puesto, id_vacante, id_reclutador, id_estatus_persona, id_estatus_proceso, fecha_registro, envio_datos, bit_recordado, "bit_Evidencia", "bit_EvidenciaReq")
      VALUES (v_per, v_pue, v_vac, v_rec, 1, 1, now(), 0, false, (l->>'Evidencia')::boolean, (l->>'EvidenciaRequerida')::boolean) RETURNING "Persona_Proceso".id_persona_proceso INTO v_pp;
    END IF;
    RETURN QUERY SELECT v_msg <> '', nullif(v_msg, '')::varchar, coalesce(v_vac, 0), coalesce(v_pue, 0), coalesce(v_niv, 0), coalesce(v_per, 0), coalesce(v_pp, 0)::bigint, coalesce(v_usr, 0), 0::bigint, false, false;
  END LOOP;
END $$;
CREATE FUNCTION "Elrerio"."MasivoPersonaInsUpd"("piIdEmpresa" integer, "piIdUsuarioSistema" integer, "piDiasExpiracion" integer, "ptLinea" jsonb DEFAULT '[]')
RETURNS TABLE("conError" boolean, mensaje varchar, id_vacante integer, id_puesto integer, id_nivel_orranizacional integer, id_persona integer, id_persona_proceso bigint, id_usuario integer,
  id_examen_persona_cle bigint, "calcularCreaver" boolean, "calcularComp" boolean) LANGUAGE sql AS $$ SELECT * FROM "ElrerioUser"."MasivoPersonaInsUpd"($1, $2, $3, $4) $$;

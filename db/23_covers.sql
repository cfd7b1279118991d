-- Report covers, integral indicators and profile lookups, as functions in "ElrerioUser".
CREATE FUNCTION "ElrerioUser"."Portada"("PERSONA_PROCESO_ID" integer, "EXAMEN_PERSONA_ID" bigint)
RETURNS TABLE(id_persona integer, nombre_persona varchar, nombre_estudio varchar, prueba varchar, abreviatura varchar, puesto varchar, vacante varchar, empresa varchar, logo bytea, fotografia bytea, sexo varchar,
  edad integer, escolaridad varchar, carrera varchar, institucion varchar, ultima_empresa varchar, ultimo_puesto varchar, fecha_aplicacion timestamp, fecha_reporte timestamp, empresa_aplica varchar, bit_evento boolean, fecha_nacimiento varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_persona, concat_ws(' ', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno)::varchar, pr.nombre_estudio, pr.nombre, pr.abreviatura, pu.nombre, v.observacion, e.nombre, e.logo, p.fotografia, p.sexo,
  NULL::integer, es.id_texto, p.carrera, p.institucion_educativa, p.ultima_empresa, p.ultimo_puesto,
  coalesce(ex.fecha_contestado, pp.fecha_registro), now()::timestamp, e.nombre, v.bit_evento, p.fecha_nacimiento
FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona LEFT JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, v.id_puesto) LEFT JOIN "ElrerioUser"."Empresa" e ON e.id_empresa = v.id_empresa LEFT JOIN "ElrerioUser"."Escolaridad" es ON es.id_escolaridad = p.id_escolaridad
LEFT JOIN "ElrerioUser"."Examen_persona" ex ON ex.id_examen_persona = $2 LEFT JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario LEFT JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
WHERE pp.id_persona_proceso = $1 $$;
CREATE FUNCTION "ElrerioUser"."Reporte_GetPortadaInfo_SP"("PERSONA_PROCESO_ID" integer, "EXAMEN_PERSONA_ID" bigint, "REPORT_TYPE" varchar)
RETURNS TABLE(id_persona integer, nombre_persona varchar, nombre_estudio varchar, prueba varchar, abreviatura varchar, puesto varchar, vacante varchar, empresa varchar, logo bytea, fotografia bytea, sexo varchar,
  edad integer, escolaridad varchar, carrera varchar, institucion varchar, ultima_empresa varchar, ultimo_puesto varchar, fecha_aplicacion timestamp, fecha_reporte timestamp, empresa_aplica varchar, bit_evento boolean, fecha_nacimiento varchar, tipo_reporte varchar)
LANGUAGE sql STABLE AS $$ SELECT p.*, $3 FROM "ElrerioUser"."Portada"($1, $2) p $$;
CREATE FUNCTION "ElrerioUser"."Reporte_GetPortadaInfo_IPM_SP"("PERSONA_PROCESO_ID" integer, "EXAMEN_PERSONA_ID" bigint)
RETURNS TABLE(id_persona integer, nombre_persona varchar, nombre_estudio varchar, prueba varchar, abreviatura varchar, puesto varchar, vacante varchar, empresa varchar, logo bytea, fotografia bytea, sexo varchar,
  edad integer, escolaridad varchar, carrera varchar, institucion varchar, ultima_empresa varchar, ultimo_puesto varchar, fecha_aplicacion timestamp, fecha_reporte timestamp, empresa_aplica varchar, bit_evento boolean, fecha_nacimiento varchar)
LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Portada"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Reporte_GetPortadaInfo_Integral_SP"("PERSONA_PROCESO_ID" integer)
RETURNS TABLE(id_persona integer, nombre_persona varchar, nombre_estudio varchar, prueba varchar, abreviatura varchar, puesto varchar, vacante varchar, empresa varchar, logo bytea, fotografia bytea, sexo varchar,
  edad integer, escolaridad varchar, carrera varchar, institucion varchar, ultima_empresa varchar, ultimo_puesto varchar, fecha_aplicacion timestamp, fecha_reporte timestamp, empresa_aplica varchar, bit_evento boolean,
  rendimiento double precision, excedente double precision, clasificacion varchar, color varchar, rgb varchar, pruebas varchar, "promedioVacante" double precision, "promedioContratado" double precision, fecha_nacimiento varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_persona, p.nombre_persona, 'Integral'::varchar, p.prueba, p.abreviatura, p.puesto, p.vacante, p.empresa, p.logo, p.fotografia, p.sexo, p.edad, p.escolaridad, p.carrera, p.institucion, p.ultima_empresa, p.ultimo_puesto,
  p.fecha_aplicacion, p.fecha_reporte, p.empresa_aplica, p.bit_evento, ip.rendimiento, ip.excedente, ip.clasificacion, ip.color, ip.rgb,
  (SELECT string_agg(t.abreviatura, ',' ORDER BY t."rowNumber") FROM "ElrerioUser"."Reporte_Integral_GetTest_SP"($1) t)::varchar,
  (SELECT avg(x.rendimiento) FROM "ElrerioUser"."Indicadores_Psicometria" x JOIN "ElrerioUser"."Persona_Proceso" y ON y.id_persona_proceso = x.id_persona_proceso WHERE y.id_vacante = pp.id_vacante),
  (SELECT avg(x.rendimiento) FROM "ElrerioUser"."Indicadores_Psicometria" x JOIN "ElrerioUser"."Persona_Proceso" y ON y.id_persona_proceso = x.id_persona_proceso
    JOIN "ElrerioUser"."Estatus_Persona" s ON s.id_estatus = y.id_estatus_persona WHERE y.id_vacante = pp.id_vacante AND s.codigo = 'CON'), p.fecha_nacimiento
FROM "ElrerioUser"."Portada"($1, NULL) p JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = $1 LEFT JOIN "ElrerioUser"."Indicadores_Psicometria" ip ON ip.id_persona_proceso = $1 $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Integral_GetIndicadores_SP"("PERSONA_PROCESO_ID" integer, "EXAMEN_PERSONA_ID" bigint, "ABREVIATURA" varchar)
RETURNS TABLE(nombre varchar, rendimiento varchar, fecha_contestado varchar, "CI" integer, eficiencia double precision, peso double precision, clasificacion varchar) LANGUAGE sql STABLE AS $$
SELECT pr.nombre, to_char(i.rendimiento, 'FM990.00')::varchar, to_char(ex.fecha_contestado, 'DD/MM/YYYY')::varchar, NULL::integer, i.rendimiento::double precision, coalesce(pc.peso, 0)::double precision, i.clasificacion
FROM "ElrerioUser"."Examen_persona" ex JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = $1 LEFT JOIN "ElrerioUser"."Indicadores" i ON i.id_examen_persona = ex.id_examen_persona AND i.id_persona_proceso = $1
LEFT JOIN "ElrerioUser"."Puesto_Configuracion_Psi" cp ON cp."id_Puesto" = pp.id_puesto AND cp.bit_activa LEFT JOIN "ElrerioUser"."Prueba_Configuracion_Psi" pc ON pc.id_configuracion_psi = cp.id_configuracion_psi AND pc.id_prueba = pr.id_prueba
WHERE ex.id_examen_persona = $2 AND ($3 IS NULL OR pr.abreviatura = $3) $$;
CREATE FUNCTION "ElrerioUser"."Examen_Get_ByPersonID_SP"("PERSON_PROCESS_ID" integer, "CODE" varchar DEFAULT NULL)
RETURNS TABLE(id_examen_persona bigint, id_cuestionario integer, id_prueba integer, abreviatura varchar, completada boolean, activa boolean, calculado boolean, fecha_contestado timestamp,
  "Prueba" varchar, baremo varchar) LANGUAGE sql STABLE AS $$
SELECT ex.id_examen_persona, ex.id_cuestionario, pr.id_prueba, pr.abreviatura, ex.completada, ex.activa, ex.calculado, ex.fecha_contestado, pr.nombre,
  (SELECT b.nombre FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Baremo" b ON b.id_baremo = r.id_baremo WHERE r.id_examen_persona = ex.id_examen_persona LIMIT 1)
FROM "ElrerioUser"."Persona_Proceso_Examen" x
JOIN "ElrerioUser"."Examen_persona" ex ON ex.id_examen_persona = x.id_examen_persona JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
WHERE x.id_persona_proceso = $1 AND ($2 IS NULL OR $2 = '' OR pr.abreviatura = $2) ORDER BY ex.id_examen_persona DESC $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Excel_GetPuestoNivel_ByProfileID_SP"("PROFILE_ID" integer)
RETURNS TABLE(id_puesto integer, puesto varchar, id_nivel_organizacional integer, nivel varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_puesto, p.nombre, n.id_nivel_organizacional, n.nombre FROM "ElrerioUser"."Puesto" p LEFT JOIN "ElrerioUser"."Nivel_Organizacional" n ON n.id_nivel_organizacional = p.id_nivel_organizacional WHERE p.id_perfil = $1 $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Comparativo_GetPerfiles_SP"("id_usuario" integer)
RETURNS TABLE(id_perfil integer, id_puesto integer, puesto varchar) LANGUAGE sql STABLE AS $$
SELECT DISTINCT p.id_perfil, p.id_puesto, p.nombre FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" t JOIN "ElrerioUser"."Puesto" p ON p.id_perfil = t.id_perfil WHERE t.id_usuario = $1 ORDER BY 3 $$;
CREATE FUNCTION "ElrerioUser"."OrganizationLevel_Based_SP"("BASED_ID_LEVEL" integer, "NEW_LEVEL_ID" integer, "COMPANY_ID" integer, "UPDATE" boolean) RETURNS void LANGUAGE sql AS $$
UPDATE "ElrerioUser"."Nivel_Organizacional" SET id_nivel_basado = $1, fecha_modificacion = now() WHERE id_nivel_organizacional = $2;
INSERT INTO "ElrerioUser"."Nivel_Configuracion_Comp" (id_empresa, id_nivel_organizacional, id_configuracion_comp, bit_activa)
SELECT $3, $2, n.id_configuracion_comp, n.bit_activa FROM "ElrerioUser"."Nivel_Configuracion_Comp" n WHERE n.id_empresa = $3 AND n.id_nivel_organizacional = $1 AND NOT coalesce($4, false) ON CONFLICT DO NOTHING;
INSERT INTO "ElrerioUser"."Nivel_Configuracion_Psi" (id_empresa, id_nivel_organizacional, id_configuracion_psi, bit_activa)
SELECT $3, $2, n.id_configuracion_psi, n.bit_activa FROM "ElrerioUser"."Nivel_Configuracion_Psi" n WHERE n.id_empresa = $3 AND n.id_nivel_organizacional = $1 AND NOT coalesce($4, false) ON CONFLICT DO NOTHING $$;

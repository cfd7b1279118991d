-- Interview, professional summary, comments and vacancy-indicator procedures, as functions in "ElrerioUser".
CREATE FUNCTION "ElrerioUser"."Reporte_Resultados_Entrevista_Get_SP"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(id_var_competencia integer, competencia varchar, valor_perfil numeric, valor_persona numeric, rendimiento numeric, nombre_entrevistador varchar, rendimiento_entrevistador numeric, descriptor varchar, rango integer, categoria integer, texto varchar)
LANGUAGE sql STABLE AS $$
SELECT c.id_var_competencia, c.nombre::varchar, rc.valor_perfil, rc.valor_persona, rc.rendimiento, en.nombre::varchar, rf."Rendimiento", rg.descriptor, rg.id_rango_competencia, c.id_tipo_competencia, c.descripcion::varchar
FROM "ElrerioUser"."Persona_Proceso_Entrevista" ppe JOIN "ElrerioUser"."Entrevista_VarCompetencias" ec ON ec.id_entrevista = ppe.id_entrevista
JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = ec.id_var_competencia LEFT JOIN "PyxoomUser"."Resultados_Entrevista_Competencia" rc ON rc.id_entrevista_competencia = ec.id_entrevista_competencia
LEFT JOIN LATERAL (SELECT string_agg(concat_ws(' ', p.primer_nombre, p.apellido_paterno, p.apellido_materno), ', ') nombre FROM "ElrerioUser"."Entrevistador" en JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_vacante = en.id_vacante
  JOIN "ElrerioUser"."Persona" p ON p.id_persona = en.id_persona WHERE pp.id_persona_proceso = ppe.id_persona_proceso) en ON true
LEFT JOIN "ElrerioUser"."Rango_Competencia" rg ON rg.id_empresa = (SELECT v.id_empresa FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante WHERE pp.id_persona_proceso = ppe.id_persona_proceso)
  AND rc.rendimiento BETWEEN rg.rango_inf AND rg.rango_sup LEFT JOIN "PyxoomUser"."Resultado_Final_Entrevista" rf ON rf.id_entrevista = ppe.id_entrevista
WHERE ppe.id_persona_proceso = $1 AND ec.bit_evaluada ORDER BY c.id_var_competencia $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Entrevista_Get_SP"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(id_var_competencia integer, competencia varchar, categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT c.id_var_competencia, c.nombre::varchar, rg.id_rango_competencia, coalesce(ic.interpretacion_evaluado, ic.interpretacion_empresa)::varchar
FROM "ElrerioUser"."Persona_Proceso_Entrevista" ppe JOIN "ElrerioUser"."Entrevista_VarCompetencias" ec ON ec.id_entrevista = ppe.id_entrevista
JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = ec.id_var_competencia LEFT JOIN "PyxoomUser"."Resultados_Entrevista_Competencia" rc ON rc.id_entrevista_competencia = ec.id_entrevista_competencia
LEFT JOIN LATERAL (SELECT string_agg(concat_ws(' ', p.primer_nombre, p.apellido_paterno, p.apellido_materno), ', ') nombre FROM "ElrerioUser"."Entrevistador" en JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_vacante = en.id_vacante
  JOIN "ElrerioUser"."Persona" p ON p.id_persona = en.id_persona WHERE pp.id_persona_proceso = ppe.id_persona_proceso) en ON true
LEFT JOIN "ElrerioUser"."Rango_Competencia" rg ON rg.id_empresa = (SELECT v.id_empresa FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante WHERE pp.id_persona_proceso = ppe.id_persona_proceso)
  AND rc.rendimiento BETWEEN rg.rango_inf AND rg.rango_sup JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = ppe.id_persona_proceso LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto
JOIN "ElrerioUser"."Interpretacion_Competencias" ic ON ic.id_var_competencia = c.id_var_competencia AND ic.id_rango_competencia = rg.id_rango_competencia AND ic.id_nivel_organizacional = pu.id_nivel_organizacional
WHERE ppe.id_persona_proceso = $1 ORDER BY c.id_var_competencia $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Observaciones_Entrevista_Get_SP"("PERSON_PROCESS_ID" integer)
RETURNS TABLE(categoria integer, texto varchar, nombre_entrevistador varchar, competencia varchar, descriptor varchar, rango integer, id_var_competencia integer, id_nivel_desarrollo integer) LANGUAGE sql STABLE AS $$
SELECT k.n, k.t, (SELECT string_agg(concat_ws(' ', p.primer_nombre, p.apellido_paterno, p.apellido_materno), ', ') FROM "ElrerioUser"."Apuntes_Entrevista" a
  JOIN "ElrerioUser"."Persona" p ON p.id_persona = a."Id_Entrevistador" WHERE a."Id_entrevista" = o."Id_entrevista")::varchar, NULL::varchar, NULL::varchar, NULL::integer, NULL::integer, NULL::integer
FROM "ElrerioUser"."Persona_Proceso_Entrevista" ppe JOIN "ElrerioUser"."Observaciones_Entrevista" o ON o."Id_entrevista" = ppe.id_entrevista
CROSS JOIN LATERAL (VALUES (1, o.fortalezas), (2, o.oportunidades), (3, o.conclusiones), (4, o.recomendaciones)) k(n, t) WHERE ppe.id_persona_proceso = $1 AND k.t IS NOT NULL ORDER BY k.n $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Pregunta_Central_GetQuestionsByCompetenceID_SP"("COMPETENCE_ID" integer, "COMPANY_ID" integer, "USE_LARGE_QUESTION" boolean DEFAULT true)
RETURNS TABLE(id_pregunta_central integer, id_var_competencia integer, nombre varchar, "KeyCode" integer, elemento_clave varchar, pregunta varchar, pregunta_larga varchar, pregunta_corta varchar, pregunta_complementaria1 text,
  grado1 varchar, grado2 varchar, grado4 varchar, grado5 varchar) LANGUAGE sql STABLE AS $$
SELECT q.id_pregunta_central, c.id_var_competencia, c.nombre::varchar, e.id_elemento_clave, e.descripcion, CASE WHEN coalesce($3, true) THEN q.pregunta_larga ELSE q.pregunta_corta END, q.pregunta_larga, q.pregunta_corta,
  (SELECT string_agg(coalesce(x.pregunta_complementaria1, x.pregunta_complementaria), ' | ') FROM "ElrerioUser"."Pregunta_Complementaria" x WHERE x.id_pregunta_central = q.id_pregunta_central), g."Grado1", g."Grado2", g."Grado4", g."Grado5"
FROM "ElrerioUser"."Elemento_Clave" e JOIN "ElrerioUser"."Var_Competencias" c ON c.id_var_competencia = e.id_var_competencia JOIN "ElrerioUser"."Pregunta_Central" q ON q.id_elemento_clave = e.id_elemento_clave AND q.bit_activo
CROSS JOIN "ElrerioUser"."Reporte_Grado_Evidencia_GetDegrees_SP"($2) g WHERE e.id_var_competencia = $1 AND e.id_empresa = $2 AND e.bit_activo ORDER BY q.id_pregunta_central $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Pregunta_Completementaria_GetQuestionsByCompetenceID_SP"("COMPETENCE_ID" integer, "COMPANY_ID" integer)
RETURNS TABLE(id_pregunta_complementaria integer, id_pregunta_central integer, id_var_competencia integer, elemento_clave varchar, pregunta_complementaria varchar, pregunta_complementaria1 text) LANGUAGE sql STABLE AS $$
SELECT x.id_pregunta_complementaria, q.id_pregunta_central, e.id_var_competencia, e.descripcion, x.pregunta_complementaria, x.pregunta_complementaria1 FROM "ElrerioUser"."Elemento_Clave" e
JOIN "ElrerioUser"."Pregunta_Central" q ON q.id_elemento_clave = e.id_elemento_clave AND q.bit_activo JOIN "ElrerioUser"."Pregunta_Complementaria" x ON x.id_pregunta_central = q.id_pregunta_central
WHERE e.id_var_competencia = $1 AND e.id_empresa = $2 AND e.bit_activo ORDER BY q.id_pregunta_central, x.id_pregunta_complementaria $$;
CREATE FUNCTION "ElrerioUser"."Resumen_Profesional_Sub_Logros_Get_SP"("PERSON_PROCESS_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_subseccion integer, id_caracteristica integer, seccion varchar, texto varchar, descripcion_logro varchar, indicador varchar, periodo varchar, lugar varchar) LANGUAGE sql STABLE AS $$
SELECT s.id_subseccion, s.id_caracteristica, sa.nombre_seccion, c.texto, s.descripcion_logro, s.indicador, s.periodo, s.lugar FROM "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" c
JOIN "ElrerioUser"."Resumen_Profesional_Sub_Logros" s ON s.id_caracteristica = c.id_caracteristica AND s.bit_activo LEFT JOIN "ElrerioUser"."Resumen_Profesional_Secciones_Areas" sa ON sa.id_seccion = c.id_seccion
WHERE c.bit_activo AND (c.id_persona_proceso = $1 OR ($1 IS NULL AND c.id_persona = $2)) ORDER BY s.id_subseccion $$;
CREATE FUNCTION "ElrerioUser"."Resumen_Profesional_Sub_Conocimientos_Get_SP"("PERSON_PROCESS_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_subseccion integer, id_caracteristica integer, seccion varchar, texto varchar, tema varchar, institucion varchar, grado_dominio varchar) LANGUAGE sql STABLE AS $$
SELECT s.id_subseccion, s.id_caracteristica, sa.nombre_seccion, c.texto, s.tema, s.institucion, s.grado_dominio FROM "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" c
JOIN "ElrerioUser"."Resumen_Profesional_Sub_Conocimientos" s ON s.id_caracteristica = c.id_caracteristica AND s.bit_activo LEFT JOIN "ElrerioUser"."Resumen_Profesional_Secciones_Areas" sa ON sa.id_seccion = c.id_seccion
WHERE c.bit_activo AND (c.id_persona_proceso = $1 OR ($1 IS NULL AND c.id_persona = $2)) ORDER BY s.id_subseccion $$;
CREATE FUNCTION "ElrerioUser"."Resumen_Profesional_Sub_Experiencia_Get_SP"("PERSON_PROCESS_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_subseccion integer, id_caracteristica integer, seccion varchar, texto varchar, area varchar, posicion varchar, "años" varchar, responsabilidades varchar) LANGUAGE sql STABLE AS $$
SELECT s.id_subseccion, s.id_caracteristica, sa.nombre_seccion, c.texto, s.area, s.posicion, s."años", s.responsabilidades FROM "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" c
JOIN "ElrerioUser"."Resumen_Profesional_Sub_Experiencia" s ON s.id_caracteristica = c.id_caracteristica AND s.bit_activo LEFT JOIN "ElrerioUser"."Resumen_Profesional_Secciones_Areas" sa ON sa.id_seccion = c.id_seccion
WHERE c.bit_activo AND (c.id_persona_proceso = $1 OR ($1 IS NULL AND c.id_persona = $2)) ORDER BY s.id_subseccion $$;
CREATE FUNCTION "ElrerioUser"."Resumen_Profesional_Sub_Formacion_Get_SP"("PERSON_PROCESS_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_subseccion integer, id_caracteristica integer, seccion varchar, texto varchar, especialidad varchar, institucion varchar, periodo varchar, titulo varchar) LANGUAGE sql STABLE AS $$
SELECT s.id_subseccion, s.id_caracteristica, sa.nombre_seccion, c.texto, s.especialidad, s.institucion, s.periodo, s.titulo FROM "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" c
JOIN "ElrerioUser"."Resumen_Profesional_Sub_Formacion" s ON s.id_caracteristica = c.id_caracteristica AND s.bit_activo LEFT JOIN "ElrerioUser"."Resumen_Profesional_Secciones_Areas" sa ON sa.id_seccion = c.id_seccion
WHERE c.bit_activo AND (c.id_persona_proceso = $1 OR ($1 IS NULL AND c.id_persona = $2)) ORDER BY s.id_subseccion $$;
CREATE FUNCTION "ElrerioUser"."Persona_GetByIDForProfesionalInterviewReport_SP"("PERSON_PROCESS_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_persona integer, id_persona_proceso integer, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar, sexo varchar, fecha_nacimiento varchar, correo_electronico varchar,
  telefono_movil varchar, escolaridad varchar, carrera varchar, institucion_educativa varchar, ultima_empresa varchar, ultimo_puesto varchar, fotografia bytea, puesto varchar, vacante varchar, empresa varchar, logo bytea, fecha_entrevista timestamp)
LANGUAGE sql STABLE AS $$
SELECT p.id_persona, pp.id_persona_proceso, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.sexo, p.fecha_nacimiento, p.correo_electronico, p.telefono_movil, es.id_texto, p.carrera,
  p.institucion_educativa, p.ultima_empresa, p.ultimo_puesto, p.fotografia, pu.nombre, v.observacion, e.nombre, e.logo,
  (SELECT max(en.fecha_programada) FROM "ElrerioUser"."Persona_Proceso_Entrevista" x JOIN "ElrerioUser"."Entrevista" en ON en.id_entrevista = x.id_entrevista WHERE x.id_persona_proceso = pp.id_persona_proceso)
FROM "ElrerioUser"."Persona" p LEFT JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona = p.id_persona AND (pp.id_persona_proceso = $1 OR $1 IS NULL)
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto LEFT JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante LEFT JOIN "ElrerioUser"."Empresa" e ON e.id_empresa = p.id_empresa
LEFT JOIN "ElrerioUser"."Escolaridad" es ON es.id_escolaridad = p.id_escolaridad WHERE p.id_persona = coalesce($2, (SELECT x.id_persona FROM "ElrerioUser"."Persona_Proceso" x WHERE x.id_persona_proceso = $1)) $$;
CREATE FUNCTION "ElrerioUser"."Professional_Interview_Get_SP"("PERSON_PROCESS_ID" integer, "PERSON_ID" integer)
RETURNS TABLE(id_persona integer, id_persona_proceso integer, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar, sexo varchar, fecha_nacimiento varchar, correo_electronico varchar,
  telefono_movil varchar, escolaridad varchar, carrera varchar, institucion_educativa varchar, ultima_empresa varchar, ultimo_puesto varchar, fotografia bytea, puesto varchar, vacante varchar, empresa varchar, logo bytea, fecha_entrevista timestamp)
LANGUAGE sql STABLE AS $$
SELECT p.id_persona, pp.id_persona_proceso, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.sexo, p.fecha_nacimiento, p.correo_electronico, p.telefono_movil, es.id_texto, p.carrera,
  p.institucion_educativa, p.ultima_empresa, p.ultimo_puesto, p.fotografia, pu.nombre, v.observacion, e.nombre, e.logo,
  (SELECT max(en.fecha_programada) FROM "ElrerioUser"."Persona_Proceso_Entrevista" x JOIN "ElrerioUser"."Entrevista" en ON en.id_entrevista = x.id_entrevista WHERE x.id_persona_proceso = pp.id_persona_proceso)
FROM "ElrerioUser"."Persona" p LEFT JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona = p.id_persona AND (pp.id_persona_proceso = $1 OR $1 IS NULL)
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto LEFT JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante LEFT JOIN "ElrerioUser"."Empresa" e ON e.id_empresa = p.id_empresa
LEFT JOIN "ElrerioUser"."Escolaridad" es ON es.id_escolaridad = p.id_escolaridad WHERE p.id_persona = coalesce($2, (SELECT x.id_persona FROM "ElrerioUser"."Persona_Proceso" x WHERE x.id_persona_proceso = $1)) $$;
CREATE FUNCTION "ElrerioUser"."Comentarios_Get_SP"("id_usuario" integer, "id_Modulo" integer, "isMail" boolean, "Comment" varchar, "Insert" boolean) RETURNS SETOF "ElrerioUser"."Comentarios" LANGUAGE plpgsql AS $$
BEGIN IF "Insert" THEN INSERT INTO "ElrerioUser"."Comentarios" ("id_usuario", "id_Modulo", "IsMail", "Comentario") VALUES ($1, $2, $3, $4); END IF;
RETURN QUERY SELECT * FROM "ElrerioUser"."Comentarios" c ORDER BY c.id_comentario; END $$;
CREATE FUNCTION "ElrerioUser"."Vacante_GetCurrentIndicators_SP"("STATUS_ID" integer, "PERSON_ID" integer, "ORGANIZATIONAL_LEVEL_ID" integer, "ADMINISTRATIVE_ELEMENT_ID" integer, "BEGIN_DATE" timestamp, "END_DATE" timestamp,
  "FULL_PERSON_NAME" varchar, "ALIAS" varchar, "JOB_POSITION_NAME" varchar, "COMPANY_IDS" varchar)
RETURNS TABLE(total_vacantes integer, total_candidatos integer, candidatos_en_diagnostico integer, candidatos_contratados integer, candidatos_descartados integer, candidatos_en_bolsa integer,
  porcentaje_diagnostico double precision, porcentaje_descartado double precision, porcentaje_contratado double precision, promedio_total_dias integer, promedio_dias_transcurridos integer) LANGUAGE sql STABLE AS $$
SELECT count(*)::integer, coalesce(sum(v.total_candidatos), 0)::integer, coalesce(sum(v.candidatos_en_diagnostico), 0)::integer, coalesce(sum(v.candidatos_contratados), 0)::integer, coalesce(sum(v.candidatos_descartados), 0)::integer,
  coalesce(sum(v.candidatos_en_bolsa), 0)::integer, coalesce(100.0 * sum(v.candidatos_en_diagnostico) / nullif(sum(v.total_candidatos), 0), 0)::double precision,
  coalesce(100.0 * sum(v.candidatos_descartados) / nullif(sum(v.total_candidatos), 0), 0)::double precision, coalesce(100.0 * sum(v.candidatos_contratados) / nullif(sum(v.total_candidatos), 0), 0)::double precision,
  coalesce(avg(v.total_dias), 0)::integer, coalesce(avg(v.dias_transcurridos), 0)::integer
FROM "ElrerioUser"."Vacante_GetMyVacancies_SP"($2, $8, $9, $1, $3, false, $5, $6, $4, $7, 1, 0, $10) v $$;

-- Procedures of the candidate's test session and of person details (EF6 function imports), as functions in "ElrerioUser".
CREATE EXTENSION IF NOT EXISTS pgcrypto;
CREATE FUNCTION "ElrerioUser"."GetQuestionsListByPPV"("EXAM_ID" integer, "LANGUAGE_ID" integer, "SECTION_ID" integer)
RETURNS TABLE(id integer, id_preguntas_prueba integer, id_cuestionario integer, id_texto integer, id_tipo_pregunta integer, posicionamiento integer, "isDemo" boolean, id_texto_url_imagen integer, id_seccion_cuestionario integer,
  pregunta_descripcion varchar, url_imagen varchar, id_idioma integer, "IsBinary" integer, respuestas_requeridas integer, imagen bytea) LANGUAGE sql STABLE AS $$
SELECT (row_number() OVER (ORDER BY q.posicionamiento, q.id_preguntas_prueba))::integer, q.id_preguntas_prueba, q.id_cuestionario, q.id_texto::integer, q.id_tipo_pregunta, q.posicionamiento, q."isDemo", q.id_texto_url_imagen::integer,
  q.id_seccion_cuestionario, q.pregunta_descripcion, q.url_imagen, q.id_idioma, q."IsBinary", q.respuestas_requeridas, q.imagen
FROM "ElrerioUser"."Examen_persona" e JOIN "ElrerioUser"."Preguntas_Prueba_View" q ON q.id_cuestionario = e.id_cuestionario AND q.id_idioma = $2
WHERE e.id_examen_persona = $1 AND ($3 IS NULL OR $3 = 0 OR q.id_seccion_cuestionario = $3) AND NOT q."isDemo" $$;
CREATE FUNCTION "ElrerioUser"."Preguntas_Prueba_GetMissingLifoQuestions_SP"("EXAM_ID" integer, "LANGUAGE_ID" integer)
RETURNS TABLE(id integer, id_pregunta_prueba integer, posicion_pregunta integer, pregunta_descripcion varchar, "id_respuesta_A" integer, "posicion_A" integer, "id_respuesta_B" integer, "posicion_B" integer,
  "id_respuesta_C" integer, "posicion_C" integer, "id_respuesta_D" integer, "posicion_D" integer) LANGUAGE sql STABLE AS $$
SELECT (row_number() OVER (ORDER BY q.posicionamiento))::integer, q.id_preguntas_prueba, q.posicionamiento, q.pregunta_descripcion::varchar,
  a[1], p[1], a[2], p[2], a[3], p[3], a[4], p[4]
FROM "ElrerioUser"."Examen_persona" e JOIN "ElrerioUser"."Preguntas_Prueba_View" q ON q.id_cuestionario = e.id_cuestionario AND q.id_idioma = $2
CROSS JOIN LATERAL (SELECT array_agg(r.id_respuestas_prueba ORDER BY r.posicionamiento) a, array_agg(r.posicionamiento ORDER BY r.posicionamiento) p FROM "ElrerioUser"."Respuestas_prueba" r WHERE r.id_preguntas_prueba = q.id_preguntas_prueba) r
WHERE e.id_examen_persona = $1 AND NOT q."isDemo"
  AND (SELECT count(*) FROM "ElrerioUser"."Respuestas_examen_persona" x WHERE x.id_examen_persona = e.id_examen_persona AND x.id_preguntas_prueba = q.id_preguntas_prueba) < 4 $$;
CREATE FUNCTION "ElrerioUser"."Preguntas_Prueba_GetMissingPPVQuestions_SP"("EXAM_ID" integer, "LANGUAGE_ID" integer, "RESTANTES" integer)
RETURNS TABLE(id integer, id_preguntas_prueba integer, posicionamiento_pregunta integer, pregunta_descripcion varchar, id_respuestas_prueba integer, respuesta_descripcion varchar, posicionamiento_respuesta integer, id_tipo_pregunta integer)
LANGUAGE sql STABLE AS $$
WITH q AS (SELECT q.* FROM "ElrerioUser"."Examen_persona" e JOIN "ElrerioUser"."Preguntas_Prueba_View" q ON q.id_cuestionario = e.id_cuestionario AND q.id_idioma = $2
  WHERE e.id_examen_persona = $1 AND NOT q."isDemo" AND NOT EXISTS (SELECT 1 FROM "ElrerioUser"."Respuestas_examen_persona" x WHERE x.id_examen_persona = e.id_examen_persona AND x.id_preguntas_prueba = q.id_preguntas_prueba)
  ORDER BY q.posicionamiento LIMIT CASE WHEN coalesce($3, 0) > 0 THEN $3 END)
SELECT (row_number() OVER (ORDER BY q.posicionamiento, r.posicionamiento))::integer, q.id_preguntas_prueba, q.posicionamiento, q.pregunta_descripcion::varchar, r.id_respuestas_prueba, r.respuesta_descripcion::varchar, r.posicionamiento, q.id_tipo_pregunta
FROM q JOIN "ElrerioUser"."Respuestas_Prueba_View" r ON r.id_preguntas_prueba = q.id_preguntas_prueba AND r.id_idioma = $2 $$;
CREATE FUNCTION "ElrerioUser"."Cuestionario_Prueba_GetQuestionsAndAnswers_SP"("PROFILE_ID" integer)
RETURNS TABLE(id_pregunta integer, pregunta varchar, id_var_psicometrica integer, letra varchar, respuesta varchar, valorchar_lifo varchar) LANGUAGE sql STABLE AS $$
SELECT c.id_pregunta, c.pregunta, c.id_var_psicometrica, v.codigo, (SELECT r.respuesta FROM "ElrerioUser"."Cuestionario_Prueba_Respuestas" r WHERE r.id_pregunta = c.id_pregunta AND r.id_var_psicometrica = c.id_var_psicometrica LIMIT 1)::varchar, d.valorchar_lifo
FROM "ElrerioUser"."Cuestionario_Prueba" c LEFT JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = c.id_var_psicometrica
LEFT JOIN "ElrerioUser"."Detalle_Cuestionario" d ON d.id_pregunta = c.id_pregunta AND d.id_perfil = $1 ORDER BY c.id_pregunta $$;
CREATE FUNCTION "ElrerioUser"."Examen_Persona_GetList_SP"("ID_IDIOMA" integer, "ID_PERSONA_PROCESO" integer)
RETURNS TABLE(examenes varchar) LANGUAGE sql STABLE AS $$
SELECT string_agg(coalesce(t.texto, p.nombre), ', ' ORDER BY p.orden)::varchar
FROM "ElrerioUser"."Persona_Proceso_Examen" x JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = x.id_examen_persona JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario
JOIN "ElrerioUser"."Prueba" p ON p.id_prueba = c.id_prueba LEFT JOIN "ElrerioUser"."Texto_idioma" t ON t.id_texto = p.id_texto_nombre AND t.id_idioma = $1
WHERE x.id_persona_proceso = $2 HAVING count(*) > 0 $$;
CREATE FUNCTION "ElrerioUser"."GetPersonProcessWithCompReport"("sPP" varchar, "isComp" boolean) RETURNS TABLE("Column1" integer) LANGUAGE sql STABLE AS $$
SELECT pp.id_persona_proceso FROM "ElrerioUser"."Persona_Proceso" pp WHERE pp.id_persona_proceso::text = ANY (regexp_split_to_array($1, '[,|; ]+'))
  AND CASE WHEN $2 THEN EXISTS (SELECT 1 FROM "ElrerioUser"."Indicadores_Competencias" i WHERE i.id_persona_proceso = pp.id_persona_proceso)
      ELSE EXISTS (SELECT 1 FROM "ElrerioUser"."Indicadores_Psicometria" i WHERE i.id_persona_proceso = pp.id_persona_proceso) END ORDER BY 1 $$;
CREATE FUNCTION "ElrerioUser"."PersonaDetalleMasOpcionesSel"("pIdPersona" integer, "pIdIdioma" integer)
RETURNS TABLE(id_persona integer, domicilio_actual varchar, "Carrera" varchar, "EstadoCivil" varchar, "Escolaridad" varchar, "Nacionalidad" varchar, nombre_universidad varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_persona, p.domicilio_actual, coalesce(p.carrera, tc.texto)::varchar, tec.texto::varchar, tes.texto::varchar,
  (SELECT string_agg(tn.texto, ', ') FROM "PyxoomUser"."Persona_Nacionalidad" pn JOIN "ElrerioUser"."Nacionalidad" n ON n."Id_Nacionalidad" = pn.id_nacionalidad
    JOIN "ElrerioUser"."Texto_idioma" tn ON tn.id_texto = n.id_texto_nacionalidad AND tn.id_idioma = $2 WHERE pn.id_persona = p.id_persona)::varchar, u.nombre_universidad
FROM "ElrerioUser"."Persona" p LEFT JOIN "ElrerioUser"."Estado_Civil" ec ON ec.id_estado_civil = p.id_estado_civil LEFT JOIN "ElrerioUser"."Texto_idioma" tec ON tec.id_texto = ec.id_texto_descripcion AND tec.id_idioma = $2
LEFT JOIN "ElrerioUser"."Escolaridad" es ON es.id_escolaridad = p.id_escolaridad LEFT JOIN "ElrerioUser"."Texto_idioma" tes ON tes.id_texto = es.id_texto_esc AND tes.id_idioma = $2
LEFT JOIN "ElrerioUser"."Carreras" ca ON ca.id_carrera = p.id_titulo_profesional LEFT JOIN "ElrerioUser"."Texto_idioma" tc ON tc.id_texto = ca.id_texto AND tc.id_idioma = $2
LEFT JOIN "ElrerioUser"."Universidades" u ON u.id_universidad = p.id_universidad WHERE p.id_persona = $1 $$;
CREATE FUNCTION "ElrerioUser"."CompetenciaPuestoSel"("companyID" integer, "jobPositionID" integer, "idioma" integer) RETURNS TABLE(texto varchar, id_var_competencia integer) LANGUAGE sql STABLE AS $$
SELECT coalesce(t.texto, vc.nombre)::varchar, vc.id_var_competencia FROM "ElrerioUser"."Puesto" p JOIN "ElrerioUser"."Puesto_Empresa" pe ON pe.id_puesto = p.id_puesto AND pe.id_empresa = $1
JOIN "ElrerioUser"."Detalle_Competencias" d ON d.id_perfil = p.id_perfil JOIN "ElrerioUser"."Var_Competencias" vc ON vc.id_var_competencia = d.id_var_competencia
LEFT JOIN "ElrerioUser"."Texto_idioma" t ON t.id_texto = vc.id_texto AND t.id_idioma = $3 WHERE p.id_puesto = $2 ORDER BY 1 $$;
CREATE FUNCTION "ElrerioUser"."PersonaEncriptadaInsUpd"("pIdPersona" integer, "pPrimerNombre" varchar, "pApellidoPaterno" varchar, "pApellidoMaterno" varchar, "pFechaNacimiento" varchar, "pEncryptionKeyCode" varchar)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  UPDATE "ElrerioUser"."PersonaEncriptada" SET primer_nombre = pgp_sym_encrypt($2, $6), apellido_paterno = pgp_sym_encrypt($3, $6), apellido_materno = pgp_sym_encrypt(coalesce($4, ''), $6), fecha_nacimiento = pgp_sym_encrypt(coalesce($5, ''), $6)
  WHERE id_persona = $1;
  IF NOT FOUND THEN
    INSERT INTO "ElrerioUser"."PersonaEncriptada" (id_persona, primer_nombre, apellido_paterno, apellido_materno, fecha_nacimiento)
    VALUES ($1, pgp_sym_encrypt($2, $6), pgp_sym_encrypt($3, $6), pgp_sym_encrypt(coalesce($4, ''), $6), pgp_sym_encrypt(coalesce($5, ''), $6));
  END IF;
END $$;
CREATE FUNCTION "Pyxoom"."PersonaEncriptadaInsUpd"("pIdPersona" integer, "pPrimerNombre" varchar, "pApellidoPaterno" varchar, "pApellidoMaterno" varchar, "pFechaNacimiento" varchar, "pEncryptionKeyCode" varchar)
RETURNS void LANGUAGE sql AS $$ SELECT "ElrerioUser"."PersonaEncriptadaInsUpd"($1, $2, $3, $4, $5, $6) $$;

-- Test scoring procedures: the answers of an exam scored per psychometric variable into Resultado_Examen_Persona_Proceso
-- (answer-variable links and most/least values, percentile from the scale fitting the person's age and sex, range from the percentile),
-- then the exam's indicators and the process's yield (db/18); Cleaver's come from its own indicators procedure, which its scorers call once the profile is not flat.
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_Calcular"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "BIRTHDATE" text DEFAULT NULL)
RETURNS SETOF "ElrerioUser"."Resultado_Examen_Persona_Proceso" LANGUAGE plpgsql AS $$
DECLARE v_prueba integer; v_edad integer; v_sexo varchar; v_vacante integer; v_perfil integer; v_nivel integer; v_baremo integer;
BEGIN
  SELECT c.id_prueba INTO v_prueba FROM "ElrerioUser"."Examen_persona" e JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario WHERE e.id_examen_persona = $1;
  SELECT pp.id_vacante, pu.id_perfil, pu.id_nivel_organizacional, p.sexo,
    date_part('year', age(coalesce(CASE WHEN coalesce($3, p.fecha_nacimiento) ~ '^\d{4}-\d\d-\d\d' THEN coalesce($3, p.fecha_nacimiento)::date END, current_date)))::integer
  INTO v_vacante, v_perfil, v_nivel, v_sexo, v_edad
  FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto WHERE pp.id_persona_proceso = $2;
  SELECT b.id_baremo INTO v_baremo FROM "ElrerioUser"."Baremo" b LEFT JOIN "ElrerioUser"."Baremo_Edad" be ON be.id_baremo = b.id_baremo LEFT JOIN "PyxoomUser"."Baremo_Genero" bg ON bg.id_baremo = b.id_baremo
  WHERE b.id_prueba = v_prueba AND (be.id_baremo IS NULL OR v_edad BETWEEN be.edad_rango_inf AND be.edad_rango_sup) AND (bg.id_baremo IS NULL OR bg.genero = left(v_sexo, 1))
  ORDER BY (be.id_baremo IS NOT NULL)::int + (bg.id_baremo IS NOT NULL)::int DESC, b.id_baremo LIMIT 1;
  DELETE FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2;
  INSERT INTO "ElrerioUser"."Resultado_Examen_Persona_Proceso" (id_examen_persona, id_persona_proceso, id_var_psicometrica, valor, preguntas_contestadas, aciertos, aciertos_totales, percentil, rango_persona, clave, id_perfil, id_nivel_organizacional, id_baremo, id_vacante, id_tipo_calculo_cleaver)
  SELECT $1, $2, v.id_var_psicometrica, s.valor, s.contestadas, s.aciertos, s.aciertos, bp.percentil, rp.rango, false, v_perfil, v_nivel, v_baremo, v_vacante,
    (SELECT 3 FROM "ElrerioUser"."Prueba" p WHERE p.id_prueba = v_prueba AND p.abreviatura = 'P1')   -- Cleaver: the most-minus-least total
  FROM "ElrerioUser"."Var_Psicometricas" v
  CROSS JOIN LATERAL (SELECT coalesce(sum(x.valor), 0)::integer AS valor, count(DISTINCT x.id_preguntas_prueba)::integer AS contestadas, count(*) FILTER (WHERE x.acierto)::integer AS aciertos FROM (
      SELECT a.id_preguntas_prueba, 1 AS valor, true AS acierto FROM "ElrerioUser"."Respuestas_examen_persona" a JOIN "ElrerioUser"."Valores_Preguntas_Variables" vp ON vp.id_respuestas_prueba = a.id_respuestas_prueba
      WHERE a.id_examen_persona = $1 AND vp.id_var_psicometrica = v.id_var_psicometrica
      UNION ALL
      SELECT a.id_preguntas_prueba, CASE WHEN coalesce(a.resp_mas, 0) <> 0 THEN coalesce(rv.valor_mas, 0) ELSE 0 END + CASE WHEN coalesce(a.resp_menos, 0) <> 0 THEN coalesce(rv.valor_menos, 0) ELSE 0 END, false
      FROM "ElrerioUser"."Respuestas_examen_persona" a JOIN "ElrerioUser"."Respuestas_valores" rv ON rv.id_respuestas_prueba = a.id_respuestas_prueba
      WHERE a.id_examen_persona = $1 AND rv.id_var_psicometrica = v.id_var_psicometrica) x) s
  LEFT JOIN "PyxoomUser"."Baremo_puntuacion" bp ON bp.id_baremo = v_baremo AND bp.id_var_psicometrica = v.id_var_psicometrica AND s.valor BETWEEN bp.puntuacion_inf AND bp.puntuacion_sup
  LEFT JOIN "ElrerioUser"."Rangos_percentil" rp ON rp.id_prueba = v_prueba AND (rp.id_var_psicometrica IS NULL OR rp.id_var_psicometrica = v.id_var_psicometrica) AND bp.percentil BETWEEN rp.percentil_inf AND rp.percentil_sup
  WHERE v.id_prueba = v_prueba;
  UPDATE "ElrerioUser"."Examen_persona" SET calculado = true WHERE id_examen_persona = $1;
  IF NOT EXISTS (SELECT 1 FROM "ElrerioUser"."Prueba" p WHERE p.id_prueba = v_prueba AND p.abreviatura = 'P1') THEN   -- Cleaver: its own indicators procedure
    PERFORM "ElrerioUser"."Resultado_Examen_Persona_CalculateIndicators_SP"($1, $2);
  END IF;
  RETURN QUERY SELECT * FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2 ORDER BY r.id_var_psicometrica;
END $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP1_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer) RETURNS SETOF "ElrerioUser"."Resultado_Examen_Persona_Proceso"
LANGUAGE sql AS $$ SELECT * FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP2_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP3_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP4_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::integer FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP5_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer, "BIRTHDATE" text) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2, $3) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP6_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP7_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP8_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP9_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer, "BIRTHDATE" text) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2, $3) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP10_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP11_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP12_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP13_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP14_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP15_SP"("EXAM_ID" integer, "PERSON_PROCESS_ID" integer, "BIRTHDATE" text) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::integer FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($1, $2, $3) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_SaveP16_SP"("id_persona_proceso" bigint, "id_examen_persona" bigint) RETURNS void LANGUAGE sql AS $$ SELECT FROM "ElrerioUser"."Resultado_Examen_Persona_Calcular"($2, $1::integer) $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_CleaverCalcularIndicadores_SP"("LANGUAGE_ID" integer, "PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "COMPANY_ID" integer) RETURNS SETOF "ElrerioUser"."Resultado_Examen_Persona_Proceso"
LANGUAGE plpgsql AS $$ BEGIN
  PERFORM "ElrerioUser"."Resultado_Examen_Persona_CalculateIndicators_SP"($3, $2);
  RETURN QUERY SELECT * FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r WHERE r.id_examen_persona = $3 AND r.id_persona_proceso = $2 ORDER BY r.id_var_psicometrica;
END $$;
-- (the main site's model sends BIRTHDATE, the Helper's EF import BIRTHDAY)
CREATE FUNCTION "ElrerioUser"."Persona_Proceso_RecalculateResults_SP"("PERSON_PROCESS_ID" integer, "CODE" varchar, "BIRTHDATE" varchar DEFAULT NULL, "BIRTHDAY" varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
SELECT FROM "ElrerioUser"."Persona_Proceso_Examen" x JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = x.id_examen_persona JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario
JOIN "ElrerioUser"."Prueba" p ON p.id_prueba = c.id_prueba CROSS JOIN LATERAL "ElrerioUser"."Resultado_Examen_Persona_Calcular"(e.id_examen_persona, $1, coalesce($3, $4)) r
WHERE x.id_persona_proceso = $1 AND e.completada AND ($2 IS NULL OR $2 = '' OR p.abreviatura = $2) $$;
CREATE FUNCTION "ElrerioUser"."Examen_Persona_Update_Completed_Seccions_SP"("PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE sql AS $$
UPDATE "ElrerioUser"."Examen_persona" e SET completada = true, fecha_contestado = coalesce(e.fecha_contestado, now()) FROM "ElrerioUser"."Persona_Proceso_Examen" x
WHERE x.id_examen_persona = e.id_examen_persona AND x.id_persona_proceso = $1 AND NOT coalesce(e.completada, false)
  AND NOT EXISTS (SELECT 1 FROM "ElrerioUser"."Seccion_Cuestionario" s WHERE s.id_cuestionario = e.id_cuestionario
    AND NOT EXISTS (SELECT 1 FROM "ElrerioUser"."Examen_Seccion_Contestada" a WHERE a.id_examen_persona = e.id_examen_persona AND a.id_seccion_cuestionario = s.id_seccion_cuestionario)) $$;

-- Report procedures: interpretations of a person's test results (by variable and range), Kostick charts, covers and indicators, as functions.
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Abstracta_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Abstracta" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Beta_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Beta" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Gordon_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Gordon" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Raven_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Raven" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Terman_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Terman" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Allport_Get_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Allport" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $2 AND r.id_examen_persona = $1 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Barsit_Get_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Barsit" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
WHERE r.id_persona_proceso = $2 AND r.id_examen_persona = $1 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Valores_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
WITH t AS (SELECT array_agg(r.id_var_psicometrica ORDER BY r.valor DESC, r.id_var_psicometrica) a FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2)
SELECT 1, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1))::varchar FROM t JOIN "ElrerioUser"."Interpretaciones_Valores" i ON i.id_var1 = t.a[1] AND i.id_var2 = t.a[2] AND (i.id_var3 IS NULL OR i.id_var3 = t.a[3]) $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_Cleaver_Get_SP"("ID_IDIOMA" integer, "PERSON_PROCESS_ID" integer, "EXAM_ID" bigint) RETURNS TABLE(categoria integer, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.posicionamiento, coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($1, 1)), i.interpretacion)::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_Perfil_Cleaver" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.zona = r.rango_persona
WHERE r.id_persona_proceso = $2 AND r.id_examen_persona = $3 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_IPM_Saludables_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(tipo_var varchar, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.tipo::varchar, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i."id_texto_Interpretacion" AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_MMPI" i ON i.id_var_psicometrica1 = r.id_var_psicometrica AND r.valor BETWEEN i.rango_inferior1 AND i.rango_superior1
  AND (i.id_var_psicometrica2 IS NULL OR EXISTS (SELECT 1 FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r2 WHERE r2.id_examen_persona = r.id_examen_persona AND r2.id_persona_proceso = r.id_persona_proceso
    AND r2.id_var_psicometrica = i.id_var_psicometrica2 AND r2.valor BETWEEN i.rango_inferior2 AND i.rango_superior2))
JOIN "ElrerioUser"."Rangos_Interpretaciones_MMPI" m ON r.valor BETWEEN m.rango_inferior AND m.rango_superior AND m.tipo = 'S'
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP"("PERSON_PROCESS_ID" integer, "EXAM_ID" bigint, "ID_IDIOMA" integer DEFAULT 1) RETURNS TABLE(tipo_var varchar, texto varchar) LANGUAGE sql STABLE AS $$
SELECT v.tipo::varchar, (SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i."id_texto_Interpretacion" AND ti.id_idioma = coalesce($3, 1))::varchar FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_MMPI" i ON i.id_var_psicometrica1 = r.id_var_psicometrica AND r.valor BETWEEN i.rango_inferior1 AND i.rango_superior1
  AND (i.id_var_psicometrica2 IS NULL OR EXISTS (SELECT 1 FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r2 WHERE r2.id_examen_persona = r.id_examen_persona AND r2.id_persona_proceso = r.id_persona_proceso
    AND r2.id_var_psicometrica = i.id_var_psicometrica2 AND r2.valor BETWEEN i.rango_inferior2 AND i.rango_superior2))
JOIN "ElrerioUser"."Rangos_Interpretaciones_MMPI" m ON r.valor BETWEEN m.rango_inferior AND m.rango_superior AND m.tipo <> 'S'
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretaciones_PPV_Get_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer, "ID_IDIOMA" integer, "pEncryptionKeyCode" varchar)
RETURNS TABLE(id_interpretacion integer, id_texto integer, rango integer, texto varchar, id_texto_idioma integer, categoria integer) LANGUAGE sql STABLE AS $$
SELECT i.id_interpretacion, i.id_texto, i.rango, ti.texto::varchar, ti.id_texto_idioma::integer, v.posicionamiento FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
JOIN "ElrerioUser"."Interpretaciones_PPV" i ON i.id_var_psicometrica = r.id_var_psicometrica AND i.rango = r.rango_persona
LEFT JOIN "ElrerioUser"."Texto_idioma" ti ON ti.id_texto = i.id_texto AND ti.id_idioma = $3 WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Interpretacions_Lifo_Get_SP"("EXAM_ID" bigint, "PERSON_PROCESS" integer, "ID_IDIOMA" integer)
RETURNS TABLE(id_lifo_interpretacion integer, id_texto_idioma bigint, id_texto bigint, texto varchar, tipo varchar) LANGUAGE sql STABLE AS $$
WITH t AS (SELECT array_agg(v.codigo ORDER BY r.valor DESC, v.posicionamiento) a FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica
  WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2)
SELECT i.id_lifo_interpretacion, ti.id_texto_idioma, ti.id_texto, ti.texto::varchar, i.tipo::varchar FROM t JOIN "ElrerioUser"."Lifo_Interpretaciones" i
  ON i.id_var_psicometrica_1 = t.a[1] AND (i.id_var_psicometrica_2 IS NULL OR i.id_var_psicometrica_2 = t.a[2]) AND (i.id_var_psicometrica_3 IS NULL OR i.id_var_psicometrica_3 = t.a[3]) AND (i.id_var_psicometrica_4 IS NULL OR i.id_var_psicometrica_4 = t.a[4])
LEFT JOIN "ElrerioUser"."Texto_idioma" ti ON ti.id_texto = i.interpretacion_id_texto AND ti.id_idioma = $3 ORDER BY i.id_lifo_interpretacion $$;
CREATE FUNCTION "ElrerioUser"."Reporte_ExamenPersona_Normalizacion_SP"("PERSON_PROCESS_ID" integer, "TEST_CODE" varchar) RETURNS TABLE(nombre varchar, "Puntos" integer, "Percentil" integer, "Rango" integer) LANGUAGE sql STABLE AS $$
SELECT v.nombre, r.valor, r.percentil, r.rango_persona FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica JOIN "ElrerioUser"."Prueba" p ON p.id_prueba = v.id_prueba
WHERE r.id_persona_proceso = $1 AND p.abreviatura = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Puntaje_Nat_P16"("ideP" bigint, "idpp" bigint, "idlng" integer) RETURNS TABLE("LetraEscala" varchar, "Escala" varchar, "PuntajeNatural" integer) LANGUAGE sql STABLE AS $$
SELECT v.codigo, coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = v.id_texto AND ti.id_idioma = coalesce($3, 1)), v.nombre)::varchar, r.valor FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2 ORDER BY v.posicionamiento $$;
CREATE FUNCTION "ElrerioUser"."Grafica_Kos"("idpp" bigint, "idep" bigint, "idlng" integer) RETURNS TABLE(id_examen_persona bigint, id_var_psicometrica integer, id_familia smallint, posicionamiento integer, nombre varchar, valor integer, "NombreVariable" varchar, "NombreFamilia" varchar, perfil integer, clave boolean) LANGUAGE sql STABLE AS $$
SELECT r.id_examen_persona, r.id_var_psicometrica, f.id_familia, fv.posicionamiento, coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = fa.id_texto AND ti.id_idioma = coalesce($3, 1)), v.nombre)::varchar, r.valor, coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = v.id_texto AND ti.id_idioma = coalesce($3, 1)), v.nombre)::varchar,
  coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = fa.id_texto AND ti.id_idioma = coalesce($3, 1)), '')::varchar, coalesce(d.valor, 0)::integer, coalesce(d.clave, false)
FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica LEFT JOIN "ElrerioUser"."FamiliaPsi_VarPsi" fv ON fv.id_var_psicometrica = r.id_var_psicometrica LEFT JOIN "ElrerioUser"."FamiliaPsi" fa ON fa.id_familia = fv.id_familia
LEFT JOIN LATERAL (SELECT fv.id_familia) f ON true LEFT JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = r.id_perfil AND d.id_var_psicometria = r.id_var_psicometrica
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 ORDER BY fa.posicion, fv.posicionamiento $$;
CREATE FUNCTION "Pyxoom"."Grafica_Kos"("idpp" bigint, "idep" bigint, "idlng" integer) RETURNS TABLE(id_examen_persona bigint, id_var_psicometrica integer, id_familia smallint, posicionamiento integer, nombre varchar, valor integer, "NombreVariable" varchar, "NombreFamilia" varchar, perfil integer, clave boolean) LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Grafica_Kos"($1, $2, $3) $$;
CREATE FUNCTION "ElrerioUser"."Interpretaciones_Kostick_Sel"("idepp" bigint, "idpp" bigint, "lng" integer) RETURNS TABLE(tipoint varchar, id_examen_persona bigint, id_var_psicometria integer, valor integer, id_familia smallint, sumaaltos integer, sumabajos integer, posicionamiento integer, nomvar varchar, texto varchar, "AltosyBajos" varchar) LANGUAGE sql STABLE AS $$
WITH k AS (SELECT r.id_examen_persona, r.id_var_psicometrica, r.valor, fv.id_familia, fv.posicionamiento, coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = v.id_texto AND ti.id_idioma = coalesce($3, 1)), v.nombre) nomvar, c.nombre clase,
    coalesce((SELECT ti.texto FROM "ElrerioUser"."Texto_idioma" ti WHERE ti.id_texto = i.id_texto AND ti.id_idioma = coalesce($3, 1)), i.observacion) texto
  FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Var_Psicometricas" v ON v.id_var_psicometrica = r.id_var_psicometrica LEFT JOIN "ElrerioUser"."FamiliaPsi_VarPsi" fv ON fv.id_var_psicometrica = r.id_var_psicometrica
  LEFT JOIN "ElrerioUser"."Interpretaciones_Kos" i ON i.id_var_psicometrica = r.id_var_psicometrica AND r.valor BETWEEN i."rangoInferior" AND i."rangoSuperior"
  LEFT JOIN "ElrerioUser"."Clasificacion_Interpretacion_Kos" c ON c.id_clasificacion = i."id_clasificacion_interpretacion_Kos"
  WHERE r.id_examen_persona = $1 AND ($2 IS NULL OR r.id_persona_proceso = $2))
SELECT k.clase::varchar, k.id_examen_persona, k.id_var_psicometrica, k.valor, k.id_familia,
  (count(*) FILTER (WHERE k.clase ILIKE 'alt%') OVER (PARTITION BY k.id_familia))::integer, (count(*) FILTER (WHERE k.clase ILIKE 'baj%') OVER (PARTITION BY k.id_familia))::integer,
  k.posicionamiento, k.nomvar::varchar, k.texto::varchar, (string_agg(CASE WHEN k.clase ILIKE 'alt%' OR k.clase ILIKE 'baj%' THEN k.nomvar END, ', ') OVER (PARTITION BY k.id_familia))::varchar
FROM k ORDER BY k.id_familia, k.posicionamiento $$;
CREATE FUNCTION "Pyxoom"."Interpretaciones_Kostick_Sel"("idpp" bigint, "lng" integer) RETURNS TABLE(tipoint varchar, id_examen_persona bigint, id_var_psicometria integer, valor integer, id_familia smallint, sumaaltos integer, sumabajos integer, posicionamiento integer, nomvar varchar, texto varchar, "AltosyBajos" varchar) LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Interpretaciones_Kostick_Sel"($1, NULL, $2) $$;
CREATE FUNCTION "ElrerioUser"."Obtener_Rendimiento_Kos"("idpp" bigint, "idep" bigint) RETURNS TABLE("Column1" integer) LANGUAGE sql STABLE AS $$
SELECT CASE WHEN count(d.valor) = 0 THEN 0 ELSE round(100.0 * count(*) FILTER (WHERE abs(r.valor - d.valor) <= 1) / count(d.valor))::integer END
FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = r.id_perfil AND d.id_var_psicometria = r.id_var_psicometrica
WHERE r.id_persona_proceso = $1 AND r.id_examen_persona = $2 $$;

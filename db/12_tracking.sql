-- Process tracking procedures (vacancies, people in process), as functions in "ElrerioUser".
CREATE FUNCTION "ElrerioUser"."Vacante_GetMyVacancies_SP"("PERSON_ID" integer, "ALIAS" varchar, "JOB_POSITION_NAME" varchar, "STATUS_ID" integer, "ORGANIZATIONAL_LEVEL_ID" integer, "FAST_TRACKING" boolean,
  "BEGIN_DATE" timestamp, "END_DATE" timestamp, "ADMINISTRATIVE_ELEMENT_ID" integer, "FULL_PERSON_NAME" varchar, "PAGE_INDEX" integer, "PAGE_SIZE" integer, "COMPANIES_IDS" varchar,
  OUT id_empresa integer, OUT id_vacante integer, OUT id_requisicion integer, OUT id_puesto integer, OUT nombre_puesto varchar, OUT descripcion_vacante varchar, OUT nombre_responsable_general varchar, OUT id_jefe_vacante integer,
  OUT nombre_jefe_vacante varchar, OUT fecha_activacion timestamp, OUT fecha_meta timestamp, OUT id_nivel_organizacional integer, OUT nombre_nivel_organizacional varchar, OUT id_elemento integer, OUT nombre_elemento_ua varchar,
  OUT candidatos_en_diagnostico integer, OUT candidatos_contratados integer, OUT candidatos_descartados integer, OUT candidatos_en_bolsa integer, OUT total_candidatos integer, OUT plazas_activas integer, OUT plazas_cubiertas integer,
  OUT total_plazas integer, OUT dias_transcurridos integer, OUT dias_vencidos integer, OUT total_dias integer, OUT porcentaje_avance double precision, OUT porcentaje_excedente double precision, OUT reclutadores_info varchar,
  OUT fast_tracking boolean, OUT id_estatus integer, OUT codigo varchar, OUT estatus varchar, OUT responsable_general varchar, OUT jefe_vacante varchar, OUT reclutador varchar, OUT id_responsable integer,
  OUT candidatos_en_proceso integer, OUT porcentaje_diagnostico double precision, OUT porcentaje_descartado double precision, OUT "Prom_dias" integer, OUT "PorDesc" double precision, OUT "PorProceso" double precision, INOUT "RECORD_COUNT" integer DEFAULT 0)
RETURNS SETOF record LANGUAGE sql STABLE AS $$
WITH f AS (
  SELECT v.*, EXISTS (SELECT 1 FROM "ElrerioUser"."Reclutador" r WHERE r.id_vacante = v.id_vacante AND r.id_persona = $1) AS es_reclutador
  FROM "ElrerioUser"."Vacante_View" v
  WHERE ($13 IS NULL OR $13 = '' OR v.id_empresa::text = ANY (regexp_split_to_array($13, '[,|; ]+')))
    AND (v.id_responsable = $1 OR v.id_jefe_vacante = $1 OR EXISTS (SELECT 1 FROM "ElrerioUser"."Reclutador" r WHERE r.id_vacante = v.id_vacante AND r.id_persona = $1))
    AND ($2 IS NULL OR v.descripcion_vacante ILIKE '%' || $2 || '%') AND ($3 IS NULL OR v.nombre_puesto ILIKE '%' || $3 || '%') AND ($4 IS NULL OR v.id_estatus = $4)
    AND ($5 IS NULL OR v.id_nivel_organizacional = $5) AND (NOT coalesce($6, false) OR v.fast_tracking) AND ($7 IS NULL OR v.fecha_activacion >= $7) AND ($8 IS NULL OR v.fecha_activacion <= $8)
    AND ($9 IS NULL OR v.id_elemento = $9)
    AND ($10 IS NULL OR EXISTS (SELECT 1 FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona
      WHERE pp.id_vacante = v.id_vacante AND concat_ws(' ', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno) ILIKE '%' || $10 || '%')))
SELECT f.id_empresa, f.id_vacante, f.id_requisicion, f.id_puesto, f.nombre_puesto, f.descripcion_vacante, f.nombre_responsable_general, f.id_jefe_vacante, f.nombre_jefe_vacante,
  f.fecha_activacion, f.fecha_meta, f.id_nivel_organizacional, f.nombre_nivel_organizacional, f.id_elemento, f.nombre_elemento_ua, f.candidatos_en_diagnostico, f.candidatos_contratados, f.candidatos_descartados,
  f.candidatos_en_bolsa, f.total_candidatos, f.plazas_activas, f.plazas_cubiertas, f.total_plazas, f.dias_transcurridos, f.dias_vencidos, f.total_dias, f.porcentaje_avance, f.porcentaje_excedente,
  (SELECT string_agg(concat_ws(',', r.nombre_reclutador, to_char(r.fecha_inicio, 'YYYY-MM-DD'), to_char(r.fecha_meta, 'YYYY-MM-DD'), r.plazas_activas, r.plazas_cubiertas, r.total_plazas, r.dias_transcurridos,
     r.dias_vencidos, r.total_dias, round(r.porcentaje_avance::numeric, 2), round(r.porcentaje_excedente::numeric, 2)), '|' ORDER BY r.id_reclutador) FROM "ElrerioUser"."ReclutadorView" r WHERE r.id_vacante = f.id_vacante)::varchar,
  f.fast_tracking, f.id_estatus, f.codigo, f.estatus, CASE WHEN f.id_responsable = $1 THEN 'OK' ELSE '' END::varchar, CASE WHEN f.id_jefe_vacante = $1 THEN 'OK' ELSE '' END::varchar,
  CASE WHEN f.es_reclutador THEN 'OK' ELSE '' END::varchar, f.id_responsable, f.candidatos_en_diagnostico,
  CASE WHEN f.total_candidatos > 0 THEN f.candidatos_en_diagnostico * 100.0 / f.total_candidatos ELSE 0 END::double precision, CASE WHEN f.total_candidatos > 0 THEN f.candidatos_descartados * 100.0 / f.total_candidatos ELSE 0 END::double precision,
  f.dias_transcurridos, CASE WHEN f.total_candidatos > 0 THEN f.candidatos_descartados * 100.0 / f.total_candidatos ELSE 0 END::double precision, CASE WHEN f.total_candidatos > 0 THEN f.candidatos_en_diagnostico * 100.0 / f.total_candidatos ELSE 0 END::double precision,
  (SELECT count(*)::integer FROM f)
FROM f ORDER BY f.fecha_activacion DESC, f.id_vacante OFFSET greatest(coalesce($11, 1) - 1, 0) * coalesce(nullif($12, 0), 1000000) LIMIT coalesce(nullif($12, 0), 1000000) $$;

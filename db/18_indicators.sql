-- Indicator procedures: a test's yield against the job profile, coloured by the company's psychometric colour ranges, and the process's weighted yield.
CREATE FUNCTION "ElrerioUser"."Color_Rendimiento"("COMPANY_ID" integer, "LEVEL_ID" integer, "YIELD" numeric, "PSI" boolean)
RETURNS TABLE(rgb varchar, color varchar, clasificacion varchar, id_color integer) LANGUAGE sql STABLE AS $$
SELECT cd.color, cd.nombre_color, cd.nombre, cd.id_color FROM "ElrerioUser"."Rango_Color" rc JOIN "ElrerioUser"."Color_Detalle" cd ON cd.id_rango_color = rc.id_rango_color
WHERE rc.bit_activo AND coalesce(rc.bit_psicometria, false) = $4 AND (rc.id_empresa = $1 OR rc.bit_default) AND (rc.id_nivel_organizacional IS NULL OR rc.id_nivel_organizacional = $2)
  AND round($3) BETWEEN cd.lim_inf AND cd.lim_sup
ORDER BY (rc.id_empresa = $1) DESC, (rc.id_nivel_organizacional = $2) DESC LIMIT 1 $$;
CREATE FUNCTION "ElrerioUser"."Resultado_Examen_Persona_CalculateIndicators_SP"("EXAM_ID" bigint, "PERSON_PROCESS_ID" integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE v_rend numeric; v_emp integer; v_niv integer;
BEGIN
  SELECT v.id_empresa, pu.id_nivel_organizacional INTO v_emp, v_niv FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante
  LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, v.id_puesto) WHERE pp.id_persona_proceso = $2;
  SELECT CASE WHEN count(d.valor) > 0 THEN 100 * avg(least(coalesce(r.rango_persona, 0) / nullif(d.valor, 0), 1)) FILTER (WHERE d.valor IS NOT NULL) ELSE avg(r.percentil) END
  INTO v_rend FROM "ElrerioUser"."Resultado_Examen_Persona_Proceso" r LEFT JOIN "ElrerioUser"."Detalle_Psicometria" d ON d.id_perfil = r.id_perfil AND d.id_var_psicometria = r.id_var_psicometrica
  WHERE r.id_examen_persona = $1 AND r.id_persona_proceso = $2;
  DELETE FROM "ElrerioUser"."Indicadores" WHERE id_examen_persona = $1 AND id_persona_proceso = $2;
  INSERT INTO "ElrerioUser"."Indicadores" (id_examen_persona, id_persona_proceso, rendimiento, rgb, excedente, color, clasificacion, discrepancia)
  SELECT $1, $2, round(coalesce(v_rend, 0), 2), coalesce(c.rgb, ''), 0, coalesce(c.color, ''), coalesce(c.clasificacion, ''), 0 FROM (SELECT 1) x LEFT JOIN "ElrerioUser"."Color_Rendimiento"(v_emp, v_niv, coalesce(v_rend, 0), true) c ON true;
  PERFORM "ElrerioUser"."Rendimiento_Integral_Calculate_SP"($2);
END $$;
CREATE FUNCTION "ElrerioUser"."Rendimiento_Integral_Calculate_SP"("ID_PERSONA_PROCESO" integer) RETURNS SETOF "ElrerioUser"."Indicadores_Psicometria" LANGUAGE plpgsql AS $$
DECLARE v_rend numeric; v_emp integer; v_niv integer;
BEGIN
  SELECT v.id_empresa, pu.id_nivel_organizacional INTO v_emp, v_niv FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante
  LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, v.id_puesto) WHERE pp.id_persona_proceso = $1;
  SELECT sum(i.rendimiento * coalesce(nullif(pc.peso, 0), 1)) / nullif(sum(coalesce(nullif(pc.peso, 0), 1)), 0) INTO v_rend
  FROM "ElrerioUser"."Indicadores" i JOIN "ElrerioUser"."Examen_persona" e ON e.id_examen_persona = i.id_examen_persona JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = e.id_cuestionario
  JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = i.id_persona_proceso
  LEFT JOIN "ElrerioUser"."Puesto_Configuracion_Psi" cp ON cp."id_Puesto" = pp.id_puesto AND cp.bit_activa
  LEFT JOIN "ElrerioUser"."Prueba_Configuracion_Psi" pc ON pc.id_configuracion_psi = cp.id_configuracion_psi AND pc.id_prueba = c.id_prueba
  WHERE i.id_persona_proceso = $1;
  DELETE FROM "ElrerioUser"."Indicadores_Psicometria" WHERE id_persona_proceso = $1;
  IF v_rend IS NOT NULL THEN
    INSERT INTO "ElrerioUser"."Indicadores_Psicometria" (id_persona_proceso, rendimiento, excedente, clasificacion, color, rgb, fecha_registro)
    SELECT $1, round(v_rend, 2), 0, coalesce(c.clasificacion, ''), coalesce(c.color, ''), coalesce(c.rgb, ''), now() FROM (SELECT 1) x LEFT JOIN "ElrerioUser"."Color_Rendimiento"(v_emp, v_niv, v_rend, true) c ON true;
  END IF;
  RETURN QUERY SELECT * FROM "ElrerioUser"."Indicadores_Psicometria" WHERE id_persona_proceso = $1;
END $$;

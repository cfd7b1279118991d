-- Catalog and lookup procedures of the EF6 function imports (GestionInteractive/Helper) and LINQ to SQL functions, as functions in "ElrerioUser".
CREATE FUNCTION "ElrerioUser"."PuestoSel"("idEmpresa" integer, "languageId" integer, "bilingual" boolean)
RETURNS TABLE("ItemId" integer, "TextId" varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_puesto, coalesce(ti.texto, p.nombre)::varchar FROM "ElrerioUser"."Puesto" p JOIN "ElrerioUser"."Puesto_Empresa" pe ON pe.id_puesto = p.id_puesto
LEFT JOIN "ElrerioUser"."Nivel_Organizacional" n ON n.id_nivel_organizacional = p.id_nivel_organizacional LEFT JOIN "ElrerioUser"."Texto_idioma" ti ON ti.id_texto = p.id_texto AND ti.id_idioma = $2
WHERE pe.id_empresa = $1 AND (NOT coalesce($3, false) OR coalesce(n.bilingue, false)) ORDER BY 2 $$;
CREATE FUNCTION "ElrerioUser"."ObtenerPuestoEmpresa"("idEmpresa" integer) RETURNS SETOF "ElrerioUser"."Puesto_Empresa"
LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Puesto_Empresa" WHERE id_empresa = $1 $$;
CREATE FUNCTION "ElrerioUser"."PruebasEmpresa"("idEmpresa" integer) RETURNS TABLE(id_prueba integer, nombre varchar, abreviatura varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_prueba, p.nombre, p.abreviatura FROM "PyxoomUser"."Empresa_Prueba" ep JOIN "ElrerioUser"."Prueba" p ON p.id_prueba = ep.id_prueba WHERE ep.id_empresa = $1 ORDER BY p.orden $$;
CREATE FUNCTION "ElrerioUser"."ObtenerEmpresaPruebas_Sel"("idEmpresa" integer) RETURNS TABLE(id_prueba integer, nombre varchar, nombre_estudio varchar, abreviatura varchar, descripcion varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_prueba, p.nombre, p.nombre_estudio, p.abreviatura, p.descripcion FROM "PyxoomUser"."Empresa_Prueba" ep JOIN "ElrerioUser"."Prueba" p ON p.id_prueba = ep.id_prueba WHERE ep.id_empresa = $1 ORDER BY p.orden $$;
CREATE FUNCTION "ElrerioUser"."ObtenerPersona_Sel"("idpersona" integer)
RETURNS TABLE(id_persona integer, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar, correo_electronico varchar, sexo varchar, fecha_nacimiento varchar,
  telefono_particular varchar, telefono_movil varchar, fotografia bytea, notas varchar, id_puesto integer, "NombrePuesto" varchar, id_estatus integer, estatus varchar, id_estatus_proceso integer, "Proceso" varchar)
LANGUAGE sql STABLE AS $$
SELECT p.id_persona, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.correo_electronico, p.sexo, p.fecha_nacimiento, p.telefono_particular, p.telefono_movil, p.fotografia, p."Notas",
  pp.id_puesto, pu.nombre, pp.id_estatus_persona, ep.estatus, pp.id_estatus_proceso, es.nombre_estatus::varchar
FROM "ElrerioUser"."Persona" p LEFT JOIN LATERAL (SELECT * FROM "ElrerioUser"."Persona_Proceso" x WHERE x.id_persona = p.id_persona ORDER BY x.fecha_registro DESC LIMIT 1) pp ON true
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = pp.id_puesto LEFT JOIN "ElrerioUser"."Estatus_Persona" ep ON ep.id_estatus = pp.id_estatus_persona LEFT JOIN "ElrerioUser"."Estatus_Proceso" es ON es.id_estatus_proceso = pp.id_estatus_proceso
WHERE p.id_persona = $1 $$;
CREATE FUNCTION "ElrerioUser"."ObtenerPuestosNivelSegmento"("idEmpresa" integer) RETURNS TABLE(id_puesto integer, nombre varchar, id_nivel_organizacional integer, id_segmento integer) LANGUAGE sql STABLE AS $$
SELECT p.id_puesto, p.nombre, p.id_nivel_organizacional, ps.id_segmento FROM "ElrerioUser"."Puesto" p JOIN "ElrerioUser"."Puesto_Empresa" pe ON pe.id_puesto = p.id_puesto
LEFT JOIN "ElrerioUser"."Puesto_Segmento" ps ON ps.id_puesto = p.id_puesto WHERE pe.id_empresa = $1 ORDER BY p.nombre $$;
CREATE FUNCTION "ElrerioUser"."Buscar_Puesto_Sel"("idPersonaProceso" integer, "activa" boolean, "idEmpresa" integer)
RETURNS TABLE(abreviatura varchar, id_examen_persona bigint, id_prueba integer, peso numeric(18,2), completada boolean) LANGUAGE sql STABLE AS $$
SELECT pr.abreviatura, ex.id_examen_persona, pr.id_prueba, coalesce(pc.peso, 0)::numeric(18,2), ex.completada
FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Persona_Proceso_Examen" ppe ON ppe.id_persona_proceso = pp.id_persona_proceso JOIN "ElrerioUser"."Examen_persona" ex ON ex.id_examen_persona = ppe.id_examen_persona
JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
LEFT JOIN "ElrerioUser"."Puesto_Configuracion_Psi" cp ON cp."id_Puesto" = pp.id_puesto AND cp.bit_activa = $2
LEFT JOIN "ElrerioUser"."Prueba_Configuracion_Psi" pc ON pc.id_configuracion_psi = cp.id_configuracion_psi AND pc.id_prueba = pr.id_prueba
WHERE pp.id_persona_proceso = $1 AND ex.activa ORDER BY pr.orden $$;
CREATE FUNCTION "ElrerioUser"."LevelConfig"("processID" integer, "companyId" integer, "activa" boolean) RETURNS TABLE(id_empresa integer, id_configuracion_comp integer, id_nivel_organizacional integer) LANGUAGE sql STABLE AS $$
SELECT n.id_empresa, n.id_configuracion_comp, n.id_nivel_organizacional FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Puesto" p ON p.id_puesto = pp.id_puesto
JOIN "ElrerioUser"."Nivel_Configuracion_Comp" n ON n.id_nivel_organizacional = p.id_nivel_organizacional AND n.id_empresa = $2 AND n.bit_activa = $3 WHERE pp.id_persona_proceso = $1 $$;
CREATE FUNCTION "ElrerioUser"."ObtenerRendimientosPersona_Sel"("idPersona" integer)
RETURNS TABLE(id_persona integer, id_persona_proceso integer, "rendimientoCompetencia" numeric(18,2), "colorCompetencia" varchar, "rendimientoPsicometria" double precision, "colorPsicometria" varchar, "rendimientoEntrevista" numeric(18,2), "colorEntrevista" varchar)
LANGUAGE sql STABLE AS $$
SELECT pp.id_persona, pp.id_persona_proceso, ic.rendimiento::numeric(18,2), ic.rgb::varchar, ip.rendimiento::double precision, ip.rgb::varchar, ie.rendimiento::numeric(18,2), ie.rgb::varchar
FROM "ElrerioUser"."Persona_Proceso" pp LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = pp.id_persona_proceso
LEFT JOIN "ElrerioUser"."Indicadores_Psicometria" ip ON ip.id_persona_proceso = pp.id_persona_proceso LEFT JOIN "ElrerioUser"."Indicadores_Entrevista" ie ON ie.id_persona_proceso = pp.id_persona_proceso
WHERE pp.id_persona_proceso = $1 $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Integral_GetTest_SP"("PERSON_PROCESS_ID" integer) RETURNS TABLE("rowNumber" bigint, abreviatura varchar, id_examen_persona bigint) LANGUAGE sql STABLE AS $$
SELECT row_number() OVER (ORDER BY pr.orden), pr.abreviatura, ex.id_examen_persona FROM "ElrerioUser"."Persona_Proceso_Examen" ppe JOIN "ElrerioUser"."Examen_persona" ex ON ex.id_examen_persona = ppe.id_examen_persona
JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba WHERE ppe.id_persona_proceso = $1 AND ex.completada AND pr.integral $$;
CREATE FUNCTION "ElrerioUser"."Reporte_Grado_Evidencia_GetDegrees_SP"("COMPANY_ID" integer) RETURNS TABLE("Grado1" varchar, "Grado2" varchar, "Grado4" varchar, "Grado5" varchar) LANGUAGE sql STABLE AS $$
SELECT max(g.nombre) FILTER (WHERE g.valor = 1), max(g.nombre) FILTER (WHERE g.valor = 2), max(g.nombre) FILTER (WHERE g.valor = 4), max(g.nombre) FILTER (WHERE g.valor = 5)
FROM "ElrerioUser"."Grado_Evidencia" g JOIN "ElrerioUser"."Modelo" m ON m.id_modelo = g.id_modelo WHERE m.id_empresa = $1 $$;
CREATE FUNCTION "ElrerioUser"."ProcesosContadorCarpetasSel"("piIdPersona" bigint, "piIdEmpresa" integer, "plOrderAscendente" boolean)
RETURNS TABLE(id_vacante integer, id_padre integer, "Nivel" integer, nombre varchar, bit_default boolean, propietario boolean, cantidad integer) LANGUAGE sql STABLE AS $$
SELECT v.id_vacante, v."IdPadre", v."Nivel"::integer, coalesce(v.observacion, p.nombre)::varchar, coalesce(v.bit_default, false), v.id_responsable = $1,
  (SELECT count(*)::integer FROM "ElrerioUser"."Persona_Proceso" pp WHERE pp.id_vacante = v.id_vacante)
FROM "ElrerioUser"."Vacante" v LEFT JOIN "ElrerioUser"."Puesto" p ON p.id_puesto = v.id_puesto WHERE v.id_empresa = $2 AND NOT coalesce(v."Eliminado", false)
ORDER BY CASE WHEN $3 THEN coalesce(v.observacion, p.nombre) END, coalesce(v.observacion, p.nombre) DESC $$;
CREATE FUNCTION "ElrerioUser"."GetFoldersBreadcrumb_Sel"("pIdEmpresa" integer, "pIdUsuario" integer) RETURNS TABLE("Column1" varchar) LANGUAGE sql STABLE AS $$
SELECT string_agg(coalesce(v.observacion, p.nombre), ' / ' ORDER BY v."Nivel", v.id_vacante)::varchar FROM "ElrerioUser"."Vacante" v LEFT JOIN "ElrerioUser"."Puesto" p ON p.id_puesto = v.id_puesto
JOIN "ElrerioUser"."Usuario" u ON u.id_usuario = $2 WHERE v.id_empresa = $1 AND v.id_responsable = u.id_persona AND NOT coalesce(v."Eliminado", false) $$;
CREATE FUNCTION "ElrerioUser"."spEliminarTemporalReporteComparativo"("UsuarioId" integer) RETURNS void LANGUAGE sql AS $$
DELETE FROM "ElrerioUser"."Temporal_Resultado_Competencia_Persona" WHERE id_usuario = $1; DELETE FROM "ElrerioUser"."Temporal_Resultado_examen_persona" WHERE id_usuario = $1 $$;
CREATE FUNCTION "ElrerioUser"."ProcesosPuestoUpd"("personProcessId" varchar, "jobPositionId" integer, "companyId" integer, "isBilingual" boolean) RETURNS TABLE("RESULTADO" varchar, "ENVIO" varchar) LANGUAGE sql AS $$
WITH u AS (UPDATE "ElrerioUser"."Persona_Proceso" pp SET id_puesto = $2 FROM "ElrerioUser"."Vacante" v, "ElrerioUser"."Puesto_Empresa" pe
  WHERE pp.id_persona_proceso::text = ANY (string_to_array(replace($1, ' ', ''), '|')) AND v.id_vacante = pp.id_vacante AND v.id_empresa = $3 AND pe.id_empresa = $3 AND pe.id_puesto = $2 RETURNING pp.id_persona_proceso)
SELECT CASE WHEN count(*) > 0 THEN 'ok' ELSE 'error' END::varchar, (count(*) || ' proceso(s) actualizado(s)')::varchar FROM u $$;
CREATE TABLE "PyxoomUser"."Persona_Nacionalidad" ("id_persona" integer NOT NULL, "id_nacionalidad" integer NOT NULL, PRIMARY KEY ("id_persona", "id_nacionalidad"));

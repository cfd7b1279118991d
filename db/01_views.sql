-- Views that the code reads (LINQ to SQL classes mapped to *_View / *View names), over the tables of 00_tables.sql.
CREATE VIEW "ElrerioUser"."CurrentUser_View" AS
SELECT u.id_usuario, p.primer_nombre::varchar(100) AS nombre, p.segundo_nombre AS "Snombre", p.apellido_paterno::varchar(100) AS "Apaterno", p.apellido_materno::varchar(100) AS "Amaterno",
  u.login, u.bit_activo, (SELECT w.ruta FROM "ElrerioUser"."Usuario_Roles" ur JOIN "ElrerioUser"."Rol" r ON r.id_rol = ur.id_rol JOIN "ElrerioUser"."Paginas_Web" w ON w.id_pagina = r."Id_Pagina_Default" WHERE ur.id_usuario = u.id_usuario ORDER BY r.id_rol LIMIT 1) AS "PaginaDefault",
  p.id_persona, CASE WHEN p.fecha_nacimiento ~ '^\d{4}-\d\d-\d\d' THEN p.fecha_nacimiento::timestamp END AS fecha_nacimiento, p.sexo, p.id_escolaridad, p.institucion_educativa, p.ultima_empresa, p.ultimo_puesto,
  e.id_pais, c.id_region, p.id_ciudad_actual, c.id_estado, NULL::integer AS fecha_modificacion
FROM "ElrerioUser"."Usuario" u JOIN "ElrerioUser"."Persona" p ON p.id_persona = u.id_persona
LEFT JOIN "ElrerioUser"."Ciudad" c ON c.id_ciudad = p.id_ciudad_actual LEFT JOIN "ElrerioUser"."Estado" e ON e.id_estado = c.id_estado;
CREATE VIEW "ElrerioUser"."Info_EmpresaUsuario_View" AS
SELECT e.id_empresa, e.nombre, e.id_ciudad, e.descripcion, e.direccion, e.logo AS "URL_Logo", u.id_usuario, e.horario_entrada, e.horario_salida, e.horario_i_salida, e.horario_i_entrada, e.dia_ini_sem, e.dia_fin_sem
FROM "ElrerioUser"."Empresa" e JOIN "ElrerioUser"."Usuario" u ON u.id_empresa = e.id_empresa;
CREATE VIEW "ElrerioUser"."Prueba_View" AS
SELECT p.id_prueba, p.nombre, p.nombre_estudio, p.abreviatura, p.orden, p.tiempo_autoguardado, p.manejo_tiempo, p.id_instrucciones_cortas, p.id_instrucciones_largas, p.columnas_por_renglon, p.id_pagina, p.id_texto_codigo,
  p.desplegar_instrucciones, p.descripcion, il.texto AS instrucciones_largas, ic.texto AS instrucciones_cortas, tc.texto AS texto_codigo, i.id_idioma
FROM "ElrerioUser"."Prueba" p CROSS JOIN "ElrerioUser"."Idioma_Catalogo" i
LEFT JOIN "ElrerioUser"."Texto_idioma" il ON il.id_texto = p.id_instrucciones_largas AND il.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" ic ON ic.id_texto = p.id_instrucciones_cortas AND ic.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" tc ON tc.id_texto = p.id_texto_codigo AND tc.id_idioma = i.id_idioma;
-- A test's sections, questions and answers: one row in the default language 1 (Spanish), one per language for a bilingual test
-- (Prueba.bilingue), so the pages that read them with no language filter list each once.
CREATE VIEW "ElrerioUser"."Seccion_Cuestionario_View" AS
SELECT s.id_seccion_cuestionario, s.id_cuestionario, s.id_pagina, s.nombre_texto_id, s.instrucciones_cortas_texto_id, s.instrucciones_largas_texto_id, s.tiempo_minutos, s.columnas_por_renglon, s.posicionamiento,
  s.desplegar_instrucciones, s.instrucciones_captura_texto_id, n.texto::varchar(4000) AS seccion_descripcion, il.texto AS instrucciones_largas_texto, ic.texto AS instrucciones_cortas_texto, i.id_idioma, ia.texto AS instrucciones_captura_texto
FROM "ElrerioUser"."Seccion_Cuestionario" s JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = s.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
JOIN "ElrerioUser"."Idioma_Catalogo" i ON i.id_idioma = 1 OR pr.bilingue
LEFT JOIN "ElrerioUser"."Texto_idioma" n ON n.id_texto = s.nombre_texto_id AND n.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" il ON il.id_texto = s.instrucciones_largas_texto_id AND il.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" ic ON ic.id_texto = s.instrucciones_cortas_texto_id AND ic.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" ia ON ia.id_texto = s.instrucciones_captura_texto_id AND ia.id_idioma = i.id_idioma;
CREATE VIEW "ElrerioUser"."Preguntas_Prueba_View" AS
SELECT q.id_preguntas_prueba, q.id_cuestionario, q.id_texto, q.id_tipo_pregunta, q.posicionamiento, q."isDemo", q.id_texto_url_imagen, q.id_seccion_cuestionario, t.texto::varchar(8000) AS pregunta_descripcion,
  u.texto::varchar(1024) AS url_imagen, i.id_idioma, (q.imagen IS NOT NULL)::integer AS "IsBinary", tp.respuestas_requeridas, q.imagen
FROM "ElrerioUser"."Preguntas_prueba" q JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = q.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
LEFT JOIN "ElrerioUser"."Tipo_pregunta" tp ON tp.id_tipo_pregunta = q.id_tipo_pregunta
JOIN "ElrerioUser"."Idioma_Catalogo" i ON i.id_idioma = 1 OR pr.bilingue
LEFT JOIN "ElrerioUser"."Texto_idioma" t ON t.id_texto = q.id_texto AND t.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" u ON u.id_texto = q.id_texto_url_imagen AND u.id_idioma = i.id_idioma;
CREATE VIEW "ElrerioUser"."Respuestas_Prueba_View" AS
SELECT r.id_respuestas_prueba, r.id_preguntas_prueba, r.id_texto, r.posicionamiento, r.id_texto_url_imagen, t.texto::varchar(4000) AS respuesta_descripcion, u.texto::varchar(1024) AS url_imagen, i.id_idioma
FROM "ElrerioUser"."Respuestas_prueba" r JOIN "ElrerioUser"."Preguntas_prueba" q ON q.id_preguntas_prueba = r.id_preguntas_prueba JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = q.id_cuestionario
JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba JOIN "ElrerioUser"."Idioma_Catalogo" i ON i.id_idioma = 1 OR pr.bilingue
LEFT JOIN "ElrerioUser"."Texto_idioma" t ON t.id_texto = r.id_texto AND t.id_idioma = i.id_idioma
LEFT JOIN "ElrerioUser"."Texto_idioma" u ON u.id_texto = r.id_texto_url_imagen AND u.id_idioma = i.id_idioma;
CREATE VIEW "ElrerioUser"."PruebasPermitidas_View" AS
SELECT ex.id_examen_persona, pp.id_persona, pr.id_prueba, ex.id_cuestionario, pr.nombre, c.descripcion, concat_ws(' ', pe.primer_nombre, pe.apellido_paterno, pe.apellido_materno)::varchar(100) AS "Persona", pr.orden,
  w.ruta::varchar(8000) AS ruta, ex.completada, ex.activa, ex.veces_contestado, (SELECT sum(s.tiempo_minutos) FROM "ElrerioUser"."Seccion_Cuestionario" s WHERE s.id_cuestionario = c.id_cuestionario)::numeric(38,5) AS tiempo, pp.id_persona_proceso, pr.abreviatura
FROM "ElrerioUser"."Persona_Proceso_Examen" ppe JOIN "ElrerioUser"."Examen_persona" ex ON ex.id_examen_persona = ppe.id_examen_persona
JOIN "ElrerioUser"."Persona_Proceso" pp ON pp.id_persona_proceso = ppe.id_persona_proceso JOIN "ElrerioUser"."Persona" pe ON pe.id_persona = pp.id_persona
JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba
LEFT JOIN "ElrerioUser"."Paginas_Web" w ON w.id_pagina = pr.id_pagina_captura;
CREATE VIEW "ElrerioUser"."Puestos_View" AS
SELECT e.id_empresa, p.id_puesto, p.id_nivel_organizacional, p.codigo, p.nombre AS nombre_puesto, p.descripcion, p.id_persona_crea, concat_ws(' ', c.primer_nombre, c.apellido_paterno, c.apellido_materno)::varchar(200) AS nombre_persona_crea,
  p.fecha_creacion, p.id_persona_actualiza, concat_ws(' ', a.primer_nombre, a.apellido_paterno, a.apellido_materno)::varchar(200) AS nombre_persona_actualiza, p.fecha_actualizacion, p.bit_generico AS puesto_generico,
  st.descripcion_estatus_puesto::varchar(20) AS estatus_revision, p.id_puesto_superior, s.nombre AS nombre_puesto_superior, n.nombre AS nombre_nivel_organizacional, n.bit_generico AS nivel_organizacional_generico, p.id_elemento_ua AS id_elemento,
  ua.nombre AS nombre_elemento_ua, p.id_estatus_puesto, p.id_perfil, false AS bit_consultoria
FROM "ElrerioUser"."Puesto" p JOIN "ElrerioUser"."Puesto_Empresa" e ON e.id_puesto = p.id_puesto
LEFT JOIN "ElrerioUser"."Persona" c ON c.id_persona = p.id_persona_crea LEFT JOIN "ElrerioUser"."Persona" a ON a.id_persona = p.id_persona_actualiza
LEFT JOIN "ElrerioUser"."Puesto" s ON s.id_puesto = p.id_puesto_superior LEFT JOIN "ElrerioUser"."Nivel_Organizacional" n ON n.id_nivel_organizacional = p.id_nivel_organizacional
LEFT JOIN "ElrerioUser"."Elemento_Unidad_Administrativa" ua ON ua.id_elemento_ua = p.id_elemento_ua LEFT JOIN "ElrerioUser"."Puesto_Estatus" st ON st.id_estatus_puesto = p.id_estatus_puesto;
CREATE VIEW "ElrerioUser"."ReclutadorView" AS
SELECT r.id_vacante, r.id_reclutador, r.id_persona, concat_ws(' ', p.primer_nombre, p.apellido_paterno, p.apellido_materno)::varchar(200) AS nombre_reclutador, r.fecha_inicio, r.fecha_meta,
  (coalesce(r.recursos_asignados,0) - coalesce(r.recursos_contratados,0)) AS plazas_activas, coalesce(r.recursos_contratados,0) AS plazas_cubiertas, coalesce(r.recursos_asignados,0) AS total_plazas,
  d.trans AS dias_transcurridos, greatest(d.trans - d.total, 0) AS dias_vencidos, d.total AS total_dias,
  CASE WHEN d.total > 0 THEN least(d.trans, d.total) * 100.0 / d.total ELSE 0 END::double precision AS porcentaje_avance, CASE WHEN d.total > 0 THEN greatest(d.trans - d.total, 0) * 100.0 / d.total ELSE 0 END::double precision AS porcentaje_excedente
FROM "ElrerioUser"."Reclutador" r JOIN "ElrerioUser"."Persona" p ON p.id_persona = r.id_persona
CROSS JOIN LATERAL (SELECT (current_date - r.fecha_inicio::date) AS trans, (r.fecha_meta::date - r.fecha_inicio::date) AS total) d;
CREATE VIEW "ElrerioUser"."Vacante_View" AS
SELECT v.id_empresa, v.id_vacante, v.id_requisicion, v.id_puesto, p.nombre AS nombre_puesto, v.observacion AS descripcion_vacante, v.id_responsable, concat_ws(' ', rs.primer_nombre, rs.apellido_paterno, rs.apellido_materno)::varchar(200) AS nombre_responsable_general,
  v.id_jefe_vacante, concat_ws(' ', j.primer_nombre, j.apellido_paterno, j.apellido_materno)::varchar(200) AS nombre_jefe_vacante, v.fecha_activacion, v.fecha_meta, p.id_nivel_organizacional, n.nombre AS nombre_nivel_organizacional,
  p.id_elemento_ua AS id_elemento, ua.nombre AS nombre_elemento_ua, k.dia AS candidatos_en_diagnostico, k.con AS candidatos_contratados, k.des AS candidatos_descartados, k.bol AS candidatos_en_bolsa, k.total AS total_candidatos,
  (coalesce(rc.asig,0) - coalesce(rc.cont,0)) AS plazas_activas, coalesce(rc.cont,0) AS plazas_cubiertas, coalesce(rc.asig,0) AS total_plazas, d.trans AS dias_transcurridos, greatest(d.trans - d.total, 0) AS dias_vencidos, d.total AS total_dias,
  CASE WHEN d.total > 0 THEN least(d.trans, d.total) * 100.0 / d.total ELSE 0 END::double precision AS porcentaje_avance, CASE WHEN d.total > 0 THEN greatest(d.trans - d.total, 0) * 100.0 / d.total ELSE 0 END::double precision AS porcentaje_excedente,
  v.fast_tracking, v.id_estatus, ev.codigo::varchar(3) AS codigo, ev.estatus::varchar(50) AS estatus, v.bit_evento, v.bit_publico
FROM "ElrerioUser"."Vacante" v LEFT JOIN "ElrerioUser"."Puesto" p ON p.id_puesto = v.id_puesto LEFT JOIN "ElrerioUser"."Nivel_Organizacional" n ON n.id_nivel_organizacional = p.id_nivel_organizacional
LEFT JOIN "ElrerioUser"."Elemento_Unidad_Administrativa" ua ON ua.id_elemento_ua = p.id_elemento_ua LEFT JOIN "ElrerioUser"."Persona" rs ON rs.id_persona = v.id_responsable LEFT JOIN "ElrerioUser"."Persona" j ON j.id_persona = v.id_jefe_vacante
LEFT JOIN "ElrerioUser"."Estatus_Vacante" ev ON ev.id_estatus = v.id_estatus
CROSS JOIN LATERAL (SELECT count(*) FILTER (WHERE es.codigo = 'DIA')::integer dia, count(*) FILTER (WHERE es.codigo = 'CON')::integer con, count(*) FILTER (WHERE es.codigo = 'DES')::integer des, count(*) FILTER (WHERE es.codigo = 'BOL')::integer bol, count(*)::integer total
  FROM "ElrerioUser"."Persona_Proceso" pp LEFT JOIN "ElrerioUser"."Estatus_Persona" es ON es.id_estatus = pp.id_estatus_persona WHERE pp.id_vacante = v.id_vacante) k
CROSS JOIN LATERAL (SELECT sum(r.recursos_asignados)::integer asig, sum(r.recursos_contratados)::integer cont FROM "ElrerioUser"."Reclutador" r WHERE r.id_vacante = v.id_vacante) rc
CROSS JOIN LATERAL (SELECT (current_date - v.fecha_activacion::date) AS trans, (v.fecha_meta::date - v.fecha_activacion::date) AS total) d;
CREATE VIEW "ElrerioUser"."Persona_Proceso_PeopleInformation_View" AS
SELECT p.id_persona, pp.id_persona_proceso, pp.id_reclutador, concat_ws(' ', p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno)::varchar(200) AS nombre_persona, pp.fecha_registro, p.fecha_nacimiento,
  pp.id_puesto, pu.id_elemento_ua, pu.id_nivel_organizacional, pu.nombre AS puesto, (pu.nombre || coalesce(' - ' || v.observacion, ''))::varchar(208) AS nombre_vacante, pp.id_estatus_persona, ep.estatus AS estatus_persona,
  pp.id_estatus_proceso, (es.codigo = 'ABT') AS proceso_activo, es.nombre_estatus::varchar(50) AS estatus_proceso, pp.id_vacante, v.id_estatus AS id_estatus_vacante, v.id_estatus AS estatus_vacante,
  ip.rendimiento::double precision AS rendimiento_psi, ip.excedente::double precision AS excedente_psi, ip.rgb::varchar(10) AS color_psi, ip.color::varchar(50) AS nombre_color_psi, ip.clasificacion::varchar(50) AS clasificacion_psi, (ip.id_persona_proceso IS NOT NULL) AS "INT_reporte",
  ic.rendimiento::numeric(5,2) AS rendimiento_comp, ic.excedente::numeric(5,2) AS excedente_comp, ic.rgb::varchar(50) AS color_comp, ic.color::varchar(50) AS nombre_color_comp, ic.solidez::varchar(5) AS solidez_comp, ic.clasificacion::varchar(50) AS clasificacion_comp, (ic.id_persona_proceso IS NOT NULL) AS "COMP_reporte",
  ie.rendimiento::numeric(18,2) AS rendimiento_ent, ie.excedente::numeric(18,2) AS excedente_ent, ie.rgb::varchar(6) AS color_ent, ie.color::varchar(50) AS nombre_color_ent, ie.clasificacion::varchar(50) AS clasificacion_ent, (ie.id_persona_proceso IS NOT NULL) AS "ENT_reporte",
  EXISTS (SELECT 1 FROM "ElrerioUser"."Persona_Proceso_Entrevista" x WHERE x.id_persona_proceso = pp.id_persona_proceso) AS "ENP_reporte", t.*,
  pu.id_perfil, NULL::integer AS id_baremo_tmn, NULL::integer AS id_baremo_gdn, NULL::integer AS id_baremo_bta, NULL::integer AS id_configuracion_comp, v.id_empresa, p.id_titulo_profesional, p.carrera, p.id_universidad, p.institucion_educativa
FROM "ElrerioUser"."Persona_Proceso" pp JOIN "ElrerioUser"."Persona" p ON p.id_persona = pp.id_persona LEFT JOIN "ElrerioUser"."Vacante" v ON v.id_vacante = pp.id_vacante
LEFT JOIN "ElrerioUser"."Puesto" pu ON pu.id_puesto = coalesce(pp.id_puesto, v.id_puesto) LEFT JOIN "ElrerioUser"."Estatus_Persona" ep ON ep.id_estatus = pp.id_estatus_persona
LEFT JOIN "ElrerioUser"."Estatus_Proceso" es ON es.id_estatus_proceso = pp.id_estatus_proceso LEFT JOIN "ElrerioUser"."Indicadores_Psicometria" ip ON ip.id_persona_proceso = pp.id_persona_proceso
LEFT JOIN "ElrerioUser"."Indicadores_Competencias" ic ON ic.id_persona_proceso = pp.id_persona_proceso LEFT JOIN "ElrerioUser"."Indicadores_Entrevista" ie ON ie.id_persona_proceso = pp.id_persona_proceso
CROSS JOIN LATERAL (SELECT coalesce(bool_or(pr.abreviatura='P3'),false) AS "IA_prueba", coalesce(bool_or(pr.abreviatura='P3' AND ex.completada),false) AS "IA_reporte", coalesce(bool_or(pr.abreviatura='P6'),false) AS "TMN_prueba", coalesce(bool_or(pr.abreviatura='P6' AND ex.completada),false) AS "TMN_reporte", coalesce(bool_or(pr.abreviatura='P5'),false) AS "BTA_prueba", coalesce(bool_or(pr.abreviatura='P5' AND ex.completada),false) AS "BTA_reporte", coalesce(bool_or(pr.abreviatura='P2'),false) AS "GDN_prueba", coalesce(bool_or(pr.abreviatura='P2' AND ex.completada),false) AS "GDN_reporte", coalesce(bool_or(pr.abreviatura='P1'),false) AS "CLE_prueba", coalesce(bool_or(pr.abreviatura='P1' AND ex.completada),false) AS "CLE_reporte", coalesce(bool_or(pr.abreviatura='P4'),false) AS "VPSW_prueba", coalesce(bool_or(pr.abreviatura='P4' AND ex.completada),false) AS "VPSW_reporte", coalesce(bool_or(pr.abreviatura='P7'),false) AS "MMPI_prueba", coalesce(bool_or(pr.abreviatura='P7' AND ex.completada),false) AS "MMPI_reporte", coalesce(bool_or(pr.abreviatura='P8'),false) AS "VALL_prueba", coalesce(bool_or(pr.abreviatura='P8' AND ex.completada),false) AS "VALL_reporte", coalesce(bool_or(pr.abreviatura='P9'),false) AS "RAV_prueba", coalesce(bool_or(pr.abreviatura='P9' AND ex.completada),false) AS "RAV_reporte", coalesce(bool_or(pr.abreviatura='P10'),false) AS "CP_prueba", coalesce(bool_or(pr.abreviatura='P10' AND ex.completada),false) AS "CP_reporte", coalesce(bool_or(pr.abreviatura='P11'),false) AS "BAR_prueba", coalesce(bool_or(pr.abreviatura='P11' AND ex.completada),false) AS "BAR_reporte", coalesce(bool_or(pr.abreviatura='P12'),false) AS "LIFO_prueba", coalesce(bool_or(pr.abreviatura='P12' AND ex.completada),false) AS "LIFO_reporte", coalesce(bool_or(pr.abreviatura='P13'),false) AS "PPV_prueba", coalesce(bool_or(pr.abreviatura='P13' AND ex.completada),false) AS "PPV_reporte", coalesce(bool_or(pr.abreviatura='P14'),false) AS "CPShort_prueba", coalesce(bool_or(pr.abreviatura='P14' AND ex.completada),false) AS "CPShort_reporte", coalesce(bool_or(pr.abreviatura='P15'),false) AS "WON_prueba", coalesce(bool_or(pr.abreviatura='P15' AND ex.completada),false) AS "WON_reporte"
  FROM "ElrerioUser"."Persona_Proceso_Examen" x JOIN "ElrerioUser"."Examen_persona" ex ON ex.id_examen_persona = x.id_examen_persona JOIN "ElrerioUser"."Cuestionario" c ON c.id_cuestionario = ex.id_cuestionario
  JOIN "ElrerioUser"."Prueba" pr ON pr.id_prueba = c.id_prueba WHERE x.id_persona_proceso = pp.id_persona_proceso) t;
CREATE VIEW "PyxoomUser"."Logueo" AS SELECT * FROM "ElrerioUser"."Logueo";

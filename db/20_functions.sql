-- Table-valued function that the GestionInteractive model composes into its queries ([DbFunction] fnPersona_Proceso_Pruebas).
CREATE FUNCTION "ElrerioUser"."fnPersona_Proceso_Pruebas"("PersonaProcesoId" integer)
RETURNS TABLE(id integer, id_persona integer, id_persona_proceso integer, recurso_clave boolean, photo bytea, nombre_persona varchar, id_puesto integer, puesto varchar, id_nivel_organizacional integer, id_vacante integer,
  nombre_vacante varchar, id_estatus_persona integer, estatus_persona varchar, id_estatus_proceso integer, proceso_activo boolean, estatus_proceso varchar, rendimiento_psi numeric, excedente_psi numeric, color_psi varchar,
  nombre_color_psi varchar, clasificacion_psi varchar, "INT_reporte" boolean, rendimiento_comp numeric, excedente_comp numeric, color_comp varchar, nombre_color_comp varchar, solidez_comp varchar, clasificacion_comp varchar,
  "COMP_reporte" boolean, rendimiento_ent numeric, excedente_ent numeric, color_ent varchar, nombre_color_ent varchar, clasificacion_ent varchar, "ENT_reporte" boolean, "IA_prueba" boolean, "IA_reporte" boolean,
  "TMN_prueba" boolean, "TMN_reporte" boolean, "BTA_prueba" boolean, "BTA_reporte" boolean, "GDN_prueba" boolean, "GDN_reporte" boolean, "CLE_prueba" boolean, "CLE_reporte" boolean, "VPSW_prueba" boolean, "VPSW_reporte" boolean,
  "MMPI_prueba" boolean, "MMPI_reporte" boolean, "VALL_prueba" boolean, "VALL_reporte" boolean, "RAV_prueba" boolean, "RAV_reporte" boolean, "CP_prueba" boolean, "CP_reporte" boolean, "BAR_prueba" boolean, "BAR_reporte" boolean,
  "LIFO_prueba" boolean, "LIFO_reporte" boolean, "PPV_prueba" boolean, "PPV_reporte" boolean, "CPShort_prueba" boolean, "CPShort_reporte" boolean, "WON_prueba" boolean, "WON_reporte" boolean, id_perfil integer,
  id_baremo_tmn integer, id_baremo_gdn integer, id_baremo_bta integer, id_configuracion_comp integer, id_empresa integer) LANGUAGE sql STABLE AS $$
SELECT 1, v.id_persona, v.id_persona_proceso, p.recurso_clave, p.fotografia, v.nombre_persona, v.id_puesto, v.puesto, v.id_nivel_organizacional, v.id_vacante, v.nombre_vacante, v.id_estatus_persona, v.estatus_persona,
  v.id_estatus_proceso, v.proceso_activo, v.estatus_proceso, v.rendimiento_psi::numeric, v.excedente_psi::numeric, v.color_psi, v.nombre_color_psi, v.clasificacion_psi, v."INT_reporte", v.rendimiento_comp, v.excedente_comp,
  v.color_comp, v.nombre_color_comp, v.solidez_comp, v.clasificacion_comp, v."COMP_reporte", v.rendimiento_ent, v.excedente_ent, v.color_ent, v.nombre_color_ent, v.clasificacion_ent, v."ENT_reporte", v."IA_prueba", v."IA_reporte",
  v."TMN_prueba", v."TMN_reporte", v."BTA_prueba", v."BTA_reporte", v."GDN_prueba", v."GDN_reporte", v."CLE_prueba", v."CLE_reporte", v."VPSW_prueba", v."VPSW_reporte", v."MMPI_prueba", v."MMPI_reporte", v."VALL_prueba", v."VALL_reporte",
  v."RAV_prueba", v."RAV_reporte", v."CP_prueba", v."CP_reporte", v."BAR_prueba", v."BAR_reporte", v."LIFO_prueba", v."LIFO_reporte", v."PPV_prueba", v."PPV_reporte", v."CPShort_prueba", v."CPShort_reporte", v."WON_prueba", v."WON_reporte",
  v.id_perfil, v.id_baremo_tmn, v.id_baremo_gdn, v.id_baremo_bta, v.id_configuracion_comp, v.id_empresa
FROM "ElrerioUser"."Persona_Proceso_PeopleInformation_View" v JOIN "ElrerioUser"."Persona" p ON p.id_persona = v.id_persona WHERE v.id_persona_proceso = $1 $$;

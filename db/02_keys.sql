ALTER TABLE "ElrerioUser"."Notificacion_Documento"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Empresa_Configuracion_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Vacante"
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Configuracion_Comp"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Historia_Nivel_Organizacional"
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Historia_Persona_Proceso"
  ADD FOREIGN KEY ("id_estatus_persona") REFERENCES "ElrerioUser"."Estatus_Persona" ("id_estatus") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resultado_Curso_Desarrollo_Personal"
  ADD FOREIGN KEY ("id_curso_desarrollo") REFERENCES "ElrerioUser"."Curso_Desarrollo_Personal" ("id_curso_desarrollo") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Respuesta_Variable_MMPI"
  ADD FOREIGN KEY ("id_respuestas_prueba") REFERENCES "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Var_Competencias"
  ADD FOREIGN KEY ("id_texto_desc") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Estructura_Negocio"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Indicadores_Entrevista"
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."PersonaProcesoPuestoEx"
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Documento_Vinculado_Persona"
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Descriptor_Competencia"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Pregunta_Adicional"
  ADD FOREIGN KEY ("id_elemento_clave") REFERENCES "ElrerioUser"."Elemento_Clave" ("id_elemento_clave") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Pregunta_Central"
  ADD FOREIGN KEY ("id_elemento_clave") REFERENCES "ElrerioUser"."Elemento_Clave" ("id_elemento_clave") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Pregunta_Complementaria"
  ADD FOREIGN KEY ("id_pregunta_central") REFERENCES "ElrerioUser"."Pregunta_Central" ("id_pregunta_central") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Persona_Usuario"
  ADD FOREIGN KEY ("id_usuario_comparte") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."usuario_columna_usuario_documentos"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("columna_usuario") REFERENCES "ElrerioUser"."Columna_Usuario_Documentos" ("id_columna_usuario_documento") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretacion_Competencias"
  ADD FOREIGN KEY ("id_texto_empresa") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto_evaluado") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_rango_competencia") REFERENCES "ElrerioUser"."Rango_Competencia" ("id_rango_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_rango_perfil_competencia") REFERENCES "ElrerioUser"."Rango_Perfil_Competencia" ("id_rango_perfil_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Curso_Tecnico"
  ADD FOREIGN KEY ("id_tipo_curso") REFERENCES "ElrerioUser"."Tipo_Curso" ("id_tipo_curso") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Tipo_Curso"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resultado_Curso_Persona_Proceso"
  ADD FOREIGN KEY ("id_curso") REFERENCES "ElrerioUser"."Curso" ("id_curso") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resultado_Lectura_Persona_Proceso"
  ADD FOREIGN KEY ("id_lectura") REFERENCES "ElrerioUser"."Lectura" ("id_lectura") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Entrevistador"
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Detalle_Competencias"
  ADD FOREIGN KEY ("id_perfil") REFERENCES "ElrerioUser"."Perfil" ("id_perfil") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Comentarios"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Configuracion_Comp_Pruebas_Necesarias"
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Empresa_Accion_Empresa"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_accion_empresa") REFERENCES "ElrerioUser"."Accion_Empresa" ("id_accion_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Universidades"
  ADD FOREIGN KEY ("id_estado") REFERENCES "ElrerioUser"."Estado" ("id_estado") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Consejos_Entrevista"
  ADD FOREIGN KEY ("id_modelo") REFERENCES "ElrerioUser"."Modelo" ("id_modelo") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_tipo_consejo") REFERENCES "ElrerioUser"."Tipo_Consejo_Entrevista" ("id_tipo_consejo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Examen_Seccion_Contestada"
  ADD FOREIGN KEY ("id_examen_persona") REFERENCES "ElrerioUser"."Examen_persona" ("id_examen_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_seccion_cuestionario") REFERENCES "ElrerioUser"."Seccion_Cuestionario" ("id_seccion_cuestionario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Color_Detalle"
  ADD FOREIGN KEY ("id_rango_color") REFERENCES "ElrerioUser"."Rango_Color" ("id_rango_color") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_color") REFERENCES "ElrerioUser"."Color_Detalle" ("id_color") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Grado_Evidencia"
  ADD FOREIGN KEY ("id_modelo") REFERENCES "ElrerioUser"."Modelo" ("id_modelo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Empresa_Prueba"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Proceso_Reporte"
  ADD FOREIGN KEY ("id_estatus") REFERENCES "ElrerioUser"."Proceso_Reporte_Estatus" ("id_estatus") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."EmpresaTextosInteractive"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Permisos"
  ADD FOREIGN KEY ("id_pagina") REFERENCES "ElrerioUser"."Paginas_Web" ("id_pagina") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Corporativo_Empresa"
  ADD FOREIGN KEY ("id_corporativo") REFERENCES "ElrerioUser"."Corporativo" ("id_corporativo") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Elemento_Clave"
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Elemento_Unidad_Organizacional"
  ADD FOREIGN KEY ("id_elemento_uo_padre") REFERENCES "ElrerioUser"."Elemento_Unidad_Organizacional" ("id_elemento_uo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Perfil_Cleaver"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Reclutador"
  ADD FOREIGN KEY ("id_reclutador") REFERENCES "ElrerioUser"."Reclutador" ("id_reclutador") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Curso"
  ADD FOREIGN KEY ("id_tipo_curso") REFERENCES "ElrerioUser"."Tipo_Curso" ("id_tipo_curso") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Respuestas_valores"
  ADD FOREIGN KEY ("id_respuestas_prueba") REFERENCES "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Sub_Logros"
  ADD FOREIGN KEY ("id_caracteristica") REFERENCES "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" ("id_caracteristica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Corporativo"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Rangos_Dominio"
  ADD FOREIGN KEY ("id_modelo") REFERENCES "ElrerioUser"."Modelo" ("id_modelo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Usuario_NewsLetter"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Codigos_Guids"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Requisicion_Flujo"
  ADD FOREIGN KEY ("id_requisicion") REFERENCES "ElrerioUser"."Requisicion" ("id_requisicion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_remitente") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_destinatario") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Puesto"
  ADD FOREIGN KEY ("id_grupo_puesto") REFERENCES "ElrerioUser"."Grupo_Puestos" ("id_grupo_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_estatus_puesto") REFERENCES "ElrerioUser"."Puesto_Estatus" ("id_estatus_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_elemento_ua") REFERENCES "ElrerioUser"."Elemento_Unidad_Administrativa" ("id_elemento_ua") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_perfil") REFERENCES "ElrerioUser"."Perfil" ("id_perfil") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto_superior") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_crea") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_actualiza") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Respuesta_Variable_Allport"
  ADD FOREIGN KEY ("id_respuestas_prueba") REFERENCES "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Conversion_Rangos_Detalle"
  ADD FOREIGN KEY ("id_conversion_rangos") REFERENCES "ElrerioUser"."Conversion_Rangos" ("id_conversion_rangos") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_rango_prueba") REFERENCES "ElrerioUser"."Rangos_Prueba" ("id_rango_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Color_Detalle"
  ADD FOREIGN KEY ("id_rango_color") REFERENCES "ElrerioUser"."Rango_Color" ("id_rango_color") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto_descripcion") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto_nombre_color") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Cuestionario"
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Cuestionario_Prueba"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Descriptor_Psicometricas"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Secciones_Rol"
  ADD FOREIGN KEY ("id_seccion") REFERENCES "ElrerioUser"."Secciones" ("id_seccion") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Baremo_Equivalente_Nivel"
  ADD FOREIGN KEY ("id_baremos_equivalente") REFERENCES "ElrerioUser"."Baremo_Equivalente" ("id_baremo_equivalente") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Rango_Color"
  ADD FOREIGN KEY ("id_rango_color") REFERENCES "ElrerioUser"."Rango_Color" ("id_rango_color") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa","id_nivel_organizacional") REFERENCES "PyxoomUser"."Empresa_Nivel_Org" ("id_empresa","id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Prueba"
  ADD FOREIGN KEY ("id_texto_desc") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto_nombre") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto_nomestudio") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_tipo_prueba") REFERENCES "ElrerioUser"."Tipo_Prueba" ("id_tipo_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Entrevistador"
  ADD FOREIGN KEY ("id_entrevistador") REFERENCES "ElrerioUser"."Entrevistador" ("id_entrevistador") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Escolaridad"
  ADD FOREIGN KEY ("id_texto_esc") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Nivel_Configuracion_Psi"
  ADD FOREIGN KEY ("id_configuracion_psi") REFERENCES "ElrerioUser"."Configuracion_Psi" ("id_configuracion_psi") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa","id_nivel_organizacional") REFERENCES "PyxoomUser"."Empresa_Nivel_Org" ("id_empresa","id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Normalizacion_Beta"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Observaciones_Entrevista"
  ADD FOREIGN KEY ("Id_entrevista") REFERENCES "ElrerioUser"."Entrevista" ("id_entrevista") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Indicadores_Competencias"
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Temporal_Resultado_examen_persona"
  ADD FOREIGN KEY ("id_examen_persona") REFERENCES "ElrerioUser"."Examen_persona" ("id_examen_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Detalle_Cuestionario"
  ADD FOREIGN KEY ("id_pregunta") REFERENCES "ElrerioUser"."Cuestionario_Prueba" ("id_pregunta") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_perfil") REFERENCES "ElrerioUser"."Perfil" ("id_perfil") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Carreras"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Examen_persona"
  ADD FOREIGN KEY ("id_cuestionario") REFERENCES "ElrerioUser"."Cuestionario" ("id_cuestionario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Var_Psicometricas"
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Seccion_Cuestionario"
  ADD FOREIGN KEY ("id_cuestionario") REFERENCES "ElrerioUser"."Cuestionario" ("id_cuestionario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_pagina") REFERENCES "ElrerioUser"."Paginas_Web" ("id_pagina") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Cleaver_Tablas_Normalizacion"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_WON"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Puesto"
  ADD FOREIGN KEY ("id_elemento_ua") REFERENCES "ElrerioUser"."Elemento_Unidad_Administrativa" ("id_elemento_ua") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_grupo_puesto") REFERENCES "ElrerioUser"."Grupo_Puestos" ("id_grupo_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_perfil") REFERENCES "ElrerioUser"."Perfil" ("id_perfil") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_estatus_puesto") REFERENCES "ElrerioUser"."Puesto_Estatus" ("id_estatus_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto_superior") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_crea") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_actualiza") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Puesto_Segmento"
  ADD FOREIGN KEY ("id_segmento") REFERENCES "ElrerioUser"."Segmento" ("id_segmento") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Usuario"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_estatus_cuenta") REFERENCES "ElrerioUser"."Estatus_Cuenta" ("id_estatus_cuenta") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Ciudad"
  ADD FOREIGN KEY ("id_estado") REFERENCES "ElrerioUser"."Estado" ("id_estado") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Estado"
  ADD FOREIGN KEY ("id_pais") REFERENCES "ElrerioUser"."Pais" ("id_pais") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Puesto_Empresa"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Preguntas_prueba"
  ADD FOREIGN KEY ("id_cuestionario") REFERENCES "ElrerioUser"."Cuestionario" ("id_cuestionario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_seccion_cuestionario") REFERENCES "ElrerioUser"."Seccion_Cuestionario" ("id_seccion_cuestionario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_tipo_pregunta") REFERENCES "ElrerioUser"."Tipo_pregunta" ("id_tipo_pregunta") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Prueba_Configuracion_Psi"
  ADD FOREIGN KEY ("id_configuracion_psi") REFERENCES "ElrerioUser"."Configuracion_Psi" ("id_configuracion_psi") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Puesto_Configuracion_Psi"
  ADD FOREIGN KEY ("id_configuracion_psi") REFERENCES "ElrerioUser"."Configuracion_Psi" ("id_configuracion_psi") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_Puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resultado_Curso_Tecnico_Proceso"
  ADD FOREIGN KEY ("id_curso_tecnico") REFERENCES "ElrerioUser"."Curso_Tecnico" ("id_curso_tecnico") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Idioma_Persona"
  ADD FOREIGN KEY ("id_evaluacion") REFERENCES "ElrerioUser"."Idioma_Evaluaciones" ("id_evaluacion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_idioma") REFERENCES "ElrerioUser"."Idioma_Catalogo" ("id_idioma") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rango_Variable_Psi_Equivalente_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp","id_var_competencia","id_var_psicometrica") REFERENCES "ElrerioUser"."Variable_Configuracion_Comp" ("id_configuracion_comp","id_var_competencia","id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Menu"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_pagina") REFERENCES "ElrerioUser"."Paginas_Web" ("id_pagina") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Indicadores"
  ADD FOREIGN KEY ("id_examen_persona") REFERENCES "ElrerioUser"."Examen_persona" ("id_examen_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Baremo_Equivamente_Baremo"
  ADD FOREIGN KEY ("id_baremo_equivalente") REFERENCES "ElrerioUser"."Baremo_Equivalente" ("id_baremo_equivalente") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rango_Competencia"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rango_Perfil_Competencia"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Secciones"
  ADD FOREIGN KEY ("id_pagina") REFERENCES "ElrerioUser"."Paginas_Web" ("id_pagina") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Idioma_Persona"
  ADD FOREIGN KEY ("id_evaluacion") REFERENCES "ElrerioUser"."Idioma_Evaluaciones" ("id_evaluacion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_idioma") REFERENCES "ElrerioUser"."Idioma_Catalogo" ("id_idioma") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Indicadores_Psicometria"
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Abstracta"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Barsit"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Raven"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Vacante"
  ADD FOREIGN KEY ("id_requisicion") REFERENCES "ElrerioUser"."Requisicion" ("id_requisicion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_responsable") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_jefe_vacante") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Sub_Conocimientos"
  ADD FOREIGN KEY ("id_caracteristica") REFERENCES "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" ("id_caracteristica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Sub_Experiencia"
  ADD FOREIGN KEY ("id_caracteristica") REFERENCES "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" ("id_caracteristica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Sub_Formacion"
  ADD FOREIGN KEY ("id_caracteristica") REFERENCES "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" ("id_caracteristica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Empresa_Carreras"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_carrera") REFERENCES "ElrerioUser"."Carreras" ("id_carrera") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rango_Cleaver_Equivalente_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica_sobre") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica_entre") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_rango_prueba") REFERENCES "ElrerioUser"."Rangos_Prueba" ("id_rango_prueba") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Baremo"
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Baremo_Equivalente_Beta"
  ADD FOREIGN KEY ("id_baremo_equivalente") REFERENCES "ElrerioUser"."Baremo_Equivalente" ("id_baremo_equivalente") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_MMPI"
  ADD FOREIGN KEY ("id_var_psicometrica1") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica2") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rangos_percentil"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Reclutador"
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Reclutador_Plazas"
  ADD FOREIGN KEY ("id_reclutador") REFERENCES "ElrerioUser"."Reclutador" ("id_reclutador") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Puesto_Temporal"
  ADD FOREIGN KEY ("id_empresa_crea") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("estatus") REFERENCES "ElrerioUser"."Puesto_Temporal_Estatus" ("estatus") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto_temporal") REFERENCES "PyxoomUser"."Puesto_Temporal" ("id_puesto_temporal") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario_actualiza") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Resultado_Candidato"
  ADD FOREIGN KEY ("id_dominio") REFERENCES "ElrerioUser"."Resumen_Profesional_Rangos_Dominio" ("id_rango_dominio") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_caracteristica") REFERENCES "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica" ("id_caracteristica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rol"
  ADD FOREIGN KEY ("Id_Pagina_Default") REFERENCES "ElrerioUser"."Paginas_Web" ("id_pagina") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rangos_Prueba"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Recomendacion_Desarrollo"
  ADD FOREIGN KEY ("id_texto_emp") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_texto_eval") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Reclutador_Plazas"
  ADD FOREIGN KEY ("id_reclutador") REFERENCES "ElrerioUser"."Reclutador" ("id_reclutador") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Respuestas_prueba"
  ADD FOREIGN KEY ("id_preguntas_prueba") REFERENCES "ElrerioUser"."Preguntas_prueba" ("id_preguntas_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Beta"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Baremo_Genero"
  ADD FOREIGN KEY ("id_baremo") REFERENCES "ElrerioUser"."Baremo" ("id_baremo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Lectura_Nivel_Organizacional"
  ADD FOREIGN KEY ("id_lectura") REFERENCES "ElrerioUser"."Lectura" ("id_lectura") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Usuario_Columnas_Usuario"
  ADD FOREIGN KEY ("id_columna_usuario") REFERENCES "ElrerioUser"."Columnas_Usuario" ("id_columna_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Usuario_Roles"
  ADD FOREIGN KEY ("id_usuario","id_rol") REFERENCES "ElrerioUser"."Usuario_Roles" ("id_usuario","id_rol") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Usuario_Tipo_Aviso"
  ADD FOREIGN KEY ("id_tipo_aviso") REFERENCES "ElrerioUser"."Tipo_Aviso" ("id_tipo_aviso") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Vacante_Perfil_Cleaver_Historico"
  ADD FOREIGN KEY ("id_vacante") REFERENCES "ElrerioUser"."Vacante" ("id_vacante") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Empresa_Nivel_Org"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Persona_Proceso_Bilingue"
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Baremo_Edad"
  ADD FOREIGN KEY ("id_baremo") REFERENCES "ElrerioUser"."Baremo" ("id_baremo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Seccion_Reporte"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Segmento"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Temporal_Resultado_Competencia_Persona"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Recomendacion_Desarrollo_Nivel_Organizacional"
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_recomendacion") REFERENCES "ElrerioUser"."Recomendacion_Desarrollo" ("id_recomendacion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Empresa_Universidades"
  ADD FOREIGN KEY ("id_universidad") REFERENCES "ElrerioUser"."Universidades" ("id_universidad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Puesto_Temporal"
  ADD FOREIGN KEY ("id_empresa_crea") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("estatus") REFERENCES "ElrerioUser"."Puesto_Temporal_Estatus" ("estatus") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario_actualiza") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rango_Color"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa","id_nivel_organizacional") REFERENCES "PyxoomUser"."Empresa_Nivel_Org" ("id_empresa","id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rangos_Interpretaciones_MMPI"
  ADD FOREIGN KEY ("id_texto") REFERENCES "ElrerioUser"."Texto" ("id_texto") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Persona_Usuario_documentos"
  ADD FOREIGN KEY ("id_persona_Usuario") REFERENCES "ElrerioUser"."Persona_Usuario" ("id_persona_Usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Usuario"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Modelo_Configuracion_Comp"
  ADD FOREIGN KEY ("id_modelo") REFERENCES "ElrerioUser"."Modelo" ("id_modelo") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Sesion_Usuario"
  ADD FOREIGN KEY ("id_usuario") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Requisicion_Comentarios"
  ADD FOREIGN KEY ("id_requisicion") REFERENCES "ElrerioUser"."Requisicion" ("id_requisicion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Contratos"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_tipo_licencia") REFERENCES "ElrerioUser"."Tipo_Licencia" ("id_tipo_licencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Historia_Persona"
  ADD FOREIGN KEY ("id_titulo_profesional") REFERENCES "ElrerioUser"."Carreras" ("id_carrera") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad_actual") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad_nacimiento") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad_institucion") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_escolaridad") REFERENCES "ElrerioUser"."Escolaridad" ("id_escolaridad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_estado_civil") REFERENCES "ElrerioUser"."Estado_Civil" ("id_estado_civil") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Entrevista"
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Variable_Configuracion_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Variable_Cleaver_Configuracion_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica1") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica2") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Lectura"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Entrevista_VarCompetencias"
  ADD FOREIGN KEY ("id_entrevista") REFERENCES "ElrerioUser"."Entrevista" ("id_entrevista") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Resultados_Entrevista_Competencia"
  ADD FOREIGN KEY ("id_entrevista_competencia") REFERENCES "ElrerioUser"."Entrevista_VarCompetencias" ("id_entrevista_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resultado_Examen_Persona_Proceso"
  ADD FOREIGN KEY ("id_tipo_calculo_cleaver") REFERENCES "ElrerioUser"."Cleaver_Tipo_Calculo" ("id_tipo_calculo_cleaver") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_examen_persona") REFERENCES "ElrerioUser"."Examen_persona" ("id_examen_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Apuntes_Entrevista"
  ADD FOREIGN KEY ("Id_Entrevistador") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Filtros"
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Entrevista_Competencia_ElementoClave"
  ADD FOREIGN KEY ("id_elemento_clave") REFERENCES "ElrerioUser"."Elemento_Clave" ("id_elemento_clave") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_entrevista_competencia") REFERENCES "ElrerioUser"."Entrevista_VarCompetencias" ("id_entrevista_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Baremo_puntuacion"
  ADD FOREIGN KEY ("id_baremo") REFERENCES "ElrerioUser"."Baremo" ("id_baremo") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Modelo"
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Modelo_Competencias"
  ADD FOREIGN KEY ("id_modelo") REFERENCES "ElrerioUser"."Modelo" ("id_modelo") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Modelo_Competencias_Nivel"
  ADD FOREIGN KEY ("id_modelo","id_var_competencia") REFERENCES "ElrerioUser"."Modelo_Competencias" ("id_modelo","id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Persona"
  ADD FOREIGN KEY ("id_titulo_profesional") REFERENCES "ElrerioUser"."Carreras" ("id_carrera") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad_actual") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad_nacimiento") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad_institucion") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_escolaridad") REFERENCES "ElrerioUser"."Escolaridad" ("id_escolaridad") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_estado_civil") REFERENCES "ElrerioUser"."Estado_Civil" ("id_estado_civil") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_universidad") REFERENCES "ElrerioUser"."Universidades" ("id_universidad") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Resultado_Competencia_Persona_Proceso"
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "PyxoomUser"."Resultado_Final_Entrevista"
  ADD FOREIGN KEY ("id_entrevista") REFERENCES "ElrerioUser"."Entrevista" ("id_entrevista") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Configuracion_Compartir_Documentos"
  ADD FOREIGN KEY ("id_usuario_registra") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_usuario_modifica") REFERENCES "ElrerioUser"."Usuario" ("id_usuario") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Nivel_Configuracion_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp") REFERENCES "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa","id_nivel_organizacional") REFERENCES "PyxoomUser"."Empresa_Nivel_Org" ("id_empresa","id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resultado_Recomendacion_Persona_Proceso"
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_recomendacion") REFERENCES "ElrerioUser"."Recomendacion_Desarrollo" ("id_recomendacion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Gordon"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Rango_Equivalente_Comp"
  ADD FOREIGN KEY ("id_configuracion_comp","id_var_competencia","id_var_psicometrica") REFERENCES "ElrerioUser"."Variable_Configuracion_Comp" ("id_configuracion_comp","id_var_competencia","id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_empresa") REFERENCES "ElrerioUser"."Empresa" ("id_empresa") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_rango_prueba") REFERENCES "ElrerioUser"."Rangos_Prueba" ("id_rango_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Empresa"
  ADD FOREIGN KEY ("id_estructura_negocio") REFERENCES "ElrerioUser"."Estructura_Negocio" ("id_estructura_negocio") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_ciudad") REFERENCES "ElrerioUser"."Ciudad" ("id_ciudad") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Seccion_Caracteristica"
  ADD FOREIGN KEY ("id_seccion") REFERENCES "ElrerioUser"."Resumen_Profesional_Secciones_Areas" ("id_seccion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_proceso") REFERENCES "ElrerioUser"."Persona_Proceso" ("id_persona_proceso") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Resumen_Profesional_Secciones_Areas"
  ADD FOREIGN KEY ("id_area") REFERENCES "ElrerioUser"."Resumen_Profesional_Areas" ("id_area") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Detalle_Psicometria"
  ADD FOREIGN KEY ("id_perfil") REFERENCES "ElrerioUser"."Perfil" ("id_perfil") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_psicometria") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Interpretaciones_Terman"
  ADD FOREIGN KEY ("id_var_psicometrica") REFERENCES "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_prueba") REFERENCES "ElrerioUser"."Prueba" ("id_prueba") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Curso_Nivel_Organizacional"
  ADD FOREIGN KEY ("id_curso") REFERENCES "ElrerioUser"."Curso" ("id_curso") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_var_competencia") REFERENCES "ElrerioUser"."Var_Competencias" ("id_var_competencia") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_nivel_organizacional") REFERENCES "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional") DEFERRABLE INITIALLY DEFERRED;
ALTER TABLE "ElrerioUser"."Requisicion"
  ADD FOREIGN KEY ("id_tipo_contratacion") REFERENCES "ElrerioUser"."Tipo_Contratacion" ("id_tipo_contratacion") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_puesto") REFERENCES "ElrerioUser"."Puesto" ("id_puesto") DEFERRABLE INITIALLY DEFERRED,
  ADD FOREIGN KEY ("id_persona_crea") REFERENCES "ElrerioUser"."Persona" ("id_persona") DEFERRABLE INITIALLY DEFERRED;

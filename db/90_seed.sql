-- Seed data: one company (id 1) with its parameters, contract, roles, pages, menus, one user of each role, languages and catalogs.
-- Encrypted columns (logins, passwords, names, birth dates, contract fields, parameter names and values, locations, test, psychometric variable,
-- competence and configuration names) hold the project's Encryption output.
BEGIN;
INSERT INTO "ElrerioUser"."Idioma_Catalogo" ("id_idioma", "nombre", "codigo", "seleccionableEnIU", "id_texto") VALUES
(1, 'Español', 'es-MX', true, 1001),
(2, 'English', 'en-US', true, 1002);
INSERT INTO "ElrerioUser"."Pais" ("id_pais", "nombre", "clave", "id_texto") VALUES
(1, 'México', 'MX', 1003),
(2, 'Estados Unidos', 'US', 1004);
INSERT INTO "ElrerioUser"."Estado" ("id_estado", "id_pais", "nombre", "clave", "id_texto") VALUES
(1, 1, 'Ciudad de México', 'CDMX', 1005),
(2, 1, 'Jalisco', 'JAL', 1006),
(3, 1, 'Nuevo León', 'NL', 1007),
(4, 2, 'Texas', 'TX', 1008);
INSERT INTO "ElrerioUser"."Ciudad" ("id_ciudad", "id_estado", "nombre", "clave", "id_texto") VALUES
(1, 1, 'Ciudad de México', 'CDMX', 1009),
(2, 2, 'Guadalajara', 'GDL', 1010),
(3, 3, 'Monterrey', 'MTY', 1011),
(4, 4, 'Houston', 'HOU', 1012);
INSERT INTO "ElrerioUser"."Escolaridad" ("id_escolaridad", "id_texto", "id_texto_esc") VALUES
(1, 'Secundaria', 1013),
(2, 'Preparatoria', 1014),
(3, 'Técnico', 1015),
(4, 'Licenciatura', 1016),
(5, 'Maestría', 1017),
(6, 'Doctorado', 1018);
INSERT INTO "ElrerioUser"."Estado_Civil" ("id_estado_civil", "id_texto_descripcion") VALUES
(1, 1019),
(2, 1020),
(3, 1021),
(4, 1022),
(5, 1023);
INSERT INTO "ElrerioUser"."Nacionalidad" ("Id_Nacionalidad", "id_texto_nacionalidad") VALUES
(1, 1125),
(2, 1126);
INSERT INTO "ElrerioUser"."Universidades" ("id_universidad", "id_estado", "siglas", "nombre_universidad", "bit_generico", "bit_publico") VALUES
(1, 1, 'UNAM', 'Universidad Nacional Autónoma de México', true, true),
(2, 1, 'IPN', 'Instituto Politécnico Nacional', true, true),
(3, 3, 'ITESM', 'Tecnológico de Monterrey', true, true);
INSERT INTO "ElrerioUser"."Carreras" ("id_carrera", "descripcion", "bit_generico", "bit_publico", "id_texto") VALUES
(1, 'Administración', 1, 1, 1024),
(2, 'Psicología', 1, 1, 1025),
(3, 'Ingeniería en Sistemas', 1, 1, 1026),
(4, 'Contaduría', 1, 1, 1027),
(5, 'Derecho', 1, 1, 1028);
INSERT INTO "ElrerioUser"."Idioma_Evaluaciones" ("id_evaluacion", "descripcion", "id_idioma") VALUES
(1, 'Inglés', 2),
(2, 'Español', 1);
INSERT INTO "ElrerioUser"."Estatus_Persona" ("id_estatus", "estatus", "codigo") VALUES
(1, 'En diagnóstico', 'DIA'),
(2, 'Contratado', 'CON'),
(3, 'Descartado', 'DES'),
(4, 'En bolsa', 'BOL');
INSERT INTO "ElrerioUser"."Estatus_Proceso" ("id_estatus_proceso", "nombre_estatus", "codigo", "bit_activo", "id_texto") VALUES
(1, 'Abierto', 'ABT', true, 1029),
(2, 'Cerrado', 'CER', true, 1030);
INSERT INTO "ElrerioUser"."Estatus_Vacante" ("id_estatus", "estatus", "codigo") VALUES
(1, 'Activa', 'ACT'),
(2, 'Pendiente', 'PEN'),
(3, 'Concluida', 'CON'),
(4, 'Cancelada', 'CAN');
INSERT INTO "ElrerioUser"."Estatus_Requisicion" ("id_estatus", "estatus", "codigo") VALUES
(1, 'Pendiente', 'PE'),
(2, 'Autorizada', 'AU'),
(3, 'Creada', 'CR'),
(4, 'Rechazada', 'RE');
INSERT INTO "ElrerioUser"."Puesto_Estatus" ("id_estatus_puesto", "descripcion_estatus_puesto") VALUES
(1, 'Activo'),
(2, 'En revisión'),
(3, 'Inactivo');
INSERT INTO "ElrerioUser"."Tipo_Contratacion" ("id_tipo_contratacion", "contratacion") VALUES
(1, 'Planta'),
(2, 'Temporal'),
(3, 'Honorarios');
INSERT INTO "ElrerioUser"."TipoLog" ("id_tipo_log", "nombre", "codigo") VALUES
(1, 'Información', 'INF'),
(2, 'Advertencia', 'WAR'),
(3, 'Depuración', 'DBG'),
(4, 'Error', 'ERR'),
(5, 'Fatal', 'FAT');
INSERT INTO "ElrerioUser"."Tipo_Aviso" ("id_tipo_aviso", "nombre_tipo_aviso", "codigo") VALUES
(1, 'Nuevo candidato', 'NCA'),
(2, 'Prueba concluida', 'PCO'),
(3, 'Vacante por vencer', 'VVE'),
(4, 'Cursos', 'CUR');
INSERT INTO "ElrerioUser"."Tipo_Prueba" ("id_tipo_prueba", "tipo_prueba", "tipo_prueba1") VALUES
(1, 'Personalidad', 'Personality'),
(2, 'Inteligencia', 'Intelligence'),
(3, 'Valores', 'Values');
INSERT INTO "ElrerioUser"."Tipo_pregunta" ("id_tipo_pregunta", "nombre", "descripcion", "respuestas_requeridas", "IsBinary") VALUES
(1, 'Opción única', 'Una respuesta', 1, false),
(2, 'Opción múltiple', 'Varias respuestas', 2, false),
(3, 'Abierta', 'Texto libre', 1, false);
INSERT INTO "ElrerioUser"."Prueba" ("id_prueba", "nombre", "nombre_estudio", "abreviatura", "orden", "tiempo_autoguardado", "manejo_tiempo", "columnas_por_renglon", "desplegar_instrucciones", "descripcion", "bit_perfilable", "integral", "id_tipo_prueba", "bit_movil", "id_texto_nombre", "id_texto_nomestudio", "bilingue") VALUES
(1, '6ockb9UlLQWUG7x0Efq0og==', 'DISC', 'P1', 1, 60, 0, 1, true, 'DISC', true, false, 1, false, 1031, 1032, false),
(2, 'BIKiomvBoFH8zltXM4+N2g==', 'Perfil e inventario de personalidad', 'P2', 2, 60, 0, 1, true, 'Perfil e inventario de personalidad', true, false, 1, false, 1033, 1034, false),
(3, 'j6edv3CAxrqyVyYqmeGFjpD97eFw74bwvTclNDARXkE=', 'Razonamiento abstracto', 'P3', 3, 60, 0, 1, true, 'Razonamiento abstracto', true, false, 2, false, 1035, 1036, false),
(4, 'sIOHF8S8jowIBFpuODYAWw==', 'Estudio de valores', 'P4', 4, 60, 0, 1, true, 'Estudio de valores', true, false, 3, false, 1037, 1038, false),
(5, 'zYznIJTEZ4YokT8ZJ4LR6Q==', 'Inteligencia no verbal', 'P5', 5, 60, 0, 1, true, 'Inteligencia no verbal', true, false, 2, false, 1039, 1040, false),
(6, 'AoJg/1DOhyBQ75Qns70yng==', 'Inteligencia', 'P6', 6, 60, 0, 1, true, 'Inteligencia', true, false, 2, false, 1041, 1042, false),
(7, 'uBXoNVTyzpjznOIh6LaBSw==', 'Inventario multifásico', 'P7', 7, 60, 0, 1, true, 'Inventario multifásico', true, false, 1, false, 1043, 1044, false),
(8, '1m/Eo+S3ddcTHtMtUyK3CQ==', 'Valores', 'P8', 8, 60, 0, 1, true, 'Valores', true, false, 3, false, 1045, 1046, false),
(9, 'Pc5rqnje8BB5i6NTTnkEMw==', 'Matrices progresivas', 'P9', 9, 60, 0, 1, true, 'Matrices progresivas', true, false, 2, false, 1047, 1048, false),
(10, '3iH9LUjwKzZFJy6nA0tstA==', 'Competencias', 'P10', 10, 60, 0, 1, true, 'Competencias', true, false, 1, false, 1049, 1050, false),
(11, 'DoI7igiAHxDACOx47BC6RQ==', 'Inteligencia rápida', 'P11', 11, 60, 0, 1, true, 'Inteligencia rápida', true, false, 2, false, 1051, 1052, false),
(12, 'HWPTyia8pkLLE8EGf/4C8A==', 'Orientaciones de vida', 'P12', 12, 60, 0, 1, true, 'Orientaciones de vida', true, false, 1, false, 1053, 1054, false),
(13, 'q3LaVkuLnhcFGlg86/WdrA==', 'Preferencias', 'P13', 13, 60, 0, 1, true, 'Preferencias', true, false, 1, false, 1055, 1056, false),
(14, 'zuQLnoIrz3a82jDOUTQ5Aw==', 'Competencias (corto)', 'P14', 14, 60, 0, 1, true, 'Competencias (corto)', true, false, 1, false, 1057, 1058, false),
(15, 'IUkHQAOrau9F3pRA2LOEKA==', 'Habilidad cognitiva', 'P15', 15, 60, 0, 1, true, 'Habilidad cognitiva', true, false, 2, false, 1059, 1060, false),
(16, 'XcKuGkdm+wGfqicfy4tlow==', 'Percepción y preferencias', 'P16', 16, 60, 0, 1, true, 'Percepción y preferencias', true, false, 1, false, 1061, 1062, false);
INSERT INTO "ElrerioUser"."Cuestionario" ("id_cuestionario", "id_prueba", "descripcion", "fecha_creado") VALUES
(1, 1, 'Cuestionario Cleaver', '2024-01-01'),
(2, 2, 'Cuestionario Gordon', '2024-01-01'),
(3, 3, 'Cuestionario Inteligencia abstracta', '2024-01-01'),
(4, 4, 'Cuestionario Valores', '2024-01-01'),
(5, 5, 'Cuestionario Beta', '2024-01-01'),
(6, 6, 'Cuestionario Terman', '2024-01-01'),
(7, 7, 'Cuestionario MMPI', '2024-01-01'),
(8, 8, 'Cuestionario Allport', '2024-01-01'),
(9, 9, 'Cuestionario Raven', '2024-01-01'),
(10, 10, 'Cuestionario CP', '2024-01-01'),
(11, 11, 'Cuestionario Barsit', '2024-01-01'),
(12, 12, 'Cuestionario LIFO', '2024-01-01'),
(13, 13, 'Cuestionario PPV', '2024-01-01'),
(14, 14, 'Cuestionario CP corto', '2024-01-01'),
(15, 15, 'Cuestionario Wonderlic', '2024-01-01'),
(16, 16, 'Cuestionario Kostick', '2024-01-01');
INSERT INTO "ElrerioUser"."Tipo_Licencia" ("id_tipo_licencia", "licencia", "codigo") VALUES
(1, 'Licencia anual', 'ANU'),
(2, 'Licencia corporativa', 'COR');
INSERT INTO "ElrerioUser"."Modulo" ("id_modulo", "descripcion", "codigo", "bit_venta") VALUES
(1, 'Diseño empresarial', 'EMP', true),
(2, 'Puestos', 'PUE', true),
(3, 'Seguimiento de procesos', 'SEG', true),
(4, 'Psicometría', 'PSI', true),
(5, 'Entrevista', 'ENT', true),
(6, 'Reportes', 'REP', true);
INSERT INTO "ElrerioUser"."Configuracion_Psi" ("id_configuracion_psi", "nombre", "bit_prorrateada", "useCleaverOperario", "fecha_creacion", "fecha_desactivacion") VALUES
(1, 'General', false, false, '2024-01-01', '9999-12-31');
INSERT INTO "ElrerioUser"."Empresa" ("id_empresa", "id_ciudad", "nombre", "descripcion", "fecha_actualizacion", "name_eng", "description_eng", "id_configuracion_psi", "direccion", "horario_entrada", "horario_salida", "horario_i_salida", "horario_i_entrada", "dia_ini_sem", "dia_fin_sem", "telefono", "url_pagina_empresa", "id_texto_inicio", "id_texto_inicio_instrucciones") VALUES
(1, 1, 'Empresa Demo', 'Empresa de demostración', '2024-01-01', 'Demo Company', 'Demo company', 1, 'Av. Reforma 1, Ciudad de México', '09:00', '18:00', '14:00', '15:00', 1, 5, '5555555555', 'http://127.0.0.1/', 'Bienvenido', 'Conteste cada prueba con calma');
INSERT INTO "ElrerioUser"."Parametros" ("id_empresa", "Tope_Rendimiento", "Codigo_Puesto_automatico", "Prefijo_Codigo_Puesto", "Consec_Codigo_Puesto", "Mostrar_descriptores", "edad_predefinida_beta", "rangos_psi", "rangos_comp", "Ediciones_Permitidas", "ubicacion", "ubicacion_int", "bit_psi_puestos", "bit_links_aplicacion", "bit_opcion_descriptor", "tope_cursos", "bit_seleccionar_puesto", "bit_informacion_interactive", "bit_competencia_seccionada", "bit_descarga_reporte", "bit_cierre_automatico", "tope_cursos_evaluado") VALUES
(1, true, true, 'PUE', 1, true, 25, 3, 3, 3, 'qxKoqBBnqG7QJH1ganANp8D5BVopET6erIhtm9PH6ZA=', 'qxKoqBBnqG7QJH1ganANp/eK/NNDTdi+/Imay/sf8gI=', true, true, true, 5, true, true, false, true, false, 5);
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro") VALUES
(1, 'MnPwzR6WEw/iltFJWXhRWj8vTAFg6M7YZho0F+n3USg='),
(2, 'tAIc0ThgV/XalDov/Tkr+Q=='),
(3, 'tR2N9lKGb1uIhf/9moWf8g=='),
(4, 'iaw3z0EsH2GFVPLhEK7QErjZk/deQQ5LUEfZ6wmDPVs='),
(5, 'N3g19wd5GSoZNYzluvmKyw=='),
(6, 'INHR9krnvJf1lEuj8wauy31HpigQnBOgpR0CpDweRsU='),
(7, '+K5nIKnbOFoP2E4VkGtPO4yJ4bJITR8RRW2nQo7CM0w='),
(8, 'QJCnQZQmDzpcp6ia/MTp5Fd7YKwThxphf2Dm1QhKWqM='),
(9, 'uNgWEgNw71tAZ8Gg5jveHu7JdedaleXIfJaiEXGrxI4='),
(10, 'IJZVvk/PpjhNkB5Mmav+loG67fsJd2gDc9RBPy1OJvY='),
(11, 'jkJ1CdJuZSE4PBlaCpcu+4VeOT4gGPYBa0czZDOAyMA='),
(12, 'v8lRRdeoDJlW6oCF/vBbg7A6qo2krP09nTp+ZH+Lg68='),
(13, 'kwmgRacUAw9Eiz4IWVQ4qhGXEHvL1aljmHgrJ0czR6U='),
(14, 'lcRn7BW4qmDSJrDWFaFJKQGRKsnXsN1wynNyFX3HRjU=');
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro") VALUES
(1, 1, 'kQszH7l+IIp8X6c2lZ2fjg==', '2024-01-01'),
(1, 2, 't+oyu396VI34sT3nE8Hcxg==', '2024-01-01'),
(1, 3, 't+oyu396VI34sT3nE8Hcxg==', '2024-01-01'),
(1, 4, 'CPD6bVtowaJCfqymTBEUuA==', '2024-01-01'),
(1, 5, '6qFGON51T4WoSJQJzXfq2Q==', '2024-01-01'),
(1, 6, 't+oyu396VI34sT3nE8Hcxg==', '2024-01-01'),
(1, 7, 't+oyu396VI34sT3nE8Hcxg==', '2024-01-01'),
(1, 8, 'CPD6bVtowaJCfqymTBEUuA==', '2024-01-01'),
(1, 9, '8dNzZgTnZgn+ID2uqrFTIA==', '2024-01-01'),
(1, 10, 'D/gUB0dmX2Q0v0mLMX3yhg==', '2024-01-01'),
(1, 11, 'Wiick7Iu+25m4iClfqofng==', '2024-01-01'),
(1, 12, 'Wiick7Iu+25m4iClfqofng==', '2024-01-01'),
(1, 13, 'eBa6nRvZlaxgrwOh9J2JgQ==', '2024-01-01'),
(1, 14, 'kQszH7l+IIp8X6c2lZ2fjg==', '2024-01-01');
INSERT INTO "Elrerio"."ConfiguracionUrlApp" ("ConfigUrlAppId", "Nombre", "URL") VALUES
(1, 'Helper', 'http://127.0.0.1:8083/Home/Login'),
(2, 'PYXOOMHELPER', 'http://127.0.0.1:8083/Home/Login');
INSERT INTO "ElrerioUser"."Contratos" ("id_contrato", "id_tipo_licencia", "id_empresa", "nombre_vendedor", "email_vendedor", "telefono_vendedor", "primer_nombre_contacto", "apellido_paterno_contacto", "email_contacto", "telefono_contacto", "fecha_registro", "fecha_inicio", "fecha_vencimiento", "fecha_vencimiento_temporal", "no_evaluaciones_contratadas", "no_evaluaciones_disponibles", "bit_activo", "bit_cancelado", "usuarios_concurrentes") VALUES
(1, 1, 1, 'Ventas', 'ventas@example.com', '5555555555', 'Ana', 'López', 'contacto@example.com', '5555555555', 'Ad0yjnlgrGWcRjeeczV+vQ==', 'Ad0yjnlgrGWcRjeeczV+vQ==', 'mgjVSbVXNqNXxDaJ00aGYg==', 'mgjVSbVXNqNXxDaJ00aGYg==', '1000', '1000', 'Wiick7Iu+25m4iClfqofng==', false, 10);
INSERT INTO "ElrerioUser"."Contratos_Modulo" ("id_contrato", "id_modulo") VALUES
(1, 1),
(1, 2),
(1, 3),
(1, 4),
(1, 5),
(1, 6);
INSERT INTO "ElrerioUser"."Contratos_Prueba" ("id_contrato", "id_prueba") VALUES
(1, 1),
(1, 2),
(1, 3),
(1, 4),
(1, 5),
(1, 6),
(1, 7),
(1, 8),
(1, 9),
(1, 10),
(1, 11),
(1, 12),
(1, 13),
(1, 14),
(1, 15),
(1, 16);
INSERT INTO "PyxoomUser"."Empresa_Prueba" ("id_empresa", "id_prueba") VALUES
(1, 1),
(1, 2),
(1, 3),
(1, 4),
(1, 5),
(1, 6),
(1, 7),
(1, 8),
(1, 9),
(1, 10),
(1, 11),
(1, 12),
(1, 13),
(1, 14),
(1, 15),
(1, 16);
INSERT INTO "ElrerioUser"."Estructura_Negocio" ("id_estructura_negocio", "id_empresa", "nombre_estructura", "fecha_modificacion", "bit_Default") VALUES
(1, 1, 'General', '2024-01-01', true);
INSERT INTO "ElrerioUser"."Unidad_Administrativa" ("id_unidad_adm", "id_empresa", "nombre", "prioridad_jerarquica", "fecha_creacion", "bit_Generico", "bit_activa") VALUES
(1, 1, 'General', 1, '2024-01-01', true, true);
INSERT INTO "ElrerioUser"."Elemento_Unidad_Administrativa" ("id_elemento_ua", "id_unidad_adm", "nombre", "fecha_creacion", "bit_Generico", "bit_Activa", "id_empresa") VALUES
(1, 1, 'General', '2024-01-01', true, true, 1),
(2, 1, 'Recursos Humanos', '2024-01-01', false, true, 1);
INSERT INTO "ElrerioUser"."Nivel_Organizacional" ("id_nivel_organizacional", "nombre", "descripcion", "bit_generico", "fecha_creacion", "bit_publico", "bilingue", "id_persona_crea") VALUES
(1, 'Operativo', 'Nivel operativo', true, '2024-01-01', 1, false, 1),
(2, 'Mandos medios', 'Supervisión y coordinación', true, '2024-01-01', 1, false, 1),
(3, 'Directivo', 'Dirección', true, '2024-01-01', 1, false, 1);
INSERT INTO "PyxoomUser"."Empresa_Nivel_Org" ("id_empresa", "id_nivel_organizacional", "bit_activo") VALUES
(1, 1, true),
(1, 2, true),
(1, 3, true);
INSERT INTO "ElrerioUser"."Segmento" ("id_segmento", "id_empresa", "nombre") VALUES
(1, 1, 'General');
INSERT INTO "ElrerioUser"."Paginas_Web" ("id_pagina", "id_modulo", "descripcion", "ruta", "opcion_corporativo") VALUES
(1, 1, 'Login', '~/Common/Login.aspx', 'N'),
(2, 1, 'Inicio', '~/Default.aspx', 'N'),
(3, 3, 'Mis vacantes', '~/ProcessTracking/TrackingManagement/MyVacancies.aspx', 'N'),
(4, 3, 'Candidatos', '~/ProcessTracking/CandidatesManagement/Candidates.aspx', 'N'),
(5, 3, 'Búsqueda de personas', '~/PeopleSearch/Search.aspx', 'N'),
(6, 2, 'Puestos', '~/JobPosition/JobPosition_List.aspx', 'N'),
(7, 1, 'Usuarios', '~/EnterpriseDesign/Users.aspx', 'N'),
(8, 1, 'Configuración general', '~/EnterpriseDesign/GeneralSettings.aspx', 'N'),
(9, 1, 'Modelo de competencias', '~/EnterpriseDesign/CompetenceModel.aspx', 'N'),
(10, 1, 'Cuenta', '~/Common/Account_Settings.aspx', 'N'),
(11, 1, 'Empresas', '~/EnterpriseDesign/Security/Companies/Companies.aspx', 'N'),
(12, 3, 'Tablero', '~/ProcessTracking/General/Dashboard_S.aspx', 'N');
INSERT INTO "ElrerioUser"."Rol" ("id_rol", "descripcion", "bit_activo", "fecha_actualizacion", "description_eng", "Id_Pagina_Default", "codigo", "bit_mostrar", "id_empresa") VALUES
(1, 'Participante', true, '2024-01-01', 'Participant', 2, 'PA', true, 1),
(2, 'Administrador', true, '2024-01-01', 'Administrator', 3, 'FA', true, 1),
(3, 'Supervisor', true, '2024-01-01', 'Supervisor', 3, 'SP', true, 1),
(4, 'Consulta', true, '2024-01-01', 'Read only', 5, 'CN', true, 1),
(5, 'Captura', true, '2024-01-01', 'Data entry', 4, 'CA', true, 1),
(6, 'Super administrador', true, '2024-01-01', 'Super administrator', 11, 'SA', true, 1),
(7, 'Administrador (Helper)', true, '2024-01-01', 'Administrator (Helper)', 2, 'Administrador', true, 1),
(8, 'Colaborador (Helper)', true, '2024-01-01', 'Collaborator (Helper)', 2, 'Colaborador', true, 1),
(9, 'Consulta (Helper)', true, '2024-01-01', 'Read only (Helper)', 2, 'Consulta', true, 1),
(10, 'Candidato (Helper)', true, '2024-01-01', 'Candidate (Helper)', 2, 'Candidato', true, 1);
INSERT INTO "ElrerioUser"."Permisos" ("id_rol", "visualizar", "crear", "actualizar", "eliminar", "fecha_actualizacion", "id_pagina", "accesible") VALUES
(1, true, false, false, false, '2024-01-01', 1, 1),
(1, true, false, false, false, '2024-01-01', 2, 1),
(1, false, false, false, false, '2024-01-01', 3, 0),
(1, false, false, false, false, '2024-01-01', 4, 0),
(1, false, false, false, false, '2024-01-01', 5, 0),
(1, false, false, false, false, '2024-01-01', 6, 0),
(1, false, false, false, false, '2024-01-01', 7, 0),
(1, false, false, false, false, '2024-01-01', 8, 0),
(1, false, false, false, false, '2024-01-01', 9, 0),
(1, true, false, false, false, '2024-01-01', 10, 1),
(1, false, false, false, false, '2024-01-01', 11, 0),
(1, false, false, false, false, '2024-01-01', 12, 0),
(2, true, true, true, true, '2024-01-01', 1, 1),
(2, true, true, true, true, '2024-01-01', 2, 1),
(2, true, true, true, true, '2024-01-01', 3, 1),
(2, true, true, true, true, '2024-01-01', 4, 1),
(2, true, true, true, true, '2024-01-01', 5, 1),
(2, true, true, true, true, '2024-01-01', 6, 1),
(2, true, true, true, true, '2024-01-01', 7, 1),
(2, true, true, true, true, '2024-01-01', 8, 1),
(2, true, true, true, true, '2024-01-01', 9, 1),
(2, true, true, true, true, '2024-01-01', 10, 1),
(2, true, true, true, true, '2024-01-01', 11, 1),
(2, true, true, true, true, '2024-01-01', 12, 1),
(3, true, true, true, false, '2024-01-01', 1, 1),
(3, true, true, true, false, '2024-01-01', 2, 1),
(3, true, true, true, false, '2024-01-01', 3, 1),
(3, true, true, true, false, '2024-01-01', 4, 1),
(3, true, true, true, false, '2024-01-01', 5, 1),
(3, true, true, true, false, '2024-01-01', 6, 1),
(3, false, false, false, false, '2024-01-01', 7, 0),
(3, false, false, false, false, '2024-01-01', 8, 0),
(3, false, false, false, false, '2024-01-01', 9, 0),
(3, true, true, true, false, '2024-01-01', 10, 1),
(3, false, false, false, false, '2024-01-01', 11, 0),
(3, true, true, true, false, '2024-01-01', 12, 1),
(4, true, false, false, false, '2024-01-01', 1, 1),
(4, true, false, false, false, '2024-01-01', 2, 1),
(4, true, false, false, false, '2024-01-01', 3, 1),
(4, true, false, false, false, '2024-01-01', 4, 1),
(4, true, false, false, false, '2024-01-01', 5, 1),
(4, false, false, false, false, '2024-01-01', 6, 0),
(4, false, false, false, false, '2024-01-01', 7, 0),
(4, false, false, false, false, '2024-01-01', 8, 0),
(4, false, false, false, false, '2024-01-01', 9, 0),
(4, true, false, false, false, '2024-01-01', 10, 1),
(4, false, false, false, false, '2024-01-01', 11, 0),
(4, true, false, false, false, '2024-01-01', 12, 1),
(5, true, false, false, false, '2024-01-01', 1, 1),
(5, true, false, false, false, '2024-01-01', 2, 1),
(5, false, false, false, false, '2024-01-01', 3, 0),
(5, true, false, false, false, '2024-01-01', 4, 1),
(5, true, false, false, false, '2024-01-01', 5, 1),
(5, false, false, false, false, '2024-01-01', 6, 0),
(5, false, false, false, false, '2024-01-01', 7, 0),
(5, false, false, false, false, '2024-01-01', 8, 0),
(5, false, false, false, false, '2024-01-01', 9, 0),
(5, true, false, false, false, '2024-01-01', 10, 1),
(5, false, false, false, false, '2024-01-01', 11, 0),
(5, false, false, false, false, '2024-01-01', 12, 0),
(6, true, true, true, true, '2024-01-01', 1, 1),
(6, true, true, true, true, '2024-01-01', 2, 1),
(6, true, true, true, true, '2024-01-01', 3, 1),
(6, true, true, true, true, '2024-01-01', 4, 1),
(6, true, true, true, true, '2024-01-01', 5, 1),
(6, true, true, true, true, '2024-01-01', 6, 1),
(6, true, true, true, true, '2024-01-01', 7, 1),
(6, true, true, true, true, '2024-01-01', 8, 1),
(6, true, true, true, true, '2024-01-01', 9, 1),
(6, true, true, true, true, '2024-01-01', 10, 1),
(6, true, true, true, true, '2024-01-01', 11, 1),
(6, true, true, true, true, '2024-01-01', 12, 1),
(7, true, true, true, true, '2024-01-01', 1, 1),
(7, true, true, true, true, '2024-01-01', 2, 1),
(7, false, false, false, false, '2024-01-01', 3, 0),
(7, false, false, false, false, '2024-01-01', 4, 0),
(7, false, false, false, false, '2024-01-01', 5, 0),
(7, false, false, false, false, '2024-01-01', 6, 0),
(7, false, false, false, false, '2024-01-01', 7, 0),
(7, false, false, false, false, '2024-01-01', 8, 0),
(7, false, false, false, false, '2024-01-01', 9, 0),
(7, true, true, true, true, '2024-01-01', 10, 1),
(7, false, false, false, false, '2024-01-01', 11, 0),
(7, false, false, false, false, '2024-01-01', 12, 0),
(8, true, true, true, false, '2024-01-01', 1, 1),
(8, true, true, true, false, '2024-01-01', 2, 1),
(8, false, false, false, false, '2024-01-01', 3, 0),
(8, false, false, false, false, '2024-01-01', 4, 0),
(8, false, false, false, false, '2024-01-01', 5, 0),
(8, false, false, false, false, '2024-01-01', 6, 0),
(8, false, false, false, false, '2024-01-01', 7, 0),
(8, false, false, false, false, '2024-01-01', 8, 0),
(8, false, false, false, false, '2024-01-01', 9, 0),
(8, true, true, true, false, '2024-01-01', 10, 1),
(8, false, false, false, false, '2024-01-01', 11, 0),
(8, false, false, false, false, '2024-01-01', 12, 0),
(9, true, false, false, false, '2024-01-01', 1, 1),
(9, true, false, false, false, '2024-01-01', 2, 1),
(9, false, false, false, false, '2024-01-01', 3, 0),
(9, false, false, false, false, '2024-01-01', 4, 0),
(9, false, false, false, false, '2024-01-01', 5, 0),
(9, false, false, false, false, '2024-01-01', 6, 0),
(9, false, false, false, false, '2024-01-01', 7, 0),
(9, false, false, false, false, '2024-01-01', 8, 0),
(9, false, false, false, false, '2024-01-01', 9, 0),
(9, true, false, false, false, '2024-01-01', 10, 1),
(9, false, false, false, false, '2024-01-01', 11, 0),
(9, false, false, false, false, '2024-01-01', 12, 0),
(10, true, false, false, false, '2024-01-01', 1, 1),
(10, true, false, false, false, '2024-01-01', 2, 1),
(10, false, false, false, false, '2024-01-01', 3, 0),
(10, false, false, false, false, '2024-01-01', 4, 0),
(10, false, false, false, false, '2024-01-01', 5, 0),
(10, false, false, false, false, '2024-01-01', 6, 0),
(10, false, false, false, false, '2024-01-01', 7, 0),
(10, false, false, false, false, '2024-01-01', 8, 0),
(10, false, false, false, false, '2024-01-01', 9, 0),
(10, true, false, false, false, '2024-01-01', 10, 1),
(10, false, false, false, false, '2024-01-01', 11, 0),
(10, false, false, false, false, '2024-01-01', 12, 0);
INSERT INTO "ElrerioUser"."Menu" ("id_menu", "id_empresa", "titulo", "descripcion", "id_menu_padre", "posicion", "fecha_creacion", "id_pagina", "complemento_url", "id_texto", "id_texto_desc") VALUES
(1, 1, 'Inicio', 'Página de inicio', 0, 1, '2024-01-01', 2, '#1', 1063, 1064),
(2, 1, 'Seguimiento', 'Seguimiento de procesos', 0, 2, '2024-01-01', 3, '#2', 1065, 1066),
(3, 1, 'Mis vacantes', 'Vacantes a mi cargo', 2, 1, '2024-01-01', 3, '#21', 1067, 1068),
(4, 1, 'Candidatos', 'Candidatos', 2, 2, '2024-01-01', 4, '#22', 1069, 1070),
(5, 1, 'Búsqueda', 'Búsqueda de personas', 2, 3, '2024-01-01', 5, '#23', 1071, 1072),
(6, 1, 'Diseño empresarial', 'Configuración de la empresa', 0, 3, '2024-01-01', 8, '#3', 1073, 1074),
(7, 1, 'Puestos', 'Catálogo de puestos', 6, 1, '2024-01-01', 6, '#31', 1075, 1076),
(8, 1, 'Usuarios', 'Usuarios del sistema', 6, 2, '2024-01-01', 7, '#32', 1077, 1078),
(9, 1, 'Competencias', 'Modelo de competencias', 6, 3, '2024-01-01', 9, '#33', 1079, 1080),
(10, 1, 'Mi cuenta', 'Datos de la cuenta', 0, 4, '2024-01-01', 10, '#4', 1081, 1082);
INSERT INTO "ElrerioUser"."Menu_Rol" ("id_rol", "id_menu", "orden") VALUES
(1, 1, 1),
(1, 10, 4),
(2, 1, 1),
(2, 2, 2),
(2, 3, 1),
(2, 4, 2),
(2, 5, 3),
(2, 6, 3),
(2, 7, 1),
(2, 8, 2),
(2, 9, 3),
(2, 10, 4),
(3, 1, 1),
(3, 2, 2),
(3, 3, 1),
(3, 4, 2),
(3, 5, 3),
(3, 6, 3),
(3, 7, 1),
(3, 10, 4),
(4, 1, 1),
(4, 2, 2),
(4, 3, 1),
(4, 4, 2),
(4, 5, 3),
(4, 10, 4),
(5, 1, 1),
(5, 2, 2),
(5, 4, 2),
(5, 5, 3),
(5, 10, 4),
(6, 1, 1),
(6, 2, 2),
(6, 3, 1),
(6, 4, 2),
(6, 5, 3),
(6, 6, 3),
(6, 7, 1),
(6, 8, 2),
(6, 9, 3),
(6, 10, 4),
(7, 1, 1),
(7, 10, 4),
(8, 1, 1),
(8, 10, 4),
(9, 1, 1),
(9, 10, 4),
(10, 1, 1),
(10, 10, 4);
INSERT INTO "ElrerioUser"."Contratos_Usuarios" ("id_contrato", "id_rol", "usuarios_contratados", "usuarios_disponibles", "usuarios_totales") VALUES
(1, 2, 'OnlHKszzJumvGuh7Qhzl+w==', 'OnlHKszzJumvGuh7Qhzl+w==', 'OnlHKszzJumvGuh7Qhzl+w=='),
(1, 3, 'OnlHKszzJumvGuh7Qhzl+w==', 'OnlHKszzJumvGuh7Qhzl+w==', 'OnlHKszzJumvGuh7Qhzl+w=='),
(1, 4, 'OnlHKszzJumvGuh7Qhzl+w==', 'OnlHKszzJumvGuh7Qhzl+w==', 'OnlHKszzJumvGuh7Qhzl+w==');
INSERT INTO "ElrerioUser"."Persona" ("id_persona", "id_ciudad_actual", "id_ciudad_nacimiento", "id_ciudad_institucion", "id_estado_civil", "id_escolaridad", "identificador_personal", "primer_nombre", "apellido_paterno", "apellido_materno", "sexo", "correo_electronico", "fecha_registro", "bit_candidato", "id_empresa", "bit_RH", "bit_generico", "bit_autoriza", "bit_all", "eliminado", "recurso_clave", "fecha_nacimiento", "bit_reporte_normalizacion") VALUES
(1, 1, 1, 1, 1, 4, 'ID001', 'rdMxbTTjZ5xXiuAWduNpFQ==', '4i+Rc4bXyGBf9WJBMKdEWQ==', 'cQOCzRrVtc+rEWIgXaivXQ==', 'F', 'admin@example.com', '2024-01-01', false, 1, true, false, true, true, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(2, 1, 1, 1, 1, 4, 'ID002', 'DOqXwf1mhhNfEO7XdeI/Xw==', 'cQlO5Gxv8b4fkjmtWDXaww==', 'uue3ZF1YD4XhqEzQ/VsKWQ==', 'M', 'supervisor@example.com', '2024-01-01', false, 1, true, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(3, 1, 1, 1, 1, 4, 'ID003', 'Xqu57g+3RZRoTUec4Pbcvw==', 'BcpqzvYQjzIVXrVAw4kKYg==', '9g1BEYSBmlwZ3PUWQQEa1Q==', 'F', 'consulta@example.com', '2024-01-01', false, 1, true, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(4, 1, 1, 1, 1, 4, 'ID004', '4oMuGzmbPxbMjeJ1YAGTdg==', 'uo6qNmZe0Nbkj9w+/kDwjQ==', 'NFNGaEQJJragwvLWXCfcDA==', 'M', 'captura@example.com', '2024-01-01', false, 1, true, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(5, 1, 1, 1, 1, 4, 'ID005', '3NPv451W/T5uZy/pZv678w==', '2AyFyLiNS885MW9W2h7Evg==', 'VuRjAX9mhJYFdKS+A+g80A==', 'F', 'candidato@example.com', '2024-01-01', true, 1, false, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(6, 1, 1, 1, 1, 4, 'ID006', 'iiTUIA0VyPP6E2TCfZBi7g==', '05Rom6uIWflLRoXQYLOOeg==', '+5PraXEu7M2f8BsjEaTQyw==', 'M', 'superadmin@example.com', '2024-01-01', false, 1, true, false, true, true, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(7, 1, 1, 1, 1, 4, 'ID007', '45OwG7STKoPGq4L6L9lUgw==', 'kM28SScOah3eoCek6o3e0w==', '9NhTDggcc9UgvzkWmFcjNQ==', 'F', 'helperadmin@example.com', '2024-01-01', false, 1, true, false, true, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(8, 1, 1, 1, 1, 4, 'ID008', 'gR5IPgxHCX2YkrzmTquV2g==', 'ZPS9UHhl9mnP0b33wRKIBg==', 'CVxFgNfA9hv3REjE7dyd8g==', 'M', 'colaborador@example.com', '2024-01-01', false, 1, true, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(9, 1, 1, 1, 1, 4, 'ID009', 'JWtgOna/L6KwBRRUlN8ZNA==', '+YfrMQ3FcKyoHF9zDAMZ1w==', 'Se/ujqsCsTGHCeomqgvLTg==', 'F', 'helperconsulta@example.com', '2024-01-01', false, 1, true, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false),
(10, 1, 1, 1, 1, 4, 'ID010', 'IcExF2S8OxXF7HcNvxPoxQ==', 'pqaIhHAKLXzb1inntVUghA==', 'EsHVayyMWnb93PrN/8vmpA==', 'M', 'helpercandidato@example.com', '2024-01-01', true, 1, false, false, false, false, false, false, 'PpYGGREZnIxhGQcHM1GtOw==', false);
INSERT INTO "ElrerioUser"."Usuario" ("id_usuario", "id_persona", "id_empresa", "login", "password", "bit_activo", "fecha_actualizacion", "todas_empresas", "fecha_expiracion") VALUES
(1, 1, 1, 'GXCWuFMDOg/7bOxBmLj2cQ==', 'M5X4fRci2+m+P1QlKBGQQw==', true, '2024-01-01', false, '2099-12-31'),
(2, 2, 1, 'MZBQR1g2bPYPETCS8Xpt0w==', 'JPFxrvNrul0wlo57JI8nbw==', true, '2024-01-01', false, '2099-12-31'),
(3, 3, 1, 'IJl9XHfprNIwwfAQOc0rlA==', '8VeVKAiT6elObd+bidXMIg==', true, '2024-01-01', false, '2099-12-31'),
(4, 4, 1, 'ItUakzq89rvDQzxehjTFDw==', '457LXhdt/XieuGc0dMWpug==', true, '2024-01-01', false, '2099-12-31'),
(5, 5, 1, 'UMhDAlUZn9ZSUDUijExGzQ==', '4VG+h1yGB13UwQs3oj5rAg==', true, '2024-01-01', false, '2099-12-31'),
(6, 6, 1, 'DDPUAaD3pPYmnZYDQmQryQ==', 'TjFtsJu3HI/KBAqzfH8sIQ==', true, '2024-01-01', true, '2099-12-31'),
(7, 7, 1, 'kYkw4kWQvlu6mdCb16U1Hg==', 'cQH2Cq8rK6X1KoA1S4Q/eQ==', true, '2024-01-01', false, '2099-12-31'),
(8, 8, 1, 'GkCM8Tqis7Hxu8hjWLuwBw==', 'RcNov1yg+W7XVlUHCiASTg==', true, '2024-01-01', false, '2099-12-31'),
(9, 9, 1, 'yWUwbNKD+EaY3oowFHvAwA==', '0hVRH2fxOmSBukBxPlInZg==', true, '2024-01-01', false, '2099-12-31'),
(10, 10, 1, 'q6O4YmLqSjPZUqnYSjlPQg==', 'r2gnHW4voryeActqMM2siw==', true, '2024-01-01', false, '2099-12-31');
INSERT INTO "ElrerioUser"."Usuario_Roles" ("id_usuario", "id_rol") VALUES
(1, 2),
(2, 3),
(3, 4),
(4, 5),
(5, 1),
(6, 6),
(7, 7),
(8, 8),
(9, 9),
(10, 10);
INSERT INTO "ElrerioUser"."Perfil" ("id_perfil", "id_persona_crea", "fecha_creacion", "bit_Clasico", "bit_activo", "isDefault") VALUES
(1, 1, '2024-01-01', false, true, true);
INSERT INTO "ElrerioUser"."Puesto" ("id_puesto", "id_perfil", "id_nivel_organizacional", "id_elemento_ua", "id_estatus_puesto", "id_persona_crea", "codigo", "nombre", "descripcion", "fecha_creacion", "bit_generico", "bit_publico") VALUES
(1, 1, 2, 2, 1, 1, 'PUE1', 'Analista de Recursos Humanos', 'Reclutamiento y selección', '2024-01-01', false, 1);
INSERT INTO "ElrerioUser"."Puesto_Empresa" ("id_empresa", "id_puesto") VALUES
(1, 1);
INSERT INTO "ElrerioUser"."Vacante" ("id_vacante", "id_puesto", "id_estatus", "id_responsable", "id_jefe_vacante", "fecha_activacion", "fecha_meta", "observacion", "fast_tracking", "bit_evento", "bit_publico", "id_empresa", "bit_default", "Eliminado", "IdPadre", "Nivel") VALUES
(1, 1, 1, 2, 1, '2024-01-01', '2099-12-31', 'Vacante de analista', false, false, true, 1, true, false, 0, 0);
INSERT INTO "ElrerioUser"."Reclutador" ("id_reclutador", "id_persona", "id_vacante", "fecha_inicio", "fecha_meta", "recursos_asignados", "recursos_contratados") VALUES
(1, 2, 1, '2024-01-01', '2099-12-31', 1, 0);
INSERT INTO "ElrerioUser"."Persona_Proceso" ("id_persona_proceso", "id_persona", "id_puesto", "id_vacante", "id_reclutador", "id_estatus_persona", "id_estatus_proceso", "fecha_registro", "envio_datos", "bit_contado", "bit_recordado") VALUES
(1, 5, 1, 1, 1, 1, 1, '2024-01-01', 0, false, false);
INSERT INTO "ElrerioUser"."Examen_persona" ("id_examen_persona", "id_cuestionario", "fecha_programacion", "completada", "activa", "veces_contestado", "interactive", "invalido", "calculado", "contador_ediciones") VALUES
(1, 1, '2024-01-01', false, true, 0, true, false, false, 0);
INSERT INTO "ElrerioUser"."Persona_Proceso_Examen" ("id_persona_proceso", "id_examen_persona", "fecha_registro", "bit_retomado") VALUES
(1, 1, '2024-01-01', false);
INSERT INTO "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica", "id_prueba", "nombre", "codigo", "id_texto", "posicionamiento", "tipo") VALUES
(1, 1, 'AmbHN3yz0QARAjeDu3nztw==', 'D', 1083, 1, 'N'),
(2, 1, 'ZtqBjW872lkTt0TUGGmnuw==', 'I', 1084, 2, 'N'),
(3, 1, '10AkX7VpQdBgEfS5cNQhqA==', 'S', 1085, 3, 'N'),
(4, 1, 'gLkUMA9X43Tqj8OjB5kFYg==', 'C', 1086, 4, 'N');
INSERT INTO "ElrerioUser"."Seccion_Cuestionario" ("id_seccion_cuestionario", "id_cuestionario", "nombre_texto_id", "instrucciones_cortas_texto_id", "instrucciones_largas_texto_id", "tiempo_minutos", "columnas_por_renglon", "posicionamiento", "desplegar_instrucciones") VALUES
(1, 1, 1087, 1088, 1089, 10, 4, 1, true);
INSERT INTO "ElrerioUser"."Preguntas_prueba" ("id_preguntas_prueba", "id_cuestionario", "id_texto", "id_tipo_pregunta", "posicionamiento", "isDemo", "id_seccion_cuestionario") VALUES
(1, 1, 1090, 2, 1, false, 1),
(2, 1, 1091, 2, 2, false, 1);
INSERT INTO "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba", "id_preguntas_prueba", "id_texto", "posicionamiento") VALUES
(1, 1, 1092, 1),
(2, 1, 1093, 2),
(3, 1, 1094, 3),
(4, 1, 1095, 4),
(5, 2, 1096, 1),
(6, 2, 1097, 2),
(7, 2, 1098, 3),
(8, 2, 1099, 4);
INSERT INTO "ElrerioUser"."Respuestas_valores" ("id_respuestas_valores", "id_respuestas_prueba", "valor_mas", "valor_menos", "id_var_psicometrica") VALUES
(1, 1, 1, -1, 1),
(2, 2, 1, -1, 2),
(3, 3, 1, -1, 3),
(4, 4, 1, -1, 4),
(5, 5, 1, -1, 1),
(6, 6, 1, -1, 2),
(7, 7, 1, -1, 3),
(8, 8, 1, -1, 4);
INSERT INTO "ElrerioUser"."Baremo" ("id_baremo", "nombre", "id_prueba") VALUES
(1, 'General', 1);
INSERT INTO "PyxoomUser"."Baremo_puntuacion" ("id_baremo_puntuacion", "id_baremo", "puntuacion_inf", "puntuacion_sup", "percentil", "id_var_psicometrica") VALUES
(1, 1, -2, -2, 5, 1),
(2, 1, -1, -1, 25, 1),
(3, 1, 0, 0, 50, 1),
(4, 1, 1, 1, 75, 1),
(5, 1, 2, 2, 95, 1),
(6, 1, -2, -2, 5, 2),
(7, 1, -1, -1, 25, 2),
(8, 1, 0, 0, 50, 2),
(9, 1, 1, 1, 75, 2),
(10, 1, 2, 2, 95, 2),
(11, 1, -2, -2, 5, 3),
(12, 1, -1, -1, 25, 3),
(13, 1, 0, 0, 50, 3),
(14, 1, 1, 1, 75, 3),
(15, 1, 2, 2, 95, 3),
(16, 1, -2, -2, 5, 4),
(17, 1, -1, -1, 25, 4),
(18, 1, 0, 0, 50, 4),
(19, 1, 1, 1, 75, 4),
(20, 1, 2, 2, 95, 4);
INSERT INTO "ElrerioUser"."Rangos_percentil" ("id_rangos_percentil", "id_prueba", "percentil_inf", "percentil_sup", "rango", "id_texto") VALUES
(1, 1, 0, 33, 1, 1100),
(2, 1, 34, 66, 2, 1101),
(3, 1, 67, 100, 3, 1102);
INSERT INTO "ElrerioUser"."Rango_Color" ("id_rango_color", "id_empresa", "num_rangos", "bit_tope", "bit_activo", "bit_psicometria", "bit_default", "id_persona_crea", "fecha_creacion") VALUES
(1, 1, 3, false, true, true, true, 1, '2024-01-01'),
(2, 1, 3, false, true, false, true, 1, '2024-01-01');
INSERT INTO "ElrerioUser"."Color_Detalle" ("id_color", "id_rango_color", "rango", "nombre", "descripcion", "color", "nombre_color", "lim_inf", "lim_sup", "excedente", "bit_excluido", "bit_excedido", "id_texto", "id_texto_descripcion", "id_texto_nombre_color") VALUES
(1, 1, 1, 'Bajo', 'No cubre el perfil', 'FF0000', 'Rojo', 0, 59, 0, false, false, 1103, 1104, 1105),
(2, 1, 2, 'Medio', 'Cubre parcialmente', 'FFFF00', 'Amarillo', 60, 79, 0, false, false, 1106, 1107, 1108),
(3, 1, 3, 'Alto', 'Cubre el perfil', '00B050', 'Verde', 80, 1000, 0, false, false, 1109, 1110, 1111),
(4, 2, 1, 'Bajo', 'No cubre el perfil', 'FF0000', 'Rojo', 0, 59, 0, false, false, 1112, 1113, 1114),
(5, 2, 2, 'Medio', 'Cubre parcialmente', 'FFFF00', 'Amarillo', 60, 79, 0, false, false, 1115, 1116, 1117),
(6, 2, 3, 'Alto', 'Cubre el perfil', '00B050', 'Verde', 80, 1000, 0, false, false, 1118, 1119, 1120);
INSERT INTO "ElrerioUser"."Tipo_Competencia" ("id_tipo_competencia", "nombre", "name", "abreviatura") VALUES
(1, 'A3S10a9QgnP8iDAXPK0QIA==', 'Generic', 'GEN'),
(2, '8b3+4dsnnzDBaL+ln8e8xA==', 'Technical', 'TEC');
INSERT INTO "ElrerioUser"."Var_Competencias" ("id_var_competencia", "id_tipo_competencia", "nombre", "name", "descripcion", "description", "bit_Generica", "bit_adicional", "code", "id_texto", "id_texto_desc") VALUES
(1, 1, '5BSEqRyV7BDa80s3T3D8Cg==', 'Leadership', '7k6UoyghLtAnfyTbB5F+AI4NDJ1UTozxjC39YWDtIA0=', 'Leads the team', true, false, 'LID', 1121, 1122),
(2, 1, 'MS8llY6CtNgSL9D8YDXKRWspnRFjxjrT/yM3FoY+Bjc=', 'Teamwork', 'cfZLUkIIrwul8N4lYil4BHdiBe+4pNAaegXVjK+W5Og=', 'Works with others', true, false, 'TEQ', 1123, 1124);
INSERT INTO "ElrerioUser"."Configuracion_Comp" ("id_configuracion_comp", "nombre", "fecha_creacion", "id_persona_crea", "bit_generica", "code", "id_empresa") VALUES
(1, 'lP5VHtGvXqLggGBtYYSvzQ==', '2024-01-01', 1, true, 'GEN', 1);
INSERT INTO "ElrerioUser"."Nivel_Configuracion_Comp" ("id_empresa", "id_nivel_organizacional", "id_configuracion_comp", "bit_activa") VALUES
(1, 1, 1, true),
(1, 2, 1, true),
(1, 3, 1, true);
INSERT INTO "ElrerioUser"."Nivel_Configuracion_Psi" ("id_empresa", "id_nivel_organizacional", "id_configuracion_psi", "bit_activa") VALUES
(1, 1, 1, true),
(1, 2, 1, true),
(1, 3, 1, true);
INSERT INTO "ElrerioUser"."Variable_Configuracion_Comp" ("id_configuracion_comp", "id_var_competencia", "id_var_psicometrica", "peso", "id_empresa") VALUES
(1, 1, 1, 60, 1),
(1, 1, 2, 40, 1),
(1, 2, 2, 50, 1),
(1, 2, 3, 50, 1);
INSERT INTO "ElrerioUser"."Detalle_Competencias" ("id_perfil", "id_var_competencia", "valor", "clave", "excluyente", "basica") VALUES
(1, 1, 3, true, false, true),
(1, 2, 2, false, false, true);
INSERT INTO "ElrerioUser"."Resultado_Examen_Persona_Proceso" ("id_examen_persona", "id_persona_proceso", "id_var_psicometrica", "valor", "preguntas_contestadas", "percentil", "rango_persona", "clave", "id_perfil", "id_nivel_organizacional", "id_baremo", "id_vacante") VALUES
(1, 1, 1, 2, 2, 95, 3, false, 1, 2, 1, 1),
(1, 1, 2, -1, 1, 25, 1, false, 1, 2, 1, 1),
(1, 1, 3, 0, 0, 50, 2, false, 1, 2, 1, 1),
(1, 1, 4, -1, 1, 25, 1, false, 1, 2, 1, 1);
INSERT INTO "PyxoomUser"."Resultado_Competencia_Persona_Proceso" ("id_persona_proceso", "id_var_competencia", "clave", "valor", "rango_perfil", "id_vacante", "id_perfil", "rendimiento") VALUES
(1, 1, true, 2.2, 3, 1, 1, 73.33),
(1, 2, false, 1.5, 2, 1, 1, 75);
INSERT INTO "ElrerioUser"."Indicadores_Competencias" ("id_persona_proceso", "rendimiento", "rgb", "excedente", "color", "clasificacion", "id_color", "fecha_actualizacion", "solidez", "rendimientoBasico") VALUES
(1, 74.17, 'FFFF00', 0, 'Amarillo', 'Medio', 5, '2024-01-02', 'NO', 74.17);
INSERT INTO "ElrerioUser"."Detalle_Psicometria" ("id_perfil", "id_var_psicometria", "valor", "clave") VALUES
(1, 1, 3, true),
(1, 2, 2, false),
(1, 3, 2, false),
(1, 4, 2, false);
INSERT INTO "ElrerioUser"."Prueba_Configuracion_Psi" ("id_configuracion_psi", "id_prueba", "peso") VALUES
(1, 1, 100);
INSERT INTO "ElrerioUser"."Puesto_Configuracion_Psi" ("id_Puesto", "id_configuracion_psi", "bit_activa") VALUES
(1, 1, true);
INSERT INTO "ElrerioUser"."Modelo" ("id_modelo", "id_empresa", "nombre", "descripcion", "fecha_creacion", "bit_generico") VALUES
(1, 1, 'Modelo general', 'Modelo de competencias de la empresa', '2024-01-01', true);
INSERT INTO "ElrerioUser"."Grado_Evidencia" ("id_grado_evidencia", "id_modelo", "nombre", "valor") VALUES
(1, 1, 'Nulo', 1),
(2, 1, 'Bajo', 2),
(3, 1, 'Medio', 3),
(4, 1, 'Alto', 4),
(5, 1, 'Sobresaliente', 5);
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador") VALUES
(1001, NULL),
(1002, NULL),
(1003, NULL),
(1004, NULL),
(1005, NULL),
(1006, NULL),
(1007, NULL),
(1008, NULL),
(1009, NULL),
(1010, NULL),
(1011, NULL),
(1012, NULL),
(1013, NULL),
(1014, NULL),
(1015, NULL),
(1016, NULL),
(1017, NULL),
(1018, NULL),
(1019, NULL),
(1020, NULL),
(1021, NULL),
(1022, NULL),
(1023, NULL),
(1024, NULL),
(1025, NULL),
(1026, NULL),
(1027, NULL),
(1028, NULL),
(1029, NULL),
(1030, NULL),
(1031, NULL),
(1032, NULL),
(1033, NULL),
(1034, NULL),
(1035, NULL),
(1036, NULL),
(1037, NULL),
(1038, NULL),
(1039, NULL),
(1040, NULL),
(1041, NULL),
(1042, NULL),
(1043, NULL),
(1044, NULL),
(1045, NULL),
(1046, NULL),
(1047, NULL),
(1048, NULL),
(1049, NULL),
(1050, NULL),
(1051, NULL),
(1052, NULL),
(1053, NULL),
(1054, NULL),
(1055, NULL),
(1056, NULL),
(1057, NULL),
(1058, NULL),
(1059, NULL),
(1060, NULL),
(1061, NULL),
(1062, NULL),
(1063, NULL),
(1064, NULL),
(1065, NULL),
(1066, NULL),
(1067, NULL),
(1068, NULL),
(1069, NULL),
(1070, NULL),
(1071, NULL),
(1072, NULL),
(1073, NULL),
(1074, NULL),
(1075, NULL),
(1076, NULL),
(1077, NULL),
(1078, NULL),
(1079, NULL),
(1080, NULL),
(1081, NULL),
(1082, NULL),
(1083, NULL),
(1084, NULL),
(1085, NULL),
(1086, NULL),
(1087, NULL),
(1088, NULL),
(1089, NULL),
(1090, NULL),
(1091, NULL),
(1092, NULL),
(1093, NULL),
(1094, NULL),
(1095, NULL),
(1096, NULL),
(1097, NULL),
(1098, NULL),
(1099, NULL),
(1100, NULL),
(1101, NULL),
(1102, NULL),
(1103, NULL),
(1104, NULL),
(1105, NULL),
(1106, NULL),
(1107, NULL),
(1108, NULL),
(1109, NULL),
(1110, NULL),
(1111, NULL),
(1112, NULL),
(1113, NULL),
(1114, NULL),
(1115, NULL),
(1116, NULL),
(1117, NULL),
(1118, NULL),
(1119, NULL),
(1120, NULL),
(1121, NULL),
(1122, NULL),
(1123, NULL),
(1124, NULL),
(1125, NULL),
(1126, NULL);
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto") VALUES
(2002, 1001, 1, 'Español'), (2003, 1001, 2, 'Spanish'),
(2004, 1002, 1, 'Inglés'), (2005, 1002, 2, 'English'),
(2006, 1003, 1, 'México'), (2007, 1003, 2, 'Mexico'),
(2008, 1004, 1, 'Estados Unidos'), (2009, 1004, 2, 'United States'),
(2010, 1005, 1, 'Ciudad de México'), (2011, 1005, 2, 'Mexico City'),
(2012, 1006, 1, 'Jalisco'), (2013, 1006, 2, 'Jalisco'),
(2014, 1007, 1, 'Nuevo León'), (2015, 1007, 2, 'Nuevo León'),
(2016, 1008, 1, 'Texas'), (2017, 1008, 2, 'Texas'),
(2018, 1009, 1, 'Ciudad de México'), (2019, 1009, 2, 'Mexico City'),
(2020, 1010, 1, 'Guadalajara'), (2021, 1010, 2, 'Guadalajara'),
(2022, 1011, 1, 'Monterrey'), (2023, 1011, 2, 'Monterrey'),
(2024, 1012, 1, 'Houston'), (2025, 1012, 2, 'Houston'),
(2026, 1013, 1, 'Secundaria'), (2027, 1013, 2, 'Middle school'),
(2028, 1014, 1, 'Preparatoria'), (2029, 1014, 2, 'High school'),
(2030, 1015, 1, 'Técnico'), (2031, 1015, 2, 'Technical'),
(2032, 1016, 1, 'Licenciatura'), (2033, 1016, 2, 'Bachelor'),
(2034, 1017, 1, 'Maestría'), (2035, 1017, 2, 'Master'),
(2036, 1018, 1, 'Doctorado'), (2037, 1018, 2, 'Doctorate'),
(2038, 1019, 1, 'Soltero'), (2039, 1019, 2, 'Single'),
(2040, 1020, 1, 'Casado'), (2041, 1020, 2, 'Married'),
(2042, 1021, 1, 'Divorciado'), (2043, 1021, 2, 'Divorced'),
(2044, 1022, 1, 'Viudo'), (2045, 1022, 2, 'Widowed'),
(2046, 1023, 1, 'Unión libre'), (2047, 1023, 2, 'Common-law'),
(2048, 1024, 1, 'Administración'), (2049, 1024, 2, 'Business administration'),
(2050, 1025, 1, 'Psicología'), (2051, 1025, 2, 'Psychology'),
(2052, 1026, 1, 'Ingeniería en Sistemas'), (2053, 1026, 2, 'Computer engineering'),
(2054, 1027, 1, 'Contaduría'), (2055, 1027, 2, 'Accounting'),
(2056, 1028, 1, 'Derecho'), (2057, 1028, 2, 'Law'),
(2058, 1029, 1, 'Abierto'), (2059, 1029, 2, 'Open'),
(2060, 1030, 1, 'Cerrado'), (2061, 1030, 2, 'Closed'),
(2062, 1031, 1, 'Cleaver'), (2063, 1031, 2, 'Cleaver'),
(2064, 1032, 1, 'DISC'), (2065, 1032, 2, 'DISC'),
(2066, 1033, 1, 'Gordon'), (2067, 1033, 2, 'Gordon'),
(2068, 1034, 1, 'Perfil e inventario de personalidad'), (2069, 1034, 2, 'Perfil e inventario de personalidad'),
(2070, 1035, 1, 'Inteligencia abstracta'), (2071, 1035, 2, 'Inteligencia abstracta'),
(2072, 1036, 1, 'Razonamiento abstracto'), (2073, 1036, 2, 'Razonamiento abstracto'),
(2074, 1037, 1, 'Valores'), (2075, 1037, 2, 'Valores'),
(2076, 1038, 1, 'Estudio de valores'), (2077, 1038, 2, 'Estudio de valores'),
(2078, 1039, 1, 'Beta'), (2079, 1039, 2, 'Beta'),
(2080, 1040, 1, 'Inteligencia no verbal'), (2081, 1040, 2, 'Inteligencia no verbal'),
(2082, 1041, 1, 'Terman'), (2083, 1041, 2, 'Terman'),
(2084, 1042, 1, 'Inteligencia'), (2085, 1042, 2, 'Inteligencia'),
(2086, 1043, 1, 'MMPI'), (2087, 1043, 2, 'MMPI'),
(2088, 1044, 1, 'Inventario multifásico'), (2089, 1044, 2, 'Inventario multifásico'),
(2090, 1045, 1, 'Allport'), (2091, 1045, 2, 'Allport'),
(2092, 1046, 1, 'Valores'), (2093, 1046, 2, 'Valores'),
(2094, 1047, 1, 'Raven'), (2095, 1047, 2, 'Raven'),
(2096, 1048, 1, 'Matrices progresivas'), (2097, 1048, 2, 'Matrices progresivas'),
(2098, 1049, 1, 'CP'), (2099, 1049, 2, 'CP'),
(2100, 1050, 1, 'Competencias'), (2101, 1050, 2, 'Competencias'),
(2102, 1051, 1, 'Barsit'), (2103, 1051, 2, 'Barsit'),
(2104, 1052, 1, 'Inteligencia rápida'), (2105, 1052, 2, 'Inteligencia rápida'),
(2106, 1053, 1, 'LIFO'), (2107, 1053, 2, 'LIFO'),
(2108, 1054, 1, 'Orientaciones de vida'), (2109, 1054, 2, 'Orientaciones de vida'),
(2110, 1055, 1, 'PPV'), (2111, 1055, 2, 'PPV'),
(2112, 1056, 1, 'Preferencias'), (2113, 1056, 2, 'Preferencias'),
(2114, 1057, 1, 'CP corto'), (2115, 1057, 2, 'CP corto'),
(2116, 1058, 1, 'Competencias (corto)'), (2117, 1058, 2, 'Competencias (corto)'),
(2118, 1059, 1, 'Wonderlic'), (2119, 1059, 2, 'Wonderlic'),
(2120, 1060, 1, 'Habilidad cognitiva'), (2121, 1060, 2, 'Habilidad cognitiva'),
(2122, 1061, 1, 'Kostick'), (2123, 1061, 2, 'Kostick'),
(2124, 1062, 1, 'Percepción y preferencias'), (2125, 1062, 2, 'Percepción y preferencias'),
(2126, 1063, 1, 'Inicio'), (2127, 1063, 2, 'Inicio'),
(2128, 1064, 1, 'Página de inicio'), (2129, 1064, 2, 'Página de inicio'),
(2130, 1065, 1, 'Seguimiento'), (2131, 1065, 2, 'Seguimiento'),
(2132, 1066, 1, 'Seguimiento de procesos'), (2133, 1066, 2, 'Seguimiento de procesos'),
(2134, 1067, 1, 'Mis vacantes'), (2135, 1067, 2, 'Mis vacantes'),
(2136, 1068, 1, 'Vacantes a mi cargo'), (2137, 1068, 2, 'Vacantes a mi cargo'),
(2138, 1069, 1, 'Candidatos'), (2139, 1069, 2, 'Candidatos'),
(2140, 1070, 1, 'Candidatos'), (2141, 1070, 2, 'Candidatos'),
(2142, 1071, 1, 'Búsqueda'), (2143, 1071, 2, 'Búsqueda'),
(2144, 1072, 1, 'Búsqueda de personas'), (2145, 1072, 2, 'Búsqueda de personas'),
(2146, 1073, 1, 'Diseño empresarial'), (2147, 1073, 2, 'Diseño empresarial'),
(2148, 1074, 1, 'Configuración de la empresa'), (2149, 1074, 2, 'Configuración de la empresa'),
(2150, 1075, 1, 'Puestos'), (2151, 1075, 2, 'Puestos'),
(2152, 1076, 1, 'Catálogo de puestos'), (2153, 1076, 2, 'Catálogo de puestos'),
(2154, 1077, 1, 'Usuarios'), (2155, 1077, 2, 'Usuarios'),
(2156, 1078, 1, 'Usuarios del sistema'), (2157, 1078, 2, 'Usuarios del sistema'),
(2158, 1079, 1, 'Competencias'), (2159, 1079, 2, 'Competencias'),
(2160, 1080, 1, 'Modelo de competencias'), (2161, 1080, 2, 'Modelo de competencias'),
(2162, 1081, 1, 'Mi cuenta'), (2163, 1081, 2, 'Mi cuenta'),
(2164, 1082, 1, 'Datos de la cuenta'), (2165, 1082, 2, 'Datos de la cuenta'),
(2166, 1083, 1, 'Dominio'), (2167, 1083, 2, 'Dominio'),
(2168, 1084, 1, 'Influencia'), (2169, 1084, 2, 'Influencia'),
(2170, 1085, 1, 'Estabilidad'), (2171, 1085, 2, 'Estabilidad'),
(2172, 1086, 1, 'Cumplimiento'), (2173, 1086, 2, 'Cumplimiento'),
(2174, 1087, 1, 'Sección única'), (2175, 1087, 2, 'Single section'),
(2176, 1088, 1, 'Elija la palabra que más y la que menos lo describe'), (2177, 1088, 2, 'Choose the word that describes you most and least'),
(2178, 1089, 1, 'En cada grupo elija la palabra que más lo describe y la que menos lo describe.'), (2179, 1089, 2, 'In each group choose the word that describes you most and the one that describes you least.'),
(2180, 1090, 1, 'Grupo 1'), (2181, 1090, 2, 'Group 1'),
(2182, 1091, 1, 'Grupo 2'), (2183, 1091, 2, 'Group 2'),
(2184, 1092, 1, 'Decidido'), (2185, 1092, 2, 'Decidido'),
(2186, 1093, 1, 'Sociable'), (2187, 1093, 2, 'Sociable'),
(2188, 1094, 1, 'Paciente'), (2189, 1094, 2, 'Paciente'),
(2190, 1095, 1, 'Preciso'), (2191, 1095, 2, 'Preciso'),
(2192, 1096, 1, 'Audaz'), (2193, 1096, 2, 'Audaz'),
(2194, 1097, 1, 'Entusiasta'), (2195, 1097, 2, 'Entusiasta'),
(2196, 1098, 1, 'Tranquilo'), (2197, 1098, 2, 'Tranquilo'),
(2198, 1099, 1, 'Cuidadoso'), (2199, 1099, 2, 'Cuidadoso'),
(2200, 1100, 1, 'Bajo'), (2201, 1100, 2, 'Low'),
(2202, 1101, 1, 'Medio'), (2203, 1101, 2, 'Medium'),
(2204, 1102, 1, 'Alto'), (2205, 1102, 2, 'High'),
(2206, 1103, 1, 'Bajo'), (2207, 1103, 2, 'Low'),
(2208, 1104, 1, 'No cubre el perfil'), (2209, 1104, 2, 'Does not meet the profile'),
(2210, 1105, 1, 'Rojo'), (2211, 1105, 2, 'Red'),
(2212, 1106, 1, 'Medio'), (2213, 1106, 2, 'Medium'),
(2214, 1107, 1, 'Cubre parcialmente'), (2215, 1107, 2, 'Partially meets'),
(2216, 1108, 1, 'Amarillo'), (2217, 1108, 2, 'Yellow'),
(2218, 1109, 1, 'Alto'), (2219, 1109, 2, 'High'),
(2220, 1110, 1, 'Cubre el perfil'), (2221, 1110, 2, 'Meets the profile'),
(2222, 1111, 1, 'Verde'), (2223, 1111, 2, 'Green'),
(2224, 1112, 1, 'Bajo'), (2225, 1112, 2, 'Low'),
(2226, 1113, 1, 'No cubre el perfil'), (2227, 1113, 2, 'Does not meet the profile'),
(2228, 1114, 1, 'Rojo'), (2229, 1114, 2, 'Red'),
(2230, 1115, 1, 'Medio'), (2231, 1115, 2, 'Medium'),
(2232, 1116, 1, 'Cubre parcialmente'), (2233, 1116, 2, 'Partially meets'),
(2234, 1117, 1, 'Amarillo'), (2235, 1117, 2, 'Yellow'),
(2236, 1118, 1, 'Alto'), (2237, 1118, 2, 'High'),
(2238, 1119, 1, 'Cubre el perfil'), (2239, 1119, 2, 'Meets the profile'),
(2240, 1120, 1, 'Verde'), (2241, 1120, 2, 'Green'),
(2242, 1121, 1, '5BSEqRyV7BDa80s3T3D8Cg=='), (2243, 1121, 2, 'xwEuh7rFYu6zLQ4/tNrd3g=='),
(2244, 1122, 1, '7k6UoyghLtAnfyTbB5F+AI4NDJ1UTozxjC39YWDtIA0='), (2245, 1122, 2, 'XBPGImxnjEXmkv54C+wpqg=='),
(2246, 1123, 1, 'MS8llY6CtNgSL9D8YDXKRWspnRFjxjrT/yM3FoY+Bjc='), (2247, 1123, 2, 'IdoS4c7JSBGmslNZQJlYlw=='),
(2248, 1124, 1, 'cfZLUkIIrwul8N4lYil4BHdiBe+4pNAaegXVjK+W5Og='), (2249, 1124, 2, '047ifjNXz2Xgc3BlJbZclnghbCeOtSLsspu8zXkZwXY='),
(2250, 1125, 1, 'Mexicana'), (2251, 1125, 2, 'Mexican'),
(2252, 1126, 1, 'Estadounidense'), (2253, 1126, 2, 'American');
COMMIT;
DO $$ DECLARE r record; BEGIN
FOR r IN SELECT table_schema s, table_name t, column_name c FROM information_schema.columns WHERE is_identity = 'YES' LOOP
  EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), coalesce((SELECT max(%I) FROM %I.%I), 0) + 1, false)', quote_ident(r.s) || '.' || quote_ident(r.t), r.c, r.c, r.s, r.t);
END LOOP; END $$;

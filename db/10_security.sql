-- Stored procedures of sign-in, users, permissions, parameters and sessions, as functions "schema"."Name" (parameters named as in T-SQL without @).
CREATE FUNCTION "ElrerioUser"."Credencial_Usuario_Get_SP"("id_usuario" integer)
RETURNS TABLE(id_usuario integer, id_persona integer, id_empresa integer, login varchar, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar,
  correo_electronico varchar, id_rol integer, codigo_rol varchar, rol varchar, "PaginaDefault" varchar, todas_empresas boolean, fecha_expiracion timestamp, empresa varchar)
LANGUAGE sql STABLE AS $$
SELECT u.id_usuario, u.id_persona, u.id_empresa, u.login, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.correo_electronico, r.id_rol, r.codigo, r.descripcion, w.ruta, u.todas_empresas, u.fecha_expiracion, e.nombre
FROM "ElrerioUser"."Usuario" u JOIN "ElrerioUser"."Persona" p ON p.id_persona = u.id_persona JOIN "ElrerioUser"."Empresa" e ON e.id_empresa = u.id_empresa
LEFT JOIN "ElrerioUser"."Usuario_Roles" ur ON ur.id_usuario = u.id_usuario LEFT JOIN "ElrerioUser"."Rol" r ON r.id_rol = ur.id_rol LEFT JOIN "ElrerioUser"."Paginas_Web" w ON w.id_pagina = r."Id_Pagina_Default"
WHERE u.id_usuario = $1 $$;
CREATE FUNCTION "ElrerioUser"."Usuario_Get_SP"("LOGIN" varchar, "PASSWORD" varchar, "IS_INTERACTIVE" boolean, "AUTH" boolean)
RETURNS TABLE(id_usuario integer, id_persona integer, id_empresa integer, login varchar, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar,
  correo_electronico varchar, id_rol integer, codigo_rol varchar, rol varchar, "PaginaDefault" varchar, todas_empresas boolean, fecha_expiracion timestamp, empresa varchar)
LANGUAGE sql STABLE AS $$
SELECT c.* FROM "ElrerioUser"."Usuario" u CROSS JOIN LATERAL "ElrerioUser"."Credencial_Usuario_Get_SP"(u.id_usuario) c
WHERE u.login = $1 AND (NOT coalesce($4, true) OR u.password = $2) AND u.bit_activo AND (u.fecha_expiracion IS NULL OR u.fecha_expiracion >= now())
  AND (coalesce(c.codigo_rol IN ('PA', 'Candidato'), false) = coalesce($3, false)) $$;
CREATE FUNCTION "ElrerioUser"."Permisos_GetByUserID_SP"("USER_ID" integer)
RETURNS TABLE(id_rol integer, id_pagina integer, descripcion varchar, ruta varchar, visualizar boolean, crear boolean, actualizar boolean, eliminar boolean, accesible integer)
LANGUAGE sql STABLE AS $$
SELECT pe.id_rol, pe.id_pagina, w.descripcion, w.ruta, pe.visualizar, pe.crear, pe.actualizar, pe.eliminar, pe.accesible
FROM "ElrerioUser"."Usuario_Roles" ur JOIN "ElrerioUser"."Permisos" pe ON pe.id_rol = ur.id_rol JOIN "ElrerioUser"."Paginas_Web" w ON w.id_pagina = pe.id_pagina
WHERE ur.id_usuario = $1 ORDER BY pe.id_pagina $$;
CREATE FUNCTION "ElrerioUser"."Info_Empresa_Usuario_Get_SP"("id_usuario" integer) RETURNS SETOF "ElrerioUser"."Info_EmpresaUsuario_View"
LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Info_EmpresaUsuario_View" v WHERE v.id_usuario = $1 $$;
CREATE FUNCTION "ElrerioUser"."Parametros_Get_SP"("id_empresa" integer, "id_idioma" integer)
RETURNS TABLE(id_empresa integer, "Tope_Rendimiento" boolean, "Codigo_Puesto_automatico" boolean, "Prefijo_Codigo_Puesto" text, "Consec_Codigo_Puesto" integer, "Mostrar_descriptores" boolean,
  edad_predefinida_beta integer, rangos_psi integer, rangos_comp integer, "Ediciones_Permitidas" integer, ubicacion text, ubicacion_int text, bit_psi_puestos boolean, bit_links_aplicacion boolean,
  bit_opcion_descriptor boolean, tope_cursos integer, bit_seleccionar_puesto boolean, bit_informacion_interactive boolean, bit_competencia_seccionada boolean, bit_descarga_reporte boolean,
  bit_cierre_automatico boolean, tope_cursos_evaluado integer, limite_evaluados integer, limite_empresas integer, bit_generacion_estandar boolean, bit_enviar_notificacion boolean, "Modulo_Entrevista" boolean, idioma varchar)
LANGUAGE sql STABLE AS $$
SELECT p.id_empresa, p."Tope_Rendimiento", p."Codigo_Puesto_automatico", p."Prefijo_Codigo_Puesto", p."Consec_Codigo_Puesto", p."Mostrar_descriptores", p.edad_predefinida_beta, p.rangos_psi, p.rangos_comp,
  p."Ediciones_Permitidas", p.ubicacion, p.ubicacion_int, p.bit_psi_puestos, p.bit_links_aplicacion, p.bit_opcion_descriptor, p.tope_cursos, p.bit_seleccionar_puesto, p.bit_informacion_interactive,
  p.bit_competencia_seccionada, p.bit_descarga_reporte, p.bit_cierre_automatico, p.tope_cursos_evaluado,
  (SELECT count(*)::integer FROM "ElrerioUser"."Persona" x WHERE x.id_empresa = p.id_empresa AND x.bit_candidato), (SELECT count(*)::integer FROM "ElrerioUser"."Corporativo_Empresa" ce JOIN "ElrerioUser"."Corporativo" co ON co.id_corporativo = ce.id_corporativo WHERE co.id_empresa = p.id_empresa),
  false, false, EXISTS (SELECT 1 FROM "ElrerioUser"."Contratos" c JOIN "ElrerioUser"."Contratos_Modulo" cm ON cm.id_contrato = c.id_contrato JOIN "ElrerioUser"."Modulo" m ON m.id_modulo = cm.id_modulo WHERE c.id_empresa = p.id_empresa AND m.codigo = 'ENT'),
  (SELECT i.nombre FROM "ElrerioUser"."Idioma_Catalogo" i WHERE i.id_idioma = $2)
FROM "ElrerioUser"."Parametros" p WHERE p.id_empresa = $1 $$;
CREATE FUNCTION "ElrerioUser"."Get_Active_Users"("id_empresa" integer)
RETURNS TABLE(id_usuario integer, id_persona integer, login varchar, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar, codigo_rol varchar, rol varchar)
LANGUAGE sql STABLE AS $$
SELECT u.id_usuario, u.id_persona, u.login, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, r.codigo, r.descripcion
FROM "ElrerioUser"."Usuario" u JOIN "ElrerioUser"."Persona" p ON p.id_persona = u.id_persona LEFT JOIN "ElrerioUser"."Usuario_Roles" ur ON ur.id_usuario = u.id_usuario LEFT JOIN "ElrerioUser"."Rol" r ON r.id_rol = ur.id_rol
WHERE u.id_empresa = $1 AND u.bit_activo ORDER BY u.id_usuario $$;
CREATE FUNCTION "ElrerioUser"."Get_ActiveSessions_Users"("XML_SESSIONS" text, "COMPANY_ID" integer)
RETURNS TABLE(id_usuario integer, id_persona integer, id_empresa integer, primer_nombre varchar, segundo_nombre varchar, apellido_paterno varchar, apellido_materno varchar)
LANGUAGE sql STABLE AS $$
SELECT u.id_usuario, u.id_persona, u.id_empresa, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno
FROM "ElrerioUser"."Usuario" u JOIN "ElrerioUser"."Persona" p ON p.id_persona = u.id_persona
WHERE u.id_empresa = $2 AND u.id_usuario::text IN (SELECT unnest(xpath('//@*[local-name()="id" or local-name()="UserID" or local-name()="id_usuario"] | //*[local-name()="id" or local-name()="UserID" or local-name()="id_usuario"]/text()', $1::xml))::text) $$;
CREATE FUNCTION "ElrerioUser"."Get_Contact_User_Info"("id_empresa" integer) RETURNS SETOF "ElrerioUser"."Contratos"
LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Contratos" c WHERE c.id_empresa = $1 AND NOT coalesce(c.bit_cancelado, false) $$;
CREATE FUNCTION "ElrerioUser"."Usuario_Settings_Get_SP"("USER_ID" integer, "LOGIN" varchar)
RETURNS TABLE(id_usuario integer, id_persona integer, login varchar, password varchar, correo_electronico varchar, fecha_actualizacion timestamp)
LANGUAGE sql STABLE AS $$
SELECT u.id_usuario, u.id_persona, u.login, u.password, p.correo_electronico, u.fecha_actualizacion FROM "ElrerioUser"."Usuario" u JOIN "ElrerioUser"."Persona" p ON p.id_persona = u.id_persona
WHERE ($1 IS NULL OR u.id_usuario = $1) AND ($2 IS NULL OR u.login = $2) $$;
CREATE FUNCTION "ElrerioUser"."Usuario_Settings_Update_SP"("id_usuario" integer, "login" varchar, "dorbetra" varchar) RETURNS void
LANGUAGE sql AS $$ UPDATE "ElrerioUser"."Usuario" SET login = $2, password = $3, fecha_actualizacion = now() WHERE id_usuario = $1 $$;
CREATE FUNCTION "ElrerioUser"."Usuario_UpdateAccount_SP"("USER_ID" integer, "LOGIN" varchar, "PASSWORD" varchar) RETURNS void
LANGUAGE sql AS $$ UPDATE "ElrerioUser"."Usuario" SET login = $2, password = $3, fecha_actualizacion = now() WHERE id_usuario = $1 $$;
CREATE FUNCTION "ElrerioUser"."Empresa_GetAdminUserLogin_SP"("COMPANY_ID" integer)
RETURNS TABLE(id_usuario integer, login varchar, password varchar) LANGUAGE sql STABLE AS $$
SELECT u.id_usuario, u.login, u.password FROM "ElrerioUser"."Usuario" u JOIN "ElrerioUser"."Usuario_Roles" ur ON ur.id_usuario = u.id_usuario JOIN "ElrerioUser"."Rol" r ON r.id_rol = ur.id_rol
WHERE u.id_empresa = $1 AND r.codigo = 'FA' ORDER BY u.id_usuario LIMIT 1 $$;
CREATE FUNCTION "ElrerioUser"."Usuario_GetWarningTypes_SP"() RETURNS SETOF "ElrerioUser"."Tipo_Aviso"
LANGUAGE sql STABLE AS $$ SELECT * FROM "ElrerioUser"."Tipo_Aviso" WHERE codigo <> 'CUR' ORDER BY id_tipo_aviso $$;
CREATE FUNCTION "ElrerioUser"."Usuario_GetWarningTypesByUser_SP"("USER_ID" integer)
RETURNS TABLE(id_tipo_aviso integer, codigo varchar, nombre_tipo_aviso varchar, selected boolean) LANGUAGE sql STABLE AS $$
SELECT t.id_tipo_aviso, t.codigo, t.nombre_tipo_aviso, EXISTS (SELECT 1 FROM "ElrerioUser"."Usuario_Tipo_Aviso" x WHERE x.id_tipo_aviso = t.id_tipo_aviso AND x.id_usuario = $1)
FROM "ElrerioUser"."Tipo_Aviso" t WHERE t.codigo <> 'CUR' ORDER BY t.id_tipo_aviso $$;
CREATE FUNCTION "ElrerioUser"."Mail_User_Get_SP"("IDPERSON" integer, "ISINTERACTIVE" boolean, "USRMAIL" varchar DEFAULT NULL)
RETURNS TABLE(id_persona integer, primer_nombre varchar, apellido_paterno varchar, correo_electronico varchar, id_usuario integer, login varchar, password varchar) LANGUAGE sql STABLE AS $$
SELECT p.id_persona, p.primer_nombre, p.apellido_paterno, p.correo_electronico, u.id_usuario, u.login, u.password FROM "ElrerioUser"."Persona" p JOIN "ElrerioUser"."Usuario" u ON u.id_persona = p.id_persona
WHERE (p.id_persona = $1 OR ($3 IS NOT NULL AND p.correo_electronico = $3)) AND u.bit_activo $$;
CREATE FUNCTION "ElrerioUser"."NewInterSesionUserGet"("piIdEmpresa" integer)
RETURNS TABLE(id_empresa integer, id_usuario integer, nombre varchar) LANGUAGE sql STABLE AS $$
SELECT u.id_empresa, u.id_usuario, concat_ws(' ', p.primer_nombre, p.apellido_paterno, p.apellido_materno)::varchar
FROM "ElrerioUser"."Sesion_Usuario_Interactive" s JOIN "ElrerioUser"."Usuario" u ON u.id_usuario = s.id_usuario JOIN "ElrerioUser"."Persona" p ON p.id_persona = u.id_persona
WHERE u.id_empresa = $1 GROUP BY u.id_empresa, u.id_usuario, p.primer_nombre, p.apellido_paterno, p.apellido_materno $$;
CREATE FUNCTION "ElrerioUser"."NewInterSesionUserDel"("piIdUsuario" integer, OUT "ROWCOUNT" integer)
LANGUAGE sql AS $$ WITH d AS (DELETE FROM "ElrerioUser"."Sesion_Usuario_Interactive" WHERE id_usuario = $1 RETURNING 1) SELECT count(*)::integer FROM d $$;

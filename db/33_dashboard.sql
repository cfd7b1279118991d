-- The dashboard's lists (ModelTracking.Dashboard.cs).
-- The warning types the dashboard shows a list for (Dashboard_SPresenter.LoadWarnings compares these codes).
INSERT INTO "ElrerioUser"."Tipo_Aviso" ("id_tipo_aviso", "nombre_tipo_aviso", "codigo") VALUES
(5, 'Candidatos por vencer', 'PxV'),
(6, 'Candidatos vencidos', 'PEV'),
(7, 'Candidatos en proceso', 'PEP'),
(8, 'Vacantes por vencer', 'PVV'),
(9, 'Documentos por vencer', 'DV'),
(10, 'Contrataciones recientes', 'CR'),
(11, 'Documentos compartidos', 'DC');
-- Documents shared with a user (Persona_Usuario_documentos) leave the user's notice (Notificacion_Documento) unseen (estatus 0).
-- (in schema public: no procedure the code calls, so 50_dbo.sql gives it no dbo copy)
CREATE FUNCTION public."Notificacion_Documento_Compartido"() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE usuario integer;
BEGIN
  SELECT pu.id_usuario INTO usuario FROM "ElrerioUser"."Persona_Usuario" pu WHERE pu."id_persona_Usuario" = NEW."id_persona_Usuario";
  UPDATE "ElrerioUser"."Notificacion_Documento" SET estatus = 0 WHERE id_usuario = usuario;
  IF NOT FOUND AND usuario IS NOT NULL THEN
    INSERT INTO "ElrerioUser"."Notificacion_Documento" (id_usuario, estatus) VALUES (usuario, 0);
  END IF;
  RETURN NEW;
END $$;
CREATE TRIGGER "Persona_Usuario_documentos_Notificacion" AFTER INSERT ON "ElrerioUser"."Persona_Usuario_documentos"
FOR EACH ROW EXECUTE FUNCTION public."Notificacion_Documento_Compartido"();

-- The dashboard's actions (ModelTracking.DashboardActions.cs).
-- Documents shared with a user (Persona_Usuario) give the user's notice (Notificacion_Documento) estatus 0, not yet seen;
-- the dashboard's link to the shared documents sets it to 1. (The trigger function stands in schema public, not among the procedures.)
CREATE FUNCTION public."Persona_Usuario_Notificacion"() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  UPDATE "ElrerioUser"."Notificacion_Documento" SET "estatus" = 0 WHERE "id_usuario" = NEW."id_usuario";
  IF NOT FOUND THEN
    INSERT INTO "ElrerioUser"."Notificacion_Documento" ("id_usuario", "estatus") VALUES (NEW."id_usuario", 0);
  END IF;
  RETURN NEW;
END $$;
CREATE TRIGGER "Persona_Usuario_Notificacion" AFTER INSERT ON "ElrerioUser"."Persona_Usuario"
  FOR EACH ROW EXECUTE FUNCTION public."Persona_Usuario_Notificacion"();
-- The company parameter of the days a reactivated candidate account stays valid (the name as the code compares it, the
-- value encrypted as the code decrypts it, 6 days); its id is one the seed's numbered parameters leave free.
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro") VALUES (34, 'CHGPf3aaBU71gbJAwE8zRhrYjEHf6mkkec97iz9M9pA=');
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro") VALUES (1, 34, '8dNzZgTnZgn+ID2uqrFTIA==', '2024-01-01');

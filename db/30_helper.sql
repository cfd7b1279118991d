-- Columns the Helper site reads that the mappings of the other parts do not name: the text of a person state
-- (PersonModel joins Estatus_Persona.id_texto with Texto_idioma) and the font colour of a colour band.
ALTER TABLE "ElrerioUser"."Estatus_Persona" ADD COLUMN IF NOT EXISTS "id_texto" bigint;
ALTER TABLE "ElrerioUser"."Color_Detalle" ADD COLUMN IF NOT EXISTS "colorLetra" varchar(6);
-- Nationalities of a person (Persona.Nacionalidad, which ProcessModel edits).
CREATE TABLE IF NOT EXISTS "ElrerioUser"."Persona_Nacionalidad" (
  "id_persona" integer NOT NULL,
  "Id_Nacionalidad" integer NOT NULL,
  PRIMARY KEY ("id_persona", "Id_Nacionalidad")
);

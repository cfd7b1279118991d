-- Columns the Helper site reads that the mappings of the other parts do not name: the text of a person state
-- (PersonModel joins Estatus_Persona.id_texto with Texto_idioma) and the font colour of a colour band.
ALTER TABLE "ElrerioUser"."Estatus_Persona" ADD COLUMN IF NOT EXISTS "id_texto" bigint;
ALTER TABLE "ElrerioUser"."Color_Detalle" ADD COLUMN IF NOT EXISTS "colorLetra" varchar(6);

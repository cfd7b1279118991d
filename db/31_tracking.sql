-- A vacancy saved through the LINQ to SQL mapping (which has no "Nivel") is a top-level one.
ALTER TABLE "ElrerioUser"."Vacante" ALTER COLUMN "Nivel" SET DEFAULT 0;
-- The columns the model's Persona_Usuario maps besides the table's own (Persona_Usuario.cs): the reports that do not apply
-- to a shared person, whether the documents are mandatory and their document group.
ALTER TABLE "ElrerioUser"."Persona_Usuario" ADD COLUMN "es_no_aplica_entorno_operacional" boolean NOT NULL DEFAULT false,
  ADD COLUMN "es_no_aplica_entorno_social" boolean NOT NULL DEFAULT false, ADD COLUMN "es_no_aplica_competencias" boolean NOT NULL DEFAULT false,
  ADD COLUMN "es_obligatorio" integer NOT NULL DEFAULT 0, ADD COLUMN "id_tipo_grupo" integer NOT NULL DEFAULT 0;

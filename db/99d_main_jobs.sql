-- Seed of the main site's jobs: document sharing, colour ranges, development levels.
-- The document groups that the share control lists its documents by (Share_Documents_Control: CV, PSI, COM, DV, ENT); a
-- linked document saved on the linked documents page takes group 1, the curriculum its own group.
INSERT INTO "ElrerioUser"."Tipo_Grupo_Documento" ("id_tipo_grupo", "codigo", "descripcion", "bit_activo") VALUES
(1, 'DV', 'Documentos vinculados', true), (2, 'CV', 'Currículum', true), (3, 'PSI', 'Psicometría', true),
(4, 'COM', 'Competencias', true), (5, 'ENT', 'Entrevista', true);
UPDATE "ElrerioUser"."Documento_Vinculado" SET "id_tipo_documento" = 2 WHERE "codigo" = 'CV';

-- Company 1's number of color ranges of psychometrics and of competences (3, as its Rango_Color rows), the two parameters
-- the color range page reads (ModelEnterpriseDesign.getParametersCompany: names as it compares them, values encrypted).
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro")
SELECT (SELECT MAX("id_parametro") FROM "ElrerioUser"."Parametros_Empresa") + n, nombre
FROM (VALUES (1, '+9MxwZEdTj+o+TTAK1WRQg=='), (2, 'WMlErNVjCknOxEkkPzli9w==')) v(n, nombre);
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro")
SELECT 1, "id_parametro", 'cRQ+KVtNu+u42Gx3JjCNCA==', '2024-01-01' FROM "ElrerioUser"."Parametros_Empresa"
WHERE "nombre_parametro" IN ('+9MxwZEdTj+o+TTAK1WRQg==', 'WMlErNVjCknOxEkkPzli9w==');

-- Company 1's development levels and the development recommendations of its two competences for each organizational level and
-- development level, the texts the advisement page shows and saves (ModelTalentManagement).
INSERT INTO "ElrerioUser"."Nivel_Desarrollo" ("id_nivel_desarrollo", "id_empresa", "nombre_nivel_desarrollo") VALUES
(1, 1, 'Básico'), (2, 1, 'Avanzado');
INSERT INTO "ElrerioUser"."Recomendacion_Desarrollo" ("id_recomendacion", "id_empresa", "texto_empresa", "texto_evaluado", "fecha_registro")
SELECT 2 * (3 * (c - 1) + o - 1) + d, 1, 'Recomendación para la empresa', 'Recomendación para el evaluado', '2024-01-01'
FROM generate_series(1, 2) c, generate_series(1, 3) o, generate_series(1, 2) d;
INSERT INTO "PyxoomUser"."Recomendacion_Desarrollo_Nivel_Organizacional" ("id_recomendacion", "id_var_competencia", "id_nivel_organizacional", "id_nivel_desarrollo")
SELECT 2 * (3 * (c - 1) + o - 1) + d, c, o, d FROM generate_series(1, 2) c, generate_series(1, 3) o, generate_series(1, 2) d;
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Nivel_Desarrollo"', 'id_nivel_desarrollo'), 2);
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Recomendacion_Desarrollo"', 'id_recomendacion'), 12);
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Tipo_Grupo_Documento"', 'id_tipo_grupo'), 5);

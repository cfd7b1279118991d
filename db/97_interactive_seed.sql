-- Seed rows the candidate's on-line test pages need to run.
-- The Cleaver/Gordon answer page (ExamFixAnswerPresenter) records its answered section under the fixed section 2: Gordon's
-- first section (questionnaire 2), seeded with Gordon's questionnaire in db/92_questionnaires_p2_p8.sql.
-- The company parameter the close of a process with competences reads (its name as the code compares it, value stored
-- encrypted): "0", the process keeps its status.
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro")
SELECT coalesce(max("id_parametro"), 0) + 1, 'JesSz6fur4/5jB6r6XweLmgQAxZNyZnsPN+525ulZMI=' FROM "ElrerioUser"."Parametros_Empresa";
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro")
SELECT 1, "id_parametro", 'qre4yiFQ9es8zc130vpHaw==', '2024-01-01' FROM "ElrerioUser"."Parametros_Empresa" WHERE "nombre_parametro" = 'JesSz6fur4/5jB6r6XweLmgQAxZNyZnsPN+525ulZMI=';
-- Cleaver's calculation types (most, least, their total, the normalised scale) and the plainest normalisation tables the
-- scoring of the Cleaver page reads (CleaverProcess): each variable's total (-2..2 on the seed's two groups) onto 0..100 %,
-- and the normalised scale 0..100 onto itself.
INSERT INTO "ElrerioUser"."Cleaver_Tipo_Calculo" ("id_tipo_calculo_cleaver", "tipo_calculo", "descripcion") VALUES
(1, 'M', 'Más'), (2, 'L', 'Menos'), (3, 'T', 'Total'), (4, 'N', 'Normalizado');
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Cleaver_Tipo_Calculo"', 'id_tipo_calculo_cleaver'), 5, false);
INSERT INTO "ElrerioUser"."Cleaver_Tablas_Normalizacion" ("tamano", "porcentaje_tamano", "variable_valor", "id_var_psicometrica", "id_tipo_calculo_cleaver")
SELECT x.p, x.p, x.v, v.v, 3 FROM (VALUES (0, -2), (100, 2)) x(p, v) CROSS JOIN (VALUES (1), (2), (3), (4)) v(v)
UNION ALL SELECT x.p, x.p, x.p, NULL, 4 FROM (VALUES (0), (100)) x(p);

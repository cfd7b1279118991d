-- Questionnaires of tests P2..P8 (questionnaires 2..8: Gordon, Abstracta, Valores, Beta, Terman, MMPI, Allport) as their capture
-- pages, the candidate's exam pages and the scoring (Resultado_Examen_Persona_Calcular) read them; texts are placeholders.
-- Test n's rows take ids from 100000 + n * 10000 (questions + 100 + position, answers + 1000 + position * 10 + answer position,
-- variables + v, section texts + 500, variable texts + 600, norms + 700/800; a text's rows are its id + 200000 in Spanish,
-- + 300000 in English). Sections the code fixes keep their ids: Gordon's first section 2 (the candidate's page records it),
-- Valores 58 (the same), MMPI 60 and Allport 62/63 (their capture pages set them). One transaction: the texts come after the
-- rows that name them (the keys are checked at its end).
BEGIN;
INSERT INTO "ElrerioUser"."Seccion_Cuestionario" ("id_seccion_cuestionario", "id_cuestionario", "nombre_texto_id", "instrucciones_cortas_texto_id", "tiempo_minutos", "columnas_por_renglon", "posicionamiento", "desplegar_instrucciones") VALUES
(2, 2, 120501, 120501, 10, 4, 1, true), (120002, 2, 120502, 120502, 10, 4, 2, true),
(130001, 3, 130501, 130501, 10, 4, 1, true), (130002, 3, 130502, 130502, 10, 4, 2, true),
(58, 4, 140501, 140501, 10, 4, 1, true),
(150001, 5, 150501, 150501, 10, 4, 1, true), (150002, 5, 150502, 150502, 10, 4, 2, true),
(160001, 6, 160501, 160501, 10, 4, 1, true), (160002, 6, 160502, 160502, 10, 4, 2, true),
(60, 7, 170501, 170501, 10, 4, 1, true),
(62, 8, 180501, 180501, 10, 4, 1, true), (63, 8, 180502, 180502, 10, 4, 2, true);
-- Questions: (questionnaire, section, first position, questions, answers each, question type). Allport's second section starts at
-- position 31 (its capture page takes positions 1..30 as the first section); Beta's questions have the one answer its page saves.
CREATE TEMP TABLE q_spec (c int, s int, pos0 int, n int, answers int, tipo int);
INSERT INTO q_spec VALUES (2, 2, 1, 2, 4, 2), (2, 120002, 3, 2, 4, 2), (3, 130001, 1, 2, 4, 1), (3, 130002, 3, 2, 4, 1), (4, 58, 1, 2, 2, 2),
(5, 150001, 1, 2, 1, 1), (5, 150002, 3, 2, 1, 1), (6, 160001, 1, 2, 3, 1), (6, 160002, 3, 2, 3, 1), (7, 60, 1, 4, 2, 1), (8, 62, 1, 2, 2, 1), (8, 63, 31, 2, 4, 1);
INSERT INTO "ElrerioUser"."Preguntas_prueba" ("id_preguntas_prueba", "id_cuestionario", "id_texto", "id_tipo_pregunta", "posicionamiento", "isDemo", "id_seccion_cuestionario")
SELECT 100100 + c * 10000 + p, c, 100100 + c * 10000 + p, tipo, p, false, s FROM q_spec CROSS JOIN generate_series(pos0, pos0 + n - 1) p;
INSERT INTO "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba", "id_preguntas_prueba", "id_texto", "posicionamiento")
SELECT 101000 + c * 10000 + p * 10 + a, 100100 + c * 10000 + p, 101000 + c * 10000 + p * 10 + a, a
FROM q_spec CROSS JOIN generate_series(pos0, pos0 + n - 1) p CROSS JOIN generate_series(1, answers) a;
-- Variables (names stored encrypted, as their readers decrypt them): Gordon 4, Abstracta 2, Valores 2, Beta 2, Terman 2, MMPI 2, Allport 4.
INSERT INTO "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica", "id_prueba", "nombre", "codigo", "id_texto", "posicionamiento", "tipo")
SELECT 100000 + t * 10000 + v, t, (ARRAY['blp2wGShvru9PjK/ako76g==', '7HYFyIbGgR1+20dmeJT63A==', 'APeYM3l9mYYYrBFQor2Z1g==', 'N3j20Whgd0h3PE7lIWEB/w=='])[v],
  'E' || v, 100600 + t * 10000 + v, v, 'N'
FROM (VALUES (2, 4), (3, 2), (4, 2), (5, 2), (6, 2), (7, 2), (8, 4)) x(t, n) CROSS JOIN generate_series(1, n) v;
-- Texts: section, question, answer and variable placeholders in Spanish and English.
CREATE TEMP TABLE t_spec AS
SELECT s.nombre_texto_id AS id, 'Sección ' || s.posicionamiento AS es, 'Section ' || s.posicionamiento AS en FROM "ElrerioUser"."Seccion_Cuestionario" s WHERE s.id_cuestionario BETWEEN 2 AND 8
UNION ALL SELECT q.id_texto, 'Pregunta ' || q.posicionamiento, 'Question ' || q.posicionamiento FROM "ElrerioUser"."Preguntas_prueba" q WHERE q.id_cuestionario BETWEEN 2 AND 8
UNION ALL SELECT r.id_texto, 'Respuesta ' || r.posicionamiento, 'Answer ' || r.posicionamiento FROM "ElrerioUser"."Respuestas_prueba" r JOIN "ElrerioUser"."Preguntas_prueba" q ON q.id_preguntas_prueba = r.id_preguntas_prueba WHERE q.id_cuestionario BETWEEN 2 AND 8
UNION ALL SELECT v.id_texto, 'Escala ' || v.posicionamiento, 'Scale ' || v.posicionamiento FROM "ElrerioUser"."Var_Psicometricas" v WHERE v.id_prueba BETWEEN 2 AND 8;
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador") SELECT id, NULL FROM t_spec;
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto")
SELECT id + 200000, id, 1, es FROM t_spec UNION ALL SELECT id + 300000, id, 2, en FROM t_spec;
-- Scoring links. Gordon and Valores (most/least): answer n adds 1 as most and takes 1 as least from variable n. The others count
-- a hit per linked answer: Abstracta, Beta and Terman the first answer for the section's variable, MMPI the first answer (true)
-- for variable 1 on odd and 2 on even questions, Allport every answer n for variable n.
INSERT INTO "ElrerioUser"."Respuestas_valores" ("id_respuestas_valores", "id_respuestas_prueba", "valor_mas", "valor_menos", "id_var_psicometrica")
SELECT r.id_respuestas_prueba, r.id_respuestas_prueba, 1, -1, 100000 + q.id_cuestionario * 10000 + r.posicionamiento
FROM "ElrerioUser"."Respuestas_prueba" r JOIN "ElrerioUser"."Preguntas_prueba" q ON q.id_preguntas_prueba = r.id_preguntas_prueba WHERE q.id_cuestionario IN (2, 4);
INSERT INTO "ElrerioUser"."Valores_Preguntas_Variables" ("id_respuestas_prueba", "id_var_psicometrica")
SELECT r.id_respuestas_prueba, 100000 + q.id_cuestionario * 10000 + CASE q.id_cuestionario WHEN 7 THEN 2 - q.posicionamiento % 2 WHEN 8 THEN r.posicionamiento ELSE s.posicionamiento END
FROM "ElrerioUser"."Respuestas_prueba" r JOIN "ElrerioUser"."Preguntas_prueba" q ON q.id_preguntas_prueba = r.id_preguntas_prueba
JOIN "ElrerioUser"."Seccion_Cuestionario" s ON s.id_seccion_cuestionario = q.id_seccion_cuestionario
WHERE q.id_cuestionario IN (3, 5, 6, 7, 8) AND (q.id_cuestionario = 8 OR r.posicionamiento = 1);
-- Norms: one general norm per test, each variable's score at most 0, 1 and 2 or more at percentiles 25, 50 and 75, and the
-- percentile ranges low, medium and high (the texts P1's ranges use).
INSERT INTO "ElrerioUser"."Baremo" ("id_baremo", "nombre", "id_prueba") SELECT 100000 + t * 10000, 'General', t FROM generate_series(2, 8) t;
INSERT INTO "PyxoomUser"."Baremo_puntuacion" ("id_baremo_puntuacion", "id_baremo", "puntuacion_inf", "puntuacion_sup", "percentil", "id_var_psicometrica")
SELECT 100700 + v.id_prueba * 10000 + v.posicionamiento * 10 + k, 100000 + v.id_prueba * 10000, (ARRAY[-1000, 1, 2])[k], (ARRAY[0, 1, 1000])[k], 25 * k, v.id_var_psicometrica
FROM "ElrerioUser"."Var_Psicometricas" v CROSS JOIN generate_series(1, 3) k WHERE v.id_prueba BETWEEN 2 AND 8;
INSERT INTO "ElrerioUser"."Rangos_percentil" ("id_rangos_percentil", "id_prueba", "percentil_inf", "percentil_sup", "rango", "id_texto")
SELECT 100800 + t * 10000 + k, t, (ARRAY[0, 34, 67])[k], (ARRAY[33, 66, 100])[k], k, 1099 + k FROM generate_series(2, 8) t CROSS JOIN generate_series(1, 3) k;
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Seccion_Cuestionario"', 'id_seccion_cuestionario'), (SELECT max("id_seccion_cuestionario") FROM "ElrerioUser"."Seccion_Cuestionario"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Preguntas_prueba"', 'id_preguntas_prueba'), (SELECT max("id_preguntas_prueba") FROM "ElrerioUser"."Preguntas_prueba"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Respuestas_prueba"', 'id_respuestas_prueba'), (SELECT max("id_respuestas_prueba") FROM "ElrerioUser"."Respuestas_prueba"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Var_Psicometricas"', 'id_var_psicometrica'), (SELECT max("id_var_psicometrica") FROM "ElrerioUser"."Var_Psicometricas"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Respuestas_valores"', 'id_respuestas_valores'), (SELECT max("id_respuestas_valores") FROM "ElrerioUser"."Respuestas_valores"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Baremo"', 'id_baremo'), (SELECT max("id_baremo") FROM "ElrerioUser"."Baremo"));
SELECT setval(pg_get_serial_sequence('"PyxoomUser"."Baremo_puntuacion"', 'id_baremo_puntuacion'), (SELECT max("id_baremo_puntuacion") FROM "PyxoomUser"."Baremo_puntuacion"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Rangos_percentil"', 'id_rangos_percentil'), (SELECT max("id_rangos_percentil") FROM "ElrerioUser"."Rangos_percentil"));
COMMIT;

-- Questionnaires of tests P9..P16 (questionnaires 9..16 of 90_seed) as their capture pages, exam pages and scoring read
-- them: one section each (the pages and presenters index the first), two questions with their offered answers, the test's
-- variables, the answers that count for each variable (Valores_Preguntas_Variables, what Resultado_Examen_Persona_Calcular
-- adds up), one norm (Baremo) with each variable's scores onto percentiles, and the percentile ranges. Texts are short
-- placeholders; the variables' names are Encryption output (their readers decrypt them). Ids 5xxxxx.
-- Shape per test: questions, answers per question, question type, variables, and how answers count: 'q' answer 1 of
-- question q counts for variable q (one variable: every question's answer 1 is the right one), 'a' answer a counts for
-- variable a (answers ranked or chosen by scale).
CREATE TEMP TABLE "Forma_P9_P16" (t, nq, na, tipo, nv, regla) AS VALUES
(9, 2, 6, 1, 1, 'q'),     -- P9 Raven: pictures, one right answer
(10, 2, 2, 1, 2, 'q'),    -- P10 CP: true/false
(11, 2, 2, 11, 1, 'q'),   -- P11 Barsit: two-answer questions (type 11, as the capture compares)
(12, 2, 4, 1, 4, 'a'),    -- P12 LIFO: four answers ranked 1..4
(13, 2, 2, 1, 2, 'a'),    -- P13 PPV
(14, 2, 2, 1, 2, 'q'),    -- P14 CP short: true/false
(15, 2, 4, 1, 1, 'q'),    -- P15 Wonderlic: one right answer
(16, 2, 2, 1, 2, 'a');    -- P16 Kostick: a pair, one answer per scale
-- Barsit's question types (the capture reads 11 for two answers and 5 for five).
INSERT INTO "ElrerioUser"."Tipo_pregunta" ("id_tipo_pregunta", "nombre", "descripcion", "respuestas_requeridas", "IsBinary") VALUES
(5, 'Cinco opciones', 'Una de cinco respuestas', 1, false),
(11, 'Dos opciones', 'Una de dos respuestas', 1, false)
ON CONFLICT DO NOTHING;
-- Texts of test t: 500000 + t*100 + k: 1 section name, 2 short and 3 long instructions, 4 capture instructions, 5 question,
-- 6 answer, 10 + v variable v; Texto_idioma 600000 + 2 * (t*100 + k) + language - 1.
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador")
SELECT 500000 + t * 100 + k, NULL FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 14) k WHERE k <= 6 OR k - 10 BETWEEN 1 AND nv;
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto")
SELECT 600000 + 2 * (x.id_texto - 500000) + l.id - 1, x.id_texto, l.id,
  (CASE (x.id_texto - 500000) % 100 WHEN 1 THEN 'Sección ' WHEN 2 THEN 'Instrucciones ' WHEN 3 THEN 'Instrucciones ' WHEN 4 THEN 'Captura ' WHEN 5 THEN 'Pregunta ' WHEN 6 THEN 'Respuesta ' ELSE 'Escala ' END)
  || CASE WHEN (x.id_texto - 500000) % 100 > 10 THEN ((x.id_texto - 500000) % 100 - 10)::text ELSE 'P' || ((x.id_texto - 500000) / 100)::text END
FROM "ElrerioUser"."Texto" x CROSS JOIN (VALUES (1), (2)) l(id) WHERE x.id_texto BETWEEN 500900 AND 501699;
INSERT INTO "ElrerioUser"."Var_Psicometricas" ("id_var_psicometrica", "id_prueba", "nombre", "codigo", "id_texto", "posicionamiento", "tipo")
SELECT 500000 + t * 100 + v, t, CASE WHEN nv = 1 THEN 'Fi0kl+N1rd9uqRnOV4PSDg==' ELSE (ARRAY['blp2wGShvru9PjK/ako76g==', '7HYFyIbGgR1+20dmeJT63A==', 'APeYM3l9mYYYrBFQor2Z1g==', 'N3j20Whgd0h3PE7lIWEB/w=='])[v] END,
  CASE WHEN nv = 1 THEN 'T' ELSE 'E' || v END, 500000 + t * 100 + 10 + v, v, 'N'
FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 4) v WHERE v <= nv;
-- Sections 500000 + t*10 + 1 (one, position 1; Raven's and Wonderlic's pages have one tab, the others read the first).
INSERT INTO "ElrerioUser"."Seccion_Cuestionario" ("id_seccion_cuestionario", "id_cuestionario", "nombre_texto_id", "instrucciones_cortas_texto_id", "instrucciones_largas_texto_id", "tiempo_minutos", "columnas_por_renglon", "posicionamiento", "desplegar_instrucciones", "instrucciones_captura_texto_id")
SELECT 500000 + t * 10 + 1, t, 500000 + t * 100 + 1, 500000 + t * 100 + 2, 500000 + t * 100 + 3, 10, 1, 1, true, 500000 + t * 100 + 4 FROM "Forma_P9_P16";
-- Questions 500000 + t*100 + q; Raven's picture a blank 1x1 PNG.
INSERT INTO "ElrerioUser"."Preguntas_prueba" ("id_preguntas_prueba", "id_cuestionario", "id_texto", "id_tipo_pregunta", "posicionamiento", "isDemo", "id_seccion_cuestionario", "imagen")
SELECT 500000 + t * 100 + q, t, 500000 + t * 100 + 5, tipo, q, false, 500000 + t * 10 + 1,
  CASE WHEN t = 9 THEN decode('iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAQAAAC1HAwCAAAAC0lEQVR42mNkYAAAAAYAAjCB0C8AAAAASUVORK5CYII=', 'base64') END
FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 9) q WHERE q <= nq;
-- Answers 500000 + t*1000 + q*10 + a.
INSERT INTO "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba", "id_preguntas_prueba", "id_texto", "posicionamiento")
SELECT 500000 + t * 1000 + q * 10 + a, 500000 + t * 100 + q, 500000 + t * 100 + 6, a
FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 9) q CROSS JOIN generate_series(1, 9) a WHERE q <= nq AND a <= na;
INSERT INTO "ElrerioUser"."Valores_Preguntas_Variables" ("id_respuestas_prueba", "id_var_psicometrica")
SELECT 500000 + t * 1000 + q * 10 + a, 500000 + t * 100 + CASE regla WHEN 'a' THEN a ELSE (q - 1) % nv + 1 END
FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 9) q CROSS JOIN generate_series(1, 9) a
WHERE q <= nq AND a <= na AND CASE regla WHEN 'a' THEN a <= nv ELSE a = 1 END;
-- Norm 500000 + t: a variable's score s (0..questions) at percentile 5 + 90 * s / questions; ranges low, middle, high
-- (the texts of P1's ranges).
INSERT INTO "ElrerioUser"."Baremo" ("id_baremo", "nombre", "id_prueba") SELECT 500000 + t, 'General', t FROM "Forma_P9_P16";
INSERT INTO "PyxoomUser"."Baremo_puntuacion" ("id_baremo_puntuacion", "id_baremo", "puntuacion_inf", "puntuacion_sup", "percentil", "id_var_psicometrica")
SELECT 500000 + t * 100 + v * 10 + s, 500000 + t, s, s, 5 + 90 * s / nq, 500000 + t * 100 + v
FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 4) v CROSS JOIN generate_series(0, 9) s WHERE v <= nv AND s <= nq;
INSERT INTO "ElrerioUser"."Rangos_percentil" ("id_rangos_percentil", "id_prueba", "percentil_inf", "percentil_sup", "rango", "id_texto")
SELECT 500000 + t * 10 + r, t, (ARRAY[0, 34, 67])[r], (ARRAY[33, 66, 100])[r], r, 1099 + r FROM "Forma_P9_P16" CROSS JOIN generate_series(1, 3) r;
DROP TABLE "Forma_P9_P16";
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Seccion_Cuestionario"', 'id_seccion_cuestionario'), (SELECT max("id_seccion_cuestionario") FROM "ElrerioUser"."Seccion_Cuestionario"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Preguntas_prueba"', 'id_preguntas_prueba'), (SELECT max("id_preguntas_prueba") FROM "ElrerioUser"."Preguntas_prueba"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Respuestas_prueba"', 'id_respuestas_prueba'), (SELECT max("id_respuestas_prueba") FROM "ElrerioUser"."Respuestas_prueba"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Var_Psicometricas"', 'id_var_psicometrica'), (SELECT max("id_var_psicometrica") FROM "ElrerioUser"."Var_Psicometricas"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Baremo"', 'id_baremo'), (SELECT max("id_baremo") FROM "ElrerioUser"."Baremo"));
SELECT setval(pg_get_serial_sequence('"PyxoomUser"."Baremo_puntuacion"', 'id_baremo_puntuacion'), (SELECT max("id_baremo_puntuacion") FROM "PyxoomUser"."Baremo_puntuacion"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Rangos_percentil"', 'id_rangos_percentil'), (SELECT max("id_rangos_percentil") FROM "ElrerioUser"."Rangos_percentil"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Tipo_pregunta"', 'id_tipo_pregunta'), (SELECT max("id_tipo_pregunta") FROM "ElrerioUser"."Tipo_pregunta"));

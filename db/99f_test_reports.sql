-- Kostick (P16) report: its scales (db/93's two variables) in one family, and each scale's interpretation for a low score
-- (0-1 of the seed's two questions: an opportunity area, A.O) and a high one (2 and over: a general characteristic, C.G), the
-- sections the reports sort Interpretaciones_Kostick_Sel's rows by; short plain texts in `observacion` (read with no id_texto).
-- The test is part of the integral report, which the main site's report of one test (ghReportes TR=P16&IDE=) writes.
INSERT INTO "ElrerioUser"."FamiliaPsi" ("id_familia", "id_prueba", "posicion") VALUES (16, 16, 1);
INSERT INTO "ElrerioUser"."FamiliaPsi_VarPsi" ("id_var_psicometrica", "posicionamiento", "letra", "id_familia", "es_inversa") VALUES
(501601, 1, 'E1', 16, false), (501602, 2, 'E2', 16, false);
INSERT INTO "ElrerioUser"."Clasificacion_Interpretacion_Kos" ("id_clasificacion", "nombre") VALUES (1, 'C.G'), (2, 'A.O'), (3, 'R');
INSERT INTO "ElrerioUser"."Interpretaciones_Kos" ("id_interpretacion", "id_var_psicometrica", "observacion", "id_clasificacion_interpretacion_Kos", "rangoInferior", "rangoSuperior") VALUES
(1, 501601, 'E1 bajo', 2, 0, 1), (2, 501601, 'E1 alto', 1, 2, 9), (3, 501602, 'E2 bajo', 2, 0, 1), (4, 501602, 'E2 alto', 1, 2, 9);
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Clasificacion_Interpretacion_Kos"', 'id_clasificacion'), 3);
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Interpretaciones_Kos"', 'id_interpretacion'), 4);
UPDATE "ElrerioUser"."Prueba" SET "integral" = true WHERE "id_prueba" = 16;
-- An example question for each test (isDemo, which the exam pages, captures and scoring leave out and the instruction pages
-- show): question 700000 + questionnaire in the first section of the test's questionnaire, at position 0 (before the questions
-- that count), of the type (and picture) of the section's first question, with its answers at the same positions and texts;
-- the question's text "Ejemplo" / "Example" (text 700000). No answer of it is linked to a variable (it scores nothing).
-- MMPI's, CP's and CP short's example answers (P7, P10, P14; their instructions page reads each answer's text in any language)
-- have their own texts (the answer's id; row id * 10 + 1), one row each with the Spanish text; LIFO's example (P12; its page
-- shows the text after ".-") has its own text 700012 "0.-Ejemplo" / "0.-Example" (rows 7000121, 7000122).
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador") VALUES (700000, NULL);
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto") VALUES (700000, 700000, 1, 'Ejemplo'), (700001, 700000, 2, 'Example');
CREATE TEMP TABLE "Ejemplo" AS
SELECT DISTINCT ON (s.id_cuestionario) s.id_cuestionario, q.id_preguntas_prueba, q.id_tipo_pregunta, q.id_seccion_cuestionario, q.imagen
FROM "ElrerioUser"."Seccion_Cuestionario" s JOIN "ElrerioUser"."Preguntas_prueba" q ON q.id_seccion_cuestionario = s.id_seccion_cuestionario
WHERE s.posicionamiento = 1 AND s.id_cuestionario BETWEEN 1 AND 16 ORDER BY s.id_cuestionario, q.posicionamiento;
INSERT INTO "ElrerioUser"."Preguntas_prueba" ("id_preguntas_prueba", "id_cuestionario", "id_texto", "id_tipo_pregunta", "posicionamiento", "isDemo", "id_seccion_cuestionario", "imagen")
SELECT 700000 + id_cuestionario, id_cuestionario, 700000, id_tipo_pregunta, 0, true, id_seccion_cuestionario, imagen FROM "Ejemplo";
INSERT INTO "ElrerioUser"."Respuestas_prueba" ("id_respuestas_prueba", "id_preguntas_prueba", "id_texto", "posicionamiento")
SELECT 700000 + e.id_cuestionario * 10 + r.posicionamiento, 700000 + e.id_cuestionario, r.id_texto, r.posicionamiento
FROM "Ejemplo" e JOIN "ElrerioUser"."Respuestas_prueba" r ON r.id_preguntas_prueba = e.id_preguntas_prueba;
DROP TABLE "Ejemplo";
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador")
SELECT "id_respuestas_prueba", NULL FROM "ElrerioUser"."Respuestas_prueba" WHERE "id_preguntas_prueba" IN (700007, 700010, 700014) UNION ALL SELECT 700012, NULL;
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto")
SELECT r."id_respuestas_prueba" * 10 + 1, r."id_respuestas_prueba", 1, t."texto" FROM "ElrerioUser"."Respuestas_prueba" r
JOIN "ElrerioUser"."Texto_idioma" t ON t."id_texto" = r."id_texto" AND t."id_idioma" = 1 WHERE r."id_preguntas_prueba" IN (700007, 700010, 700014)
UNION ALL VALUES (7000121, 700012, 1, '0.-Ejemplo'), (7000122, 700012, 2, '0.-Example');
UPDATE "ElrerioUser"."Respuestas_prueba" SET "id_texto" = "id_respuestas_prueba" WHERE "id_preguntas_prueba" IN (700007, 700010, 700014);
UPDATE "ElrerioUser"."Preguntas_prueba" SET "id_texto" = 700012 WHERE "id_preguntas_prueba" = 700012;
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Preguntas_prueba"', 'id_preguntas_prueba'), (SELECT max("id_preguntas_prueba") FROM "ElrerioUser"."Preguntas_prueba"));
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Respuestas_prueba"', 'id_respuestas_prueba'), (SELECT max("id_respuestas_prueba") FROM "ElrerioUser"."Respuestas_prueba"));

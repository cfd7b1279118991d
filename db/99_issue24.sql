-- Issue 24.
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

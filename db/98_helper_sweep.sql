-- Helper site sweep: seed the person statuses' texts (the person page's status list joins them) and give the report
-- sections to company 1 (the Helper reads and saves a company's sections); the questionnaires are not the Cleaver operative kind.
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador") VALUES (9741, NULL), (9742, NULL), (9743, NULL), (9744, NULL);
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto") VALUES
(19741, 9741, 1, 'En diagnóstico'), (19742, 9741, 2, 'In diagnosis'), (19743, 9742, 1, 'Contratado'), (19744, 9742, 2, 'Hired'),
(19745, 9743, 1, 'Descartado'), (19746, 9743, 2, 'Discarded'), (19747, 9744, 1, 'En bolsa'), (19748, 9744, 2, 'In pool');
UPDATE "ElrerioUser"."Estatus_Persona" SET "id_texto" = 9740 + "id_estatus";
UPDATE "ElrerioUser"."Seccion_Reporte" SET "id_empresa" = 1 WHERE "id_empresa" IS NULL;
UPDATE "ElrerioUser"."Cuestionario" SET "useCleaverOperario" = false WHERE "useCleaverOperario" IS NULL;
-- The account statuses a user's password history is kept under (a new account's first entry is status 1): first sign-in,
-- password to change, and in use (the next status after PI or CT is 3).
INSERT INTO "ElrerioUser"."Estatus_Cuenta" ("id_estatus_cuenta", "codigo", "detalle") VALUES (1, 'PI', '2024-01-01'), (2, 'CT', '2024-01-01'), (3, 'AC', '2024-01-01');

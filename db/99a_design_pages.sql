-- Seed of the design pages: model 1's competences (the competence model page, and by level the job position's
-- competence panel); a competence model no company has yet, with the same competences (a new company picks it); one norm
-- equivalence of the General norm of test P1, used by the three levels of company 1 (a level's psychometric configuration
-- lists the test); company 1's mail configuration (the account mail of the Users page: the main and interactive sites'
-- addresses as in Parametros, a local mail server), its values encrypted with the project's own Encryption.
INSERT INTO "ElrerioUser"."Modelo_Competencias" ("id_modelo", "id_var_competencia", "bit_activa", "bit_central", "orden") VALUES
(1, 1, true, true, 1),
(1, 2, true, false, 2);
INSERT INTO "ElrerioUser"."Modelo_Competencias_Nivel" ("id_modelo", "id_nivel_organizacional", "id_var_competencia", "orden") VALUES
(1, 1, 1, 1), (1, 1, 2, 2),
(1, 2, 1, 1), (1, 2, 2, 2),
(1, 3, 1, 1), (1, 3, 2, 2);
INSERT INTO "ElrerioUser"."Modelo" ("id_empresa", "nombre", "descripcion", "fecha_creacion", "bit_generico") VALUES
(NULL, 'Modelo base', 'Modelo de competencias para una empresa nueva', '2024-01-01', true);
INSERT INTO "ElrerioUser"."Modelo_Competencias" ("id_modelo", "id_var_competencia", "bit_activa", "bit_central", "orden")
SELECT m."id_modelo", c."id_var_competencia", true, c."id_var_competencia" = 1, c."id_var_competencia"
FROM "ElrerioUser"."Modelo" m CROSS JOIN "ElrerioUser"."Var_Competencias" c WHERE m."id_empresa" IS NULL AND c."id_var_competencia" IN (1, 2);
INSERT INTO "ElrerioUser"."Baremo_Equivalente" ("codigo", "descripcion") VALUES ('General', 'Baremo general');
INSERT INTO "PyxoomUser"."Baremo_Equivamente_Baremo" ("id_baremo_equivalente", "id_baremo")
SELECT "id_baremo_equivalente", 1 FROM "ElrerioUser"."Baremo_Equivalente" WHERE "codigo" = 'General';
INSERT INTO "PyxoomUser"."Baremo_Equivalente_Nivel" ("id_empresa", "id_nivel_organizacional", "id_baremos_equivalente")
SELECT 1, n, "id_baremo_equivalente" FROM "ElrerioUser"."Baremo_Equivalente" CROSS JOIN generate_series(1, 3) n WHERE "codigo" = 'General';
-- the mail server of this machine (127.0.0.1:25); ubicacion and ubicacion_int: the sign-in pages of the main site and GestionInteractive
INSERT INTO "ElrerioUser"."Configuracion_Correo" ("id_empresa", "puerto", "host", "usuario", "password", "ssl", "sender", "ubicacion", "ubicacion_int") VALUES
(1, 25, 'wkSZbPMzN1xIwjCcVG5wOw==', 'z/XJCNgTL+FMKxEkb8Jz4g==', 'Nry12ysW8BAbaZhVoX7sCw==', false, 'el2WuSrLk6yWbgJXzE9URlko1kL077ez3uIdugnx7ZE=',
 'qxKoqBBnqG7QJH1ganANp7Cn66w3Sa4d5CJgnf4XkNX9Q79ppHgGUh+OK0ldF0D5', 'qxKoqBBnqG7QJH1ganANp8+PgmG5/hyamBGQCCteur4s4STKkFlAS5v/8DFkyp6F');

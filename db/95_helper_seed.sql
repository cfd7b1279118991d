-- The company parameter the Helper's massive registration reads (KeyExpirationDays, names and values stored encrypted
-- by the program's Encryption): accounts made there stay valid 6 days.
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro")
SELECT coalesce(max("id_parametro"), 0) + 1, 'KDqyYiecRsnoDmGBhjV39uff6r+mxuUzuFzCvxCsI2I=' FROM "ElrerioUser"."Parametros_Empresa"
WHERE NOT EXISTS (SELECT 1 FROM "ElrerioUser"."Parametros_Empresa" WHERE "nombre_parametro" = 'KDqyYiecRsnoDmGBhjV39uff6r+mxuUzuFzCvxCsI2I=');
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro")
SELECT 1, "id_parametro", '8dNzZgTnZgn+ID2uqrFTIA==', now() FROM "ElrerioUser"."Parametros_Empresa" p
WHERE "nombre_parametro" = 'KDqyYiecRsnoDmGBhjV39uff6r+mxuUzuFzCvxCsI2I=' AND NOT EXISTS (SELECT 1 FROM "ElrerioUser"."Empresa_Parametros_Empresa" e WHERE e."id_empresa" = 1 AND e."id_parametro" = p."id_parametro");
-- The states of a massive report process (the Helper's ProcessReportStatus, whose numbers are stored).
INSERT INTO "ElrerioUser"."Proceso_Reporte_Estatus" ("id_estatus", "estatus") VALUES
(1, 'Registrado'), (2, 'En proceso'), (3, 'Terminado'), (4, 'Descargado'), (5, 'Eliminado'), (6, 'Error'), (7, 'Compilando'), (8, 'SP_Stop');
-- The company parameter the competence calculation reads for its number of courses (its name as the code compares it,
-- the value encrypted as the code decrypts it): 0, every course (the course procedures take 0 as no limit).
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro")
SELECT max("id_parametro") + 1, 'gXHd8Hde2lEElc8fXEF83g==' FROM "ElrerioUser"."Parametros_Empresa";
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro")
SELECT 1, "id_parametro", 'qre4yiFQ9es8zc130vpHaw==', now() FROM "ElrerioUser"."Parametros_Empresa" WHERE "nombre_parametro" = 'gXHd8Hde2lEElc8fXEF83g==';
-- The searchable copy of the candidate's name and birth date that the program writes when it saves a person
-- (PersonaEncriptadaInsUpd, with the key of the sites' SQLKeyCode setting), so that the people search finds her by name.
SELECT "ElrerioUser"."PersonaEncriptadaInsUpd"(5, 'Elena', 'Torres', 'Vega', '01/01/1990', 'Elrerio');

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
-- The tests' study names and descriptions as the program keeps them (encrypted with its Encryption: the model decrypts both).
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'bjsVkwv1ui+uo+Ua6rQ9GQ==', "descripcion" = 'bjsVkwv1ui+uo+Ua6rQ9GQ==' WHERE "id_prueba" = 1;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'YLiAS9K9/3dduQQm9obd07Y5MA4CT91F0lr1clP0EmPqANfZvRmXvptRmhs3VQWq', "descripcion" = 'YLiAS9K9/3dduQQm9obd07Y5MA4CT91F0lr1clP0EmPqANfZvRmXvptRmhs3VQWq' WHERE "id_prueba" = 2;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'doKVEIexLI6K+uMjn5EvkIT4cVjy3WhRw0LrzJxENZk=', "descripcion" = 'doKVEIexLI6K+uMjn5EvkIT4cVjy3WhRw0LrzJxENZk=' WHERE "id_prueba" = 3;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'DZ8+CcXolCkwRr6Bu7mVtX0mlv2BGVwGtgli42CYR0M=', "descripcion" = 'DZ8+CcXolCkwRr6Bu7mVtX0mlv2BGVwGtgli42CYR0M=' WHERE "id_prueba" = 4;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'NVLwfEu7HYGDcUBIS/PPQUpwg47YfCniEuV/rljojX0=', "descripcion" = 'NVLwfEu7HYGDcUBIS/PPQUpwg47YfCniEuV/rljojX0=' WHERE "id_prueba" = 5;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'Gl6uTiz9pP/UENFgVyD5yQ==', "descripcion" = 'Gl6uTiz9pP/UENFgVyD5yQ==' WHERE "id_prueba" = 6;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = '8tZmza2DcNbRJRGUS7hOuRb1VyfPabVKP5zUKAvHFNQ=', "descripcion" = '8tZmza2DcNbRJRGUS7hOuRb1VyfPabVKP5zUKAvHFNQ=' WHERE "id_prueba" = 7;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'sIOHF8S8jowIBFpuODYAWw==', "descripcion" = 'sIOHF8S8jowIBFpuODYAWw==' WHERE "id_prueba" = 8;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'Etl4Siz4xwr/luTRyt+8EV1cq4JCpiFKAsMdoSAvfP4=', "descripcion" = 'Etl4Siz4xwr/luTRyt+8EV1cq4JCpiFKAsMdoSAvfP4=' WHERE "id_prueba" = 9;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'PvuRGKYdnPOAAqcyXDL11Q==', "descripcion" = 'PvuRGKYdnPOAAqcyXDL11Q==' WHERE "id_prueba" = 10;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'Xnw5GoJt/GC+wEpwFl99nm7YQ4hK0FJuBYlTuzh5Snw=', "descripcion" = 'Xnw5GoJt/GC+wEpwFl99nm7YQ4hK0FJuBYlTuzh5Snw=' WHERE "id_prueba" = 11;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'W5B8iqlA0RGNP/fajleZ+U2/eKWBupDXY6PYpDZKJjA=', "descripcion" = 'W5B8iqlA0RGNP/fajleZ+U2/eKWBupDXY6PYpDZKJjA=' WHERE "id_prueba" = 12;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'NGkgonciOC8m11EJA3PK3g==', "descripcion" = 'NGkgonciOC8m11EJA3PK3g==' WHERE "id_prueba" = 13;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = '3Ooqpv58hUPVPogy9mGYCc/3VJHyS5mT1VmGr0E8m9k=', "descripcion" = '3Ooqpv58hUPVPogy9mGYCc/3VJHyS5mT1VmGr0E8m9k=' WHERE "id_prueba" = 14;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'T3AEjdVZLuIiGqbjfTnmbiNvMPxTvm0SCiVPoLtqPWQ=', "descripcion" = 'T3AEjdVZLuIiGqbjfTnmbiNvMPxTvm0SCiVPoLtqPWQ=' WHERE "id_prueba" = 15;
UPDATE "ElrerioUser"."Prueba" SET "nombre_estudio" = 'v3E8C3GPA7tD/DCQ9AV5Cs7mcNU5apV0YFQ8PorT01Q=', "descripcion" = 'v3E8C3GPA7tD/DCQ9AV5Cs7mcNU5apV0YFQ8PorT01Q=' WHERE "id_prueba" = 16;

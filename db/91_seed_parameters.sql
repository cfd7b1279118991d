-- Company parameters that the job position pages read by name (ConfigurationParameters: the names and values stored encrypted
-- with the project's own Encryption, as the other parameters): the psychometric panel, the descriptors, the automatic code.
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro")
SELECT (SELECT MAX("id_parametro") FROM "ElrerioUser"."Parametros_Empresa") + n, nombre FROM (VALUES
(1, 'JDb1wd4pKFBdhh6y1jYCrw=='),
(2, 'lEKHB2wqtW+ivskWy6G7nMS7xoy0raJpugMI+rRuzPk='),
(3, '65VCbDfMKgGxuRhK+HnI8V7/oaVfizFXGhsdH4Rycwk=')) AS v (n, nombre);
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro")
SELECT 1, "id_parametro", 'Wiick7Iu+25m4iClfqofng==', '2024-01-01' FROM "ElrerioUser"."Parametros_Empresa"
WHERE "nombre_parametro" IN ('JDb1wd4pKFBdhh6y1jYCrw==', 'lEKHB2wqtW+ivskWy6G7nMS7xoy0raJpugMI+rRuzPk=', '65VCbDfMKgGxuRhK+HnI8V7/oaVfizFXGhsdH4Rycwk=');

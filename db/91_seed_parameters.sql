-- Company parameters that the job position and general settings pages read by name (ConfigurationParameters,
-- GetCompanyGeneralInformation), in order: bit_psi_puestos, Mostrar_descriptores, Codigo_Puesto_automatico,
-- Prox_revision_Perfiles, expiracion_interactive, reactivar_interactive, competencia_basica, interactive_aviso,
-- bit_informacion_interactive, Prefijo_Codigo_Puesto, cuenta_correo_unificado, bit_evidencia_requerida,
-- bit_evidencia_obligatoria, bit_opcion_descriptor, mail_candidato_nuevo (its text 9106, as the stored parameter the mail
-- template page saves). Names and values stored encrypted with the project's own Encryption, as the
-- other parameters; ids follow the highest one.
CREATE TEMP TABLE parametro_nuevo (n integer, nombre varchar(50), valor text);
INSERT INTO parametro_nuevo VALUES
(1, 'JDb1wd4pKFBdhh6y1jYCrw==', 'Wiick7Iu+25m4iClfqofng=='),
(2, 'lEKHB2wqtW+ivskWy6G7nMS7xoy0raJpugMI+rRuzPk=', 'Wiick7Iu+25m4iClfqofng=='),
(3, '65VCbDfMKgGxuRhK+HnI8V7/oaVfizFXGhsdH4Rycwk=', 'Wiick7Iu+25m4iClfqofng=='),
(4, '9SYVybUNSVLrgrDbbIgs8O644WNarnPt0PhRRjT2zwU=', 'mgjVSbVXNqNXxDaJ00aGYg=='),
(5, 'a7nSXJkU11+v10zgZpV1kXeRyam8X8a6GGEuD+GsOp4=', '8dNzZgTnZgn+ID2uqrFTIA=='),
(6, 'xWNsxEPnbNbqOuxn6OclalBFuZvQo+UNR26zR3aVEf4=', '8dNzZgTnZgn+ID2uqrFTIA=='),
(7, 'tfkVQB4dpR3/3qvJYPdSI+z/4BQORgvDleV8xDkf1+Q=', 'Wiick7Iu+25m4iClfqofng=='),
(8, 'xevNHUW1vtGU7dlP7OvNVs5UbZoqgeIN04MVlX6YjMk=', 'eBa6nRvZlaxgrwOh9J2JgQ=='),
(9, 'cV85of4aDdn+TaECY3ztucdkV31DG9Af+5OVDs/qm7E=', 'Wiick7Iu+25m4iClfqofng=='),
(10, 'IbjVAtY+CWe7nLgoBH0hWUZzH5A/bhdacdnmUm6ZWb4=', 'zuyuhbqkTSIuJrIPrsGkjg=='),
(11, 'pOl9mP2KB3GQwu6B6aHCReSxz+ypAz08ZLw02TaIl28=', 'eBa6nRvZlaxgrwOh9J2JgQ=='),
(12, 'JefV74QuR6kPilLcT/idipS70hJqQwYnNL9yEQmQbWk=', 'eBa6nRvZlaxgrwOh9J2JgQ=='),
(13, '/TgiiEFYb4nG7SIeFKuiFAfZ72zfBl9hFUGOkmiLVB4=', 'eBa6nRvZlaxgrwOh9J2JgQ=='),
(14, 'ZIxbLvdFcg0y6ToVDmNybrfkeI7nbwESHoCNtCr55rI=', 'Wiick7Iu+25m4iClfqofng=='),
(15, 'bvG7bfsRS6FD7+IKrnjC6pPGJeTJQj6jIFXPWVexLoY=', 'D/gUB0dmX2Q0v0mLMX3yhg==');
INSERT INTO "ElrerioUser"."Parametros_Empresa" ("id_parametro", "nombre_parametro")
SELECT (SELECT MAX("id_parametro") FROM "ElrerioUser"."Parametros_Empresa") + n, nombre FROM parametro_nuevo;
INSERT INTO "ElrerioUser"."Empresa_Parametros_Empresa" ("id_empresa", "id_parametro", "valor", "fecha_registro")
SELECT 1, p."id_parametro", v.valor, '2024-01-01' FROM "ElrerioUser"."Parametros_Empresa" p JOIN parametro_nuevo v ON v.nombre = p."nombre_parametro";
DROP TABLE parametro_nuevo;
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador") VALUES (9106, NULL);
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto") VALUES (9211, 9106, 1, 'D/gUB0dmX2Q0v0mLMX3yhg==');
UPDATE "ElrerioUser"."Empresa_Parametros_Empresa" SET "id_texto" = 9106 WHERE "id_empresa" = 1 AND "id_parametro" IN
  (SELECT "id_parametro" FROM "ElrerioUser"."Parametros_Empresa" WHERE "nombre_parametro" IN ('bvG7bfsRS6FD7+IKrnjC6pPGJeTJQj6jIFXPWVexLoY=', 'IJZVvk/PpjhNkB5Mmav+loG67fsJd2gDc9RBPy1OJvY='));

-- Company 1's texts of the interactive site (privacy notice, welcome, its instructions, goodbye, internal privacy notice) in
-- Spanish and English, encrypted as the settings page saves them.
INSERT INTO "ElrerioUser"."Texto" ("id_texto", "identificador") VALUES (9101, NULL), (9102, NULL), (9103, NULL), (9104, NULL), (9105, NULL);
INSERT INTO "ElrerioUser"."Texto_idioma" ("id_texto_idioma", "id_texto", "id_idioma", "texto") VALUES
(9201, 9101, 1, 'qaaLjABbyqh5sMLXSxEil3Vip6fJo1RTROJ2lUs6Qzpc/1dDLXFDotItvkncrmKD'), (9202, 9101, 2, 'ELNJRlvPwBlvyqyl3h1YWOlb3a3x63ryh5134RqSMBzKCHb8cVjf5pMR4lWPVKbn'),
(9203, 9102, 1, '9ZNcP5DnHh6ldPdVlnxfZ9s9MoKQBT11epvFKDUa/QY='), (9204, 9102, 2, 'c6F9W55DFDaXcrNyl3uqEeDSKHM/7u7TzKVh2EU9kpU='),
(9205, 9103, 1, 'k5ZJ897cOELZs1waOcMq4saKvYVkU2u1Bhkmqci+LB4='), (9206, 9103, 2, '/Jj+DWyGJmLLLkHCar8e59MoVDe1do2BLf1izCT8rlk='),
(9207, 9104, 1, 'EGXBd4dmjRDxws9igTy19+4wgFniSyY4YaBf5QbofqQ='), (9208, 9104, 2, 'nOmrXpX4yQTs+rWerzxLEUiXCJlQ760wntV/JYURjeA='),
(9209, 9105, 1, '0dqVxDnmjMLiMerzwx4GwXVNL8NlXAhxbVVB862oJ3E='), (9210, 9105, 2, '73omsg8fLEFTiOCYpESRcXTscmLepDgIDuIBltHZuss=');
INSERT INTO "ElrerioUser"."EmpresaTextosInteractive" ("id_empresa", "id_texto_avisoPrivacidad", "id_texto_bienvenida", "id_texto_instrBienvenida", "id_texto_despedida", "id_texto_avisoInternoPrivacidad") VALUES
(1, 9101, 9102, 9103, 9104, 9105);

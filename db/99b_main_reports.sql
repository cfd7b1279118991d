-- Main site reports and web services.
-- Company 1 is the installation's corporate: the reports of a public position take the company of the one Corporativo row.
INSERT INTO "ElrerioUser"."Corporativo" ("id_empresa", "nombre_corporativo", "fecha_registro") VALUES (1, 'Empresa Demo', '2024-01-01');
-- The seed's test (Cleaver, the one with questions) is part of the integral report, which lists only the tests marked so.
UPDATE "ElrerioUser"."Prueba" SET "integral" = true WHERE "id_prueba" = 1;

-- The Cleaver test's interpretation texts (a variable's text for each range of the test, 1 to 3), which the reports of a
-- Cleaver exam read through Reporte_Interpretaciones_Cleaver_Get_SP; short plain texts, as the job position page shows them.
INSERT INTO "ElrerioUser"."Interpretaciones_Perfil_Cleaver" ("id_var_psicometrica", "zona", "interpretacion") VALUES
(1, 1, 'D bajo'), (1, 2, 'D medio'), (1, 3, 'D alto'), (2, 1, 'I bajo'), (2, 2, 'I medio'), (2, 3, 'I alto'),
(3, 1, 'S bajo'), (3, 2, 'S medio'), (3, 3, 'S alto'), (4, 1, 'C bajo'), (4, 2, 'C medio'), (4, 3, 'C alto');

-- The dashboard's lists (ModelTracking.Dashboard.cs).
-- The warning types the dashboard shows a list for (Dashboard_SPresenter.LoadWarnings compares these codes).
INSERT INTO "ElrerioUser"."Tipo_Aviso" ("id_tipo_aviso", "nombre_tipo_aviso", "codigo") VALUES
(5, 'Candidatos por vencer', 'PxV'),
(6, 'Candidatos vencidos', 'PEV'),
(7, 'Candidatos en proceso', 'PEP'),
(8, 'Vacantes por vencer', 'PVV'),
(9, 'Documentos por vencer', 'DV'),
(10, 'Contrataciones recientes', 'CR'),
(11, 'Documentos compartidos', 'DC');

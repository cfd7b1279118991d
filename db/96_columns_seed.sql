-- The columns a user can choose for the people grids (ids as in the main site's PsiUserColumns/CompUserColumns/IntUserColumns)
-- and for the shared documents grid (codes as in SharedDocumentsView).
INSERT INTO "ElrerioUser"."Columnas_Usuario" ("id_columna_usuario", "nombre_columna", "codigo") VALUES
(1, 'Fecha de registro', 'FR'), (2, 'Estatus', 'E'), (3, 'Puesto', 'P'), (4, 'Vacante o evento', 'VE'), (5, 'Edad', 'EA'), (6, 'Estatus del proceso', 'EPR'),
(7, 'Rendimiento psicométrico', 'RP'), (8, 'Excedente psicométrico', 'EP'), (9, 'Color psicométrico', 'CP'), (10, 'Clasificación psicométrica', 'CLP'),
(11, 'Reporte integral psicométrico', 'RIP'), (12, 'Rendimiento de competencias', 'RC'), (13, 'Excedente de competencias', 'EC'), (14, 'Color de competencias', 'CC'),
(15, 'Clasificación de competencias', 'CLC'), (16, 'Recomendación de competencias', 'REC'), (17, 'Rendimiento de entrevista', 'RE'), (18, 'Excedente de entrevista', 'EE'),
(19, 'Color de entrevista', 'CE'), (20, 'Clasificación de entrevista', 'CLE'), (21, 'Reporte de entrevista', 'REN'), (22, 'Reporte profesional de entrevista', 'RPE'),
(23, 'Pruebas psicométricas', 'PP'), (26, 'Índice de solidez', 'IDS'), (33, 'Gráfica de competencias', 'GRC');
INSERT INTO "ElrerioUser"."Columna_Usuario_Documentos" ("id_columna_usuario_documento", "nombre_columna", "codigo", "modulo") VALUES
(1, 'Nombre', 'NE', 'GEN'), (2, 'Vacante', 'VAC', 'GEN'), (3, 'Reporte general', 'RGV', 'GEN'), (4, 'Recomendado', 'REC', 'GEN'), (5, 'Estatus', 'EST', 'GEN'),
(6, 'Reporte psicométrico', 'RPSI', 'PSI'), (7, 'Detalle psicométrico', 'CPSI', 'PSI'), (8, 'Reporte de competencias', 'RCOM', 'COMP'), (9, 'Detalle de competencias', 'CCOMP', 'COMP'),
(10, 'Solicitud', 'SOL', 'GEN'), (11, 'Reporte de entrevista', 'RENT', 'ENT'), (12, 'Detalle de entrevista', 'CENT', 'ENT'), (13, 'Currículum', 'CV', 'GEN'),
(14, 'Documentos vinculados', 'DV', 'GEN'), (15, 'Psicometría', 'PSI', 'PSI'), (16, 'Competencias', 'COMP', 'COMP'), (17, 'Entrevista', 'ENT', 'ENT');
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Columnas_Usuario"', 'id_columna_usuario'), 33);
SELECT setval(pg_get_serial_sequence('"ElrerioUser"."Columna_Usuario_Documentos"', 'id_columna_usuario_documento'), 17);

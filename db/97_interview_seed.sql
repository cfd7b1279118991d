-- Catalogs the interview screens list: the interview tip types (the presenters' TipType: 1 training, 2 application,
-- 3 evaluation) and company 1's competence ranges (interview performance, 0 to 100) and profile ranges (profile value).
INSERT INTO "ElrerioUser"."Tipo_Consejo_Entrevista" ("id_tipo_consejo", "tipo_consejo") VALUES
(1, 'Capacitación'), (2, 'Aplicación'), (3, 'Evaluación');
INSERT INTO "ElrerioUser"."Rango_Competencia" ("id_empresa", "rango_inf", "rango_sup", "descriptor") VALUES
(1, 0, 59.99, 'Bajo'), (1, 60, 84.99, 'Medio'), (1, 85, 100, 'Alto');
INSERT INTO "ElrerioUser"."Rango_Perfil_Competencia" ("id_empresa", "perfil", "descriptor") VALUES
(1, 1, 'Básico'), (1, 2, 'Intermedio'), (1, 3, 'Avanzado');
-- The professional interview's sections, under the codes the ProfessionalInterview control saves and reads them by.
INSERT INTO "ElrerioUser"."Resumen_Profesional_Secciones_Areas" ("nombre_seccion", "bit_activo", "codigo") VALUES
('Experiencia profesional', true, 'EXP'), ('Logros alcanzados', true, 'LOG'), ('Formación académica', true, 'FAC'), ('Conocimientos', true, 'CON'),
('Situación personal', true, 'SIT'), ('Metas a corto plazo', true, 'CPL'), ('Metas a mediano plazo', true, 'MPL'), ('Metas a largo plazo', true, 'LPL'),
('Expectativas profesionales', true, 'PRO'), ('Expectativas económicas', true, 'ECO'), ('Motivación al puesto', true, 'PTO'),
('Motivación a la empresa', true, 'EMP'), ('Adaptación a la cultura', true, 'CUL'), ('Cambio de residencia', true, 'RES'),
('Disponibilidad para viajar', true, 'VIA'), ('Horario', true, 'HOR'), ('Sueldo base', true, 'SUE'), ('Comisiones', true, 'COM'), ('Prestaciones', true, 'PRE');
-- The linked document a candidate's curriculum is attached as (code CV, read by the interview page), which a candidate attaches.
INSERT INTO "ElrerioUser"."Documento_Vinculado" ("nombre_documento", "codigo", "bit_interactive", "orden", "bit_vigencia", "bit_generico") VALUES
('Currículum vítae', 'CV', true, 1, false, true);
-- The report sections a user may leave out of the competence reports, under the codes the report handlers read.
INSERT INTO "ElrerioUser"."Seccion_Reporte" ("nombre_seccion", "clave_seccion", "bit_activo", "orden_seccion") VALUES
('Portada', 'POR', true, 1), ('Gráfica', 'GRA', true, 2), ('Interpretación del perfil', 'IDP', true, 3), ('Interpretación de la persona', 'IDLP', true, 4),
('Acciones', 'ACC', true, 5), ('Cursos', 'CUR', true, 6), ('Cursos técnicos', 'CURT', true, 7);

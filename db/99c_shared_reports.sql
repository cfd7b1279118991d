-- Helper: sharing results (the mail settings are db/99a_design_pages.sql's).
-- The reports a candidate's results can be shared as (the Helper's share list, by order).
INSERT INTO "ElrerioUser"."Reporte_Compartido" ("nombre_documento", "codigo", "bit_interactive", "orden", "bit_vigencia", "bit_generico") VALUES
('Reporte integral', 'INT', true, 1, false, true),
('Reporte de competencias', 'COMPI', true, 2, false, true);

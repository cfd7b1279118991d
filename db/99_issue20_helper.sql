-- Helper jobs of issue 20 (sharing results, reminder mails, password recovery).
-- Company 1's outgoing mail settings, as the main site's mail configuration page saves them (encrypted): the mail server
-- of this machine (127.0.0.1:25), the main site's and GestionInteractive's addresses for the mails' links.
INSERT INTO "ElrerioUser"."Configuracion_Correo" ("id_empresa", "puerto", "host", "usuario", "password", "ssl", "sender", "ubicacion", "ubicacion_int") VALUES
(1, 25, 'wkSZbPMzN1xIwjCcVG5wOw==', 'z/XJCNgTL+FMKxEkb8Jz4g==', 'Nry12ysW8BAbaZhVoX7sCw==', false, 'el2WuSrLk6yWbgJXzE9URlko1kL077ez3uIdugnx7ZE=',
 'qxKoqBBnqG7QJH1ganANp7Cn66w3Sa4d5CJgnf4XkNX9Q79ppHgGUh+OK0ldF0D5', 'qxKoqBBnqG7QJH1ganANp8+PgmG5/hyamBGQCCteur4s4STKkFlAS5v/8DFkyp6F')
ON CONFLICT DO NOTHING;
-- The reports a candidate's results can be shared as (the Helper's share list, by order).
INSERT INTO "ElrerioUser"."Reporte_Compartido" ("nombre_documento", "codigo", "bit_interactive", "orden", "bit_vigencia", "bit_generico") VALUES
('Reporte integral', 'INT', true, 1, false, true),
('Reporte de competencias', 'COMPI', true, 2, false, true);

-- Psychometric indicators: the yield classifications the reports map an indicator's classification through (the names
-- of the seed's colour ranges, as Color_Rendimiento gives them); with none, a scored test's classification showed empty.
INSERT INTO "ElrerioUser"."CatalogoClasificacion" ("nombre") VALUES ('Bajo'), ('Medio'), ('Alto');

-- Issue 17 (Helper massive competences report): company 1's competency model holds the seed's two competences, so the
-- report names each competence of a process's results (it reads the company's competences from its models).
INSERT INTO "ElrerioUser"."Modelo_Competencias" ("id_modelo", "id_var_competencia", "bit_activa", "bit_central", "orden") VALUES
(1, 1, true, false, 1),
(1, 2, true, false, 2)
ON CONFLICT DO NOTHING;

-- A vacancy saved through the LINQ to SQL mapping (which has no "Nivel") is a top-level one.
ALTER TABLE "ElrerioUser"."Vacante" ALTER COLUMN "Nivel" SET DEFAULT 0;

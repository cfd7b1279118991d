-- Table types of the procedures' table-valued parameters, as composite types named like the parameter in the procedure's schema:
-- SqlClient sends a table-valued parameter's rows without column names, and the SQL Server stand-in keys each row's jsonb object
-- by these columns, in order.
CREATE TYPE "Pyxoom"."ptPersonaProceso" AS (id bigint);
CREATE TYPE "Elrerio"."ptLinea" AS (registro integer, "cuentaAnterior" varchar, "contrasenaAnterior" varchar, "cuentaNueva" varchar, "contrasenaNueva" varchar,
  "primerNombre" varchar, "apellidoPaterno" varchar, "apellidoMaterno" varchar, "fechaNacimiento" timestamp, "fechaNacimientoStr" varchar,
  "fechaNacimientoStrEncrypted" varchar, genero varchar, correo varchar, telefono varchar, evento varchar, "puestoCodigo" varchar, "puestoNombre" varchar,
  "cuentaPropietario" varchar, identificador varchar, "enIngles" boolean, "Evidencia" boolean, "EvidenciaRequerida" boolean);

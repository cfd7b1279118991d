-- Stand-in for SQL Server: T-SQL built-ins that PostgreSQL lacks, made by the stand-in at its start.
CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql AS 'SELECT localtimestamp(2)';
CREATE OR REPLACE FUNCTION public.getutcdate() RETURNS timestamp LANGUAGE sql AS $$SELECT (now() AT TIME ZONE 'UTC')::timestamp(2)$$;
-- SCOPE_IDENTITY: the identity of the statement's own INSERT, not of a trigger's; the stand-in records it after each INSERT.
CREATE OR REPLACE FUNCTION public.scope_identity() RETURNS numeric LANGUAGE sql AS $$SELECT nullif(current_setting('tds.scope_identity', true), '')::numeric$$;
CREATE OR REPLACE FUNCTION public.tds_scope_identity(t text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN PERFORM set_config('tds.scope_identity', coalesce((SELECT currval(pg_get_serial_sequence(t, attname))::text FROM pg_attribute
    WHERE attrelid = t::regclass AND attidentity <> ''), ''), false);
EXCEPTION WHEN others THEN PERFORM set_config('tds.scope_identity', '', false); END $$;
CREATE OR REPLACE FUNCTION public.tsql_unit(p text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN lower(p) IN ('yy','yyyy','year') THEN 'year' WHEN lower(p) IN ('qq','q','quarter') THEN 'quarter'
    WHEN lower(p) IN ('mm','m','month') THEN 'month' WHEN lower(p) IN ('dy','y','dayofyear') THEN 'doy'
    WHEN lower(p) IN ('dd','d','day') THEN 'day' WHEN lower(p) IN ('wk','ww','week') THEN 'week'
    WHEN lower(p) IN ('dw','w','weekday') THEN 'dow' WHEN lower(p) IN ('hh','hour') THEN 'hour'
    WHEN lower(p) IN ('mi','n','minute') THEN 'minute' WHEN lower(p) IN ('ss','s','second') THEN 'second'
    WHEN lower(p) IN ('ms','millisecond') THEN 'milliseconds' END $$;
CREATE OR REPLACE FUNCTION public.dateadd(p text, n numeric, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT d + n * CASE public.tsql_unit(p) WHEN 'quarter' THEN interval '3 months' WHEN 'doy' THEN interval '1 day'
    WHEN 'dow' THEN interval '1 day' ELSE ('1 ' || public.tsql_unit(p))::interval END $$;
CREATE OR REPLACE FUNCTION public.datepart(p text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE public.tsql_unit(p) WHEN 'dow' THEN extract(dow FROM d)::int + 1
    WHEN 'milliseconds' THEN (extract(milliseconds FROM d)::int % 1000) ELSE date_part(public.tsql_unit(p), d)::int END $$;
CREATE OR REPLACE FUNCTION public.datediff(p text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE public.tsql_unit(p)
    WHEN 'year' THEN extract(year FROM b)::int - extract(year FROM a)::int
    WHEN 'quarter' THEN (extract(year FROM b)::int * 4 + extract(quarter FROM b)::int) - (extract(year FROM a)::int * 4 + extract(quarter FROM a)::int)
    WHEN 'month' THEN (extract(year FROM b)::int * 12 + extract(month FROM b)::int) - (extract(year FROM a)::int * 12 + extract(month FROM a)::int)
    WHEN 'week' THEN ((date_trunc('week', b + interval '1 day')::date - date_trunc('week', a + interval '1 day')::date) / 7)
    WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
    WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))::int
    WHEN 'milliseconds' THEN (extract(epoch FROM b - a) * 1000)::int
    ELSE b::date - a::date END $$;
CREATE OR REPLACE FUNCTION public.year(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM d)::int';
CREATE OR REPLACE FUNCTION public.month(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM d)::int';
CREATE OR REPLACE FUNCTION public.day(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM d)::int';
CREATE OR REPLACE FUNCTION public.charindex(s text, t text, st integer DEFAULT 1) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN strpos(substr(t, st), s) = 0 THEN 0 ELSE strpos(substr(t, st), s) + st - 1 END';
CREATE OR REPLACE FUNCTION public.space(n integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT repeat(' ', n)$$;
CREATE OR REPLACE FUNCTION public.square(x double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT x * x';
CREATE OR REPLACE FUNCTION public.round(x double precision, n integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round(x::numeric, n)::double precision';
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  END IF;
END $$;
-- T-SQL compares bit columns with 1 and 0.
UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
CREATE OR REPLACE FUNCTION public.serverproperty(p text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower(p) WHEN 'engineedition' THEN '3' WHEN 'productversion' THEN '11.0.3000.0' WHEN 'edition' THEN 'Enterprise Edition' END $$;
CREATE OR REPLACE FUNCTION public.stuff(s text, st integer, n integer, r text) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT overlay(s placing r from st for n)';
-- T-SQL compares a bigint with a string by converting the string (LINQ to SQL's join of a text id with id.ToString()).
CREATE OR REPLACE FUNCTION public.int8_eq_text(a bigint, b text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT a = b::bigint';
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'bigint'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR public.= (LEFTARG = bigint, RIGHTARG = text, FUNCTION = public.int8_eq_text);
  END IF;
END $$;

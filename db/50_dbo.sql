-- The procedures under the "dbo" owner as well (the Helper site's model names its function imports in dbo): a dbo function for each
-- "ElrerioUser" function, with the same parameters and result, that calls it.
DO $$ DECLARE f record; BEGIN
FOR f IN SELECT p.oid, p.proname, p.proretset, p.prorettype = 'void'::regtype AS isvoid, p.prorettype = 'record'::regtype OR p.proretset AS isrows, p.pronargs,
    pg_get_function_arguments(p.oid) args, pg_get_function_result(p.oid) res
  FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'ElrerioUser'
    AND NOT EXISTS (SELECT 1 FROM pg_proc d JOIN pg_namespace dn ON dn.oid = d.pronamespace WHERE dn.nspname = 'dbo' AND d.proname = p.proname) LOOP
  EXECUTE format('CREATE FUNCTION dbo.%I(%s) RETURNS %s LANGUAGE sql AS %L', f.proname, f.args, f.res,
    CASE WHEN f.isrows THEN 'SELECT * FROM ' ELSE 'SELECT ' END || format('"ElrerioUser".%I(', f.proname)
    || coalesce((SELECT string_agg('$' || i, ', ') FROM generate_series(1, f.pronargs) i), '') || ')');
END LOOP; END $$;

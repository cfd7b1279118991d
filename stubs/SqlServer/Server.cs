// Stand-in for SQL Server: listens for TDS on 127.0.0.1 and hands each batch, sp_executesql call and procedure call on to PostgreSQL.
// Usage: SqlServerStandIn [port] [Npgsql connection string]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

static class Program
{
    public static NpgsqlDataSource Pg;

    static async Task Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        Pg = NpgsqlDataSource.Create(args.Length > 1 ? args[1] : "Host=127.0.0.1;Port=55432;Username=postgres;Database=Elrerio");
        using (var c = Pg.OpenConnection())
        using (var s = typeof(Program).Assembly.GetManifestResourceStream("Init.sql"))
            new NpgsqlCommand(new StreamReader(s).ReadToEnd(), c).ExecuteNonQuery();
        var l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = await l.AcceptTcpClientAsync();
            _ = Task.Run(() => new Session(client).Run());
        }
    }
}

class Session
{
    readonly TcpClient tcp;
    readonly NetworkStream ns;
    NpgsqlConnection pg;
    W w;
    long rowCount, tranId;
    int tranCount;
    readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);
    int lastDone = -1;
    static readonly Dictionary<(uint, int), string> DeclaredTypes = new();

    public Session(TcpClient c) { tcp = c; ns = c.GetStream(); }

    byte[] ReadN(int n)
    {
        var b = new byte[n];
        for (int o = 0, r; o < n; o += r) if ((r = ns.Read(b, o, n - o)) <= 0) return null;
        return b;
    }

    // MARS: after login the client wraps each TDS packet in an SMP header (session id, sequence, window) and may run sessions side by side.
    bool mars, marsOn;
    class Smp { public uint Seq, Recv, Window = 4; public MemoryStream Msg; public int Status = -1; }
    readonly Dictionary<int, Smp> sessions = new();

    public void Run()
    {
        try
        {
            while (true)
            {
                if (!marsOn) { var h = ReadN(8); if (h == null) return; OnPacket(0, h, ReadN((h[2] << 8 | h[3]) - 8)); }
                else if (!ReadSmp()) return;
            }
        }
        catch (IOException) { }
        finally { pg?.Dispose(); tcp.Close(); }
    }

    // Reads one SMP packet: window updates, new and ended sessions, or a TDS packet to handle.
    bool ReadSmp()
    {
        var h = ReadN(16);
        if (h == null) return false;
        int sid = BitConverter.ToUInt16(h, 2);
        var body = ReadN(BitConverter.ToInt32(h, 4) - 16);
        if (!sessions.TryGetValue(sid, out var ss)) sessions[sid] = ss = new Smp();
        ss.Window = Math.Max(ss.Window, BitConverter.ToUInt32(h, 12));
        if ((h[1] & 4) != 0) sessions.Remove(sid);
        if ((h[1] & 8) == 0) return true;
        ss.Recv = BitConverter.ToUInt32(h, 8);
        SmpWrite(2, sid, ss, Array.Empty<byte>());
        OnPacket(sid, body[..8], body[8..]);
        return true;
    }

    void SmpWrite(int flags, int sid, Smp ss, byte[] packet)
    {
        var h = new W();
        h.B(0x53); h.B(flags); h.U16(sid); h.I32(16 + packet.Length); h.U32(flags == 8 ? ++ss.Seq : ss.Seq); h.U32(ss.Recv + 4);
        h.Bytes(packet);
        ns.Write(h.S.ToArray());
    }

    void OnPacket(int sid, byte[] h, byte[] body)
    {
        if (!sessions.TryGetValue(sid, out var ss)) sessions[sid] = ss = new Smp();
        ss.Msg ??= new MemoryStream();
        if (ss.Status < 0) ss.Status = h[1];
        ss.Msg.Write(body);
        if ((h[1] & 1) == 0) return;
        var d = ss.Msg.ToArray(); int status = ss.Status;
        ss.Msg = null; ss.Status = -1;
        w = new W(); lastDone = -1;
        if ((status & 0x18) != 0 && pg != null)
        {
            if (tranCount > 0) Pg("ROLLBACK");
            tranCount = 0;
            w.B(0xE3); w.U16(3); w.B(18); w.B(0); w.B(0);
        }
        // Any exception leaves the rest of the batch unrun, and the reply ends with the error and
        // a DONE. SQL Server instead goes on to the next statement after statement-level errors
        // such as key or constraint violations.
        try
        {
            switch (h[0])
            {
                case 0x12: PreLogin(d); break;
                case 0x10: Login(d); break;
                case 0x01: { var r = new R(d); r.SkipAllHeaders(); Batch(Encoding.Unicode.GetString(d, r.P, d.Length - r.P), null, false); break; }
                case 0x03: Rpc(d); break;
                case 0x0E: Tm(d); break;
                case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                default: throw new TsqlException(50000, $"packet type {h[0]} not supported by the stand-in");
            }
            if (lastDone >= 0) { var b = w.S.GetBuffer(); b[lastDone] &= 0xFE; }
        }
        catch (Exception e)
        {
            var pe = e as PostgresException;
            int number = e is TsqlException te ? te.Number : pe?.SqlState switch
            {
                "23505" => 2627, "23503" or "23514" => 547, "23502" => 515, "42P01" => 208, "42703" => 207, "42883" => 2812, "22012" => 8134,
                "42601" => 102, "22P02" => 245, "22001" => 8152, "40P01" => 1205, _ => 50000
            };
            Console.Error.WriteLine($"error {number}: {(e is PostgresException || e is TsqlException ? e.Message : e.ToString())}");
            // The message is PostgreSQL's text, not SQL Server's wording for the mapped number.
            // Any PostgreSQL error state missing from the table above arrives as 50000.
            w.Error(number, pe?.MessageText ?? e.Message);
            w.Done(h[0] == 0x03 ? 0xFE : 0xFD, 0x02, 0, 0);
        }
        Send(sid, w.S.ToArray());
        if (h[0] == 0x10 && mars) marsOn = true;
    }

    void Send(int sid, byte[] d)
    {
        int off = 0; byte id = 1;
        do
        {
            int n = Math.Min(4088, d.Length - off);
            var packet = new byte[n + 8];
            new byte[] { 4, (byte)(off + n >= d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 }.CopyTo(packet, 0);
            Array.Copy(d, off, packet, 8, n);
            off += n;
            if (!marsOn) { ns.Write(packet); continue; }
            var ss = sessions[sid];
            while (ss.Seq + 1 > ss.Window) if (!ReadSmp()) throw new IOException();   // wait for the client's window; serve other sessions meanwhile
            SmpWrite(8, sid, ss, packet);
        } while (off < d.Length);
    }

    void PreLogin(byte[] d)
    {
        for (int p = 0; d[p] != 0xFF; p += 5)
            if (d[p] == 4 && d[p + 4] > 0) mars = d[d[p + 1] << 8 | d[p + 2]] != 0;
        // VERSION, ENCRYPTION (not supported), INSTOPT, MARS; then the terminator.
        byte[][] data = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { (byte)(mars ? 1 : 0) } };
        byte[] ids = { 0, 1, 2, 4 };
        int off = ids.Length * 5 + 1;
        for (int i = 0; i < ids.Length; i++) { w.B(ids[i]); w.B(off >> 8); w.B(off); w.B(0); w.B(data[i].Length); off += data[i].Length; }
        w.B(0xFF);
        foreach (var b in data) w.Bytes(b);
    }

    void Login(byte[] d)
    {
        int packetSize = BitConverter.ToInt32(d, 8);
        string db = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
        // The login's user name and password are never read, so every login is accepted. SQL
        // Server refuses unknown logins with error 18456.
        pg = Program.Pg.OpenConnection();
        // Unqualified names (the login's default schema in SQL Server) are looked up in every schema, dbo first.
        Pg(@"DO $$ BEGIN PERFORM set_config('search_path', (SELECT string_agg(quote_ident(nspname), ',' ORDER BY nspname <> 'dbo', nspname)
            FROM pg_namespace WHERE nspname NOT LIKE 'pg\_%' AND nspname <> 'information_schema'), false); END $$");
        // The requested database name is only echoed back, or "master" when empty. Every query
        // still runs in the PostgreSQL database of Program.Pg, and no error 4060 is raised for a
        // database that does not exist, as SQL Server would.
        w.EnvChange(1, db == "" ? "master" : db, "master");
        w.EnvChange(7, W.Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        var ack = new W();
        ack.B(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVar("Microsoft SQL Server"); ack.Bytes(new byte[] { 11, 0, 0x0B, 0xB8 });
        w.B(0xAD); w.U16((int)ack.S.Length); w.Bytes(ack.S.ToArray());
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    void Pg(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    void Done(bool inProc, int curCmd, long count, bool hasCount = true)
    {
        lastDone = (int)w.S.Length + 1;
        w.Done(inProc ? 0xFF : 0xFD, 0x01 | (hasCount ? 0x10 : 0), curCmd, count);
    }

    // ---- transactions ----
    void Begin(string isolation = "")
    {
        if (tranCount++ > 0) return;
        Pg("BEGIN" + isolation + "; SET CONSTRAINTS ALL IMMEDIATE");   // SQL Server checks keys at each statement
        w.EnvChange(8, BitConverter.GetBytes(++tranId), Array.Empty<byte>());
    }

    void End(bool commit, string name = "")
    {
        // ROLLBACK with no open transaction also reports 3902 here, where SQL Server reports 3903
        // for a ROLLBACK.
        if (tranCount == 0) throw new TsqlException(3902, $"The {(commit ? "COMMIT" : "ROLLBACK")} TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (!commit && savepoints.Contains(name)) { Pg($"ROLLBACK TO SAVEPOINT \"{name}\""); return; }
        if (commit && --tranCount > 0) return;
        tranCount = 0; savepoints.Clear();
        w.EnvChange(commit ? 9 : 10, Array.Empty<byte>(), BitConverter.GetBytes(tranId));
        Pg(commit ? "COMMIT" : "ROLLBACK");
    }

    void Save(string name) { Pg($"SAVEPOINT \"{name}\""); savepoints.Add(name); }

    void Tm(byte[] d)
    {
        var r = new R(d); r.SkipAllHeaders();
        int type = r.U16();
        switch (type)
        {
            case 5:
                int iso = r.B();
                Begin(iso switch { 1 => " ISOLATION LEVEL READ UNCOMMITTED", 2 => " ISOLATION LEVEL READ COMMITTED", 3 => " ISOLATION LEVEL REPEATABLE READ",
                    4 => " ISOLATION LEVEL SERIALIZABLE", 5 => " ISOLATION LEVEL REPEATABLE READ", _ => "" });
                break;
            case 7: case 8: End(type == 7, r.P < d.Length ? Encoding.Unicode.GetString(r.Bytes(r.B())) : ""); break;   // names: byte counts
            case 9: Save(Encoding.Unicode.GetString(r.Bytes(r.B()))); break;
            // Any other transaction manager request, such as those for distributed transactions,
            // fails with 50000, whereas SQL Server carries it out.
            default: throw new TsqlException(50000, $"transaction request {type} not supported by the stand-in");
        }
        w.Done(0xFD, 0, 0, 0);
    }

    // ---- RPC: sp_executesql and named procedures ----
    void Rpc(byte[] d)
    {
        var r = new R(d); r.SkipAllHeaders();
        while (r.P < d.Length)
        {
            int len = r.U16();
            string name = len == 0xFFFF ? (r.U16() switch { 10 => "sp_executesql", int id => "#" + id }) : r.Ucs(len);
            r.U16();
            var ps = new List<Col>();
            while (r.P < d.Length && d[r.P] != 0x80 && d[r.P] != 0xFF && d[r.P] != 0xFE) ps.Add(r.Param());
            if (r.P < d.Length) r.P++;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var prm = ps.Skip(2).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
                Batch((string)ps[0].Value, prm, true);
            }
            else
            {
                int status = Call(name, ps.Select(p => (p.Name.TrimStart('@').TrimEnd(), p)).ToList(), out var outs);   // SQL Server ignores trailing spaces in names
                w.B(0x79); w.I32(status);
                foreach (var p in ps.Where(p => p.Output && outs.TryGetValue(p.Name.TrimStart('@').TrimEnd(), out _)))
                    p.Value = outs[p.Name.TrimStart('@').TrimEnd()];
            }
            for (int i = 0; i < ps.Count; i++) if (ps[i].Output) w.ReturnValue(i, ps[i]);
            lastDone = -1;
            w.Done(0xFE, 0, 0, 0);
        }
    }

    // Calls procedure name (a PostgreSQL function) with the named arguments; returns its return status, fills the OUT values.
    int Call(string name, List<(string Name, Col Value)> args, out Dictionary<string, object> outs)
    {
        var outValues = outs = new(StringComparer.OrdinalIgnoreCase);
        var parts = name.Split('.').Select(x => x.Trim().Trim('[', ']', '"')).ToArray();
        string proc = parts[^1], schema = parts.Length > 1 ? parts[^2] : "";
        string nsp, retType; bool retSet; string[] argNames, modes, types;
        using (var mc = Program.Pg.OpenConnection())
        using (var c = new NpgsqlCommand(@"SELECT n.nspname, p.proname, p.proretset, p.prorettype::regtype::text, coalesce(p.proargnames, '{}'),
              coalesce(p.proargmodes::text[], '{}'), ARRAY(SELECT format_type(x, NULL) FROM unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY u(x, o) ORDER BY o)
            FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
            WHERE lower(p.proname) = lower($1) AND ($2 = '' OR lower(n.nspname) = lower($2)) AND n.nspname NOT IN ('pg_catalog', 'information_schema')
            ORDER BY p.proname = $1 DESC, n.nspname = $2 DESC, n.nspname = 'dbo' DESC LIMIT 1", mc))
        {
            c.Parameters.AddWithValue(proc); c.Parameters.AddWithValue(schema);
            using var rd = c.ExecuteReader();
            if (!rd.Read()) throw new TsqlException(2812, $"Could not find stored procedure '{name}'.");
            nsp = rd.GetString(0); proc = rd.GetString(1); retSet = rd.GetBoolean(2); retType = rd.GetString(3);
            argNames = rd.GetFieldValue<string[]>(4); modes = rd.GetFieldValue<string[]>(5); types = rd.GetFieldValue<string[]>(6);
        }
        string Mode(int i) => modes.Length == 0 ? "i" : modes[i];
        var sql = new StringBuilder();
        var values = new List<Col>();
        foreach (var (argName, value) in args)
        {
            int i = Array.FindIndex(argNames, n => n.Equals(argName, StringComparison.OrdinalIgnoreCase));
            if (i < 0 && argName == "") i = Enumerable.Range(0, types.Length).Where(j => Mode(j) is "i" or "b" or "v").Skip(values.Count).FirstOrDefault(-1);
            if (i < 0) throw new TsqlException(8145, $"@{argName} is not a parameter for procedure {proc}.");
            if (Mode(i) == "o") continue;
            values.Add(value.Type == 0xF3 ? new Col { Kind = Kind.NVarChar, Value = TableJson(nsp, argNames[i], (List<object[]>)value.Value) } : value);
            sql.Append(sql.Length > 0 ? ", " : "").Append($"\"{argNames[i]}\" => ${values.Count}::{types[i]}");
        }
        bool hasOut = modes.Any(m => m is "o" or "b");
        string call = $"\"{nsp}\".\"{proc}\"({sql})";
        bool rows = retSet || hasOut || retType == "record";
        using var cmd = new NpgsqlCommand((rows ? "SELECT * FROM " : "SELECT ") + call, pg);
        foreach (var v in values) cmd.Parameters.Add(ToPg(v));
        int status = 0;
        Guarded(() =>
        {
            if (retType == "refcursor") { Cursors(cmd); return 0; }
            using var rd = cmd.ExecuteReader();
            if (retSet || (!rows && retType is not ("integer" or "void")))
            {
                // A row-returning function's OUT/INOUT parameters are columns of its rows: the last row gives their values.
                var last = WriteResults(rd, true, "");
                for (int i = 0; i < argNames.Length; i++)
                    if (Mode(i) is "o" or "b" && last != null && last.TryGetValue(argNames[i], out var v)) outValues[argNames[i]] = v;
            }
            else if (rd.Read())
            {
                if (retType == "integer" && !rows) status = rd.IsDBNull(0) ? 0 : rd.GetInt32(0);
                else for (int i = 0; i < rd.FieldCount; i++) outValues[rd.GetName(i)] = rd.GetValue(i);
            }
            if (outValues.TryGetValue("RETURN_VALUE", out var rv) && rv is int r) status = r;
            return 0;
        });
        // An OUT parameter "ROWCOUNT" gives the rows the procedure changed (what ExecuteNonQuery returns).
        if (outs.TryGetValue("ROWCOUNT", out var changed) && changed is int or long) Done(true, 0xC4, rowCount = Convert.ToInt64(changed));
        return status;
    }

    // A table-valued parameter as jsonb: one object per row, keyed by the column names of its table type, the composite type named
    // like the parameter in the procedure's schema.
    static string TableJson(string nsp, string param, List<object[]> rows)
    {
        using var mc = Program.Pg.OpenConnection();
        using var c = new NpgsqlCommand(@"SELECT ARRAY(SELECT a.attname::text FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace
            JOIN pg_attribute a ON a.attrelid = t.typrelid AND a.attnum > 0 AND NOT a.attisdropped WHERE n.nspname = $1 AND t.typname = $2 ORDER BY a.attnum)", mc);
        c.Parameters.AddWithValue(nsp); c.Parameters.AddWithValue(param);
        var names = (string[])c.ExecuteScalar();
        var json = new JsonArray();
        foreach (var r in rows)
        {
            if (r.Length != names.Length) throw new TsqlException(213, $"Column name or number of supplied values does not match table definition of {nsp}.{param}.");
            json.Add(new JsonObject(names.Select((n, j) => KeyValuePair.Create(n, r[j] is DBNull ? null : (JsonNode)JsonValue.Create(r[j])))));
        }
        return json.ToJsonString();
    }

    // A function that returns refcursors: each cursor's rows are a result set of their own, in order, fetched in the call's transaction.
    void Cursors(NpgsqlCommand cmd)
    {
        bool own = tranCount == 0;
        if (own) Pg("BEGIN");
        try
        {
            var names = new List<string>();
            using (var rd = cmd.ExecuteReader()) while (rd.Read()) names.Add(rd.GetString(0));
            foreach (var n in names)
            {
                using (var f = new NpgsqlCommand($"FETCH ALL FROM \"{n.Replace("\"", "\"\"")}\"", pg))
                using (var rd = f.ExecuteReader()) WriteResults(rd, true, "");
                Pg($"CLOSE \"{n.Replace("\"", "\"\"")}\"");
            }
            if (own) Pg("COMMIT");
        }
        catch { if (own) Pg("ROLLBACK"); throw; }
    }

    static NpgsqlParameter ToPg(Col c) => new()
    {
        Value = c.Value,
        NpgsqlDbType = c.Kind switch
        {
            Kind.Int => c.Len == 8 ? NpgsqlDbType.Bigint : c.Len == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint,
            Kind.Bit => NpgsqlDbType.Boolean, Kind.Float => c.Len == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double,
            Kind.Decimal => NpgsqlDbType.Numeric, Kind.DateTime or Kind.DateTime2 => NpgsqlDbType.Timestamp, Kind.Date => NpgsqlDbType.Date,
            Kind.Time => NpgsqlDbType.Time, Kind.Guid => NpgsqlDbType.Uuid, Kind.VarBinary => NpgsqlDbType.Bytea, _ => NpgsqlDbType.Text
        }
    };

    // Runs f; inside a transaction a failing statement is rolled back alone, as SQL Server does.
    T Guarded<T>(Func<T> f)
    {
        if (tranCount == 0) return f();
        Pg("SAVEPOINT tds_statement");
        try { var r = f(); Pg("RELEASE SAVEPOINT tds_statement"); return r; }
        catch (PostgresException) { Pg("ROLLBACK TO SAVEPOINT tds_statement"); throw; }
    }

    // ---- batches ----
    void Batch(string text, Dictionary<string, Col> prm, bool inProc)
    {
        prm ??= new(StringComparer.OrdinalIgnoreCase);
        foreach (var s in Translator.Split(Translator.Tokenize(text)))
        {
            string first = s[0].U;
            // A SET of an option is acknowledged but never applied, so SET NOCOUNT ON or SET
            // XACT_ABORT ON change nothing. SET of a variable, DECLARE, IF, CREATE and other
            // statements not listed below fail with 156. USE only reports the new name while the
            // same PostgreSQL connection stays in use. SQL Server runs all of these.
            if (first == "SET" && s.Count > 1 && s[1].T != 'v') Done(inProc, 0, 0, false);
            else if (first == "USE") { w.EnvChange(1, s[^1].S.Trim('[', ']'), "master"); Done(inProc, 0, 0, false); }
            else if (first == "BEGIN" && s.Count > 1 && s[1].U.StartsWith("TRAN")) { Begin(); Done(inProc, 0, 0, false); }
            else if ((first == "COMMIT" || first == "ROLLBACK") && (s.Count == 1 || s[1].U.StartsWith("TRAN") || s[1].U == "WORK"))
            { End(first == "COMMIT", s.Count > 2 ? s[2].S.Trim('[', ']') : ""); Done(inProc, 0, 0, false); }
            else if (first == "SAVE") { Save(s[^1].S.Trim('[', ']')); Done(inProc, 0, 0, false); }
            else if (first == "EXEC" || first == "EXECUTE") Exec(s, prm, inProc);
            else if (first is "SELECT" or "INSERT" or "UPDATE" or "DELETE" or "WITH" or "(") Statement(s, prm, inProc);
            else throw new TsqlException(156, $"The stand-in does not handle T-SQL statements beginning with '{s[0].S}'.");
        }
    }

    string Special(string v) => v switch
    {
        "@@ROWCOUNT" => rowCount.ToString(), "@@IDENTITY" => "scope_identity()", "@@TRANCOUNT" => tranCount.ToString(),
        "@@SPID" => "pg_backend_pid()", "@@ERROR" => "0", "@@SERVERNAME" => "'SqlServerStandIn'",
        "@@VERSION" => "'Microsoft SQL Server stand-in on ' || version()",
        _ => throw new TsqlException(137, $"Must declare the scalar variable \"{v}\".")
    };

    void Statement(List<Tok> s, Dictionary<string, Col> prm, bool inProc)
    {
        var tr = new Translator(s, prm.ContainsKey, Special, n => prm.TryGetValue(n, out var c) ? c : null);
        string sql = tr.Run();
        int curCmd = s[0].U switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0xC1 };
        using var cmd = new NpgsqlCommand(sql, pg);
        foreach (var n in tr.Used) cmd.Parameters.Add(ToPg(prm[n]));
        try
        {
            Guarded(() =>
            {
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount > 0) WriteResults(rd, inProc, string.Join(" ", s.Select(x => x.S)));
                else { rowCount = rd.RecordsAffected; Done(inProc, curCmd, rowCount); }
                return 0;
            });
        }
        catch (PostgresException) { Console.Error.WriteLine("in: " + sql); throw; }
        if (curCmd != 0xC3) return;   // an INSERT: its table's identity is SCOPE_IDENTITY's from now on
        int from = s.Count > 1 && s[1].Is("INTO") ? 2 : 1, to = from;
        while (to < s.Count && (s[to].T is 'i' or 'b' or 'q' || s[to].S == ".")) to++;
        Pg($"SELECT public.tds_scope_identity('{new Translator(s.GetRange(from, to - from), _ => false, Special).Run().Replace("'", "''")}')");
    }

    // EXEC [@ret =] proc [@name =] value [OUTPUT], ...
    void Exec(List<Tok> s, Dictionary<string, Col> prm, bool inProc)
    {
        int i = 1; string ret = null;
        if (s[1].T == 'v' && s.Count > 2 && s[2].S == "=") { ret = s[1].S; i = 3; }
        var name = new StringBuilder();
        for (; i < s.Count && (s[i].T is 'i' or 'b' or 'q' || s[i].S == "."); i++) name.Append(s[i].S);
        var args = new List<(string, Col)>();
        var outputs = new List<(string, string)>();
        while (i < s.Count)
        {
            string argName = "";
            if (s[i].T == 'v' && i + 1 < s.Count && s[i + 1].S == "=") { argName = s[i].S.TrimStart('@'); i += 2; }
            var v = s[i]; Col val;
            if (v.S == "-" && i + 1 < s.Count) { v = new Tok('n', "-" + s[++i].S); }
            if (v.T == 'v') val = prm.TryGetValue(v.S, out var pc) ? pc : throw new TsqlException(137, $"Must declare the scalar variable \"{v.S}\".");
            else if (v.T == 's') val = new Col { Kind = Kind.NVarChar, Value = v.S.TrimStart('N')[1..^1].Replace("''", "'") };
            else if (v.T == 'n') val = new Col { Kind = Kind.Decimal, Value = decimal.Parse(v.S, NumberStyles.Float, CultureInfo.InvariantCulture) };
            else val = new Col { Kind = Kind.NVarChar };
            i++;
            if (i < s.Count && (s[i].Is("OUTPUT") || s[i].Is("OUT"))) { outputs.Add((argName, v.S)); i++; }
            args.Add((argName, val));
            if (i < s.Count && s[i].S == ",") i++;
        }
        int status = Call(name.ToString(), args, out var outs);
        foreach (var (argName, var) in outputs) if (prm.TryGetValue(var, out var pc) && outs.TryGetValue(argName, out var o)) pc.Value = o;
        if (ret != null && prm.TryGetValue(ret, out var rc)) rc.Value = status;
        Done(inProc, 0, 0, false);
    }

    // ---- results ----
    string DeclaredType(uint table, int column)
    {
        if (table == 0) return null;
        lock (DeclaredTypes)
        {
            if (DeclaredTypes.TryGetValue((table, column), out var t)) return t;
            using var c = Program.Pg.OpenConnection();
            using var cmd = new NpgsqlCommand("SELECT t.typname FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid WHERE a.attrelid = $1 AND a.attnum = $2", c);
            cmd.Parameters.Add(new NpgsqlParameter { Value = table, NpgsqlDbType = NpgsqlDbType.Oid });
            cmd.Parameters.Add(new NpgsqlParameter { Value = (short)column });
            return DeclaredTypes[(table, column)] = cmd.ExecuteScalar() as string;
        }
    }

    // Writes every result set; returns the last row of the first one by column name (null without rows).
    Dictionary<string, object> WriteResults(NpgsqlDataReader rd, bool inProc, string tsql)
    {
        Dictionary<string, object> last = null;
        do
        {
            if (rd.FieldCount == 0) { rowCount = rd.RecordsAffected; Done(inProc, 0xC3, rowCount); continue; }
            var schema = rd.GetColumnSchema();
            var rows = new List<object[]>();
            while (rd.Read()) { var v = new object[rd.FieldCount]; rd.GetValues(v); rows.Add(v); }
            var cols = new List<Col>();
            for (int i = 0; i < rd.FieldCount; i++)
            {
                var sc = schema[i];
                string type = DeclaredType(sc.TableOID, sc.ColumnAttributeNumber ?? 0) ?? rd.GetPostgresType(i).InternalName;
                var c = new Col { Name = rd.GetName(i) };
                bool fitsInt = rows.All(r => r[i] is DBNull || r[i] is long x && x >= int.MinValue && x <= int.MaxValue);
                switch (type)
                {
                    case "tinyint": c.Kind = Kind.Int; c.Len = 1; break;
                    case "int2": c.Kind = Kind.Int; c.Len = 2; break;
                    case "int4": c.Kind = Kind.Int; c.Len = 4; break;
                    case "int8": c.Kind = Kind.Int; c.Len = sc.TableOID == 0 && tsql != "" && !tsql.Contains("bigint", StringComparison.OrdinalIgnoreCase) && !tsql.Contains("count_big", StringComparison.OrdinalIgnoreCase) && fitsInt && System.Text.RegularExpressions.Regex.IsMatch(tsql, @"\b(COUNT|SUM)\s*\(", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ? 4 : 8; break;
                    case "bool": c.Kind = Kind.Bit; break;
                    case "float4": c.Kind = Kind.Float; c.Len = 4; break;
                    case "float8": c.Kind = Kind.Float; c.Len = 8; break;
                    case "money": c.Kind = Kind.Decimal; c.Prec = 19; c.Scale = 4; break;
                    case "smallmoney": c.Kind = Kind.Decimal; c.Prec = 10; c.Scale = 4; break;
                    case "numeric":
                        c.Kind = Kind.Decimal;
                        if (sc.NumericPrecision > 0) { c.Prec = (byte)sc.NumericPrecision; c.Scale = (byte)(sc.NumericScale ?? 0); }
                        else c.Scale = (byte)Math.Min(10, rows.Select(r => r[i] is decimal m ? m.Scale : 0).DefaultIfEmpty(0).Max());
                        break;
                    case "timestamp": case "timestamptz": case "datetime": case "smalldatetime": c.Kind = Kind.DateTime; break;
                    case "datetime2": c.Kind = Kind.DateTime2; break;
                    case "date": c.Kind = Kind.Date; break;
                    case "time": c.Kind = Kind.Time; break;
                    case "uuid": c.Kind = Kind.Guid; break;
                    case "bytea": c.Kind = Kind.VarBinary; c.Len = -1; break;
                    default: c.Kind = Kind.NVarChar; c.Len = type is "varchar" or "bpchar" && sc.ColumnSize is > 0 and <= 4000 ? sc.ColumnSize.Value : -1; break;
                }
                cols.Add(c);
            }
            w.ColMetadata(cols);
            foreach (var r in rows) w.Row(cols, r);
            if (last == null && rows.Count > 0)
            {
                last = new(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < cols.Count; i++) last[cols[i].Name] = rows[^1][i];
            }
            rowCount = rows.Count;
            Done(inProc, 0xC1, rows.Count);
        } while (rd.NextResult());
        return last;
    }
}

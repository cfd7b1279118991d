// Stand-in for SQL Server: turns the T-SQL that LINQ to SQL, EF6 and plain SqlClient code emit into PostgreSQL SQL (token based).
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

record Tok(char T, string S)   // T: i identifier, b [bracketed], q "quoted", s string, n number, v @var, o operator
{
    public string U => S.ToUpperInvariant();
    public bool Is(string word) => (T == 'i' || T == 'o') && string.Equals(S, word, StringComparison.OrdinalIgnoreCase);
}

class Translator
{
    static readonly Regex Lex = new(@"(?<w>\s+|--[^\n]*|/\*.*?\*/)|(?<s>N?'(?:[^']|'')*')|(?<b>\[(?:[^\]]|\]\])*\])|(?<q>""(?:[^""]|"""")*"")|(?<v>@@?[\w#$@]+)|(?<x>0[xX][0-9a-fA-F]*)|(?<n>\d+(?:\.\d+)?(?:[eE][-+]?\d+)?|\.\d+)|(?<i>[\p{L}_#][\p{L}\d_#$]*)|(?<o><>|!=|>=|<=|::|\|\||.)",
        RegexOptions.Singleline | RegexOptions.Compiled);

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT","FROM","WHERE","AND","OR","NOT","NULL","IS","IN","LIKE","BETWEEN","EXISTS","AS","ON","JOIN","INNER","LEFT","RIGHT",
        "FULL","OUTER","CROSS","APPLY","ORDER","BY","GROUP","HAVING","ASC","DESC","DISTINCT","TOP","PERCENT","UNION","ALL","EXCEPT",
        "INTERSECT","INSERT","INTO","VALUES","UPDATE","SET","DELETE","CASE","WHEN","THEN","ELSE","END","OVER","PARTITION","OFFSET",
        "ROWS","ROW","FETCH","NEXT","FIRST","ONLY","ESCAPE","WITH","COLLATE","DEFAULT","TRUE","FALSE","ANY","SOME","LATERAL","LIMIT",
        "CURRENT_TIMESTAMP","CURRENT_USER","UNBOUNDED","PRECEDING","FOLLOWING","CURRENT","RANGE" };

    /// <summary>
    /// LEN becomes length, which counts the trailing spaces that SQL Server's LEN leaves out.
    /// DATALENGTH becomes octet_length, which counts bytes in PostgreSQL's encoding, while SQL
    /// Server counts two bytes per character of nvarchar.
    /// </summary>
    static readonly Dictionary<string, string> Functions = new(StringComparer.OrdinalIgnoreCase) {
        ["ISNULL"] = "coalesce", ["LEN"] = "length", ["NEWID"] = "gen_random_uuid", ["DATALENGTH"] = "octet_length",
        ["REPLICATE"] = "repeat", ["COUNT_BIG"] = "count", ["SYSDATETIME"] = "getdate", ["CEILING"] = "ceil" };

    static readonly Dictionary<string, string> Styles = new() {
        ["101"] = "MM/DD/YYYY", ["103"] = "DD/MM/YYYY", ["102"] = "YYYY.MM.DD", ["104"] = "DD.MM.YYYY", ["105"] = "DD-MM-YYYY",
        ["108"] = "HH24:MI:SS", ["112"] = "YYYYMMDD", ["120"] = "YYYY-MM-DD HH24:MI:SS", ["121"] = "YYYY-MM-DD HH24:MI:SS.MS" };

    public static List<Tok> Tokenize(string sql)
    {
        var l = new List<Tok>();
        foreach (Match m in Lex.Matches(sql))
            foreach (var g in new[] { "s", "b", "q", "v", "x", "n", "i", "o" })
                if (m.Groups[g].Success) { l.Add(new Tok(g[0], m.Value)); break; }
        return l;
    }

    // Splits a batch into statements: at ';' and where a new statement's first word stands at the top level.
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var all = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var t in toks)
        {
            if (t.S == "(") depth++;
            if (t.S == ")") depth--;
            if (t.S == ";" && depth == 0) { if (cur.Count > 0) all.Add(cur); cur = new(); continue; }
            if (depth == 0 && cur.Count > 0 && t.T == 'i' && StartsStatement(cur, t)) { all.Add(cur); cur = new(); }
            cur.Add(t);
        }
        if (cur.Count > 0) all.Add(cur);
        return all;
    }

    static bool StartsStatement(List<Tok> cur, Tok t)
    {
        var first = cur[0].U; var prev = cur[^1];
        switch (t.U)
        {
            case "INSERT": case "DELETE": case "DECLARE": case "EXEC": case "EXECUTE": case "IF": case "PRINT": case "RETURN": case "USE":
            case "UPDATE": case "BEGIN": case "COMMIT": case "ROLLBACK": case "SAVE": return true;
            case "SET": return first != "UPDATE" || prev.Is("SET");
            case "SELECT":
                if (prev.S == "(" || prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) return false;
                if (first == "INSERT") return cur.Any(x => x.Is("VALUES") || x.Is("SELECT"));
                if (first == "WITH") return false;
                return true;
        }
        return false;
    }

    // Translation of one statement. Params: the @names the caller gave; their order of use becomes $1, $2, ...
    readonly List<Tok> t;
    readonly int[] match;
    readonly Dictionary<int, string> before = new(), after = new();
    public readonly List<string> Used = new();
    readonly Func<string, bool> isParam;
    readonly Func<string, string> special;
    readonly Func<string, Col> paramOf;

    public Translator(List<Tok> toks, Func<string, bool> isParam, Func<string, string> special, Func<string, Col> paramOf = null)
    {
        t = toks; this.isParam = isParam; this.special = special; this.paramOf = paramOf ?? (_ => null);
        match = new int[t.Count + 1];
        var st = new Stack<int>();
        for (int i = 0; i < t.Count; i++)
        {
            match[i] = -1;
            if (t[i].S == "(") st.Push(i);
            else if (t[i].S == ")" && st.Count > 0) { int o = st.Pop(); match[o] = i; match[i] = o; }
        }
    }

    public string Run() => Emit(0, t.Count);

    // PostgreSQL's information_schema has the same views with lower-case names.
    bool infoSchema => t.Any(x => x.S.Trim('[', ']').Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase));

    bool IsFunction(int i) => i + 1 < t.Count && t[i + 1].S == "(" && (i == 0 || (t[i - 1].S != "." && !t[i - 1].Is("INTO") && !t[i - 1].Is("FROM")
        && !t[i - 1].Is("JOIN") && !t[i - 1].Is("UPDATE") && !t[i - 1].Is("EXEC") && !t[i - 1].Is("EXECUTE")));

    string Emit(int from, int to)
    {
        var sb = new StringBuilder();
        var open = new Stack<int>();
        void Put(string s)
        {
            if (sb.Length > 0 && s != "." && s != "," && s != ")" && sb[^1] != '.' && sb[^1] != '(' && !(s == "(" && sb[^1] != ' ' && char.IsLetterOrDigit(sb[^1]) )) sb.Append(' ');
            sb.Append(s);
        }
        for (int i = from; i < to; i++)
        {
            if (before.TryGetValue(i, out var pre)) Put(pre);
            var k = t[i];
            string U = k.U;
            if (k.S == "(") open.Push(i);
            if (k.S == ")" && open.Count > 0) open.Pop();
            if (k.T == 's') Put(k.S.StartsWith("N") ? k.S[1..] : k.S);
            else if (k.T == 'x') Put("'\\x" + k.S[2..] + "'::bytea");
            else if ((k.T == 'b' || k.T == 'i') && infoSchema && Regex.IsMatch(k.S, @"^\[?[A-Z_]+\]?$")) Put(k.S.Trim('[', ']').ToLowerInvariant());
            else if (k.T == 'b') Put('"' + k.S[1..^1].Replace("]]", "]").Replace("\"", "\"\"") + '"');
            else if (k.T == 'v')
            {
                if (k.S.StartsWith("@@")) Put(special(U));
                else if (isParam(k.S))
                {
                    int n = Used.FindIndex(x => string.Equals(x, k.S, StringComparison.OrdinalIgnoreCase));
                    if (n < 0) { Used.Add(k.S); n = Used.Count - 1; }
                    Put("$" + (n + 1));
                }
                else throw new TsqlException(137, $"Must declare the scalar variable \"{k.S}\".");
            }
            else if (k.T == 'i' && U == "TOP" && i > from && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT")))
            {
                string lim; int end;
                if (t[i + 1].S == "(") { end = match[i + 1]; lim = Emit(i + 2, end); } else { end = i + 1; lim = Emit(end, end + 1); }
                // PERCENT is skipped, so TOP 10 PERCENT becomes LIMIT 10 and returns ten rows,
                // where SQL Server returns ten percent of the rows.
                if (end + 1 < to && t[end + 1].Is("PERCENT")) end++;
                int scope = open.Count > 0 ? match[open.Peek()] : to;
                if (scope == to) after[to - 1] = (after.TryGetValue(to - 1, out var a) ? a + " " : "") + "LIMIT " + lim;
                else before[scope] = (before.TryGetValue(scope, out var b) ? b + " " : "") + "LIMIT " + lim;
                i = end;
            }
            else if (k.T == 'i' && (U == "CROSS" || U == "OUTER") && i + 1 < to && t[i + 1].Is("APPLY"))
            {
                Put(U == "CROSS" ? "CROSS JOIN LATERAL" : "LEFT JOIN LATERAL");
                if (U == "OUTER" && t[i + 2].S == "(")
                {
                    int c = match[i + 2], alias = c + 1 < to && t[c + 1].Is("AS") ? c + 2 : c + 1;
                    after[alias] = (after.TryGetValue(alias, out var a) ? a + " " : "") + "ON TRUE";
                }
                i++;
            }
            else if (k.T == 'i' && U == "WITH" && i + 1 < to && t[i + 1].S == "(" && i + 2 < to && Regex.IsMatch(t[i + 2].S, "^(NOLOCK|READUNCOMMITTED|ROWLOCK|UPDLOCK|HOLDLOCK|NOWAIT|READPAST|PAGLOCK|TABLOCK)$", RegexOptions.IgnoreCase))
                i = match[i + 1];
            else if (k.S == "(" && i + 2 < to && t[i + 2].S == ")" && t[i + 1].Is("NOLOCK")) i += 2;
            else if (k.T == 'i' && IsFunction(i))
            {
                int close = match[i + 1];
                if (U == "CONVERT" || U == "TRY_CONVERT")
                {
                    int comma = i + 2, d = 0;
                    for (; comma < close; comma++) { if (t[comma].S == "(") d++; if (t[comma].S == ")") d--; if (d == 0 && t[comma].S == ",") break; }
                    int exprEnd = comma + 1, d2 = 0;
                    for (; exprEnd < close; exprEnd++) { if (t[exprEnd].S == "(") d2++; if (t[exprEnd].S == ")") d2--; if (d2 == 0 && t[exprEnd].S == ",") break; }
                    string type = PgType(i + 2, comma), expr = Emit(comma + 1, exprEnd);
                    // A style number that is not in Styles is dropped, and the value goes through
                    // a plain CAST, where SQL Server would format it by that style.
                    if (exprEnd < close && Styles.TryGetValue(t[exprEnd + 1].S, out var fmt))   // date styles of CONVERT
                        Put(type == "timestamp" || type == "date" ? $"CAST(to_timestamp({expr}, '{fmt}') AS {type})" : $"CAST(to_char({expr}, '{fmt}') AS {type})");
                    else Put("CAST(" + expr + " AS " + type + ")");
                    i = close;
                }
                else if (U == "CAST")
                {
                    int asAt = close - 1;
                    for (int d = 0; asAt > i + 1; asAt--) { if (t[asAt].S == ")") d++; if (t[asAt].S == "(") d--; if (d == 0 && t[asAt].Is("AS")) break; }
                    Put("CAST(" + Emit(i + 2, asAt) + " AS " + PgType(asAt + 1, close) + ")");
                    i = close;
                }
                else if (U == "COUNT" && !(close + 1 < to && t[close + 1].Is("OVER")))
                {
                    Put("CAST(count(" + Emit(i + 2, close) + ") AS integer)");
                    i = close;
                }
                else if ((U == "ISNULL" || U == "COALESCE") && Args(i + 2, close).Any(IsIntParam))
                {
                    // SQL Server types COALESCE(bit, int) int (LINQ to SQL's "?? false" sends the int 0 and reads an int): the others become integer.
                    Put("coalesce(" + string.Join(", ", Args(i + 2, close).Select(a => IsIntParam(a) ? Emit(a.From, a.To) : "CAST(" + Emit(a.From, a.To) + " AS integer)")) + ")");
                    i = close;
                }
                else if (U is "DATEADD" or "DATEDIFF" or "DATEPART" or "DATENAME")
                {
                    Put(U.ToLowerInvariant() + "('" + t[i + 2].S.Trim('\'') + "'");
                    i += 2;
                }
                else Put(Functions.TryGetValue(U, out var f) ? f : U.ToLowerInvariant());
            }
            else if (k.S == "=" && IsDateTimeCondition(i, to))
            {
                // SQL Server's datetime keeps 1/300 s: a value written with more (PostgreSQL's now()) and read back rounded matches within half a step.
                string p = Emit(i + 1, i + 2);
                Put($"BETWEEN {p} - interval '1667 microseconds' AND {p} + interval '1667 microseconds'");
                i++;
            }
            else if (k.T == 'i' && (U == "INSERT" || U == "DELETE") && i + 1 < to && !t[i + 1].Is(U == "INSERT" ? "INTO" : "FROM")) Put(U + (U == "INSERT" ? " INTO" : " FROM"));
            else if (k.T == 'i' && U == "COLLATE") i++;   // collations stay SQL Server's
            else if (k.T == 'i' && U == "LIKE") Put("ILIKE");   // SQL Server's collation compares without case
            else if (k.T == 'i' && !Keywords.Contains(k.S)) Put('"' + k.S + '"');
            else Put(k.S);
            if (after.TryGetValue(i, out var post)) Put(post);
        }
        return sb.ToString();
    }

    bool IsIntParam((int From, int To) a) => a.To - a.From == 1 && t[a.From].T == 'v' && paramOf(t[a.From].S) is { Kind: Kind.Int, Len: 4 };

    // t[i] is "=" of a condition "column = @datetime" (the column follows "(", WHERE, AND, OR or ON).
    bool IsDateTimeCondition(int i, int to)
    {
        if (i + 1 >= to || t[i + 1].T != 'v' || paramOf(t[i + 1].S) is not { Kind: Kind.DateTime }) return false;
        if (i + 2 < to && !(t[i + 2].S == ")" || t[i + 2].Is("AND") || t[i + 2].Is("OR"))) return false;
        int j = i - 1;
        if (j < 0 || t[j].T is not ('b' or 'i' or 'q')) return false;
        while (j >= 2 && t[j - 1].S == ".") j -= 2;
        return j > 0 && (t[j - 1].S == "(" || t[j - 1].Is("WHERE") || t[j - 1].Is("AND") || t[j - 1].Is("OR") || t[j - 1].Is("ON"));
    }

    // The arguments (token ranges) between from and to, split at the commas of that level.
    List<(int From, int To)> Args(int from, int to)
    {
        var l = new List<(int, int)>();
        for (int i = from, d = 0, start = from; i <= to; i++)
        {
            if (i == to || (d == 0 && t[i].S == ",")) { l.Add((start, i)); start = i + 1; continue; }
            if (t[i].S == "(") d++;
            if (t[i].S == ")") d--;
        }
        return l;
    }

    // T-SQL type name at t[from..to) -> PostgreSQL type.
    string PgType(int from, int to)
    {
        string name = t[from].S.Trim('[', ']').ToLowerInvariant();
        var args = t.Skip(from + 1).Take(to - from - 1).Where(x => x.T == 'n' || x.Is("MAX")).Select(x => x.S).ToList();
        // In CAST and CONVERT, SQL Server gives char and varchar with no length a length of 30.
        // Here varchar with no length becomes text, which is not cut at 30 characters, and char
        // with no length becomes char(1).
        bool max = args.Count > 0 && args[0].Equals("max", StringComparison.OrdinalIgnoreCase);
        // The precision argument of float is not read, so float(24), which SQL Server stores as
        // real, becomes double precision. tinyint becomes smallint, which also takes values
        // outside SQL Server's 0 to 255.
        return name switch
        {
            "int" => "integer", "bigint" => "bigint", "smallint" or "tinyint" => "smallint", "bit" => "boolean",
            "decimal" or "numeric" => args.Count > 0 ? $"numeric({string.Join(",", args)})" : "numeric",
            "money" => "numeric(19,4)", "smallmoney" => "numeric(10,4)", "float" => "double precision", "real" => "real",
            "nvarchar" or "varchar" => args.Count > 0 && !max ? $"varchar({args[0]})" : "text",
            "nchar" or "char" => args.Count > 0 ? $"char({args[0]})" : "char(1)",
            "datetime" or "datetime2" or "smalldatetime" => "timestamp", "date" => "date", "time" => "time",
            "datetimeoffset" => "timestamptz", "uniqueidentifier" => "uuid", "varbinary" or "binary" or "image" => "bytea",
            _ => "text"
        };
    }
}

class TsqlException : Exception
{
    public int Number;
    public TsqlException(int number, string msg) : base(msg) { Number = number; }
}

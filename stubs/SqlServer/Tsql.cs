// Substituto do SQL Server (parte 2 de 2): traduz o T-SQL que o LINQ to SQL, o SqlClient e o SQL escrito no
// código enviam para o dialeto do PostgreSQL, e cria no banco as funções/operadores do T-SQL que o PostgreSQL
// não tem (YEAR, MONTH, DATEPART, DATEDIFF, UNICODE, SCOPE_IDENTITY, texto + texto...).
using System.Text;
using Npgsql;

/// <summary>
/// Turns T-SQL batches into PostgreSQL text and, through CreateFunctions, creates PostgreSQL
/// functions named after T-SQL built-ins so most calls pass through unchanged. Translate lexes the
/// text into typed tokens, and Split cuts them at top-level semicolons or where a new command
/// keyword starts. Each command is then dropped (SET, DECLARE), expanded by CreateTable into
/// sequence and table DDL, or sent through Rewrite and Join. CreateFunctions must run on the
/// connection before any translated text that calls these functions.
/// </summary>
static class Tsql
{
    // Funções e operadores criados na partida; preferidos a reescrever o texto.
    const string Setup = """
        CREATE SCHEMA IF NOT EXISTS dbo;
        CREATE COLLATION IF NOT EXISTS ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
        CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::int';
        CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::int';
        CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::int';
        CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql AS 'SELECT localtimestamp(3)';
        CREATE OR REPLACE FUNCTION public.unicode(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT ascii(rpad($1, 1))';
        CREATE OR REPLACE FUNCTION public.len(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
        CREATE OR REPLACE FUNCTION public.charindex(text, text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2) COLLATE "C", lower($1) COLLATE "C")';
        CREATE OR REPLACE FUNCTION public.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
        CREATE OR REPLACE FUNCTION public.scope_identity() RETURNS numeric LANGUAGE plpgsql AS
          'BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END';
        CREATE OR REPLACE FUNCTION public.datepart(p text, d timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $f$
          SELECT (CASE WHEN lower(p) IN ('year','yy','yyyy') THEN extract(year FROM d)
            WHEN lower(p) IN ('quarter','qq','q') THEN extract(quarter FROM d)
            WHEN lower(p) IN ('month','mm','m') THEN extract(month FROM d)
            WHEN lower(p) IN ('dayofyear','dy','y') THEN extract(doy FROM d)
            WHEN lower(p) IN ('day','dd','d') THEN extract(day FROM d)
            WHEN lower(p) IN ('week','wk','ww') THEN (extract(doy FROM d) + extract(dow FROM date_trunc('year', d)) + 6)::int / 7
            WHEN lower(p) IN ('weekday','dw') THEN extract(dow FROM d) + 1
            WHEN lower(p) IN ('hour','hh') THEN extract(hour FROM d)
            WHEN lower(p) IN ('minute','mi','n') THEN extract(minute FROM d)
            WHEN lower(p) IN ('second','ss','s') THEN floor(extract(second FROM d))
            WHEN lower(p) IN ('millisecond','ms') THEN floor(extract(milliseconds FROM d)) - floor(extract(second FROM d)) * 1000
          END)::int $f$;
        -- DATEDIFF conta as fronteiras cruzadas da unidade, como o T-SQL.
        CREATE OR REPLACE FUNCTION public.datediff(p text, a timestamp, b timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $f$
          SELECT (CASE WHEN lower(p) IN ('year','yy','yyyy') THEN extract(year FROM b) - extract(year FROM a)
            WHEN lower(p) IN ('quarter','qq','q') THEN (extract(year FROM b) * 4 + extract(quarter FROM b)) - (extract(year FROM a) * 4 + extract(quarter FROM a))
            WHEN lower(p) IN ('month','mm','m') THEN (extract(year FROM b) * 12 + extract(month FROM b)) - (extract(year FROM a) * 12 + extract(month FROM a))
            WHEN lower(p) IN ('day','dd','d','dayofyear','dy','y') THEN b::date - a::date
            WHEN lower(p) IN ('week','wk','ww') THEN ((b::date - extract(dow FROM b)::int) - (a::date - extract(dow FROM a)::int)) / 7
            WHEN lower(p) IN ('hour','hh') THEN extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600
            WHEN lower(p) IN ('minute','mi','n') THEN extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60
            WHEN lower(p) IN ('second','ss','s') THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))
            WHEN lower(p) IN ('millisecond','ms') THEN extract(epoch FROM date_trunc('milliseconds', b) - date_trunc('milliseconds', a)) * 1000
          END)::int $f$;
        CREATE OR REPLACE FUNCTION public.dateadd(p text, n float8, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
          SELECT d + n * (CASE WHEN lower(p) IN ('year','yy','yyyy') THEN interval '1 year'
            WHEN lower(p) IN ('quarter','qq','q') THEN interval '3 months' WHEN lower(p) IN ('month','mm','m') THEN interval '1 month'
            WHEN lower(p) IN ('week','wk','ww') THEN interval '7 days' WHEN lower(p) IN ('hour','hh') THEN interval '1 hour'
            WHEN lower(p) IN ('minute','mi','n') THEN interval '1 minute' WHEN lower(p) IN ('second','ss','s') THEN interval '1 second'
            WHEN lower(p) IN ('millisecond','ms') THEN interval '1 millisecond' ELSE interval '1 day' END) $f$;
        DO $d$ BEGIN
          IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
            CREATE OPERATOR public.+ (leftarg = text, rightarg = text, function = textcat);
          END IF;
        END $d$;
        """;

    public static void CreateFunctions(NpgsqlConnection c)
    {
        using var cmd = new NpgsqlCommand(Setup, c);
        cmd.ExecuteNonQuery();
    }

    // Token: k = 'w' palavra, 'q' identificador entre colchetes/aspas, 's' string, 'n' número, 'p' @variável, 'o' símbolo.
    record struct Tok(char k, string t)
    {
        public bool Is(string w) => k == 'w' && string.Equals(t, w, StringComparison.OrdinalIgnoreCase);
        public bool Op(string o) => k == 'o' && t == o;
    }

    static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new Tok('q', sb.ToString())); continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                int st = i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { i += 2; continue; } i++; break; } i++; }
                r.Add(new Tok('s', s.Substring(st, i - st).Replace("\0", ""))); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i;
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok('n', s.Substring(st, i - st))); continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '$' || s[i] == '#')) i++;
                var w = s.Substring(st, i - st);
                r.Add(new Tok(c == '@' ? 'p' : 'w', w)); continue;
            }
            if (i + 1 < n && (s.Substring(i, 2) is "<>" or "!=" or "<=" or ">=" or "!<" or "!>")) { r.Add(new Tok('o', s.Substring(i, 2))); i += 2; continue; }
            r.Add(new Tok('o', c.ToString())); i++;
        }
        return r;
    }

    static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "CREATE", "ALTER", "DROP", "IF", "EXEC", "EXECUTE" };

    // Separa o lote em comandos: no ';' ou quando, fora de parênteses, começa um comando novo.
    static List<List<Tok>> Split(List<Tok> ts)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0; bool values = false, set = false;
        foreach (var t in ts)
        {
            if (t.Op("(")) depth++;
            else if (t.Op(")")) depth--;
            if (depth == 0 && t.Op(";")) { if (cur.Count > 0) res.Add(cur); cur = new(); values = set = false; continue; }
            if (depth == 0 && cur.Count > 0 && t.k == 'w' && Starters.Any(t.Is))
            {
                var first = cur[0]; var prev = cur[^1];
                bool split = true;
                if (t.Is("SELECT"))
                    split = !(prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS"))
                        && !(first.Is("INSERT") && !values) && !first.Is("CREATE") && !first.Is("DECLARE");
                else if (t.Is("SET"))
                    split = !(first.Is("UPDATE") && !set);
                if (split) { res.Add(cur); cur = new(); values = set = false; }
            }
            if (depth == 0 && t.Is("VALUES")) values = true;
            if (depth == 0 && t.Is("SET")) set = true;
            cur.Add(t);
        }
        if (cur.Count > 0) res.Add(cur);
        return res;
    }

    // Um comando traduzido; Concat = parâmetros usados como operandos de + (esses guardam os espaços finais).
    public record Stmt(string Sql, HashSet<string> Concat);

    // Traduz um lote T-SQL; Sql null = comando sem efeito aqui (SET NOCOUNT etc.).
    public static List<Stmt> Translate(string tsql)
    {
        var res = new List<Stmt>();
        foreach (var st in Split(Lex(tsql)))
        {
            var concat = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < st.Count; i++)
                if (st[i].k == 'p' && ((i > 0 && st[i - 1].Op("+")) || (i + 1 < st.Count && st[i + 1].Op("+")))) concat.Add(st[i].t.TrimStart('@'));
            // DECLARE is dropped as well, so unlike SQL Server no variable is created, and a later
            // @name reaches the translated text unchanged.
            if (st[0].Is("SET") || st[0].Is("DECLARE")) { res.Add(new Stmt(null, concat)); continue; }
            if (st[0].Is("CREATE") && st.Count > 1 && st[1].Is("TABLE")) { res.AddRange(CreateTable(st).Select(s => new Stmt(s, concat))); continue; }
            res.Add(new Stmt(Join(Rewrite(st)), concat));
        }
        return res;
    }

    static int Close(List<Tok> ts, int open)
    {
        int d = 0;
        for (int i = open; i < ts.Count; i++)
        {
            if (ts[i].Op("(")) d++;
            else if (ts[i].Op(")") && --d == 0) return i;
        }
        throw new FormatException("parêntese sem fechamento");
    }

    // Divide ts[a..b) nas vírgulas de nível zero.
    static List<List<Tok>> Args(List<Tok> ts, int a, int b)
    {
        var r = new List<List<Tok>> { new() };
        int d = 0;
        for (int i = a; i < b; i++)
        {
            if (ts[i].Op("(")) d++; else if (ts[i].Op(")")) d--;
            if (d == 0 && ts[i].Op(",")) { r.Add(new()); continue; }
            r[^1].Add(ts[i]);
        }
        return r;
    }

    static List<Tok> Words(string s) => Lex(s);

    static string MapType(List<Tok> t, bool ddl)
    {
        string name = t[0].t.ToLowerInvariant();
        string arg = t.Count > 1 ? string.Concat(t.Skip(1).Select(x => x.t)).ToLowerInvariant() : "";
        bool max = arg.Contains("max");
        string r = name switch
        {
            "char" or "nchar" => "char" + arg,
            "varchar" or "nvarchar" => max || arg == "" ? (ddl ? "varchar" : "text") : "varchar" + arg,
            "text" or "ntext" or "sysname" => "text",
            "decimal" or "numeric" => "numeric" + (arg == "" ? "(18,0)" : arg),
            "money" or "smallmoney" => "numeric(19,4)",
            "int" or "integer" => "int",
            "bigint" => "bigint",
            "smallint" or "tinyint" => "smallint",
            "bit" => "boolean",
            "float" => "float8",
            "real" => "real",
            "datetime" or "smalldatetime" => "timestamp(3)",
            "datetime2" => "timestamp",
            "date" => "date",
            "time" => "time",
            "image" or "varbinary" or "binary" or "timestamp" or "rowversion" => "bytea",
            "uniqueidentifier" => "uuid",
            _ => name + arg
        };
        if (ddl && (r.StartsWith("char") || r.StartsWith("varchar") || r == "text")) r += " COLLATE ci";
        return r;
    }

    static List<string> CreateTable(List<Tok> st)
    {
        int open = st.FindIndex(t => t.Op("("));
        int close = Close(st, open);
        var head = Join(Rewrite(st.GetRange(0, open)));
        string table = st[open - 1].t.ToLowerInvariant();
        var pre = new List<string>();
        var cols = new List<string>();
        foreach (var item in Args(st, open + 1, close))
        {
            if (item.Count == 0) continue;
            if (item[0].Is("CONSTRAINT") || item[0].Is("PRIMARY") || item[0].Is("UNIQUE")) { cols.Add(Join(Rewrite(item))); continue; }
            string col = item[0].t.ToLowerInvariant();
            int i = 2;
            if (i < item.Count && item[i].Op("(")) i = Close(item, i) + 1;
            string type = MapType(item.GetRange(1, i - 1), true);
            var sb = new StringBuilder($"\"{col}\" {type}");
            for (; i < item.Count; i++)
            {
                if (item[i].Is("IDENTITY"))
                {
                    if (i + 1 < item.Count && item[i + 1].Op("(")) i = Close(item, i + 1);
                    if (type is "int" or "bigint" or "smallint") sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
                    else
                    {
                        string seq = $"{table}_{col}_seq";
                        pre.Add($"CREATE SEQUENCE IF NOT EXISTS \"dbo\".\"{seq}\"");
                        sb.Append($" DEFAULT nextval('dbo.{seq}')");
                    }
                }
                else sb.Append(' ').Append(Join(Rewrite(item.GetRange(i, 1))));
            }
            cols.Add(sb.ToString());
        }
        pre.Add(head + " (\n  " + string.Join(",\n  ", cols) + "\n)");
        return pre;
    }

    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase) { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "PAGLOCK", "TABLOCK", "READPAST", "XLOCK", "NOWAIT" };

    // Reescritas de texto que nenhuma função do PostgreSQL faz: colchetes, TOP, CONVERT/CAST de tipos,
    // o primeiro argumento (palavra) de DATEPART/DATEDIFF/DATEADD, WITH (NOLOCK), LIKE, APPLY.
    static List<Tok> Rewrite(List<Tok> ts)
    {
        var o = new List<Tok>();
        // pilha de LIMITs pendentes por profundidade de parênteses
        var limits = new Stack<(int depth, List<Tok> n)>();
        int depth = 0;
        for (int i = 0; i < ts.Count; i++)
        {
            var t = ts[i];
            if (t.k == 'q') { o.Add(new Tok('q', t.t.ToLowerInvariant())); continue; }
            if (t.Op("(")) { depth++; o.Add(t); continue; }
            if (t.Op(")"))
            {
                while (limits.Count > 0 && limits.Peek().depth == depth) { o.Add(new Tok('w', "LIMIT")); o.AddRange(limits.Pop().n); }
                depth--; o.Add(t); continue;
            }
            if (t.Is("WITH") && i + 2 < ts.Count && ts[i + 1].Op("(") && Hints.Contains(ts[i + 2].t)) { i = Close(ts, i + 1); continue; }
            if (t.Is("TOP") && o.Count > 0 && (o[^1].Is("SELECT") || o[^1].Is("DISTINCT")))
            {
                List<Tok> n;
                if (ts[i + 1].Op("(")) { int c = Close(ts, i + 1); n = Rewrite(ts.GetRange(i + 1, c - i)); i = c; }
                else { n = new() { ts[i + 1] }; i++; }
                limits.Push((depth, n));
                continue;
            }
            if ((t.Is("CONVERT") || t.Is("CAST")) && i + 1 < ts.Count && ts[i + 1].Op("("))
            {
                int c = Close(ts, i + 1);
                List<Tok> type, expr;
                if (t.Is("CONVERT"))
                {
                    var a = Args(ts, i + 2, c);
                    // Only the type and the expression are read. A third CONVERT argument, the
                    // style that SQL Server uses to pick a date or number format, is ignored here.
                    type = a[0]; expr = a[1];
                }
                else
                {
                    int d = 0, asAt = -1;
                    for (int j = i + 2; j < c; j++) { if (ts[j].Op("(")) d++; else if (ts[j].Op(")")) d--; else if (d == 0 && ts[j].Is("AS")) asAt = j; }
                    expr = ts.GetRange(i + 2, asAt - i - 2); type = ts.GetRange(asAt + 1, c - asAt - 1);
                }
                string pt = MapType(type, false);
                o.Add(new Tok('w', "CAST")); o.Add(new Tok('o', "("));
                // o T-SQL trunca ao converter para inteiro; o PostgreSQL arredonda
                bool inteiro = pt is "int" or "bigint" or "smallint";
                if (inteiro) o.AddRange(Words("trunc(CAST("));
                o.AddRange(Rewrite(expr));
                if (inteiro) o.AddRange(Words("AS numeric))"));
                o.Add(new Tok('w', "AS")); o.AddRange(Words(pt));
                o.Add(new Tok('o', ")"));
                i = c; continue;
            }
            if ((t.Is("DATEPART") || t.Is("DATEDIFF") || t.Is("DATEADD")) && i + 2 < ts.Count && ts[i + 1].Op("(") && ts[i + 2].k == 'w')
            {
                o.Add(new Tok('w', t.t)); o.Add(ts[i + 1]); depth++;
                o.Add(new Tok('s', "'" + ts[i + 2].t.ToLowerInvariant() + "'"));
                i += 2; continue;
            }
            if (t.Is("LIKE"))
            {
                // a colação ci (não determinística) não aceita LIKE; compara sem diferenciar maiúsculas.
                int at = o.Count > 0 && o[^1].Is("NOT") ? o.Count - 1 : o.Count;
                o.InsertRange(at, new[] { new Tok('w', "COLLATE"), new Tok('q', "C") });
                o.Add(new Tok('w', "ILIKE")); continue;
            }
            // In SQL Server, @@IDENTITY crosses scopes such as triggers and SCOPE_IDENTITY does
            // not. Here both end up in the same lastval() call.
            if (t.k == 'p' && t.t.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) { o.AddRange(Words("scope_identity()")); continue; }
            if ((t.Is("CROSS") || t.Is("OUTER")) && i + 1 < ts.Count && ts[i + 1].Is("APPLY"))
            {
                bool outer = t.Is("OUTER");
                o.AddRange(Words(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL"));
                int j = i + 2;
                if (outer)
                {
                    int c = ts[j].Op("(") ? Close(ts, j) : j;
                    int end = c + 1;
                    if (end < ts.Count && ts[end].Is("AS")) end++;
                    end++;
                    var part = Rewrite(ts.GetRange(j, end - j));
                    o.AddRange(part); o.AddRange(Words("ON TRUE"));
                    i = end - 1;
                }
                else i++;
                continue;
            }
            o.Add(t);
        }
        while (limits.Count > 0) { o.Add(new Tok('w', "LIMIT")); o.AddRange(limits.Pop().n); }
        return o;
    }

    static string Join(List<Tok> ts)
    {
        var sb = new StringBuilder();
        Tok prev = default;
        foreach (var t in ts)
        {
            string s = t.k == 'q' ? "\"" + t.t.Replace("\"", "\"\"") + "\"" : t.t;
            bool tight = sb.Length == 0 || t.Op(".") || prev.Op(".") || t.Op(",") || t.Op(")") || prev.Op("(") || (t.Op("(") && prev.k == 'w');
            if (!tight) sb.Append(' ');
            sb.Append(s);
            prev = t;
        }
        return sb.ToString();
    }
}

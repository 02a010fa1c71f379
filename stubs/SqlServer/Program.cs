// Substituto do SQL Server para o OBVARIX (parte 1 de 2): um servidor TDS em 127.0.0.1:1433 que atende o
// SqlClient do Mono sem alteração (PRELOGIN sem criptografia, LOGIN7, lotes SQL, RPC sp_executesql com
// parâmetros tipados, transações do SqlClient) e executa o que recebe, traduzido por Tsql.cs, no PostgreSQL
// local (banco obvarix) através do Npgsql. Devolve os resultados nos tipos que o LINQ to SQL lê.
// Uso: SqlServer            -> atende na porta 1433
//      SqlServer --load a.sql b.sql -> cria as funções e executa os scripts T-SQL (schema/seed) e sai
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

static class Program
{
    public static string PgConn = Environment.GetEnvironmentVariable("OBVARIX_PG")
        ?? "Host=127.0.0.1;Port=5432;Username=postgres;Database=obvarix;Search Path=dbo,public";
    public static bool Log = Environment.GetEnvironmentVariable("SQLSERVER_LOG") == "1";

    static int Main(string[] args)
    {
        using (var c = new NpgsqlConnection(PgConn))
        {
            c.Open();
            Tsql.CreateFunctions(c);
            if (args.Length > 0 && args[0] == "--load")
            {
                foreach (var f in args.Skip(1))
                {
                    using var tx = c.BeginTransaction();
                    foreach (var st in Tsql.Translate(File.ReadAllText(f)))
                        if (st.Sql != null) new NpgsqlCommand(st.Sql, c, tx).ExecuteNonQuery();
                    tx.Commit();
                    Console.WriteLine("carregado: " + f);
                }
                return 0;
            }
        }
        var l = new TcpListener(IPAddress.Loopback, 1433);
        l.Start();
        Console.WriteLine("SqlServer (substituto) ouvindo em 127.0.0.1:1433");
        while (true)
        {
            var tcp = l.AcceptTcpClient();
            new Thread(() => new Session(tcp).Run()) { IsBackground = true }.Start();
        }
    }
}

class Session
{
    readonly TcpClient tcp;
    readonly NetworkStream ns;
    NpgsqlConnection pg;
    NpgsqlTransaction tx;
    long txId;
    int packetSize = 4096;
    static long txCounter;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public Session(TcpClient t) { tcp = t; tcp.NoDelay = true; ns = t.GetStream(); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = Read();
                if (data == null) break;
                // In this stub a RESETCONNECTION flag only rolls back an open transaction. SQL
                // Server also resets the rest of the session state, such as SET options and
                // temporary tables.
                if ((status & 0x08) != 0 && tx != null) { tx.Rollback(); tx = null; } // RESETCONNECTION do pool
                var o = new EscritorTds();
                switch (type)
                {
                    case 0x12: PreLogin(o); break;
                    case 0x10: Login(data, o); break;
                    case 0x01: Batch(data, o); break;
                    case 0x03: Rpc(data, o); break;
                    case 0x0E: Tm(data, o); break;
                    // An attention packet is acknowledged here without cancelling anything,
                    // because each request has already run to completion before the next packet is
                    // read. In SQL Server an attention stops the batch that is still running.
                    case 0x06: o.Done(0xFD, 0x20, 0, 0); break;
                    default: throw new IOException("pacote TDS desconhecido " + type);
                }
                Send(o.ToArray());
            }
        }
        catch (Exception e) when (e is IOException or SocketException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { try { tx?.Rollback(); } catch { } pg?.Dispose(); tcp.Close(); }
    }

    (int, int, byte[]) Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        int type = 0, status = 0, first = -1;
        do
        {
            if (!Fill(h)) return (0, 0, null);
            type = h[0]; status = h[1];
            if (first < 0) first = status;
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(body)) return (0, 0, null);
            ms.Write(body);
        } while ((status & 1) == 0);
        return (type, first, ms.ToArray());
    }

    bool Fill(byte[] b)
    {
        for (int n = 0; n < b.Length;) { int r = ns.Read(b, n, b.Length - n); if (r <= 0) return false; n += r; }
        return true;
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < data.Length || off == 0; off += max)
        {
            int len = Math.Min(max, data.Length - off);
            bool last = off + len >= data.Length;
            var p = new byte[len + 8];
            p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((len + 8) >> 8); p[3] = (byte)(len + 8);
            p[4] = 0; p[5] = 0x33; p[6] = (byte)id++; p[7] = 0;
            Array.Copy(data, off, p, 8, len);
            ns.Write(p);
            if (last) break;
        }
    }

    /// <summary>
    /// This PRELOGIN reply reports encryption as not supported, so the whole session, login
    /// included, is sent in plain text. By default SQL Server still encrypts at least the login
    /// packet.
    /// </summary>
    void PreLogin(EscritorTds o)
    {
        // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, MARS = off
        byte[] opts = { 0, 1, 2, 4 }; byte[][] vals = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            o.B(opts[i]); o.B((byte)(off >> 8)); o.B((byte)off); o.B(0); o.B((byte)vals[i].Length);
            off += vals[i].Length;
        }
        o.B(0xFF);
        foreach (var v in vals) o.Bytes(v);
    }

    void Login(byte[] d, EscritorTds o)
    {
        // Only the packet size is read from LOGIN7. User, password and requested database are
        // ignored, any login is accepted, and the database is always reported as OBVARIX. SQL
        // Server authenticates the login and switches to the requested database.
        packetSize = Math.Clamp((int)BitConverter.ToUInt32(d, 8), 512, 32767);
        pg = new NpgsqlConnection(Program.PgConn);
        pg.Open();
        o.Env(1, "OBVARIX", "master");
        o.B(0xE3); o.U16(3 + Collation.Length); o.B(7); o.B((byte)Collation.Length); o.Bytes(Collation); o.B(0);
        var prog = Encoding.Unicode.GetBytes("SQL Server (substituto)");
        o.B(0xAD); o.U16(1 + 4 + 1 + prog.Length + 4); o.B(1);
        o.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        o.B((byte)(prog.Length / 2)); o.Bytes(prog);
        o.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
        o.Env(4, packetSize.ToString(), "4096");
        o.Done(0xFD, 0, 0, 0);
    }

    static int SkipHeaders(byte[] d) => (int)BitConverter.ToUInt32(d, 0);

    void Batch(byte[] d, EscritorTds o)
    {
        string sql = Encoding.Unicode.GetString(d, SkipHeaders(d), d.Length - SkipHeaders(d));
        Execute(sql, new List<NpgsqlParameter>(), o, false);
        o.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d, EscritorTds o)
    {
        var r = new LeitorRpc(d, SkipHeaders(d));
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
        r.U16(); // option flags
        var ps = new List<(string name, object v, NpgsqlDbType t)>();
        try
        {
            while (r.Pos < d.Length && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
            {
                string name = r.Str(r.B());
                r.B(); // status
                var (v, t) = r.Value();
                ps.Add((name, v, t));
            }
        }
        catch (NotSupportedException e) { o.Error(8016, e.Message); o.Done(0xFE, 0x02, 0, 0); return; }
        // Only sp_executesql is executed. Any other procedure name gets error 2812, which SQL
        // Server raises only when the procedure does not exist.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0)
        {
            o.Error(2812, $"Could not find stored procedure '{proc}'.");
            o.Done(0xFE, 0x02, 0, 0);
            return;
        }
        var prms = ps.Skip(2).Select(p => new NpgsqlParameter(p.name.TrimStart('@'), p.t) { Value = p.v ?? DBNull.Value }).ToList();
        Execute((string)ps[0].v, prms, o, true);
        o.B(0x79); o.I32(0);
        o.Done(0xFE, 0, 0, 0);
    }

    void Tm(byte[] d, EscritorTds o)
    {
        var r = new LeitorRpc(d, SkipHeaders(d));
        int req = r.U16();
        try
        {
            switch (req)
            {
                case 5: r.B(); r.Str(r.B()); Begin(o); break;
                case 7:
                case 8:
                    {
                        string name = r.Str(r.B());
                        if (req == 8 && name.Length > 0 && tx != null) { tx.Rollback(name); break; }
                        if (tx != null) { if (req == 7) tx.Commit(); else tx.Rollback(); tx = null; }
                        o.B(0xE3); o.U16(11); o.B((byte)(req == 7 ? 9 : 10)); o.B(0); o.B(8); o.I64(txId);
                        if (r.Pos < d.Length && r.B() == 1) { r.B(); r.Str(r.B()); Begin(o); }
                        break;
                    }
                // Only begin, commit and rollback requests are handled. Save-point and
                // distributed-transaction requests, which SQL Server supports, get error 3902.
                default: o.Error(3902, "Transaction request not supported."); o.Done(0xFD, 0x02, 0, 0); return;
            }
        }
        catch (PostgresException e) { tx = null; o.Error(3902, e.MessageText); o.Done(0xFD, 0x02, 0, 0); return; }
        o.Done(0xFD, 0, 0, 0);
    }

    void Begin(EscritorTds o)
    {
        // The isolation level sent in the begin request is skipped, so every transaction runs at
        // read committed. SQL Server applies the level the client asked for.
        tx = pg.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        txId = Interlocked.Increment(ref txCounter);
        o.B(0xE3); o.U16(11); o.B(8); o.B(8); o.I64(txId); o.B(0);
    }

    // Executa cada comando do lote; para no primeiro erro (devolvido como token ERROR -> SqlException).
    void Execute(string tsql, List<NpgsqlParameter> prms, EscritorTds o, bool inProc)
    {
        byte done = (byte)(inProc ? 0xFF : 0xFD);
        List<Tsql.Stmt> stmts;
        try { stmts = Tsql.Translate(tsql); }
        catch (Exception e) { o.Error(102, "Incorrect syntax: " + e.Message); o.Done(done, 0x03, 0, 0); return; }
        foreach (var (sql, concat) in stmts)
        {
            if (sql == null) { o.Done(done, 0x01, 0, 0); continue; }
            if (Program.Log) Console.WriteLine("SQL: " + sql + " | " + string.Join(", ", prms.Select(p => p.ParameterName + "=" + p.Value)));
            bool sp = tx != null;
            try
            {
                if (sp) tx.Save("st");
                using var cmd = new NpgsqlCommand(sql, pg, tx);
                foreach (var p in prms)
                {
                    // o SQL Server ignora espaços finais ao comparar; fora de concatenações eles saem do valor
                    var c = p.Clone();
                    if (c.Value is string s && !concat.Contains(c.ParameterName)) c.Value = s.TrimEnd(' ');
                    cmd.Parameters.Add(c);
                }
                using (var rd = cmd.ExecuteReader())
                {
                    do
                    {
                        if (rd.FieldCount > 0) { long n = Result(rd, o); o.Done(done, 0x11, 0xC1, n); }
                        else
                        {
                            string verb = sql.TrimStart().Split(' ', '\n')[0].ToUpperInvariant();
                            int cur = verb switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0 };
                            o.Done(done, (ushort)(cur != 0 ? 0x11 : 0x01), (ushort)cur, Math.Max(rd.RecordsAffected, 0));
                        }
                    } while (rd.NextResult());
                }
                if (sp) tx.Release("st");
            }
            catch (Exception ex) when (ex is not IOException)
            {
                var e = ex as PostgresException;
                Console.Error.WriteLine($"ERRO {e?.SqlState} {e?.MessageText ?? ex.Message}\n  em: {sql}");
                if (sp) try { tx.Rollback("st"); } catch { }
                // Error numbers come from mapping a few PostgreSQL SQLSTATE codes to nearby SQL
                // Server numbers, and the message is PostgreSQL's text. Any other state, and any
                // failure that is not a PostgresException, is reported as 50000, where SQL Server
                // would give its own specific number and message.
                int num = e?.SqlState switch { "23505" => 2627, "23503" => 547, "23502" => 515, "42P01" => 208, "42703" => 207, "42601" => 102, "22003" => 8115, "22001" => 8152, "40P01" => 1205, _ => 50000 };
                o.Error(num, e?.MessageText ?? ex.Message);
                o.Done(done, 0x03, 0, 0);
                return;
            }
        }
    }

    enum TipoColuna { Int, Dec, NVar, NChar, Date, Bit, Flt, Bin }

    // Escreve COLMETADATA + ROWs; devolve o número de linhas.
    long Result(NpgsqlDataReader rd, EscritorTds o)
    {
        int n = rd.FieldCount;
        var rows = new List<object[]>();
        while (rd.Read()) { var v = new object[n]; rd.GetValues(v); rows.Add(v); }
        var kind = new TipoColuna[n]; var size = new int[n]; var prec = new byte[n]; var scale = new byte[n];
        for (int i = 0; i < n; i++)
        {
            var ft = rd.GetFieldType(i);
            string dn = rd.GetDataTypeName(i);
            var m = System.Text.RegularExpressions.Regex.Match(dn, @"\((\d+)(?:,\s*(\d+))?\)");
            var vals = rows.Select(r => r[i]).Where(v => v is not DBNull);
            if (ft == typeof(int) || ft == typeof(short) || ft == typeof(long) || ft == typeof(byte))
            { kind[i] = TipoColuna.Int; size[i] = ft == typeof(short) ? 2 : ft == typeof(long) && vals.Any(v => (long)v is > int.MaxValue or < int.MinValue) ? 8 : 4; }
            else if (ft == typeof(decimal))
            {
                kind[i] = TipoColuna.Dec;
                if (m.Success) { prec[i] = byte.Parse(m.Groups[1].Value); scale[i] = m.Groups[2].Success ? byte.Parse(m.Groups[2].Value) : (byte)0; }
                else { prec[i] = 38; scale[i] = (byte)vals.Select(v => (int)((decimal)v).Scale).DefaultIfEmpty(0).Max(); }
                size[i] = prec[i] <= 9 ? 5 : prec[i] <= 19 ? 9 : prec[i] <= 28 ? 13 : 17;
            }
            else if (ft == typeof(DateTime)) kind[i] = TipoColuna.Date;
            else if (ft == typeof(bool)) kind[i] = TipoColuna.Bit;
            else if (ft == typeof(double) || ft == typeof(float)) { kind[i] = TipoColuna.Flt; size[i] = ft == typeof(float) ? 4 : 8; }
            else if (ft == typeof(byte[])) kind[i] = TipoColuna.Bin;
            else
            {
                for (int j = 0; j < rows.Count; j++) if (rows[j][i] is not DBNull and not string) rows[j][i] = Convert.ToString(rows[j][i], System.Globalization.CultureInfo.InvariantCulture);
                kind[i] = dn.StartsWith("character(") ? TipoColuna.NChar : TipoColuna.NVar;
                size[i] = m.Success && !dn.StartsWith("numeric") ? int.Parse(m.Groups[1].Value) : vals.Select(v => v.ToString().Length).DefaultIfEmpty(0).Max() <= 4000 ? 4000 : -1;
                if (size[i] > 4000) size[i] = -1;
            }
        }
        o.B(0x81); o.U16(n);
        for (int i = 0; i < n; i++)
        {
            o.I32(0); o.U16(0x01);
            switch (kind[i])
            {
                case TipoColuna.Int: o.B(0x26); o.B((byte)size[i]); break;
                case TipoColuna.Dec: o.B(0x6A); o.B((byte)size[i]); o.B(prec[i]); o.B(scale[i]); break;
                case TipoColuna.NVar: o.B(0xE7); o.U16(size[i] < 0 ? 0xFFFF : size[i] * 2); o.Bytes(Collation); break;
                case TipoColuna.NChar: o.B(0xEF); o.U16(size[i] * 2); o.Bytes(Collation); break;
                case TipoColuna.Date: o.B(0x6F); o.B(8); break;
                case TipoColuna.Bit: o.B(0x68); o.B(1); break;
                case TipoColuna.Flt: o.B(0x6D); o.B((byte)size[i]); break;
                case TipoColuna.Bin: o.B(0xA5); o.U16(0xFFFF); break;
            }
            string name = rd.GetName(i);
            if (name == "?column?") name = "";
            o.B((byte)name.Length); o.Bytes(Encoding.Unicode.GetBytes(name));
        }
        foreach (var row in rows)
        {
            o.B(0xD1);
            for (int i = 0; i < n; i++)
            {
                object v = row[i];
                bool nul = v is DBNull;
                switch (kind[i])
                {
                    case TipoColuna.Int:
                        if (nul) { o.B(0); break; }
                        o.B((byte)size[i]);
                        long l = Convert.ToInt64(v);
                        if (size[i] == 2) o.Bytes(BitConverter.GetBytes((short)l)); else if (size[i] == 4) o.I32((int)l); else o.I64(l);
                        break;
                    case TipoColuna.Dec:
                        {
                            if (nul) { o.B(0); break; }
                            decimal dv = (decimal)v;
                            var bits = decimal.GetBits(dv);
                            var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                            int sc = (bits[3] >> 16) & 0xFF;
                            mag = sc <= scale[i] ? mag * BigInteger.Pow(10, scale[i] - sc) : BigInteger.Divide(mag + BigInteger.Pow(10, sc - scale[i]) / 2, BigInteger.Pow(10, sc - scale[i]));
                            var mb = mag.ToByteArray(isUnsigned: true);
                            o.B((byte)size[i]); o.B((byte)(dv < 0 ? 0 : 1));
                            var buf = new byte[size[i] - 1]; Array.Copy(mb, buf, Math.Min(mb.Length, buf.Length)); o.Bytes(buf);
                            break;
                        }
                    case TipoColuna.NVar:
                    case TipoColuna.NChar:
                        if (size[i] < 0) o.Plp(nul ? null : Encoding.Unicode.GetBytes((string)v));
                        else if (nul) o.U16(0xFFFF);
                        else { var b = Encoding.Unicode.GetBytes((string)v); o.U16(b.Length); o.Bytes(b); }
                        break;
                    case TipoColuna.Date:
                        {
                            if (nul) { o.B(0); break; }
                            var dt = (DateTime)v;
                            int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                            int ticks = (int)(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                            if (ticks >= 300 * 86400) { days++; ticks = 0; }
                            o.B(8); o.I32(days); o.I32(ticks);
                            break;
                        }
                    case TipoColuna.Bit: if (nul) o.B(0); else { o.B(1); o.B((byte)((bool)v ? 1 : 0)); } break;
                    case TipoColuna.Flt:
                        if (nul) { o.B(0); break; }
                        o.B((byte)size[i]);
                        o.Bytes(size[i] == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                        break;
                    case TipoColuna.Bin: o.Plp(nul ? null : (byte[])v); break;
                }
            }
        }
        return rows.Count;
    }
}

// Leitor dos parâmetros de RPC (TYPE_INFO + valor), convertidos para o Npgsql.
class LeitorRpc
{
    readonly byte[] d; public int Pos;
    public LeitorRpc(byte[] data, int pos) { d = data; Pos = pos; }
    public byte B() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
    public byte[] Take(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    static string Clean(string s) => s.Replace("\0", "");

    static DateTime SqlDate(int days, int ticks) =>
        new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)(ticks / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);

    public (object, NpgsqlDbType) Value()
    {
        byte type = B();
        switch (type)
        {
            case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                {
                    int len = type == 0x26 ? B() : type == 0x30 ? 1 : type == 0x34 ? 2 : type == 0x38 ? 4 : 8;
                    if (type == 0x26) { int vl = B(); if (vl == 0) return (null, len == 8 ? NpgsqlDbType.Bigint : NpgsqlDbType.Integer); len = vl; }
                    long v = len == 1 ? B() : len == 2 ? (short)U16() : len == 4 ? I32() : BitConverter.ToInt64(Take(8));
                    return len == 8 ? (v, NpgsqlDbType.Bigint) : ((int)v, NpgsqlDbType.Integer);
                }
            case 0x68: case 0x32:
                {
                    if (type == 0x68) { B(); if (B() == 0) return (null, NpgsqlDbType.Boolean); }
                    return (B() != 0, NpgsqlDbType.Boolean);
                }
            case 0x6D: case 0x3E: case 0x3B:
                {
                    int len = type == 0x6D ? B() : type == 0x3E ? 8 : 4;
                    if (type == 0x6D) { len = B(); if (len == 0) return (null, NpgsqlDbType.Double); }
                    return (len == 4 ? BitConverter.ToSingle(Take(4)) : BitConverter.ToDouble(Take(8)), NpgsqlDbType.Double);
                }
            case 0x6A: case 0x6C:
                {
                    B(); B(); byte scale = B();
                    int len = B();
                    if (len == 0) return (null, NpgsqlDbType.Numeric);
                    bool pos = B() == 1;
                    var mag = new BigInteger(Take(len - 1), isUnsigned: true);
                    var b = mag.ToByteArray(isUnsigned: true); var w = new int[3];
                    for (int i = 0; i < Math.Min(b.Length, 12); i++) w[i / 4] |= b[i] << (8 * (i % 4));
                    return (new decimal(w[0], w[1], w[2], !pos, scale), NpgsqlDbType.Numeric);
                }
            case 0x6F: case 0x3D: case 0x3A:
                {
                    int len = type == 0x6F ? B() : type == 0x3D ? 8 : 4;
                    if (type == 0x6F) { len = B(); if (len == 0) return (null, NpgsqlDbType.Timestamp); }
                    if (len == 4) { int dd = U16(), mi = U16(); return (new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mi), NpgsqlDbType.Timestamp); }
                    int days = I32(), ticks = I32();
                    return (SqlDate(days, ticks), NpgsqlDbType.Timestamp);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = U16(); Take(5);
                    bool uni = type is 0xE7 or 0xEF;
                    byte[] raw = max == 0xFFFF ? Plp() : Short();
                    if (raw == null) return (null, NpgsqlDbType.Text);
                    return (Clean(uni ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw)), NpgsqlDbType.Text);
                }
            case 0xA5: case 0xAD:
                {
                    int max = U16();
                    byte[] raw = max == 0xFFFF ? Plp() : Short();
                    return (raw, NpgsqlDbType.Bytea);
                }
            case 0x22: case 0x23: case 0x63:
                {
                    I32(); if (type != 0x22) Take(5);
                    int len = I32();
                    if (len < 0) return (null, type == 0x22 ? NpgsqlDbType.Bytea : NpgsqlDbType.Text);
                    var raw = Take(len);
                    if (type == 0x22) return (raw, NpgsqlDbType.Bytea);
                    return (Clean(type == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw)), NpgsqlDbType.Text);
                }
            default: throw new NotSupportedException("tipo TDS de parâmetro não suportado: 0x" + type.ToString("X2"));
        }
    }

    byte[] Short() { int len = U16(); return len == 0xFFFF ? null : Take(len); }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int len; (len = I32()) != 0;) ms.Write(Take(len));
        return ms.ToArray();
    }
}

// Escritor dos tokens da resposta (little-endian).
class EscritorTds
{
    readonly MemoryStream ms = new();
    public void B(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void I64(long v) => Bytes(BitConverter.GetBytes(v));
    public byte[] ToArray() => ms.ToArray();

    public void Env(byte type, string nv, string ov)
    {
        var a = Encoding.Unicode.GetBytes(nv); var b = Encoding.Unicode.GetBytes(ov);
        B(0xE3); U16(3 + a.Length + b.Length); B(type);
        B((byte)nv.Length); Bytes(a); B((byte)ov.Length); Bytes(b);
    }

    public void Done(byte token, ushort status, ushort cmd, long rows) { B(token); U16(status); U16(cmd); I64(rows); }

    public void Error(int number, string msg)
    {
        var m = Encoding.Unicode.GetBytes(msg); var srv = Encoding.Unicode.GetBytes("OBVARIX");
        B(0xAA); U16(4 + 1 + 1 + 2 + m.Length + 1 + srv.Length + 1 + 4);
        I32(number); B(1); B(16);
        U16(msg.Length); Bytes(m);
        B((byte)(srv.Length / 2)); Bytes(srv);
        B(0); I32(1);
    }

    public void Plp(byte[] v)
    {
        if (v == null) { I64(-1); return; }
        I64(v.Length);
        if (v.Length > 0) { I32(v.Length); Bytes(v); }
        I32(0);
    }
}

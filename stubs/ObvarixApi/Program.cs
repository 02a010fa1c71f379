// Stand-in do OBVARIX API (appSetting ServidorObvarixApi) e do servico SOAP do CTM (operacao loadACRs,
// applicationSetting OBVARIX_Web_br_com_airframes_raldaria_MeuCTMWSService), em http://127.0.0.1:5080/.
// Responde aos recursos que as paginas chamam, com os nomes de campos das classes que elas leem, calculando
// cada resposta a partir do pedido e do mesmo banco PostgreSQL do site (obvarix). O que o site nao guarda em
// tabela (NOTAMs, mensagens da home, ACRs das aeronaves, viagens importadas, envios AMOS, valores de diaria) fica em tabelas
// proprias deste stand-in (api_*), criadas na partida. As chaves/tokens que as paginas enviam nao sao julgados.
// Este arquivo: partida, utilitarios comuns, api/versao e o SOAP loadACRs. Tripulantes.cs e Funcionarios.cs: o resto.
// Variaveis opcionais: OBVARIX_API_DB (string de conexao Npgsql) e OBVARIX_API_URL (endereco de escuta).
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using Npgsql;

namespace ObvarixApi;

public static partial class Api
{
    public static NpgsqlDataSource Fonte = NpgsqlDataSource.Create(
        Environment.GetEnvironmentVariable("OBVARIX_API_DB") ??
        "Host=127.0.0.1;Port=5432;Username=postgres;Database=obvarix;Search Path=dbo,public");

    static readonly JsonSerializerOptions Json = new() { PropertyNamingPolicy = null, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    // Horas com duas casas e virgula, como o site (pt-BR) mostra os numeros.
    static readonly NumberFormatInfo Br = new() { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };

    #region Tabelas proprias do stand-in

    const string DdlStore = @"
CREATE TABLE IF NOT EXISTS api_notam (seqnotam serial PRIMARY KEY, codigoicao varchar(4) NOT NULL,
  dataatualizacao timestamp NOT NULL DEFAULT now(), disponivel char(1) NOT NULL DEFAULT 'N', resumo varchar(4000) NOT NULL DEFAULT '');
CREATE TABLE IF NOT EXISTS api_mensagemhome (seqmensagem serial PRIMARY KEY, seqtripulante numeric(4,0),
  titulo varchar(200) NOT NULL, mensagem varchar(4000) NOT NULL, dtinicio timestamp, dtfim timestamp);
CREATE TABLE IF NOT EXISTS api_acr (seqacr serial PRIMARY KEY, prefixo varchar(6) NOT NULL, ata varchar(20), categoria varchar(20),
  datalancamento timestamp, datalimite timestamp, descricao varchar(4000), mel varchar(40), restricoesoperacionais varchar(4000), tlb varchar(20));
CREATE TABLE IF NOT EXISTS api_viagem (seqviagem serial PRIMARY KEY, id varchar(50), dados jsonb NOT NULL, dtimportacao timestamp NOT NULL);
CREATE TABLE IF NOT EXISTS api_amos (seqamos serial PRIMARY KEY, datahoraenvio timestamp NOT NULL, tipoenvio varchar(20) NOT NULL,
  sequsuario int NOT NULL, prefixoaeronave varchar(6) NOT NULL, datatrilho timestamp NOT NULL, xml varchar(8000) NOT NULL,
  retorno varchar(10), response varchar(4000), errointerno varchar(4000));
CREATE TABLE IF NOT EXISTS api_valordiaria (tipodiaria varchar(40) PRIMARY KEY, valor numeric(10,2) NOT NULL);";

    /// <summary>Cria as tabelas proprias quando faltam (o banco pode ter sido recriado com o servico no ar).</summary>
    static void GarantirStore() => Executar(DdlStore);

    #endregion

    #region Banco

    public static List<Dictionary<string, object>> Linhas(string sql, params object[] p)
    {
        using var con = Fonte.OpenConnection();
        using var cmd = Comando(con, sql, p);
        using var r = cmd.ExecuteReader();
        var linhas = new List<Dictionary<string, object>>();
        while (r.Read())
        {
            var l = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < r.FieldCount; i++) l[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
            linhas.Add(l);
        }
        return linhas;
    }

    public static int Executar(string sql, params object[] p)
    {
        using var con = Fonte.OpenConnection();
        using var cmd = Comando(con, sql, p);
        return cmd.ExecuteNonQuery();
    }

    static NpgsqlCommand Comando(NpgsqlConnection con, string sql, object[] p)
    {
        var cmd = new NpgsqlCommand(sql, con);
        for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("p" + i, p[i] ?? DBNull.Value);
        return cmd;
    }

    static decimal N(this Dictionary<string, object> l, string c) => l[c] == null ? 0 : Convert.ToDecimal(l[c]);
    static string S(this Dictionary<string, object> l, string c) => l[c]?.ToString().Trim();
    static DateTime? T(this Dictionary<string, object> l, string c) => (DateTime?)l[c];
    static string Hm(DateTime? d) => d?.ToString("HH:mm") ?? "";
    static string H(decimal v) => v.ToString("0.00", Br);
    static string K(decimal v) => v.ToString("0", Br);

    #endregion

    #region Pedido e resposta

    static async Task<JsonElement> Corpo(HttpContext c)
    {
        string texto = await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync();
        return JsonDocument.Parse(string.IsNullOrWhiteSpace(texto) ? "{}" : texto).RootElement;
    }

    /// <summary>Campo do corpo pelo nome, sem distinguir maiusculas (as paginas mandam seqTripulante e SeqTripulante).</summary>
    static string Texto(JsonElement o, string nome)
    {
        if (o.ValueKind != JsonValueKind.Object) return null;
        foreach (var p in o.EnumerateObject())
        {
            if (!string.Equals(p.Name, nome, StringComparison.OrdinalIgnoreCase)) continue;
            return p.Value.ValueKind switch
            {
                JsonValueKind.Null => null,
                JsonValueKind.String => p.Value.GetString(),
                _ => p.Value.GetRawText()
            };
        }
        return null;
    }

    static int Inteiro(JsonElement o, string nome) => (int)decimal.Parse(Texto(o, nome) ?? "0", CultureInfo.InvariantCulture);

    /// <summary>Data enviada pelo RestSharp (ISO em UTC) de volta ao dia local em que a pagina a montou.</summary>
    static DateTime Dia(string s)
    {
        var d = DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        return (d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d).Date;
    }

    /// <summary>Rota cujo corpo JSON vai ao tratador e cuja resposta e o IResult que ele devolve.</summary>
    static RequestDelegate Com(Func<JsonElement, IResult> tratador) => async c => await tratador(await Corpo(c)).ExecuteAsync(c);

    static IResult Ok(object resposta) => Results.Json(resposta, Json);

    /// <summary>Envelope de erro: a pagina mostra MensagemCliente quando ErrTexto nao e "OK".</summary>
    static IResult Erro(string mensagem) => Results.Json(new { ErrTexto = "ERRO", MensagemCliente = mensagem }, Json);

    #endregion

    #region api/versao e SOAP loadACRs

    static IResult Versao() => Ok(new
    {
        NumeroVersao = typeof(Api).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion.Split('+')[0],
        ErrTexto = "OK",
        MensagemCliente = ""
    });

    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Ctm = "http://ws.meuctm.com.br/";

    /// <summary>
    /// loadACRs (SOAP 1.1, document/literal wrapped): &lt;loadACRs&gt;&lt;arg0&gt;prefixo&lt;/arg0&gt;&lt;/loadACRs&gt; devolve
    /// um &lt;return&gt; (acrDto) por registro de api_acr da aeronave, com os filhos sem namespace.
    /// </summary>
    static async Task LoadAcrs(HttpContext c)
    {
        XElement corpo;
        try
        {
            var envelope = XDocument.Parse(await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync());
            corpo = envelope.Descendants().First(e => e.Name.LocalName == "loadACRs");
        }
        catch (Exception ex)
        {
            await Falha(c, "Pedido SOAP invalido: " + ex.Message);
            return;
        }
        string prefixo = corpo.Elements().FirstOrDefault(e => e.Name.LocalName == "arg0")?.Value ?? "";

        GarantirStore();
        var resposta = new XElement(Ctm + "loadACRsResponse");
        foreach (var l in Linhas("SELECT * FROM api_acr WHERE upper(trim(prefixo)) = upper(trim(@p0)) ORDER BY datalancamento, seqacr", prefixo))
        {
            var acr = new XElement("return",
                new XElement("ata", l.S("ata")),
                new XElement("categoria", l.S("categoria")));
            if (l.T("datalancamento") != null) acr.Add(new XElement("dataLancamento", l.T("datalancamento").Value.ToString("yyyy-MM-ddTHH:mm:ss")));
            if (l.T("datalimite") != null) acr.Add(new XElement("dataLimite", l.T("datalimite").Value.ToString("yyyy-MM-ddTHH:mm:ss")));
            acr.Add(new XElement("descricao", l.S("descricao")),
                new XElement("mel", l.S("mel")),
                new XElement("restricoesOperacionais", l.S("restricoesoperacionais")),
                new XElement("tlb", l.S("tlb")));
            resposta.Add(acr);
        }
        await Xml(c, 200, resposta);
    }

    static Task Falha(HttpContext c, string mensagem) => Xml(c, 500,
        new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", mensagem)));

    static async Task Xml(HttpContext c, int status, XElement corpo)
    {
        var doc = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", corpo)));
        c.Response.StatusCode = status;
        c.Response.ContentType = "text/xml; charset=utf-8";
        await c.Response.WriteAsync("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + doc.ToString(SaveOptions.DisableFormatting));
    }

    #endregion

    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.WebHost.UseUrls(Environment.GetEnvironmentVariable("OBVARIX_API_URL") ?? "http://127.0.0.1:5080");
        var app = builder.Build();

        try { GarantirStore(); }
        catch (Exception ex) { app.Logger.LogWarning("Tabelas api_* nao criadas agora ({0}); tentativa de novo a cada uso.", ex.Message); }

        // Falha inesperada: JSON com a mensagem (ou SOAP Fault no loadACRs), para a pagina mostrar o erro.
        app.Use(async (c, proximo) =>
        {
            try { await proximo(c); }
            catch (Exception ex)
            {
                app.Logger.LogError(ex, "{0} {1}", c.Request.Method, c.Request.Path);
                if (c.Request.Path.StartsWithSegments("/v3")) await Falha(c, ex.Message);
                else await Erro("Erro no OBVARIX API: " + ex.Message).ExecuteAsync(c);
            }
        });

        app.MapGet("api/versao", Versao);
        app.MapPost("v3/loadACRs", LoadAcrs);
        MapearTripulantes(app);
        MapearFuncionarios(app);
        app.Run();
    }
}

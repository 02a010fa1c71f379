// Stand-in do OBVARIX API, parte dos funcionarios (Funcionarios/*.aspx): NOTAMs (Notam.aspx), inclusao de envios
// AMOS do diario de bordo, mensagens APIS manuais (ApisFcmManual: tripulacao de um voo; ApisMclManual: lista de
// tripulantes) e importacao de viagens (ImportaViagens).
// NOTAMs, envios AMOS e viagens ficam nas tabelas proprias api_notam, api_amos e api_viagem (Program.cs).
// O formato das mensagens APIS da API real nao e conhecido: aqui cada uma e um XML simples com os dados do voo e
// dos tripulantes lidos do banco (sig_escdiariovoo/sig_escdiariotrecho/sig_programacao/sig_jornada/sig_tripulante).
// O envio ao AMOS nao existe aqui: o envio e montado e guardado sem retorno (RetornoFormatado "Erro").
using System.Globalization;
using System.Text.Json;
using System.Xml.Linq;

namespace ObvarixApi;

public static partial class Api
{
    static void MapearFuncionarios(WebApplication app)
    {
        app.MapPost("api/notam", Com(Notams));
        app.MapPut("api/notam/disponibilizar", Com(b => MarcarNotam(b, "S")));
        app.MapPatch("api/notam/ocultar", Com(b => MarcarNotam(b, "N")));
        app.MapPut("api/amosdiariobordo/0", Com(IncluirAmos));
        app.MapPost("api/apisfcm", Com(ApisFcm));
        app.MapPost("api/apismcl", Com(ApisMcl));
        app.MapPost("api/viagem", Com(ImportarViagens));
    }

    #region NOTAM

    /// <summary>NOTAMs do codigo ICAO pedido (todos quando vazio), mais recentes primeiro.</summary>
    static IResult Notams(JsonElement c)
    {
        GarantirStore();
        var notams = Linhas(@"SELECT * FROM api_notam WHERE (@p0 = '' OR codigoicao = @p0) ORDER BY dataatualizacao DESC, seqnotam DESC",
                (Texto(c, "icao") ?? "").Trim().ToUpper())
            .Select(l => new
            {
                SeqNotam = (int)l.N("seqnotam"),
                CodigoIcao = l.S("codigoicao"),
                DataAtualizacao = l.T("dataatualizacao").Value,
                Disponivel = l.S("disponivel") == "S",
                Resumo = l.S("resumo") ?? ""
            }).ToList();
        return Ok(new { ErrTexto = "OK", MensagemCliente = "", Notams = notams, QuantidadeArquivosPendentesEnvio = AmosPendentes() });
    }

    /// <summary>Disponibilizar (S) ou ocultar (N) um NOTAM.</summary>
    static IResult MarcarNotam(JsonElement c, string disponivel)
    {
        GarantirStore();
        int seq = Inteiro(c, "seqNotam");
        if (Executar("UPDATE api_notam SET disponivel = @p0 WHERE seqnotam = @p1", disponivel, seq) == 0)
            return Erro("NOTAM " + seq + " não encontrado.");
        return Ok(new
        {
            ErrTexto = "OK",
            MensagemCliente = disponivel == "S" ? "NOTAM disponibilizado." : "NOTAM ocultado.",
            Notams = new object[0],
            QuantidadeArquivosPendentesEnvio = AmosPendentes()
        });
    }

    #endregion

    #region AMOS

    static int AmosPendentes() => (int)Linhas("SELECT count(*) AS n FROM api_amos WHERE coalesce(retorno, '') <> '200'").Single().N("n");

    /// <summary>
    /// Inclui um envio AMOS por aeronave e dia do diario de bordo (sig_diariotrecho com corte de motor) que ainda
    /// nao tem envio: XML com os trechos do dia.
    /// </summary>
    static IResult IncluirAmos(JsonElement c)
    {
        GarantirStore();
        int usuario = Inteiro(c, "usuario");
        var trechos = Linhas(@"
SELECT an.prefixo, date_trunc('day', dv.dtoper) AS dia, dv.nrvoo, dt.seqtrecho, ao.codicao AS origem, ad.codicao AS destino,
  dt.partidamotor, dt.decolagem, dt.pouso, dt.cortemotor, dt.combustivel
FROM sig_diariotrecho dt
JOIN sig_diariovoo dv ON dv.seqvoodia = dt.seqvoodia
JOIN sig_aeronave an ON an.prefixored = dt.prefixoaeronave
LEFT JOIN sig_aeroporto ao ON ao.seqaeroporto = dt.seqaeroporig
LEFT JOIN sig_aeroporto ad ON ad.seqaeroporto = dt.seqaeropdest
WHERE dt.cortemotor IS NOT NULL AND dt.flgcancelado <> 'S'
  AND NOT EXISTS (SELECT 1 FROM api_amos am WHERE am.prefixoaeronave = trim(an.prefixo) AND am.datatrilho::date = dv.dtoper::date)
ORDER BY an.prefixo, dia, dt.partidamotor");

        int incluidos = 0;
        foreach (var g in trechos.GroupBy(l => (Prefixo: l.S("prefixo"), Dia: (DateTime)l["dia"])))
        {
            string F(DateTime? d) => d?.ToString("yyyy-MM-ddTHH:mm:ss") ?? "";
            var xml = new XElement("DiarioBordo", new XAttribute("Aeronave", g.Key.Prefixo), new XAttribute("Data", g.Key.Dia.ToString("yyyy-MM-dd")),
                g.Select(l => new XElement("Trecho",
                    new XAttribute("Voo", l.S("nrvoo")), new XAttribute("Trecho", l.S("seqtrecho")),
                    new XAttribute("Origem", l.S("origem") ?? ""), new XAttribute("Destino", l.S("destino") ?? ""),
                    new XAttribute("PartidaMotor", F(l.T("partidamotor"))), new XAttribute("Decolagem", F(l.T("decolagem"))),
                    new XAttribute("Pouso", F(l.T("pouso"))), new XAttribute("CorteMotor", F(l.T("cortemotor"))),
                    new XAttribute("Combustivel", l.S("combustivel") ?? ""))));
            Executar(@"INSERT INTO api_amos (datahoraenvio, tipoenvio, sequsuario, prefixoaeronave, datatrilho, xml, errointerno)
VALUES (@p0, 'DiarioBordo', @p1, @p2, @p3, @p4, 'Envio ao AMOS não disponível neste ambiente.')", Agora(), usuario, g.Key.Prefixo, g.Key.Dia, xml.ToString());
            incluidos++;
        }
        return Ok(new { ErrTexto = "OK", MensagemCliente = incluidos == 0 ? "Nenhum diário de bordo pendente de envio." : incluidos + " envio(s) AMOS incluído(s)." });
    }

    #endregion

    #region APIS

    static XElement TripulanteApis(Dictionary<string, object> t, string funcao = null)
    {
        string D(string c) => t.T(c)?.ToString("yyyy-MM-dd") ?? "";
        var e = new XElement("Tripulante",
            new XElement("Nome", t.S("nome")), new XElement("NomeGuerra", t.S("nomeguerra")), new XElement("Sexo", t.S("sexo")),
            new XElement("DataNascimento", D("dtnascimento")), new XElement("Nacionalidade", t.S("codpaistrip") ?? t.S("codpais") ?? ""),
            new XElement("Passaporte", t.S("passaporte") ?? ""), new XElement("PaisPassaporte", t.S("codpaispass") ?? ""),
            new XElement("ValidadePassaporte", D("dtpassaporte")), new XElement("Licenca", t.S("licenca") ?? ""),
            new XElement("Cargo", t.S("codcargo") ?? ""));
        if (funcao != null) e.Add(new XElement("Funcao", funcao));
        return e;
    }

    const string CargoNaData = @"(SELECT tc.codcargo FROM sig_tripcargo tc WHERE tc.seqtripulante = tr.seqtripulante AND tc.dtinicio <= @p{0}
    AND (tc.dtfim IS NULL OR tc.dtfim >= @p{0}) ORDER BY tc.dtinicio DESC LIMIT 1) AS codcargo";

    /// <summary>FCM: o trecho escalado do voo na data (origem/destino por IATA ou ICAO) e a tripulacao nele.</summary>
    static IResult ApisFcm(JsonElement c)
    {
        int voo = Inteiro(c, "NumeroVoo");
        var dia = Dia(Texto(c, "DataVoo"));
        string origem = (Texto(c, "Origem") ?? "").Trim().ToUpper(), destino = (Texto(c, "Destino") ?? "").Trim().ToUpper();
        var trecho = Linhas(@"
SELECT v.seqvoodiaesc, v.siglaempresa, t.seqtrecho, t.partidaprev, t.chegadaprev, ao.codicao AS icaoorig, ad.codicao AS icaodest,
  ao.codiata AS iataorig, ad.codiata AS iatadest
FROM sig_escdiariovoo v
JOIN sig_escdiariotrecho t ON t.seqvoodiaesc = v.seqvoodiaesc
JOIN sig_aeroporto ao ON ao.seqaeroporto = t.seqaeroporig
JOIN sig_aeroporto ad ON ad.seqaeroporto = t.seqaeropdest
WHERE v.nrvoo = @p0 AND v.dtoper::date = @p1 AND (ao.codiata = @p2 OR ao.codicao = @p2) AND (ad.codiata = @p3 OR ad.codicao = @p3)
ORDER BY t.seqtrecho LIMIT 1", voo, dia, origem, destino).FirstOrDefault();
        if (trecho == null)
            return Erro(string.Format("Voo {0} de {1} para {2} em {3:dd/MM/yyyy} não encontrado.", voo, origem, destino, dia));

        var tripulantes = Linhas($@"
SELECT DISTINCT ON (tr.seqtripulante) tr.*, fb.descrfuncaobordo, p.funcao, {string.Format(CargoNaData, 2)}
FROM sig_programacao p
JOIN sig_jornada j ON j.seqjornada = p.seqjornada
JOIN sig_tripulante tr ON tr.seqtripulante = j.seqtripulante
LEFT JOIN LATERAL (SELECT * FROM sig_funcaobordo fb WHERE fb.codredfuncaobordo = p.funcao LIMIT 1) fb ON true
WHERE p.seqvoodiaesc = @p0 AND p.seqtrecho = @p1 AND p.flgtipo = 'V'
ORDER BY tr.seqtripulante, (j.flgcorrente = 'S') DESC", trecho.N("seqvoodiaesc"), trecho.N("seqtrecho"), dia);
        if (tripulantes.Count == 0)
            return Erro(string.Format("Não há tripulantes escalados no voo {0} de {1:dd/MM/yyyy}.", voo, dia));

        var xml = new XElement("ApisFcm",
            new XElement("Voo",
                new XElement("Empresa", trecho.S("siglaempresa") ?? ""), new XElement("Numero", voo), new XElement("Data", dia.ToString("yyyy-MM-dd")),
                new XElement("Origem", trecho.S("iataorig") ?? trecho.S("icaoorig")), new XElement("Destino", trecho.S("iatadest") ?? trecho.S("icaodest")),
                new XElement("Partida", trecho.T("partidaprev")?.ToString("yyyy-MM-ddTHH:mm:ss")),
                new XElement("Chegada", trecho.T("chegadaprev")?.ToString("yyyy-MM-ddTHH:mm:ss"))),
            new XElement("Tripulantes", new XAttribute("Quantidade", tripulantes.Count),
                tripulantes.Select(t => TripulanteApis(t, t.S("descrfuncaobordo") ?? t.S("funcao") ?? ""))));
        return Ok(new { MensagemCliente = "", ErrTexto = "OK", MensagemApis = new XDeclaration("1.0", "utf-8", null) + "\n" + xml });
    }

    static readonly Dictionary<string, string> TiposMcl = new() { ["G"] = "Inclusão", ["H"] = "Exclusão", ["I"] = "Alteração" };

    /// <summary>MCL: um tripulante (com o cargo na data de referencia) para o pais pedido, na operacao pedida.</summary>
    static IResult ApisMcl(JsonElement c)
    {
        int seq = Inteiro(c, "seqtripulante");
        var referencia = Dia(Texto(c, "DatRef"));
        string tipo = (Texto(c, "Tipo") ?? "").Trim().ToUpper(), pais = (Texto(c, "Pais") ?? "").Trim().ToUpper();
        if (!TiposMcl.ContainsKey(tipo)) return Erro("Informe o tipo da mensagem (inclusão, alteração ou exclusão).");
        var nomePais = Linhas("SELECT nomepais FROM sig_pais WHERE codpais = @p0", pais).FirstOrDefault();
        if (nomePais == null) return Erro("País não encontrado: " + pais);
        var t = Linhas($"SELECT tr.*, {string.Format(CargoNaData, 1)} FROM sig_tripulante tr WHERE tr.seqtripulante = @p0", seq, referencia).FirstOrDefault();
        if (t == null) return TripulanteNaoEncontrado(seq);

        var xml = new XElement("ApisMcl",
            new XElement("Tipo", tipo), new XElement("Operacao", TiposMcl[tipo]),
            new XElement("Pais", pais), new XElement("NomePais", nomePais.S("nomepais")),
            new XElement("DataReferencia", referencia.ToString("yyyy-MM-dd")),
            new XElement("Tripulantes", TripulanteApis(t)));
        return Ok(new { MensagemCliente = "", ErrTexto = "OK", MensagemApis = new XDeclaration("1.0", "utf-8", null) + "\n" + xml });
    }

    #endregion

    #region Viagens

    /// <summary>ListaViagens (texto JSON com a lista de Viagem) gravada em api_viagem; uma viagem com o mesmo Id e substituida.</summary>
    static IResult ImportarViagens(JsonElement c)
    {
        GarantirStore();
        JsonElement lista;
        try { lista = JsonDocument.Parse(Texto(c, "ListaViagens") ?? "[]").RootElement; }
        catch (JsonException ex) { return Erro("Lista de viagens inválida: " + ex.Message); }
        if (lista.ValueKind != JsonValueKind.Array) return Erro("Lista de viagens inválida.");

        var agora = Agora();
        int n = 0;
        foreach (var v in lista.EnumerateArray())
        {
            string id = (Texto(v, "Id") ?? "").Trim();
            if (id != "") Executar("DELETE FROM api_viagem WHERE id = @p0", id);
            using var con = Fonte.OpenConnection();
            using var cmd = new Npgsql.NpgsqlCommand("INSERT INTO api_viagem (id, dados, dtimportacao) VALUES (@p0, @p1, @p2)", con);
            cmd.Parameters.AddWithValue("p0", id);
            cmd.Parameters.AddWithValue("p1", NpgsqlTypes.NpgsqlDbType.Jsonb, v.GetRawText());
            cmd.Parameters.AddWithValue("p2", agora);
            cmd.ExecuteNonQuery();
            n++;
        }
        return Ok(new { MensagemCliente = n + " viagem(ns) importada(s).", ErrTexto = "OK" });
    }

    #endregion
}

// Stand-in do OBVARIX API, parte dos tripulantes (Tripulantes/*.aspx): home, escala, avisado, programacao,
// tripulacao do trecho, diarias, pagamento por hora e por km, pedidos de folga.
// Tudo vem de sig_jornada (dias de jornada), sig_programacao (voos e atividades da jornada), sig_escdiariovoo/
// sig_escdiariotrecho (voo e trecho escalados), sig_aeroporto, sig_atividade, sig_funcaobordo e sig_tripulante.
// Publicada = jornadas com flgestado 'P'; executada = jornadas correntes (flgcorrente 'S', flgestado <> 'N'),
// como em HorasVooMensaisDAL; horas e km da executada sao as colunas *exec (nulas contam 0).
// As regras proprias da API real nao sao conhecidas; aqui as respostas saem simplesmente das linhas:
// - diaria: um dia por jornada com voo ou com atividade que paga diaria (sig_atividade.flgpagadiaria 'S');
//   ValorDiaria e o valor do tipo de diaria do dia (TipoDiaria) na tabela propria api_valordiaria, preenchida por
//   quem roda o stand-in; nulo quando o tipo nao tem valor;
// - pagamento: horas e km sao os das colunas de sig_programacao; HrExtra vai 0; km de reserva e de sobreaviso
//   (sig_jornada.kmres/kmsav) vao inteiros na coluna diurna; instrucao/cheque = funcao de bordo cuja descricao
//   comeca por INSTR / CHEC / CHEQ (rota = voo, curso = atividade); tempo de solo = intervalo entre voos seguidos
//   da mesma jornada, noturno das 18h as 6h, sem parte especial;
using System.Globalization;
using System.Text.Json;

namespace ObvarixApi;

public static partial class Api
{
    static void MapearTripulantes(WebApplication app)
    {
        app.MapPost("api/hometripulantes", Com(HomeTripulantes));
        app.MapPost("api/escala", Com(Escala));
        app.MapPost("api/avisado", Com(Avisado));
        app.MapPost("api/programacao", Com(Programacao));
        app.MapPost("api/programacaotrip", Com(ProgramacaoTrip));
        app.MapPost("api/diaria", Com(Diaria));
        app.MapPost("api/PagamentoTripHr", Com(PagamentoTripHr));
        app.MapPost("api/PagamentoTripKm", Com(PagamentoTripKm));
        app.MapPut("api/pedidosfolga/{id:int}", async c => await GravarPedidoFolga(int.Parse((string)c.Request.RouteValues["id"]), await Corpo(c)).ExecuteAsync(c));
        app.MapDelete("api/pedidosfolga/{id:int}", async c => await ExcluirPedidoFolga(int.Parse((string)c.Request.RouteValues["id"]), await Corpo(c)).ExecuteAsync(c));
    }

    #region Consultas comuns

    static Dictionary<string, object> Tripulante(int seq) =>
        Linhas("SELECT * FROM sig_tripulante WHERE seqtripulante = @p0", seq).FirstOrDefault();

    static IResult TripulanteNaoEncontrado(int seq) => Erro("Tripulante " + seq + " não encontrado.");

    static string FiltroEstado(bool executada) =>
        executada ? "j.flgcorrente = 'S' AND j.flgestado <> 'N'" : "j.flgestado = 'P'";

    /// <summary>
    /// Linhas de sig_programacao com a jornada, o voo/trecho escalado, aeroportos, atividade, funcao de bordo e
    /// aeronave (prefixo do diario de bordo do mesmo voo e dia, ou o codigo da frota). Horas: hd, hn, hed, hen;
    /// km: kd, kn, ked, ken (publicadas ou executadas).
    /// </summary>
    static List<Dictionary<string, object>> Programacoes(string onde, bool executada, params object[] p)
    {
        string x = executada ? "exec" : "";
        return Linhas($@"
SELECT j.seqjornada, j.dtjornada, j.textojornada, p.seqprogramacao, p.flgtipo, p.seqvoodiaesc, p.seqtrecho,
  p.funcao, p.dthrinicio, p.dthrfim, p.observacao, p.codcargo, coalesce(p.diariobordo, t.diariobordo) AS diariobordo,
  coalesce(p.hrdiurna{x}, 0) AS hd, coalesce(p.hrnoturna{x}, 0) AS hn, coalesce(p.hrespdiurna{x}, 0) AS hed, coalesce(p.hrespnoturna{x}, 0) AS hen,
  coalesce(p.kmdiurna{x}, 0) AS kd, coalesce(p.kmnoturna{x}, 0) AS kn, coalesce(p.kmespdiurna{x}, 0) AS ked, coalesce(p.kmespnoturna{x}, 0) AS ken,
  v.nrvoo, v.siglaempresa, t.partidaprev, t.chegadaprev, t.partidamotor, t.cortemotor,
  ao.codiata AS iataorig, ao.codicao AS icaoorig, ad.codiata AS iatadest, ad.codicao AS icaodest, al.codiata AS iatalocal,
  a.codatividade, a.descricao AS descratividade, a.flgpagadiaria, fb.descrfuncaobordo,
  coalesce(an.prefixo, f.codfrota) AS aeronave
FROM sig_programacao p
JOIN sig_jornada j ON j.seqjornada = p.seqjornada
LEFT JOIN sig_escdiariovoo v ON v.seqvoodiaesc = p.seqvoodiaesc
LEFT JOIN sig_escdiariotrecho t ON t.seqvoodiaesc = p.seqvoodiaesc AND t.seqtrecho = p.seqtrecho
LEFT JOIN sig_aeroporto ao ON ao.seqaeroporto = coalesce(t.seqaeroporig, p.seqaeroporig)
LEFT JOIN sig_aeroporto ad ON ad.seqaeroporto = coalesce(t.seqaeropdest, p.seqaeropdest)
LEFT JOIN sig_aeroporto al ON al.seqaeroporto = p.seqaeropatividade
LEFT JOIN sig_frota f ON f.seqfrota = t.seqfrota
LEFT JOIN LATERAL (SELECT * FROM sig_atividade a WHERE a.seqatividade = p.seqatividade LIMIT 1) a ON true
LEFT JOIN LATERAL (SELECT * FROM sig_funcaobordo fb WHERE fb.codredfuncaobordo = p.funcao LIMIT 1) fb ON true
LEFT JOIN LATERAL (SELECT an.prefixo FROM sig_diariovoo dv
    JOIN sig_diariotrecho dt ON dt.seqvoodia = dv.seqvoodia AND dt.seqtrecho = p.seqtrecho
    JOIN sig_aeronave an ON an.prefixored = dt.prefixoaeronave
    WHERE dv.nrvoo = v.nrvoo AND dv.dtoper::date = v.dtoper::date LIMIT 1) an ON true
WHERE {onde}
ORDER BY j.dtjornada, j.seqjornada, p.dthrinicio, p.seqprogramacao", p);
    }

    static bool Voo(Dictionary<string, object> l) => l.S("flgtipo") == "V";
    static string Funcao(Dictionary<string, object> l) => l.S("descrfuncaobordo") ?? l.S("funcao") ?? "";
    static string Origem(Dictionary<string, object> l) => l.S("iataorig") ?? l.S("icaoorig") ?? "";
    static string Destino(Dictionary<string, object> l) => l.S("iatadest") ?? l.S("icaodest") ?? "";
    static string Atividade(Dictionary<string, object> l) => Voo(l) ? "Voo" : l.S("descratividade") ?? l.S("codatividade") ?? "";
    static decimal Horas(Dictionary<string, object> l) => l.N("hd") + l.N("hn") + l.N("hed") + l.N("hen");
    static decimal Km(Dictionary<string, object> l) => l.N("kd") + l.N("kn") + l.N("ked") + l.N("ken");

    static string Instrucao(Dictionary<string, object> l)
    {
        string f = (l.S("descrfuncaobordo") ?? "").ToUpperInvariant();
        return f.StartsWith("INSTR") ? "Instr" : f.StartsWith("CHEC") || f.StartsWith("CHEQ") ? "Cheque" : null;
    }

    /// <summary>Linhas da programacao do tripulante entre duas datas (dtjornada), publicada ou executada.</summary>
    static List<Dictionary<string, object>> Periodo(int seqTripulante, DateTime inicio, DateTime fim, bool executada) =>
        Programacoes($"j.seqtripulante = @p0 AND j.dtjornada >= @p1 AND j.dtjornada < @p2 AND {FiltroEstado(executada)}",
            executada, seqTripulante, inicio.Date, fim.Date.AddDays(1));

    static DateTime Agora() { var d = DateTime.Now; return d.AddTicks(-(d.Ticks % TimeSpan.TicksPerSecond)); }

    #endregion

    #region Home, escala, avisado

    static IResult HomeTripulantes(JsonElement c)
    {
        int seq = Inteiro(c, "SeqTripulante");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        GarantirStore();
        var mensagens = Linhas(@"SELECT titulo, mensagem FROM api_mensagemhome
WHERE (seqtripulante IS NULL OR seqtripulante = @p0) AND (dtinicio IS NULL OR dtinicio <= localtimestamp)
  AND (dtfim IS NULL OR dtfim >= localtimestamp) ORDER BY seqmensagem DESC", seq)
            .Select(l => new { Titulo = l.S("titulo"), Mensagem = l.S("mensagem") });
        return Ok(new { Mensagens = mensagens, MensagemCliente = "", ErrTexto = "OK" });
    }

    /// <summary>Jornadas do tripulante no mes de inicio (publicadas ou executadas), com a programacao de cada uma.</summary>
    static (List<Dictionary<string, object>>, ILookup<decimal, Dictionary<string, object>>) JornadasDoMes(int seq, DateTime inicio, bool executada) =>
        (Linhas($@"SELECT j.* FROM sig_jornada j WHERE j.seqtripulante = @p0 AND j.dtjornada >= @p1 AND j.dtjornada < @p2
AND {FiltroEstado(executada)} ORDER BY j.dtjornada, j.seqjornada", seq, inicio, inicio.AddMonths(1)),
         Periodo(seq, inicio, inicio.AddMonths(1).AddDays(-1), executada).ToLookup(l => l.N("seqjornada")));

    /// <summary>
    /// Escala do mes: um item por jornada, com horas (modo Hr) ou km (modo Km) somados da programacao.
    /// Estado vem "A" quando a jornada mudou (textojornadaant) e o tripulante ainda nao deu ciencia
    /// (dthravisado vazio ou anterior a dthralteracao), e a pagina mostra o link de ciencia; senao, "".
    /// </summary>
    static IResult Escala(JsonElement c)
    {
        int seq = Inteiro(c, "numMembro");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        var inicio = new DateTime(Inteiro(c, "ano"), Inteiro(c, "mes"), 1);
        bool executada = (Texto(c, "estado") ?? "").Trim().ToUpper() != "P";
        bool km = (Texto(c, "modo") ?? "").Trim().ToUpper() == "KM";

        var (jornadas, programacao) = JornadasDoMes(seq, inicio, executada);

        var escalas = jornadas.Select(j =>
        {
            var p = programacao[j.N("seqjornada")];
            bool alterada = !string.IsNullOrEmpty(j.S("textojornadaant")) &&
                (j.T("dthravisado") == null || (j.T("dthralteracao") != null && j.T("dthravisado") < j.T("dthralteracao")));
            return new
            {
                Dia = j.T("dtjornada").Value.Day,
                Data = j.T("dtjornada").Value.Date,
                SeqJornada = (int)j.N("seqjornada"),
                Estado = alterada ? "A" : "",
                Programacao = j.S("textojornada") ?? "",
                ProgramacaoAux = j.S("textojornadaaux") ?? "",
                TipoAgrupamento = km ? "KM" : "HR",
                Apresentacao = Hm(executada ? j.T("dthrapresentacaorealiz") ?? j.T("dthrapresentacao") : j.T("dthrapresentacao")),
                Corte = Hm(j.T("dthrcorte")),
                Etapas = p.Count(Voo).ToString(),
                Diurna = (double)p.Sum(l => l.N(km ? "kd" : "hd")),
                Noturna = (double)p.Sum(l => l.N(km ? "kn" : "hn")),
                EspecialDiurna = (double)p.Sum(l => l.N(km ? "ked" : "hed")),
                EspecialNoturna = (double)p.Sum(l => l.N(km ? "ken" : "hen"))
            };
        }).ToList();

        string observacoes = string.Join("\n", jornadas.Where(j => !string.IsNullOrEmpty(j.S("observacao")))
            .Select(j => j.T("dtjornada").Value.ToString("dd/MM") + ": " + j.S("observacao")));
        return Ok(new { Escalas = escalas, MensagemCliente = "", ErrTexto = "OK", Observacoes = observacoes, TipoAgrupamento = km ? "KM" : "HR" });
    }

    /// <summary>Ciencia da alteracao da jornada: grava dthravisado e nomeavisado (nome de guerra) em sig_jornada.</summary>
    static IResult Avisado(JsonElement c)
    {
        int seq = Inteiro(c, "numMembro"), jornada = Inteiro(c, "numjor");
        var agora = Agora();
        int n = Executar(@"UPDATE sig_jornada SET dthravisado = @p0,
  nomeavisado = (SELECT nomeguerra FROM sig_tripulante WHERE seqtripulante = @p1) WHERE seqjornada = @p2 AND seqtripulante = @p1", agora, seq, jornada);
        if (n == 0) return Erro("Jornada " + jornada + " não encontrada para o tripulante.");
        return Ok(new { DtHrAvisado = agora.ToString("dd/MM/yyyy HH:mm:ss"), MensagemCliente = "", ErrTexto = "OK" });
    }

    #endregion

    #region Programacao da jornada e tripulacao do trecho

    static IResult Programacao(JsonElement c)
    {
        int seq = Inteiro(c, "seqTripulante");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        var linhas = Programacoes("j.seqjornada = @p0 AND j.seqtripulante = @p1", false, Inteiro(c, "SeqJornada"), seq);
        var programacao = linhas.Select(l => new
        {
            FlgTipo = l.S("flgtipo"),
            SeqVooDiaEsc = l.S("seqvoodiaesc") ?? "",
            SeqTrecho = l.S("seqtrecho") ?? "",
            DescrProgr = Voo(l) ? "Voo " + l.S("nrvoo") : Atividade(l),
            Local = l.S("iatalocal") ?? "",
            Horario = Hm(l.T("dthrinicio")) + " - " + Hm(l.T("dthrfim")),
            Aeronave = l.S("aeronave") ?? "",
            Observacao = l.S("observacao") ?? "",
            Voo = l.S("nrvoo") ?? "",
            Empresa = l.S("siglaempresa") ?? "",
            Origem = Origem(l),
            Destino = Destino(l),
            PartidaEst = Hm(l.T("partidaprev")),
            Funcao = Funcao(l),
            Inicio = Hm(l.T("dthrinicio")),
            Fim = Hm(l.T("dthrfim")),
            Atividade = l.S("codatividade") ?? "",
            Localidade = l.S("iatalocal") ?? Origem(l)
        });
        return Ok(new { Programacao = programacao, MensagemCliente = "", ErrTexto = "OK" });
    }

    /// <summary>Tripulantes escalados no trecho, so das jornadas correntes (como TripulanteDAL.SelectTripulantesVooTrecho).</summary>
    static IResult ProgramacaoTrip(JsonElement c)
    {
        var linhas = Linhas(@"
SELECT DISTINCT ON (j.seqtripulante) tr.nomeguerra, j.dthrapresentacao, j.dthrcorte, p.dthrinicio, p.dthrfim, p.funcao, fb.descrfuncaobordo,
  coalesce(p.codcargo, (SELECT tc.codcargo FROM sig_tripcargo tc WHERE tc.seqtripulante = j.seqtripulante AND tc.dtinicio <= j.dtjornada
    AND (tc.dtfim IS NULL OR tc.dtfim >= j.dtjornada) ORDER BY tc.dtinicio DESC LIMIT 1)) AS codcargo
FROM sig_programacao p
JOIN sig_jornada j ON j.seqjornada = p.seqjornada
JOIN sig_tripulante tr ON tr.seqtripulante = j.seqtripulante
LEFT JOIN LATERAL (SELECT * FROM sig_funcaobordo fb WHERE fb.codredfuncaobordo = p.funcao LIMIT 1) fb ON true
WHERE p.seqvoodiaesc = @p0 AND p.seqtrecho = @p1 AND p.flgtipo = 'V' AND j.flgcorrente = 'S'
ORDER BY j.seqtripulante, j.seqjornada DESC", Inteiro(c, "seqVooDiaEsc"), Inteiro(c, "seqTrecho"));
        var tripulacao = linhas.Select(l => new
        {
            Tripulante = l.S("nomeguerra"),
            Jornada = Hm(l.T("dthrapresentacao")) + " - " + Hm(l.T("dthrcorte")),
            Horario = Hm(l.T("dthrinicio")) + " - " + Hm(l.T("dthrfim")),
            Funcao = Funcao(l),
            CodCargo = l.S("codcargo") ?? ""
        }).OrderBy(t => t.Funcao).ThenBy(t => t.Tripulante);
        return Ok(new { ProgramacaoTrip = tripulacao, MensagemCliente = "", ErrTexto = "OK" });
    }

    #endregion

    #region Diarias

    static IResult Diaria(JsonElement c)
    {
        int seq = Inteiro(c, "CodigoTripulante");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        var inicio = new DateTime(Inteiro(c, "Ano"), Inteiro(c, "Mes"), 1);
        bool executada = (Texto(c, "TipoDados") ?? "").Trim().ToUpper() != "P";
        var (jornadas, programacao) = JornadasDoMes(seq, inicio, executada);
        GarantirStore();
        var valores = Linhas("SELECT tipodiaria, valor FROM api_valordiaria").ToDictionary(l => l.S("tipodiaria"), l => (double)l.N("valor"));

        var diarias = new List<object>();
        foreach (var j in jornadas)
        {
            var p = programacao[j.N("seqjornada")];
            var voos = p.Where(Voo).ToList();
            var atividade = p.FirstOrDefault(l => !Voo(l) && l.S("flgpagadiaria") == "S");
            if (voos.Count == 0 && atividade == null) continue;
            var primeiro = voos.FirstOrDefault() ?? atividade;
            var ultimo = voos.LastOrDefault() ?? atividade;
            string tipo = voos.Count > 0 ? "Voo" : Atividade(atividade);
            diarias.Add(new
            {
                Data = j.T("dtjornada").Value.Date,
                Apresentacao = executada ? j.T("dthrapresentacaorealiz") ?? j.T("dthrapresentacao") : j.T("dthrapresentacao"),
                FimRealizacao = j.T("dthrcorte"),
                Programacao = j.S("textojornada") ?? "",
                CodigoIataOrigem = voos.Count > 0 ? primeiro.S("iataorig") : primeiro.S("iatalocal"),
                CodigoIcaoOrigem = voos.Count > 0 ? primeiro.S("icaoorig") : null,
                CodigoIataDestino = voos.Count > 0 ? ultimo.S("iatadest") : null,
                CodigoIcaoDestino = voos.Count > 0 ? ultimo.S("icaodest") : null,
                Aeronave = voos.Count > 0 ? primeiro.S("aeronave") : null,
                TipoDiaria = tipo,
                Observacao = j.S("observacao") ?? "",
                ValorDiaria = valores.TryGetValue(tipo, out var valor) ? valor : (double?)null
            });
        }
        return Ok(new { Diarias = diarias, MensagemCliente = "", ErrTexto = "OK" });
    }

    #endregion

    #region Pagamentos

    static IResult PagamentoTripHr(JsonElement c)
    {
        int seq = Inteiro(c, "SeqTripulante");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        bool executada = (Texto(c, "FlgEstado") ?? "").Trim().ToUpper() == "E";
        var linhas = Periodo(seq, DateTime.ParseExact(Texto(c, "DataInicio"), "yyyy-MM-dd", CultureInfo.InvariantCulture),
            DateTime.ParseExact(Texto(c, "DataFim"), "yyyy-MM-dd", CultureInfo.InvariantCulture), executada);

        var etapas = linhas.Select(l =>
        {
            bool voo = Voo(l);
            return new
            {
                Data = (l.T("dthrinicio") ?? l.T("dtjornada")).Value.ToString("dd/MM/yyyy"),
                Programacao = l.S("textojornada") ?? "",
                Funcao = Funcao(l),
                Etapa = voo ? Origem(l) + "-" + Destino(l) : l.S("codatividade") ?? "",
                Partida = Hm(executada ? l.T("partidamotor") ?? l.T("dthrinicio") : l.T("dthrinicio")),
                Chegada = Hm(executada ? l.T("cortemotor") ?? l.T("dthrfim") : l.T("dthrfim")),
                DiarioBordo = l.S("diariobordo") ?? "",
                TipoAtividade = Atividade(l),
                HoraVooDiurna = H(voo ? l.N("hd") : 0),
                HoraVooNoturna = H(voo ? l.N("hn") : 0),
                HoraVooEspDiurna = H(voo ? l.N("hed") : 0),
                HoraVooEspNoturna = H(voo ? l.N("hen") : 0),
                HoraAtividadeDiurna = H(voo ? 0 : l.N("hd")),
                HoraAtividadeNoturna = H(voo ? 0 : l.N("hn")),
                HoraAtividadeEspDiurna = H(voo ? 0 : l.N("hed")),
                HoraAtividadeEspNoturna = H(voo ? 0 : l.N("hen")),
                HrTotal = H(Horas(l))
            };
        }).ToList();

        decimal Soma(bool voo, string col) => linhas.Where(l => Voo(l) == voo).Sum(l => l.N(col));
        var total = new
        {
            HrVooDiurna = H(Soma(true, "hd")),
            HrVooNoturna = H(Soma(true, "hn")),
            HrVooEspDiurna = H(Soma(true, "hed")),
            HrVooEspNoturna = H(Soma(true, "hen")),
            HrAtividadeDiurna = H(Soma(false, "hd")),
            HrAtividadeNoturna = H(Soma(false, "hn")),
            HrAtividadeEspDiurna = H(Soma(false, "hed")),
            HrAtividadeEspNoturna = H(Soma(false, "hen")),
            HrTotal = H(linhas.Sum(Horas))
        };
        var atividades = linhas.GroupBy(Atividade).Select(g => new
        {
            TipoAtividade = g.Key,
            HoraVooDiurna = H(g.Sum(l => l.N("hd"))),
            HoraVooNoturna = H(g.Sum(l => l.N("hn"))),
            HoraVooEspDiurna = H(g.Sum(l => l.N("hed"))),
            HoraVooEspNoturna = H(g.Sum(l => l.N("hen")))
        });
        var instrucao = linhas.Where(l => Instrucao(l) != null).GroupBy(l => (Atividade(l), Funcao(l))).Select(g => new
        {
            TipoAtividade = g.Key.Item1,
            Funcao = g.Key.Item2,
            HoraVooDiurna = H(g.Sum(l => l.N("hd"))),
            HoraVooNoturna = H(g.Sum(l => l.N("hn"))),
            HoraVooEspDiurna = H(g.Sum(l => l.N("hed"))),
            HoraVooEspNoturna = H(g.Sum(l => l.N("hen")))
        });

        // Tempo de solo: intervalos entre voos seguidos da mesma jornada, minuto a minuto, noturno das 18h as 6h.
        decimal soloDiurno = 0, soloNoturno = 0;
        foreach (var jornada in linhas.Where(Voo).GroupBy(l => l.N("seqjornada")))
        {
            var voos = jornada.Where(l => l.T("dthrinicio") != null && l.T("dthrfim") != null).OrderBy(l => l.T("dthrinicio")).ToList();
            for (int i = 1; i < voos.Count; i++)
                for (var m = voos[i - 1].T("dthrfim").Value; m < voos[i].T("dthrinicio").Value; m = m.AddMinutes(1))
                    if (m.Hour >= 18 || m.Hour < 6) soloNoturno += 1m / 60; else soloDiurno += 1m / 60;
        }
        var solo = new { HoraTmpSoloDiurna = H(soloDiurno), HoraTmpSoloNoturna = H(soloNoturno), HoraTmpSoloEspDiurna = H(0), HoraTmpSoloEspNoturna = H(0) };

        return Ok(new
        {
            Resultado = new { Etapas = etapas, EtapaTotal = total, PagamentoAtividade = atividades, PagamentoAtividadeInstr = instrucao, PagamentoTmpSolo = solo },
            MensagemCliente = "",
            ErrTexto = "OK"
        });
    }

    static IResult PagamentoTripKm(JsonElement c)
    {
        int seq = Inteiro(c, "numMembro");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        bool executada = (Texto(c, "tipo") ?? "").Trim().ToUpper() == "E";
        DateTime inicio = DateTime.ParseExact(Texto(c, "dataInicio"), "yyyy-MM-dd", CultureInfo.InvariantCulture),
            fim = DateTime.ParseExact(Texto(c, "dataFim"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
        var linhas = Periodo(seq, inicio, fim, executada);

        var etapas = linhas.Select(l => new
        {
            Data = (l.T("dthrinicio") ?? l.T("dtjornada")).Value.ToString("dd/MM/yyyy"),
            Programacao = l.S("textojornada") ?? "",
            Funcao = Funcao(l),
            Etapa = Voo(l) ? Origem(l) + "-" + Destino(l) : l.S("codatividade") ?? "",
            Partida = Hm(executada ? l.T("partidamotor") ?? l.T("dthrinicio") : l.T("dthrinicio")),
            Chegada = Hm(executada ? l.T("cortemotor") ?? l.T("dthrfim") : l.T("dthrfim")),
            DiarioBordo = l.S("diariobordo") ?? "",
            KmDiurna = K(l.N("kd")),
            KmNoturna = K(l.N("kn")),
            KmEspDiurna = K(l.N("ked")),
            KmEspNoturna = K(l.N("ken")),
            KmTotal = K(Km(l)),
            HrDiurna = H(l.N("hd")),
            HrNoturna = H(l.N("hn")),
            HrEspDiurna = H(l.N("hed")),
            HrEspNoturna = H(l.N("hen")),
            HrTotal = H(Horas(l)),
            HrExtra = H(0)
        }).ToList();

        var total = new
        {
            KmDiurna = K(linhas.Sum(l => l.N("kd"))),
            KmNoturna = K(linhas.Sum(l => l.N("kn"))),
            KmEspDiurna = K(linhas.Sum(l => l.N("ked"))),
            KmEspNoturna = K(linhas.Sum(l => l.N("ken"))),
            KmTotal = K(linhas.Sum(Km)),
            HrDiurna = H(linhas.Sum(l => l.N("hd"))),
            HrNoturna = H(linhas.Sum(l => l.N("hn"))),
            HrEspDiurna = H(linhas.Sum(l => l.N("hed"))),
            HrEspNoturna = H(linhas.Sum(l => l.N("hen"))),
            HrTotal = H(linhas.Sum(Horas)),
            HrExtra = H(0)
        };

        decimal SomaKm(bool voo, string col) => linhas.Where(l => Voo(l) == voo).Sum(l => l.N(col));
        var jornadas = Linhas($@"SELECT coalesce(sum(j.kmres), 0) AS kmres, coalesce(sum(j.kmsav), 0) AS kmsav FROM sig_jornada j
WHERE j.seqtripulante = @p0 AND j.dtjornada >= @p1 AND j.dtjornada < @p2 AND {FiltroEstado(executada)}", seq, inicio, fim.AddDays(1)).Single();
        decimal reserva = jornadas.N("kmres"), sobreaviso = jornadas.N("kmsav");
        var sumario = new
        {
            KmVooDiurna = K(SomaKm(true, "kd")),
            KmVooNoturna = K(SomaKm(true, "kn")),
            KmVooEspDiurna = K(SomaKm(true, "ked")),
            KmVooEspNoturna = K(SomaKm(true, "ken")),
            KmVooTotal = K(linhas.Where(Voo).Sum(Km)),
            KmReservaDiurna = K(reserva),
            KmReservaNoturna = K(0),
            KmReservaEspDiurna = K(0),
            KmReservaEspNoturna = K(0),
            KmReservaTotal = K(reserva),
            KmSavDiurna = K(sobreaviso),
            KmSavNoturna = K(0),
            KmSavEspDiurna = K(0),
            KmSavEspNoturna = K(0),
            KmSavTotal = K(sobreaviso),
            KmAtivDiurna = K(SomaKm(false, "kd")),
            KmAtivNoturna = K(SomaKm(false, "kn")),
            KmAtivEspDiurna = K(SomaKm(false, "ked")),
            KmAtivEspNoturna = K(SomaKm(false, "ken")),
            KmAtivTotal = K(linhas.Where(l => !Voo(l)).Sum(Km))
        };

        IEnumerable<Dictionary<string, object>> De(string tipo, bool voo) => linhas.Where(l => Instrucao(l) == tipo && Voo(l) == voo);
        var sumarioAtividade = new
        {
            HrInstrRota = H(De("Instr", true).Sum(Horas)),
            KmInstrRota = K(De("Instr", true).Sum(Km)),
            HrChequeRota = H(De("Cheque", true).Sum(Horas)),
            KmChequeRota = K(De("Cheque", true).Sum(Km)),
            HrInstrCurso = H(De("Instr", false).Sum(Horas)),
            KmInstrCurso = K(De("Instr", false).Sum(Km))
        };

        return Ok(new
        {
            Resultado = new { Etapas = etapas, EtapaTotal = total, Sumario = sumario, SumarioAtividade = sumarioAtividade },
            MensagemCliente = "",
            ErrTexto = "OK"
        });
    }

    #endregion

    #region Pedidos de folga (sig_trippedido, que a pagina PedidoFolga lista pelo BL)

    /// <summary>
    /// Como PedidosFolgaDAL.Gravar: id 0 e um pedido novo (seqpedido = maior + 1, flgtipo 'A', dtregistro agora e
    /// seqatividade da atividade "FP" mais recente, 0 sem ela); outro id altera a data e a observacao desse pedido.
    /// Aceita os nomes das duas paginas que chamam (SeqTripulante/DtPedido/Observacao do PedidoFolga e
    /// seqtripulante/dtpedido/observacao do Notam).
    /// </summary>
    static IResult GravarPedidoFolga(int id, JsonElement c)
    {
        int seq = Inteiro(c, "SeqTripulante");
        if (Tripulante(seq) == null) return TripulanteNaoEncontrado(seq);
        if (!DateTime.TryParseExact((Texto(c, "DtPedido") ?? "").Trim(), "dd/MM/yyyy",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out var data))
            return Erro("Data do pedido inválida: " + Texto(c, "DtPedido"));

        if (id != 0)
        {
            if (Executar("UPDATE sig_trippedido SET dtpedido = @p0, observacao = @p1 WHERE seqpedido = @p2 AND seqtripulante = @p3",
                    data, Texto(c, "Observacao"), id, seq) == 0)
                return Erro("Pedido de folga " + id + " não encontrado.");
            return Ok(new { PedidosFolgaRetorno = id.ToString(), MensagemCliente = "Pedido de folga alterado.", ErrTexto = "OK" });
        }
        var novo = Linhas(@"INSERT INTO sig_trippedido (seqpedido, seqtripulante, dtpedido, flgtipo, seqatividade, observacao, dtregistro)
SELECT coalesce(max(seqpedido), 0) + 1, @p0, @p1, 'A',
  coalesce((SELECT seqatividade FROM sig_atividade WHERE codatividade = 'FP' ORDER BY seqatividade DESC LIMIT 1), 0), @p2, @p3
FROM sig_trippedido RETURNING seqpedido", seq, data, Texto(c, "Observacao"), Agora()).Single();
        return Ok(new { PedidosFolgaRetorno = novo.S("seqpedido"), MensagemCliente = "Pedido de folga gravado.", ErrTexto = "OK" });
    }

    static IResult ExcluirPedidoFolga(int id, JsonElement c)
    {
        string solicitante = Texto(c, "SeqSolicitante");
        int n = solicitante == null
            ? Executar("DELETE FROM sig_trippedido WHERE seqpedido = @p0", id)
            : Executar("DELETE FROM sig_trippedido WHERE seqpedido = @p0 AND seqtripulante = @p1", id, Inteiro(c, "SeqSolicitante"));
        if (n == 0) return Erro("Pedido de folga " + id + " não encontrado.");
        return Ok(new { PedidosFolgaRetorno = id.ToString(), MensagemCliente = "Pedido de folga excluído.", ErrTexto = "OK" });
    }

    #endregion
}

/*
 * Reads and writes the daily flight legs (sig_diariotrecho) through one private data context that
 * every method shares until Dispose. The embarked-cargo reports build on FiltrarTrechos, which
 * narrows legs by operation date and, optionally, origin and flight number. For the two report
 * builders, SelectCargasEtapas joins those legs to their cargo lines; the builders then group the
 * lines by day and by combined stage and fill typed DataSet rows through the shared helpers
 * SomarCargas and PreencherEtapa. The takeoff and landing pairs each read one leg into a DTO, then
 * write a subset of its fields back, refreshing the original values before submitting.
 * Recalculating a leg's totals is handed to CombinadaDAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Classe de acesso aos trechos do voo dia (sig_diariotrecho).
    /// </summary>
    public class DiarioTrechoDAL : IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Single LINQ to SQL context shared by every method of this instance, so
        /// GravarDadosDecolagem and GravarDadosPouso change entities tracked by this same context.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        #endregion

        public DiarioTrechoDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        #region Consultas

        /// <summary>
        /// Retorna o trecho, ou null quando não existe.
        /// </summary>
        public sig_diariotrecho SelectDiarioTrecho(int seqVooDia, int seqTrecho)
        {
            // SingleOrDefault returns null when no leg matches, but throws if the key pair matches
            // more than one row.
            return dcObvarix.sig_diariotrechos.SingleOrDefault(DT => DT.seqvoodia == seqVooDia && DT.seqtrecho == seqTrecho);
        }

        /// <summary>
        /// Retorna o trecho do voo numeroVoo na data do voo com origem no aeroporto (código IATA), ou null.
        /// </summary>
        public sig_diariotrecho SelectDiarioTrecho(int numeroVoo, DateTime dataVoo, string origemVoo)
        {
            // Only the date part of dataVoo is compared with dtoper, so a dataVoo carrying 14:30
            // is compared as 00:00 of the same day.
            DateTime data = dataVoo.Date;

            // When the flight has several legs leaving the same airport, the ordering makes
            // FirstOrDefault pick the lowest seqtrecho; null when none matches.
            return (from DT in dcObvarix.sig_diariotrechos
                    where DT.sig_diariovoo.nrvoo == numeroVoo && DT.sig_diariovoo.dtoper == data && DT.sig_aeroportoOrigem.codiata == origemVoo
                    orderby DT.seqtrecho
                    select DT).FirstOrDefault();
        }

        /// <summary>
        /// Indica se os dados de passageiros das combinadas do trecho foram importados pelo RWImport
        /// (flgcapturapax = 'S').
        /// </summary>
        public bool DadosImportadosPeloRWImport(int seqVooDia, int seqTrecho)
        {
            // True as soon as any combined stage of the leg has flgcapturapax 'S'; a leg with no
            // combined stages gives false.
            return dcObvarix.sig_diariotrechocombs.Any(DTC => DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho && DTC.flgcapturapax == 'S');
        }

        /// <summary>
        /// Trechos do período (data de operação) com carga embarcada; origem (código IATA) e voo
        /// filtram quando preenchidos.
        /// </summary>
        public List<VoosDTO> SelectVoosCargaEmbarcada(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            // Starts from the shared filter and keeps only legs that have at least one cargo line;
            // the Any is an existence test inside the query, so a leg with many cargo lines still
            // appears once.
            return (from DT in FiltrarTrechos(periodoDe, periodoAte, origem, nrVoo)
                    where dcObvarix.sig_diariotrechocombcargas.Any(C => C.seqvoodia == DT.seqvoodia && C.seqtrecho == DT.seqtrecho)
                    orderby DT.sig_diariovoo.dtoper, DT.sig_diariovoo.nrvoo, DT.seqtrecho
                    select new VoosDTO
                    {
                        SeqVooDia = DT.seqvoodia,
                        SeqTrecho = DT.seqtrecho,
                        DataOperacao = DT.sig_diariovoo.dtoper,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        CodIataAeroportoOrigem = DT.sig_aeroportoOrigem.codiata,
                        CodIataAeroportoDestino = DT.sig_aeroportoDestino.codiata,
                        PartidaPrevista = DT.partidaprev,
                        ChegadaPrevista = DT.chegadaprev
                    }).ToList();
        }

        /// <summary>
        /// Builds the leg query used by the reports without running it. Both bounds are cut to
        /// midnight and compared inclusively with dtoper, so equal periodoDe and periodoAte select
        /// that one date. Filters combine with AND; only a null origem skips the origin filter, and
        /// a null nrVoo skips the flight filter. Callers add their own joins, ordering and
        /// projection, and the result runs as one SQL query.
        /// </summary>
        private IQueryable<sig_diariotrecho> FiltrarTrechos(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            DateTime de = periodoDe.Date;
            DateTime ate = periodoAte.Date;

            IQueryable<sig_diariotrecho> query = dcObvarix.sig_diariotrechos.Where(DT => DT.sig_diariovoo.dtoper >= de && DT.sig_diariovoo.dtoper <= ate);

            if (origem != null)
                query = query.Where(DT => DT.sig_aeroportoOrigem.codiata == origem);

            if (nrVoo.HasValue)
                query = query.Where(DT => DT.sig_diariovoo.nrvoo == nrVoo.Value);

            return query;
        }

        /// <summary>
        /// Linhas de carga (ULD) das etapas combinadas dos trechos filtrados, com os dados da etapa.
        /// </summary>
        private List<CargaEtapa> SelectCargasEtapas(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            // Inner join on the composite key (seqvoodia, seqtrecho): legs without cargo lines
            // drop out and a leg appears once per cargo line. The report builders rely on the
            // ordering by date, flight, leg, combined stage and ULD, because their GroupBy calls
            // keep this order for the groups and for the items inside each group.
            return (from DT in FiltrarTrechos(periodoDe, periodoAte, origem, nrVoo)
                    join C in dcObvarix.sig_diariotrechocombcargas on new { DT.seqvoodia, DT.seqtrecho } equals new { C.seqvoodia, C.seqtrecho }
                    orderby DT.sig_diariovoo.dtoper, DT.sig_diariovoo.nrvoo, DT.seqtrecho, C.seqcombinada, C.iduld
                    select new CargaEtapa
                    {
                        Carga = C,
                        DataOperacao = DT.sig_diariovoo.dtoper,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        Prefixo = DT.prefixoaeronave,
                        Origem = DT.sig_aeroportoOrigem.codiata,
                        Destino = C.sig_diariotrechocomb.sig_aeroportoDestino.codiata
                    }).ToList();
        }

        /// <summary>
        /// Flattened item pairing one cargo line with the leg data the reports need, so grouping
        /// and row filling run in memory after the single query is materialized.
        /// </summary>
        private class CargaEtapa
        {
            public sig_diariotrechocombcarga Carga;
            public DateTime DataOperacao;
            public decimal NumeroVoo;
            public string Prefixo;
            public string Origem;
            public string Destino;
        }

        /// <summary>
        /// Preenche as colunas de soma de carga, comuns às tabelas dos dois relatórios.
        /// </summary>
        private static void SomarCargas(DataRow row, IEnumerable<CargaEtapa> cargas)
        {
            // Takes a plain DataRow and sets columns by name, so the same code fills rows of both
            // report DataSets; every target table must have these column names. Each sum covers
            // all items passed in, which is a whole day or one combined stage depending on the
            // caller.
            row["CargaPaga"] = cargas.Sum(c => c.Carga.cargapaga);
            row["CargaGratis"] = cargas.Sum(c => c.Carga.cargagratis);
            row["CorreioAO"] = cargas.Sum(c => c.Carga.correioao);
            row["CorreioLC"] = cargas.Sum(c => c.Carga.correiolc);
            // A null pesobruto counts as 0; for example, lines of 500, null and 250 sum to 750.
            row["PesoBruto"] = cargas.Sum(c => c.Carga.pesobruto ?? 0);
        }

        /// <summary>
        /// Preenche a linha de uma etapa combinada (dados da etapa e soma das suas cargas).
        /// </summary>
        private static void PreencherEtapa(DataRow row, IEnumerable<CargaEtapa> etapa)
        {
            // GroupBy yields only non-empty groups, so First does not throw here. The identifying
            // and leg columns are read from the first item because every item of the group belongs
            // to the same leg and combined stage.
            CargaEtapa primeira = etapa.First();
            row["SeqVooDia"] = primeira.Carga.seqvoodia;
            row["SeqTrecho"] = primeira.Carga.seqtrecho;
            row["SeqCombinada"] = primeira.Carga.seqcombinada;
            row["DataOperacao"] = primeira.DataOperacao;
            row["NumeroVoo"] = primeira.NumeroVoo;
            row["Prefixo"] = primeira.Prefixo;
            row["Origem"] = primeira.Origem;
            row["Destino"] = primeira.Destino;
            SomarCargas(row, etapa);
        }

        /// <summary>
        /// Totais de carga por dia e, em cada dia, por etapa combinada.
        /// </summary>
        public CargaEmbarcadaSinteticoDsDTO SelectEtapasCombinadasSintetico(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            CargaEmbarcadaSinteticoDsDTO ds = new CargaEmbarcadaSinteticoDsDTO();
            // One query brings every cargo line of the period; all grouping below runs in memory
            // over this list.
            List<CargaEtapa> cargas = SelectCargasEtapas(periodoDe, periodoAte, origem, nrVoo);

            // Groups by the exact DataOperacao value; since the list is already ordered by date,
            // day rows are added in ascending date order.
            foreach (var dia in cargas.GroupBy(c => c.DataOperacao))
            {
                // The day row gets the sums of all cargo lines of that day, across every flight
                // and stage.
                CargaEmbarcadaSinteticoDsDTO.dtSomaCargaDiaRow rowDia = ds.dtSomaCargaDia.NewdtSomaCargaDiaRow();
                rowDia.DataOperacao = dia.Key;
                SomarCargas(rowDia, dia);
                ds.dtSomaCargaDia.AdddtSomaCargaDiaRow(rowDia);

                // The key needs all three parts because seqcombinada alone repeats across legs and
                // flights; for example, stage 1 of flight 100 and stage 1 of flight 200 on the
                // same day become two rows.
                foreach (var etapa in dia.GroupBy(c => new { c.Carga.seqvoodia, c.Carga.seqtrecho, c.Carga.seqcombinada }))
                {
                    CargaEmbarcadaSinteticoDsDTO.dtDetalheCargaRow rowEtapa = ds.dtDetalheCarga.NewdtDetalheCargaRow();
                    // In the synthetic report, the detail table holds one row per combined stage
                    // and no per-ULD rows.
                    PreencherEtapa(rowEtapa, etapa);
                    ds.dtDetalheCarga.AdddtDetalheCargaRow(rowEtapa);
                }
            }

            return ds;
        }

        /// <summary>
        /// Totais de carga por dia e por etapa combinada, e as cargas (ULD) de cada etapa.
        /// </summary>
        public CargaEmbarcadaAnaliticoDsDTO SelectEtapasCombinadasAnalitico(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            // Produces the same day and stage totals as the synthetic report, plus one detail row
            // per cargo line under each stage.
            CargaEmbarcadaAnaliticoDsDTO ds = new CargaEmbarcadaAnaliticoDsDTO();
            List<CargaEtapa> cargas = SelectCargasEtapas(periodoDe, periodoAte, origem, nrVoo);

            foreach (var dia in cargas.GroupBy(c => c.DataOperacao))
            {
                CargaEmbarcadaAnaliticoDsDTO.dtSomaCargaDiaRow rowDia = ds.dtSomaCargaDia.NewdtSomaCargaDiaRow();
                rowDia.DataOperacao = dia.Key;
                SomarCargas(rowDia, dia);
                ds.dtSomaCargaDia.AdddtSomaCargaDiaRow(rowDia);

                foreach (var etapa in dia.GroupBy(c => new { c.Carga.seqvoodia, c.Carga.seqtrecho, c.Carga.seqcombinada }))
                {
                    // Here the stage totals go to dtSomaCargaEtapa, and dtDetalheCarga receives
                    // the individual cargo lines instead.
                    CargaEmbarcadaAnaliticoDsDTO.dtSomaCargaEtapaRow rowEtapa = ds.dtSomaCargaEtapa.NewdtSomaCargaEtapaRow();
                    PreencherEtapa(rowEtapa, etapa);
                    ds.dtSomaCargaEtapa.AdddtSomaCargaEtapaRow(rowEtapa);

                    // Cargo lines come out in ULD order within the stage, the order set by
                    // SelectCargasEtapas.
                    foreach (CargaEtapa item in etapa)
                    {
                        sig_diariotrechocombcarga carga = item.Carga;
                        CargaEmbarcadaAnaliticoDsDTO.dtDetalheCargaRow rowCarga = ds.dtDetalheCarga.NewdtDetalheCargaRow();
                        rowCarga.SeqVooDia = carga.seqvoodia;
                        rowCarga.SeqTrecho = carga.seqtrecho;
                        rowCarga.SeqCombinada = carga.seqcombinada;
                        rowCarga.IdUld = carga.iduld;
                        rowCarga.TipoUld = carga.tipould;
                        rowCarga.Posicao = carga.posicao;
                        // flguld is copied as text only when present; otherwise the column is not
                        // assigned.
                        if (carga.flguld.HasValue)
                            rowCarga.FlgUld = carga.flguld.Value.ToString();
                        // Sem cubagem a coluna fica com o valor padrão -1, que a página mostra em branco.
                        if (carga.cubagem.HasValue)
                            rowCarga.Cubagem = carga.cubagem.Value;
                        rowCarga.CargaPaga = carga.cargapaga;
                        rowCarga.CargaGratis = carga.cargagratis;
                        rowCarga.CorreioAO = carga.correioao;
                        rowCarga.CorreioLC = carga.correiolc;
                        // A null gross weight is stored as 0, the same way SomarCargas counts it,
                        // so a stage total equals the sum of its detail rows.
                        rowCarga.PesoBruto = carga.pesobruto ?? 0;
                        rowCarga.CodTipoCarga1 = carga.codtipocarga1;
                        rowCarga.CodTipoCarga2 = carga.codtipocarga2;
                        rowCarga.CodTipoCarga3 = carga.codtipocarga3;
                        rowCarga.Observacao = carga.observacao;
                        ds.dtDetalheCarga.AdddtDetalheCargaRow(rowCarga);
                    }
                }
            }

            return ds;
        }

        /// <summary>
        /// Trechos do dia com origem na base (código IATA) e voo quando preenchidos, para o diário de bordo.
        /// </summary>
        public List<VoosDiarioBordoDTO> SelectVoosDiarioBordo(DateTime data, string aeropBase, int? nrVoo)
        {
            // Passes data as both bounds, so only that one operation date is read; aeropBase acts
            // as the origin filter.
            return (from DT in FiltrarTrechos(data, data, aeropBase, nrVoo)
                    orderby DT.sig_diariovoo.nrvoo, DT.seqtrecho
                    select new VoosDiarioBordoDTO
                    {
                        SeqVooDia = DT.seqvoodia,
                        SeqTrecho = DT.seqtrecho,
                        DataOperacao = DT.sig_diariovoo.dtoper,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        CodigoFrota = DT.sig_frota.codfrota,
                        Aeronave = DT.prefixoaeronave,
                        CodIataAeroportoOrigem = DT.sig_aeroportoOrigem.codiata,
                        CodIataAeroportoDestino = DT.sig_aeroportoDestino.codiata,
                        PartidaPrevista = DT.partidaprev,
                        ChegadaPrevista = DT.chegadaprev,
                        PartidaMotor = DT.partidamotor,
                        CorteMotor = DT.cortemotor
                    }).ToList();
        }

        #endregion

        #region Decolagem e Pouso

        public DecolagemDTO ObterDadosDecolagem(int seqVooDia, int seqTrecho)
        {
            // Single throws when the leg does not exist, so callers must pass an existing key
            // pair. The projection runs in the database and returns a DTO that this context does
            // not track.
            return (from DT in dcObvarix.sig_diariotrechos
                    where DT.seqvoodia == seqVooDia && DT.seqtrecho == seqTrecho
                    select new DecolagemDTO
                    {
                        SeqVooDia = DT.seqvoodia,
                        SeqTrecho = DT.seqtrecho,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        PrefixoAeronave = DT.prefixoaeronave,
                        AeropOrigem = DT.sig_aeroportoOrigem.codiata,
                        AeropDestino = DT.sig_aeroportoDestino.codiata,
                        PartidaPrevista = DT.partidaprev,
                        PartidaEstimada = DT.partidaest,
                        PaxPago = DT.paxpago,
                        PaxPad = DT.paxpad,
                        PaxDhc = DT.paxdhc,
                        BagagemLivre = DT.baglivre,
                        BagagemExcesso = DT.bagexcesso,
                        CargaPaga = DT.cargapaga,
                        CargaGratis = DT.cargagratis,
                        FechamentoPorta = DT.fechamporta,
                        PartidaMotor = DT.partidamotor,
                        Decolagem = DT.decolagem,
                        IdJustifInternaTraf = DT.idjustifinternatraf,
                        ObservacaoTraf = DT.observacaotraf,
                        CombustivelDecolagem = DT.combpartidamotor
                    }).Single();
        }

        public void GravarDadosDecolagem(DecolagemDTO objDecolagemDTO)
        {
            // Loads the tracked entity again rather than using the DTO as an entity, so only the
            // six fields assigned below change; the passenger, baggage, cargo and schedule values
            // in the DTO are ignored here.
            sig_diariotrecho trecho = dcObvarix.sig_diariotrechos.Single(DT => DT.seqvoodia == objDecolagemDTO.SeqVooDia && DT.seqtrecho == objDecolagemDTO.SeqTrecho);

            trecho.fechamporta = objDecolagemDTO.FechamentoPorta;
            trecho.partidamotor = objDecolagemDTO.PartidaMotor;
            trecho.decolagem = objDecolagemDTO.Decolagem;
            trecho.combpartidamotor = objDecolagemDTO.CombustivelDecolagem;
            trecho.idjustifinternatraf = objDecolagemDTO.IdJustifInternaTraf;
            trecho.observacaotraf = objDecolagemDTO.ObservacaoTraf;

            // RefreshMode.KeepCurrentValues reloads the original values from the database while
            // keeping the assignments above, so SubmitChanges does not raise a change conflict
            // when another session changed the leg after it was loaded.
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, trecho);
            dcObvarix.SubmitChanges();
        }

        public PousoDTO ObterDadosPouso(int seqVooDia, int seqTrecho)
        {
            return (from DT in dcObvarix.sig_diariotrechos
                    where DT.seqvoodia == seqVooDia && DT.seqtrecho == seqTrecho
                    select new PousoDTO
                    {
                        SeqVooDia = DT.seqvoodia,
                        SeqTrecho = DT.seqtrecho,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        PrefixoAeronave = DT.prefixoaeronave,
                        AeropOrigem = DT.sig_aeroportoOrigem.codiata,
                        ChegadaPrevista = DT.chegadaprev,
                        ChegadaEstimada = DT.chegadaest,
                        PartidaMotor = DT.partidamotor,
                        Decolagem = DT.decolagem,
                        Pouso = DT.pouso,
                        CorteMotor = DT.cortemotor,
                        IdJustifInternaTraf = DT.idjustifinternatraf,
                        ObservacaoTraf = DT.observacaotraf,
                        CombustivelPouso = DT.combcortemotor
                    }).Single();
        }

        public void GravarDadosPouso(PousoDTO objPousoDTO)
        {
            // Besides the landing and engine-cut times, this also overwrites partidamotor and
            // decolagem, the same columns GravarDadosDecolagem writes, with the values carried in
            // the landing DTO.
            sig_diariotrecho trecho = dcObvarix.sig_diariotrechos.Single(DT => DT.seqvoodia == objPousoDTO.SeqVooDia && DT.seqtrecho == objPousoDTO.SeqTrecho);

            trecho.partidamotor = objPousoDTO.PartidaMotor;
            trecho.decolagem = objPousoDTO.Decolagem;
            trecho.pouso = objPousoDTO.Pouso;
            trecho.cortemotor = objPousoDTO.CorteMotor;
            trecho.combcortemotor = objPousoDTO.CombustivelPouso;
            trecho.idjustifinternatraf = objPousoDTO.IdJustifInternaTraf;
            trecho.observacaotraf = objPousoDTO.ObservacaoTraf;

            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, trecho);
            dcObvarix.SubmitChanges();
        }

        /// <summary>
        /// Refaz os totais de passageiros e cargas do trecho a partir das combinadas que estão a bordo nele.
        /// </summary>
        public void AtualizarSigDiarioTrecho(int seqVooDia, int seqTrecho)
        {
            // Runs in a separate CombinadaDAL with its own data context, which is disposed when
            // the using block ends.
            using (CombinadaDAL objCombinadaDAL = new CombinadaDAL())
            {
                // Only the two key fields are set on a new sig_diariotrechocomb; it carries the
                // leg key and is not added to this class's context.
                objCombinadaDAL.AtualizarSigDiarioTrecho(new sig_diariotrechocomb { seqvoodia = seqVooDia, seqtrecho = seqTrecho });
            }
        }

        #endregion

        public void Dispose()
        {
            // Releases the shared context; later calls on this instance would use a disposed
            // context.
            dcObvarix.Dispose();
        }
    }
}

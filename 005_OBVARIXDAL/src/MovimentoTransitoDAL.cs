/*
 * Builds, for one leg of a flight day, the local and transit totals of passengers, baggage and
 * cargo for each destination, along with that leg's transfers and a breakdown by seat section.
 * SelectCombinadasABordo picks the earlier-leg combined records still on board.
 * SelectEtapasCombinadas merges those with this leg's own records into DTOs.
 * SelectEtapasCombinadasTran copies the DTOs into typed DataSet rows and adds the leg's transfer
 * records. SelectEtapasCombinadasSetores copies that DataSet again and adds one row per section.
 * All queries use the one data context owned by the instance, so every call must come before
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Data.Linq.SqlClient;
using System.Data;
using OBVARIX.Common;

namespace OBVARIX.DAL
{
    public partial class MovimentoTransitoDAL : IDisposable
    {
        /// <summary>
        /// The single data context shared by every query in the instance. Results also read
        /// associations such as the destination airport and the aircraft through it, so it must
        /// stay open while each method builds its output.
        /// </summary>
        OBVARIXDataContext dcObvarix;

        /// <summary>
        /// Each instance creates its own context, and whoever creates the instance is responsible
        /// for disposing it.
        /// </summary>
        public MovimentoTransitoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Returns the passenger section count of the aircraft assigned to the leg, and never
        /// returns less than 1. Single throws unless exactly one leg row matches the flight day and
        /// leg.
        /// </summary>
        public Int32 SelectQtdSecaoPax(Int32 seqVooDia, Int32 seqTrecho)
        {
            decimal? qtdSec = dcObvarix.sig_diariotrechos.Where(DT=> DT.seqvoodia == seqVooDia &&
                                                                DT.seqtrecho == seqTrecho)
                                                    .Select(DT => DT.sig_aeronave.qtdsecaopax).Single();

            // A missing or non-positive count falls back to one section. A fractional count is
            // rounded by Convert.ToInt32 to the nearest integer, with ties going to the even
            // number, so 2.5 becomes 2.
            if (qtdSec == null || qtdSec <= 0)
                return 1;
            else
                return Convert.ToInt32(qtdSec);
        }

        /// <summary>
        /// Combinadas de trechos anteriores do voo ainda a bordo neste trecho, pela mesma regra de
        /// AtualizarSigDiarioTrecho: o primeiro trecho, a partir do seu, que chega ao destino da
        /// combinada é este ou um posterior.
        /// </summary>
        private List<sig_diariotrechocomb> SelectCombinadasABordo(Int32 seqVooDia, Int32 seqTrecho)
        {
            // For each earlier-leg record, the inner query finds the first leg, from the record's
            // own leg onward, that arrives at the record's destination. Example with legs 1 A→B, 2
            // B→C, 3 C→D: a leg-1 record bound for C first arrives on leg 2. It is therefore on
            // board when leg 2 is asked for, but not when leg 3 is asked for.
            return (from DTC in dcObvarix.sig_diariotrechocombs
                    where DTC.seqvoodia == seqVooDia && DTC.seqtrecho < seqTrecho &&
                          (from DT in dcObvarix.sig_diariotrechos
                           where DT.seqvoodia == DTC.seqvoodia && DT.seqaeropdest == DTC.seqaeropdest &&
                                 DT.seqtrecho >= DTC.seqtrecho
                           select DT.seqtrecho).Min() >= seqTrecho
                    select DTC).ToList();
        }

        /// <summary>
        /// Uma linha por etapa combinada que embarca neste trecho, na ordem do trecho em que chega ao
        /// destino. Local são os números da própria combinada; trânsito são os das combinadas de
        /// trechos anteriores ainda a bordo (SelectCombinadasABordo) com o mesmo destino, incluídas as
        /// suas cnx.-out. Um destino a bordo sem combinada neste trecho ganha uma linha só de trânsito,
        /// com as chaves da primeira dessas combinadas.
        /// </summary>
        public List<MovimentoTransitoDTO> SelectEtapasCombinadas(Int32 seqVooDia, Int32 seqTrecho)
        {
            // This leg's own records supply the local numbers and the keys of most rows.
            List<sig_diariotrechocomb> combinadas = dcObvarix.sig_diariotrechocombs.Where(DTC => DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho).ToList();
            List<sig_diariotrechocomb> aBordo = SelectCombinadasABordo(seqVooDia, seqTrecho);
            // Every leg of the flight is loaded once, so Ordem can be worked out in memory for
            // each row without another query.
            List<sig_diariotrecho> trechos = dcObvarix.sig_diariotrechos.Where(DT => DT.seqvoodia == seqVooDia).ToList();

            List<MovimentoTransitoDTO> retorno = new List<MovimentoTransitoDTO>();

            // Rows come first from this leg's records, then from one borrowed record for each
            // on-board destination that none of them covers. GroupBy keeps groups in first-seen
            // order and First takes the earliest record in query order. That borrowed record
            // carries an earlier leg's keys, which is what marks its row as transit-only. A
            // destination with several records on this leg yields one row per record.
            foreach (sig_diariotrechocomb linha in combinadas.Concat(aBordo.Where(A => !combinadas.Any(DTC => DTC.seqaeropdest == A.seqaeropdest))
                                                                           .GroupBy(A => A.seqaeropdest).Select(G => G.First())))
            {
                // Collects every on-board record bound for the row's destination. Each row for the
                // same destination therefore receives the same transit totals.
                List<sig_diariotrechocomb> transito = aBordo.Where(DTC => DTC.seqaeropdest == linha.seqaeropdest).ToList();
                // Linha só de trânsito: sem números locais.
                sig_diariotrechocomb comb = linha.seqtrecho == seqTrecho ? linha : new sig_diariotrechocomb();

                // Adults are worked out as economy minus children, and the transit figures add the
                // transfer columns on top. Example: economy 10, children 2, transfer economy 3 and
                // transfer children 1 give 10 transit adults and 3 transit children. Local figures
                // leave out the transfer columns. On a transit-only row, comb is a new entity
                // whose unset values all produce zero. Ordem example: a leg-2 record to D, with
                // legs 2 B→C and 3 C→D, gets 3. If no leg reaches D, it falls back to its own leg.
                retorno.Add(new MovimentoTransitoDTO
                {
                    SeqVooDia = linha.seqvoodia,
                    SeqTrecho = linha.seqtrecho,
                    SeqCombinada = linha.seqcombinada,
                    Destino = linha.sig_aeroportoDestino.codiata,
                    // Trecho em que a combinada chega ao destino.
                    Ordem = trechos.Where(DT => DT.seqaeropdest == linha.seqaeropdest && DT.seqtrecho >= linha.seqtrecho)
                                   .Select(DT => DT.seqtrecho).DefaultIfEmpty(linha.seqtrecho).Min(),

                    PaxAdtTran = transito.Sum(DTC => DTC.paxeconomica - (DTC.paxchd ?? 0) + (DTC.paxeconomicatran ?? 0) - (DTC.paxchdtran ?? 0)),
                    PaxChdTran = transito.Sum(DTC => (DTC.paxchd ?? 0) + (DTC.paxchdtran ?? 0)),
                    PaxInfTran = transito.Sum(DTC => (DTC.paxinf ?? 0) + (DTC.paxinftran ?? 0)),
                    PaxDhcTran = transito.Sum(DTC => DTC.paxdhc ?? 0),
                    PaxPadTran = transito.Sum(DTC => DTC.paxgratis + DTC.paxgratistran),
                    PaxCsTran = transito.Sum(DTC => DTC.paxcs ?? 0),
                    VolumeBagagemTran = transito.Sum(DTC => (DTC.baglivrevol ?? 0) + (DTC.bagexcessovol ?? 0) + (DTC.baglivretranvol ?? 0) + (DTC.bagexcessotranvol ?? 0)),
                    PesoBagagemTran = transito.Sum(DTC => DTC.baglivre + DTC.bagexcesso + DTC.baglivretran + DTC.bagexcessotran),
                    VolumeCargaPagaTran = transito.Sum(DTC => (DTC.cargapagavol ?? 0) + (DTC.cargapagatranvol ?? 0)),
                    PesoCargaPagaTran = transito.Sum(DTC => DTC.cargapaga + DTC.cargapagatran),
                    VolumeCargaGratisTran = transito.Sum(DTC => (DTC.cargagratisvol ?? 0) + (DTC.cargagratistranvol ?? 0)),
                    PesoCargaGratisTran = transito.Sum(DTC => DTC.cargagratis + DTC.cargagratistran),

                    PaxAdtLocal = comb.paxeconomica - (comb.paxchd ?? 0),
                    PaxChdLocal = comb.paxchd ?? 0,
                    PaxInfLocal = comb.paxinf ?? 0,
                    PaxDhcLocal = comb.paxdhc ?? 0,
                    PaxPadLocal = comb.paxgratis,
                    PaxCsLocal = comb.paxcs ?? 0,
                    VolumeBagagemLocal = (comb.baglivrevol ?? 0) + (comb.bagexcessovol ?? 0),
                    PesoBagagemLocal = comb.baglivre + comb.bagexcesso,
                    VolumeCargaPagaLocal = comb.cargapagavol ?? 0,
                    PesoCargaPagaLocal = comb.cargapaga,
                    VolumeCargaGratisLocal = comb.cargagratisvol ?? 0,
                    PesoCargaGratisLocal = comb.cargagratis
                });
            }

            // Rows are sorted by the leg where the destination is reached, then by combined
            // sequence. A transit-only row sorts by the sequence of the earlier-leg record it
            // borrows.
            return retorno.OrderBy(M => M.Ordem).ThenBy(M => M.SeqCombinada).ToList();
        }

        /// <summary>
        /// As etapas e trânsitos de SelectEtapasCombinadasTran, com os passageiros de cada etapa e de
        /// cada trânsito por seção (setor A, B, ...).
        /// </summary>
        public MovimentoTransitoSetoresDsDTO SelectEtapasCombinadasSetores(Int32 seqVooDia, Int32 seqTrecho)
        {
            // Builds on SelectEtapasCombinadasTran, which in turn runs SelectEtapasCombinadas and
            // all of its queries again.
            MovimentoTransitoDsDTO etapas = SelectEtapasCombinadasTran(seqVooDia, seqTrecho);
            MovimentoTransitoSetoresDsDTO retorno = new MovimentoTransitoSetoresDsDTO();

            // ImportRow copies each row's values and row state into the tables of the new DataSet.
            // The source DataSet is used only for reading after this point.
            foreach (DataRow row in etapas.dtEtapasCombinadas.Rows)
                retorno.dtEtapasCombinadas.ImportRow(row);
            foreach (DataRow row in etapas.dtEtapasCombinadasTran.Rows)
                retorno.dtEtapasCombinadasTran.ImportRow(row);

            // Loads sections for every leg up to this one, because transit sections belong to the
            // records of earlier legs.
            List<sig_diariotrechocombsecao> secoes = (from DTCS in dcObvarix.sig_diariotrechocombsecaos
                                                      where DTCS.seqvoodia == seqVooDia && DTCS.seqtrecho <= seqTrecho
                                                      select DTCS).ToList();
            // Loads records up to this leg because a transit-only row carries an earlier leg's
            // keys, and its destination must still be looked up.
            List<sig_diariotrechocomb> combinadas = dcObvarix.sig_diariotrechocombs.Where(DTC => DTC.seqvoodia == seqVooDia && DTC.seqtrecho <= seqTrecho).ToList();
            List<sig_diariotrechocomb> aBordo = SelectCombinadasABordo(seqVooDia, seqTrecho);

            foreach (MovimentoTransitoDsDTO.dtEtapasCombinadasRow etapa in etapas.dtEtapasCombinadas)
            {
                // Single throws unless exactly one record matches the row's leg and combined
                // sequence. The destination found here chooses which transit sections are added
                // below.
                decimal seqAeropDest = combinadas.Single(DTC => DTC.seqtrecho == etapa.SeqTrecho && DTC.seqcombinada == etapa.SeqCombinada).seqaeropdest;
                // Linha só de trânsito (chaves de um trecho anterior): sem seções locais.
                List<sig_diariotrechocombsecao> secoesLocal = secoes.Where(S => S.seqtrecho == seqTrecho && S.seqtrecho == etapa.SeqTrecho && S.seqcombinada == etapa.SeqCombinada).ToList();
                // Seções das combinadas de trechos anteriores ainda a bordo com o mesmo destino (trânsito).
                List<sig_diariotrechocombsecao> secoesTransito = secoes.Where(S =>
                    aBordo.Any(DTC => DTC.seqtrecho == S.seqtrecho && DTC.seqcombinada == S.seqcombinada && DTC.seqaeropdest == seqAeropDest)).ToList();

                // Produces one output row per section number found in either local or transit
                // data, in ascending order. A section that appears only in transit gets zero local
                // totals. An etapa with no sections at all gets no section rows.
                foreach (decimal secao in secoesLocal.Concat(secoesTransito).Select(S => S.secao).Distinct().OrderBy(S => S))
                {
                    var local = secoesLocal.Where(S => S.secao == secao).ToList();
                    var transito = secoesTransito.Where(S => S.secao == secao).ToList();

                    MovimentoTransitoSetoresDsDTO.dtEtapasCombinadasSetoresRow rowSetor = retorno.dtEtapasCombinadasSetores.NewdtEtapasCombinadasSetoresRow();
                    rowSetor.SeqVooDia = etapa.SeqVooDia;
                    rowSetor.SeqTrecho = etapa.SeqTrecho;
                    rowSetor.SeqCombinada = etapa.SeqCombinada;
                    rowSetor.Secao = secao;
                    // Turns the section number into a letter through its character code: 64 + 1
                    // gives 'A' and 64 + 2 gives 'B'.
                    rowSetor.Setor = Convert.ToChar(64 + Convert.ToInt32(secao)).ToString();
                    // Local adults and children include the trc columns, while the tran columns
                    // are reported separately as connection-out. Transit rows, by contrast, fold
                    // all three column groups into one figure.
                    rowSetor.PaxAdtLocal = local.Sum(S => S.paxadt + S.paxadttrc);
                    rowSetor.PaxChdLocal = local.Sum(S => S.paxchd + S.paxchdtrc);
                    rowSetor.PaxInfLocal = local.Sum(S => S.paxinf + S.paxinftrc);
                    rowSetor.PaxDhcLocal = local.Sum(S => S.paxdhc);
                    rowSetor.PaxPadLocal = local.Sum(S => S.paxpad);
                    rowSetor.PaxAdtLocalCnxOut = local.Sum(S => S.paxadttran);
                    rowSetor.PaxChdLocalCnxOut = local.Sum(S => S.paxchdtran);
                    rowSetor.PaxInfLocalCnxOut = local.Sum(S => S.paxinftran);
                    rowSetor.PaxPadLocalCnxOut = local.Sum(S => S.paxpadtran);
                    rowSetor.PaxAdtTran = transito.Sum(S => S.paxadt + S.paxadttrc + S.paxadttran);
                    rowSetor.PaxChdTran = transito.Sum(S => S.paxchd + S.paxchdtrc + S.paxchdtran);
                    rowSetor.PaxInfTran = transito.Sum(S => S.paxinf + S.paxinftrc + S.paxinftran);
                    rowSetor.PaxDhcTran = transito.Sum(S => S.paxdhc);
                    rowSetor.PaxPadTran = transito.Sum(S => S.paxpad + S.paxpadtran);
                    retorno.dtEtapasCombinadasSetores.AdddtEtapasCombinadasSetoresRow(rowSetor);
                }

                // Runs one query per etapa. Requiring both leg equalities means a transit-only
                // row, whose keys point to an earlier leg, gets no transfer sections.
                foreach (var dtctSecao in dcObvarix.sig_diariotrechocombtransecaos
                                                    .Where(DTCTS => DTCTS.seqvoodia == etapa.SeqVooDia &&
                                                                    DTCTS.seqtrecho == seqTrecho &&
                                                                    DTCTS.seqtrecho == etapa.SeqTrecho &&
                                                                    DTCTS.seqcombinada == etapa.SeqCombinada)
                                                    .OrderBy(DTCTS => DTCTS.secao).ToList())
                {
                    MovimentoTransitoSetoresDsDTO.dtEtapasCombinadasTranSetoresRow rowTranSetor = retorno.dtEtapasCombinadasTranSetores.NewdtEtapasCombinadasTranSetoresRow();
                    rowTranSetor.SeqVooDia = dtctSecao.seqvoodia;
                    rowTranSetor.SeqTrecho = dtctSecao.seqtrecho;
                    rowTranSetor.SeqCombinada = dtctSecao.seqcombinada;
                    rowTranSetor.SeqAeropDest = dtctSecao.seqaeropdest;
                    rowTranSetor.NumeroVoo = dtctSecao.nrvoo;
                    rowTranSetor.Secao = dtctSecao.secao;
                    // Uses the same letter mapping as the combined section rows, so transfer
                    // section 1 is also 'A'.
                    rowTranSetor.Setor = Convert.ToChar(64 + Convert.ToInt32(dtctSecao.secao)).ToString();
                    rowTranSetor.PaxAdt = dtctSecao.paxadt;
                    rowTranSetor.PaxChd = dtctSecao.paxchd;
                    rowTranSetor.PaxInf = dtctSecao.paxinf;
                    rowTranSetor.PaxPad = dtctSecao.paxpad;
                    retorno.dtEtapasCombinadasTranSetores.AdddtEtapasCombinadasTranSetoresRow(rowTranSetor);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Copies SelectEtapasCombinadas' DTOs field by field into typed rows, and appends each
        /// row's transfer records to the transfer table. Row order follows the DTO list, sorted by
        /// Ordem and combined sequence.
        /// </summary>
        public MovimentoTransitoDsDTO SelectEtapasCombinadasTran(Int32 seqVooDia, Int32 seqTrecho)
        {
            List<MovimentoTransitoDTO> listaEtapas = SelectEtapasCombinadas(seqVooDia, seqTrecho);

            MovimentoTransitoDsDTO retorno = new MovimentoTransitoDsDTO();

            foreach (var mvtDTO in listaEtapas)
            {
                // The new row is not part of the table until AdddtEtapasCombinadasRow below is
                // called.
                MovimentoTransitoDsDTO.dtEtapasCombinadasRow dtRow = retorno.dtEtapasCombinadas.NewdtEtapasCombinadasRow();

                dtRow.SeqVooDia                 = mvtDTO.SeqVooDia;
                dtRow.SeqTrecho                 = mvtDTO.SeqTrecho; 
                dtRow.SeqCombinada              = mvtDTO.SeqCombinada;
                dtRow.Destino                   = mvtDTO.Destino;
                dtRow.Ordem                     = mvtDTO.Ordem;
                dtRow.PaxAdtTran                = mvtDTO.PaxAdtTran;
                dtRow.PaxChdTran                = mvtDTO.PaxChdTran;
                dtRow.PaxInfTran                = mvtDTO.PaxInfTran;
                dtRow.PaxDhcTran                = mvtDTO.PaxDhcTran;
                dtRow.PaxPadTran                = mvtDTO.PaxPadTran;
                dtRow.PaxCsTran                 = mvtDTO.PaxCsTran;
                dtRow.VolumeBagagemTran         = mvtDTO.VolumeBagagemTran;
                dtRow.PesoBagagemTran           = mvtDTO.PesoBagagemTran;
                dtRow.VolumeCargaPagaTran       = mvtDTO.VolumeCargaPagaTran;
                dtRow.PesoCargaPagaTran         = mvtDTO.PesoCargaPagaTran;
                dtRow.VolumeCargaGratisTran     = mvtDTO.VolumeCargaGratisTran;
                dtRow.PesoCargaGratisTran       = mvtDTO.PesoCargaGratisTran;
                dtRow.PaxAdtLocal               = mvtDTO.PaxAdtLocal;
                dtRow.PaxChdLocal               = mvtDTO.PaxChdLocal;
                dtRow.PaxInfLocal               = mvtDTO.PaxInfLocal;
                dtRow.PaxDhcLocal               = mvtDTO.PaxDhcLocal;
                dtRow.PaxPadLocal               = mvtDTO.PaxPadLocal;
                dtRow.PaxCsLocal                = mvtDTO.PaxCsLocal;
                dtRow.VolumeBagagemLocal        = mvtDTO.VolumeBagagemLocal;
                dtRow.PesoBagagemLocal          = mvtDTO.PesoBagagemLocal;
                dtRow.VolumeCargaPagaLocal      = mvtDTO.VolumeCargaPagaLocal;
                dtRow.PesoCargaPagaLocal        = mvtDTO.PesoCargaPagaLocal;
                dtRow.VolumeCargaGratisLocal    = mvtDTO.VolumeCargaGratisLocal;
                dtRow.PesoCargaGratisLocal      = mvtDTO.PesoCargaGratisLocal;

                retorno.dtEtapasCombinadas.AdddtEtapasCombinadasRow(dtRow);

                // Runs one query per combined leg, matching transfers on flight day, leg and
                // combined sequence. A transit-only row (keys of an earlier leg) gets none.
                foreach (var dtctTran in dcObvarix.sig_diariotrechocombtrans
                                                    .Where(DTCT => 
                                                                   DTCT.seqvoodia     == mvtDTO.SeqVooDia   &&
                                                                   DTCT.seqtrecho     == seqTrecho          &&
                                                                   DTCT.seqtrecho     == mvtDTO.SeqTrecho   &&
                                                                   DTCT.seqcombinada  == mvtDTO.SeqCombinada).ToList())
                {
                    MovimentoTransitoDsDTO.dtEtapasCombinadasTranRow dtTranRow = retorno.dtEtapasCombinadasTran.NewdtEtapasCombinadasTranRow();

                    dtTranRow.SeqVooDia                 = dtctTran.seqvoodia;
                    dtTranRow.SeqTrecho                 = dtctTran.seqtrecho;
                    dtTranRow.SeqCombinada              = dtctTran.seqcombinada;
                    dtTranRow.SeqAeropDest              = dtctTran.seqaeropdest;
                    // Reads the transfer's destination airport code through its association, which
                    // depends on the shared context still being open.
                    dtTranRow.CodIataAeropDest          = dtctTran.sig_aeroportoDestino.codiata;
                    dtTranRow.NumeroVoo                 = dtctTran.nrvoo;
                    // Adults are again economy minus children, and missing children and infants
                    // count as zero. Example: economy 7 with no children recorded gives 7 adults
                    // and 0 children.
                    dtTranRow.PaxAdt                    = dtctTran.paxeconomica - (dtctTran.paxchd ?? 0);
                    dtTranRow.PaxChd                    = dtctTran.paxchd ?? 0;
                    dtTranRow.PaxInf                    = dtctTran.paxinf ?? 0;
                    dtTranRow.PaxPad                    = dtctTran.paxgratis;
                    // A missing baggage or cargo volume adds zero, while the weight columns are
                    // added as they are.
                    dtTranRow.VolumeBagagem             = (dtctTran.baglivrevol ?? 0) + (dtctTran.bagexcessovol ?? 0);
                    dtTranRow.PesoBagagem               = dtctTran.baglivre + dtctTran.bagexcesso;
                    dtTranRow.VolumeCargaPaga           = dtctTran.cargapagavol  ?? 0;
                    dtTranRow.PesoCargaPaga             = dtctTran.cargapaga;
                    dtTranRow.VolumeCargaGratis         = dtctTran.cargagratisvol ?? 0;
                    dtTranRow.PesoCargaGratis           = dtctTran.cargagratis;

                    retorno.dtEtapasCombinadasTran.AdddtEtapasCombinadasTranRow(dtTranRow);
                }   
            }
            
            return retorno;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the shared context, so the instance must not be used for further queries
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}

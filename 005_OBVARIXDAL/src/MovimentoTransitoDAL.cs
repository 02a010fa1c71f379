using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using OBVARIX.Messages;
using System.Data.Linq.SqlClient;
using System.Data;
using OBVARIX.Common;

namespace OBVARIX.DAL
{
    public partial class MovimentoTransitoDAL : IDisposable
    {
        /// <summary>
        /// One data context serves every call on this instance and is released only by Dispose.
        /// </summary>
        OBVARIXDataContext dcObvarix;

        public MovimentoTransitoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public Int32 SelectQtdSecaoPax(Int32 seqVooDia, Int32 seqTrecho)
        {
            // Single throws when no leg or more than one leg matches the flight-day and leg pair,
            // so callers must pass an existing leg.
            decimal? qtdSec = dcObvarix.sig_diariotrechos.Where(DT=> DT.seqvoodia == seqVooDia &&
                                                                DT.seqtrecho == seqTrecho)
                                                    .Select(DT => DT.sig_aeronave.qtdsecaopax).Single();

            // A missing, zero or negative section count falls back to 1, so callers always get at
            // least one cabin section.
            if (qtdSec == null || qtdSec <= 0)
                return 1;
            else
                return Convert.ToInt32(qtdSec);
        }

        /// <summary>
        /// Builds one combined-leg row per entry of SelectEtapasCombinadas, in its order, each
        /// followed by its transfer rows. An empty list gives an empty dataset.
        /// </summary>
        public MovimentoTransitoDsDTO SelectEtapasCombinadasTran(Int32 seqVooDia, Int32 seqTrecho)
        {
            List<MovimentoTransitoDTO> listaEtapas = SelectEtapasCombinadas(seqVooDia, seqTrecho);

            MovimentoTransitoDsDTO retorno = new MovimentoTransitoDsDTO();

            foreach (var mvtDTO in listaEtapas)
            {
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
                // combined sequence.
                foreach (var dtctTran in dcObvarix.sig_diariotrechocombtrans
                                                    .Where(DTCT => 
                                                                   DTCT.seqvoodia     == mvtDTO.SeqVooDia   &&
                                                                   DTCT.seqtrecho     == mvtDTO.SeqTrecho   &&
                                                                   DTCT.seqcombinada  == mvtDTO.SeqCombinada).ToList())
                {
                    MovimentoTransitoDsDTO.dtEtapasCombinadasTranRow dtTranRow = retorno.dtEtapasCombinadasTran.NewdtEtapasCombinadasTranRow();

                    dtTranRow.SeqVooDia                 = dtctTran.seqvoodia;
                    dtTranRow.SeqTrecho                 = dtctTran.seqtrecho;
                    dtTranRow.SeqCombinada              = dtctTran.seqcombinada;
                    dtTranRow.SeqAeropDest              = dtctTran.seqaeropdest;
                    dtTranRow.CodIataAeropDest          = dtctTran.sig_aeroportoDestino.codiata;
                    dtTranRow.NumeroVoo                 = dtctTran.nrvoo;
                    // Adults are the economy count minus children, with a missing child count
                    // taken as zero: 10 economy and 3 children give 7 adults. Infants are not
                    // subtracted.
                    dtTranRow.PaxAdt                    = dtctTran.paxeconomica - (dtctTran.paxchd ?? 0);
                    dtTranRow.PaxChd                    = dtctTran.paxchd ?? 0;
                    dtTranRow.PaxInf                    = dtctTran.paxinf ?? 0;
                    dtTranRow.PaxPad                    = dtctTran.paxgratis;
                    // Missing free or excess baggage volumes count as zero, so one known part
                    // still gives a total.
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

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}

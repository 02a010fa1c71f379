using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class ImportarDadosVooBL : IDisposable
    {
        private AeroportoDAL objAeroportoDAL;
        private DiarioVooDAL objDiarioVooDAL;
        private DiarioTrechoDAL objDiarioTrechoDAL;
        private DiarioTrechoCombDAL objDiarioTrechoCombDAL;
        private DiarioTrechoCombSecaoDAL objDiarioTrechoCombSecaoDAL;
        private ImportarDadosVooDAL objImportarDadosVooDAL;

        public ImportarDadosVooBL()
        {
            objAeroportoDAL = new AeroportoDAL();
            objDiarioVooDAL = new DiarioVooDAL();
            objDiarioTrechoDAL = new DiarioTrechoDAL();
            objDiarioTrechoCombDAL = new DiarioTrechoCombDAL();
            objDiarioTrechoCombSecaoDAL = new DiarioTrechoCombSecaoDAL();
            objImportarDadosVooDAL = new ImportarDadosVooDAL();
        }

        /// <summary>
        /// Método para importar os dados do Voo
        /// </summary>
        public void ImportarDadosVoo(ImportarDadosVooProcessadosDsDTO dsDadosVooProc)
        {
            objImportarDadosVooDAL.ImportarDadosVoo(dsDadosVooProc);
        }

        /// <summary>
        /// Método para selecionar Aeroporto
        /// </summary>
        /// <param name="seqAeroporto"></param>
        /// <returns></returns>
        public sig_aeroporto SelectAeroporto(int seqAeroporto)
        {
            return objAeroportoDAL.SelectAeroporto(seqAeroporto);
        }

        /// <summary>
        /// Método para selecionar Voo do tripulante
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <returns></returns>
        public sig_diariovoo SelectDiarioVoo(int seqVooDia)
        {
            return objDiarioVooDAL.SelectDiarioVoo(seqVooDia);
        }

        /// <summary>
        /// Método que recupera os dados do voo para exibição no cabeçalho da tela
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public ImportarDadosVooDTO SelectDadosVoo(int seqVooDia, int seqTrecho)
        {
            // If no leg matches, diarioTrecho is null and the next line throws
            // NullReferenceException.
            sig_diariotrecho diarioTrecho = objDiarioTrechoDAL.SelectDiarioTrecho(seqVooDia, seqTrecho);
            ImportarDadosVooDTO dadosVoo = new ImportarDadosVooDTO();

            dadosVoo.SeqVooDia = diarioTrecho.seqvoodia;
            dadosVoo.SeqTrecho = diarioTrecho.seqtrecho;
            // Date and flight number come from the parent flight-day record, not from the leg.
            dadosVoo.DataOperacao = diarioTrecho.sig_diariovoo.dtoper;
            dadosVoo.NumeroVoo = diarioTrecho.sig_diariovoo.nrvoo;
            // Only the origin airport name is copied; the destination is shown by IATA code alone.
            dadosVoo.NomeAeroportoOrigem = diarioTrecho.sig_aeroportoOrigem.nomeaeroporto;
            dadosVoo.CodIataAeroportoOrigem = diarioTrecho.sig_aeroportoOrigem.codiata;
            dadosVoo.CodIataAeroportoDestino = diarioTrecho.sig_aeroportoDestino.codiata;

            return dadosVoo;
        }

        /// <summary>
        /// Método que retorna a lista de aeroportos de destino das etapas de um trecho combinado.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public string[] SelectAeropDestCombinadas(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoCombDAL.SelectAeropDestCombinadas(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que retorna o aeroporto de destino da etapa.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <param name="seqCombinada"></param>
        /// <returns></returns>
        public string SelectAeropDestComb(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return objDiarioTrechoCombDAL.SelectAeropDestComb(seqVooDia, seqTrecho, seqCombinada);
        }

        /// <summary>
        /// Método que recupera uma lista de trechos combinados de um trecho do voo
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public List<sig_diariotrechocomb> SelectCombinadas(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoCombDAL.SelectCombinadas(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que recupera a lista de seções de combinadas de um trecho do voo.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public List<sig_diariotrechocombsecao> SelectCombinadasSecao(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoCombSecaoDAL.SelectCombinadasSecao(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que recupera a sequencia do aeroporto atraves momente da ferramenta de
        /// rotação pelo código iata.
        /// </summary>
        /// <param name="codIata"></param>
        /// <returns></returns>
        public decimal? SelectSeqAerop(string codIata)
        {
            return objAeroportoDAL.SelectSeqAerop(codIata);
        }

        /// <summary>
        /// Método para recuperar a sequencia da trechocombinada do voo do tripulante.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <param name="codIataAeropDest"></param>
        /// <returns></returns>
        public Decimal? SelectSeqCombinada(int seqVooDia, int seqTrecho, string codIataAeropDest)
        {
            return objDiarioTrechoCombDAL.SelectSeqCombinada(seqVooDia, seqTrecho, codIataAeropDest);
        }

        /// <summary>
        /// Método para recuperar a sequencia da trechocombinada de cnx de saída do voo do tripulante.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <param name="dataOperacao"></param>
        /// <param name="nroVooCnxOut"></param>
        /// <returns></returns>
        public Decimal? SelectSeqCombinadaCnxOut(int seqVooDia, int seqTrecho, DateTime dataOperacao, Decimal nroVooCnxOut)
        {
            return objDiarioTrechoCombDAL.SelectSeqCombinadaCnxOut(seqVooDia, seqTrecho, dataOperacao, nroVooCnxOut);
        }
        /// <summary>
        /// Dispose Classes
        /// </summary>
        public void Dispose()
        {
            objAeroportoDAL.Dispose();
            objDiarioVooDAL.Dispose();
            objDiarioTrechoDAL.Dispose();
            objDiarioTrechoCombDAL.Dispose();
            objDiarioTrechoCombSecaoDAL.Dispose();
            objImportarDadosVooDAL.Dispose();
        }
    }
}

using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Classe que contém as regras de negócio e operações no banco de dados, relativos a Entrada de Dados Aeroportuários da Decolagem.
    /// </summary>
    public class EntraDadosAeropDecolBL : IDisposable
    {
        AeroportoDAL objAeroportoDAL;
        AeronaveDAL objAeronaveDAL;
        JustificativaInternaDAL objJustificativaInternaDAL;
        DiarioTrechoDAL objDiarioTrechoDAL;
        MensagemDecolagemPousoDAL objMensagemDecolagemPousoDAL;

        public EntraDadosAeropDecolBL()
        {
            objAeroportoDAL = new AeroportoDAL();
            objAeronaveDAL = new AeronaveDAL();
            objJustificativaInternaDAL = new JustificativaInternaDAL();
            objDiarioTrechoDAL = new DiarioTrechoDAL();
            objMensagemDecolagemPousoDAL = new MensagemDecolagemPousoDAL();
        }

        /// <summary>
        /// Método que recupera um aeroporto
        /// </summary>
        /// <param name="seqAeroporto"></param>
        /// <returns></returns>
        public sig_aeroporto SelectAeroporto(int seqAeroporto)
        {
            return objAeroportoDAL.SelectAeroporto(seqAeroporto);
        }

        /// <summary>
        /// Método que recupera a aeronave.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public sig_aeronave SelectAeronave(int seqVooDia, int seqTrecho)
        {
            return objAeronaveDAL.SelectAeronave(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que retorna uma lista de todos os registros da tabela de justificativas internas.
        /// </summary>
        /// <returns></returns>
        public List<JustificativaInternaDTO> SelectJustificativaInterna()
        {
            return objJustificativaInternaDAL.SelectJustificativaInterna();
        }

        /// <summary>
        /// Método que recupera os dados da decolagem de um voo dia e um trecho
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public DecolagemDTO ObterDadosDecolagem(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDAL.ObterDadosDecolagem(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que atualiza os passageiros do diariotrecho
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        public void AtualizarPassageiros(int seqVooDia, int seqTrecho)
        {
            objDiarioTrechoDAL.AtualizarSigDiarioTrecho(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que grava os dados.
        /// </summary>

        public void GravarDadosDecolagem(DecolagemDTO objDecolagemDTO)
        {
            objDiarioTrechoDAL.GravarDadosDecolagem(objDecolagemDTO);
        }

        /// <summary>
        /// Sends the take-off alert e-mail for the leg with the error messages in listaErros.
        /// </summary>
        public void EnviarEmailMensagemDecolagem(List<string> listaErros, int seqVooDia, int seqTrecho)
        {
            objMensagemDecolagemPousoDAL.EnviarEmailMensagemDecolagem(listaErros, seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Dispose Classes
        /// </summary>
        public void Dispose()
        {
            objAeroportoDAL.Dispose();
            objAeronaveDAL.Dispose();
            objJustificativaInternaDAL.Dispose();
            objDiarioTrechoDAL.Dispose();
            objMensagemDecolagemPousoDAL.Dispose();

        }
    }
}

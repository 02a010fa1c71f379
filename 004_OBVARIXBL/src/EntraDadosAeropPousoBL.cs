using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Classe que contém as regras de negócio e operações no banco de dados, relativos a Entrada de Dados Aeroportuários do Pouso.
    /// </summary>
    public class EntraDadosAeropPousoBL : IDisposable
    {
        AeroportoDAL objAeroportoDAL;
        AeronaveDAL objAeronaveDAL;
        JustificativaInternaDAL objJustificativaInternaDAL;
        DiarioTrechoDAL objDiarioTrechoDAL;
        MensagemDecolagemPousoDAL objMensagemDecolagemPousoDAL;

        public EntraDadosAeropPousoBL()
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
        /// Método que recupera os dados do pouso de um voo dia e um trecho
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public PousoDTO ObterDadosPouso(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDAL.ObterDadosPouso(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que grava os dados.
        /// </summary>
        public void GravarDadosPouso(PousoDTO objPousoDTO)
        {
            objDiarioTrechoDAL.GravarDadosPouso(objPousoDTO);
        }

        /// <summary>
        /// Sends the landing alert e-mail for the leg with the error messages in listaErros.
        /// </summary>
        public void EnviarEmailMensagemPouso(List<string> listaErros, int seqVooDia, int seqTrecho)
        {
            objMensagemDecolagemPousoDAL.EnviarEmailMensagemPouso(listaErros, seqVooDia, seqTrecho);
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

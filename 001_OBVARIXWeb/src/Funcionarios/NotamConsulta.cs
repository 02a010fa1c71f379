/*
 * Data shapes for NOTAM calls to the API: a request with a key, crew sequence, NOTAM id and token,
 * a list reply, and one NOTAM with display-ready date and summary text.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Funcionarios
{
    public class NotamDisponibilizacao
    {
        public string Chave { get; set; }
        public int seqtripulante { get; set; }
        public string seqNotam { get; set; }
        public string tokenWeb { get; set; }
    }

    public class NotamRetorno
    {
        public NotamRetorno()
        {
            // Starts the list empty so binding works before any NOTAM is added.
            Notams = new List<NotamDTO>();
        }
        public string ErrTexto { get; set; }

        public string MensagemCliente { get; set; }

        public List<NotamDTO> Notams { get; set; }

        public int QuantidadeArquivosPendentesEnvio { get; set; }
    }

    public class NotamDTO
    {
        public int SeqNotam { get; set; }
        public string CodigoIcao { get; set; }
        public DateTime DataAtualizacao { get; set; }
        public string DataAtualizacaoFormatada
        {
            get { return DataAtualizacao.ToString("dd/MM/yyyy"); }
        }
        public bool Disponivel { get; set; }
        /// <summary>
        /// Always the opposite of Disponivel, for controls that bind to the negative value.
        /// </summary>
        public bool Indisponivel { get { return !Disponivel; } }
        public string Resumo { get; set; }
        public string ResumoFormatado
        {
            get
            {
                // Trims, then cuts at 50 characters: a 60-character summary shows its first 50
                // plus "...", 53 characters in all; a summary of 50 or fewer characters shows
                // whole.
                if (Resumo.Trim().Length <= 50)
                    return Resumo.Trim();
                else
                    return Resumo.Trim().Substring(0, 50) + "...";
            }
        }
    }


}

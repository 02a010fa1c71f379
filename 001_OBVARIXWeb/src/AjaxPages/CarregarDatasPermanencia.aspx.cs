/*
 * Serves an XML answer with the start and end dates that SelectDatasPermanencia finds for an
 * airport, aircraft prefix, flight date and flight number passed in the query string. Page_Init
 * rejects sessions outside domain 1. Page_Load calls RetornarDatasPermanencia, which validates the
 * four inputs into a sig_permanencia and queries only when no errors were found.
 * EscreverXmlResposta then writes the document and ends the response; Page_Load swallows the
 * resulting ThreadAbortException. Any other exception still produces the same XML shape.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Web.AjaxPages
{
    /// <summary>
    /// Carregar Datas Permanência: Retorna as datas de início e fim da permanência.
    /// </summary>

    public class CarregarDatasPermanencia : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        private PermanenciaAeronavesBL objPermanenciaAeronavesBL = new PermanenciaAeronavesBL();

        protected void Page_Init(object sender, EventArgs e)
        {
            // Only domain 1 may use this endpoint; a missing or different session value redirects
            // to the ASP default page and ends the request.
            if (Session["member"] == null || String.IsNullOrEmpty(Session["member"].ToString()) ||
                Session["login"] == null || String.IsNullOrEmpty(Session["login"].ToString()) ||
                Session["dominio"] == null || String.IsNullOrEmpty(Session["dominio"].ToString()) ||
                Session["dominio"].ToString() != "1")
            {
                Response.Redirect("../ASP/Default.asp");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // No-cache makes the browser ask again each time, instead of reusing an earlier XML
            // answer for the same URL.
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

            try
            {
                this.RetornarDatasPermanencia();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Exceção ocorrida com o método Response.End(); para interromper a execução antes da finalização do método.
            }
            catch (Exception ex)
            {
                // A failure from the BL query or elsewhere still answers with the usual document:
                // empty dates, a generic message, and then the exception text.
                string dataInicio = string.Empty;
                string dataFim = string.Empty;

                List<string> erros = new List<string>();
                erros.Add("Não foi possível obter as datas da permanência.");
                erros.Add(ex.Message);

                this.EscreverXmlResposta(
                    dataInicio,
                    dataFim,
                    erros);
            }
        }

        /// <summary>
        /// Retorna as datas de início e fim da permanência.
        /// </summary>
        private void RetornarDatasPermanencia()
        {
            // Filled field by field from the query string; a field that fails validation keeps its
            // default, but the query is then skipped.
            sig_permanencia per = new sig_permanencia();

            string strSeqAeroporto = Request.QueryString["seqAeroporto"];
            string strPrefixoAeronave = Request.QueryString["prefixoAeronave"];
            string strDataVoo = Request.QueryString["dataVoo"];
            string strVoo = Request.QueryString["voo"];

            // Every check appends to this list rather than stopping, so a missing airport together
            // with voo=12a yields two messages in one answer.
            List<string> erros = new List<string>();

            #region [ Validação ]

            #region [ 1. Aeroporto ]

            if (string.IsNullOrEmpty(strSeqAeroporto))
            {
                erros.Add("Selecione um Aeroporto, por favor.");
            }
            else
            {
                decimal seqAeroporto;
                if (decimal.TryParse(strSeqAeroporto, out seqAeroporto))
                {
                    per.seqaeroporto = seqAeroporto;
                }
                else
                {
                    erros.Add("Houve um problema com o campo Aeroporto.");
                }
            }

            #endregion

            #region [ 2. Aeronave ]

            if (string.IsNullOrEmpty(strPrefixoAeronave))
            {
                erros.Add("Selecione uma Aeronave, por favor.");
            }
            else
            {
                per.prefixo = strPrefixoAeronave;
            }

            #endregion

            #region [ 3. Data Voo ]

            if (string.IsNullOrEmpty(strDataVoo))
            {
                erros.Add("Preencha o campo Data do Voo, por favor.");
            }
            else
            {
                DateTime dataVoo;
                // DateTime.TryParse uses the current thread culture, so which day/month strings
                // are accepted depends on the server's culture.
                if (DateTime.TryParse(strDataVoo, out dataVoo))
                {
                    per.dtoper = dataVoo;
                }
                else
                {
                    erros.Add("O campo Data do Voo só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                }
            }

            #endregion

            #region [ 4. Voo ]

            if (string.IsNullOrEmpty(strVoo))
            {
                erros.Add("Preencha o campo Voo, por favor.");
            }
            else
            {
                decimal voo;
                if (decimal.TryParse(strVoo, out voo))
                {
                    per.nrvoo = voo;
                }
                else
                {
                    erros.Add("O campo Voo só pode ser preenchido com números.");
                }
            }

            #endregion

            #endregion

            string dataInicio = string.Empty;
            string dataFim = string.Empty;

            // Executar a pesquisa somente se os dados informados são válidos.

            if (erros.Count == 0)
            {
                sig_permanencia objPermanencia = objPermanenciaAeronavesBL.SelectDatasPermanencia(per);

                // A null result, or both dates at DateTime.MinValue, counts as not found. If only
                // one date is MinValue, that one is sent as an empty string and the other is
                // formatted.
                if (objPermanencia == null || (objPermanencia.dthrinicio == DateTime.MinValue && objPermanencia.dthrfim == DateTime.MinValue))
                {
                    erros.Add("Não foi possível obter as datas da permanência da aeronave a partir dos dados informados.");
                }
                else
                {
                    // A 24-hour format; in a custom format, '/' stands for the current culture's
                    // date separator.
                    dataInicio = (objPermanencia.dthrinicio != DateTime.MinValue ? objPermanencia.dthrinicio.ToString("dd/MM/yyyy HH:mm") : string.Empty);
                    dataFim = (objPermanencia.dthrfim != DateTime.MinValue ? objPermanencia.dthrfim.ToString("dd/MM/yyyy HH:mm") : string.Empty);
                }
            }

            this.EscreverXmlResposta(
                dataInicio,
                dataFim,
                erros);
        }

        /// <summary>
        /// Writes the answer and ends the request. Response.End raises ThreadAbortException, so
        /// code after a call to this method does not run; Page_Load catches that exception.
        /// </summary>
        private void EscreverXmlResposta(string inicio, string fim, List<string> erros)
        {
            StringBuilder strXML = new StringBuilder();

            strXML.Append("<?xml version='1.0' ?>" + Environment.NewLine);
            strXML.Append("<datasPermanencia>" + Environment.NewLine);
            strXML.Append("	<dataInicio>").Append(inicio).Append("</dataInicio>" + Environment.NewLine);
            strXML.Append("	<dataFim>").Append(fim).Append("</dataFim>" + Environment.NewLine);
            strXML.Append("	<erros>" + Environment.NewLine);

            // Each message becomes its own erro element. An empty list still writes an empty erros
            // element, which is what a successful answer looks like.
            foreach (string erro in erros)
            {
                strXML.Append("		<erro>").Append(erro).Append("</erro>" + Environment.NewLine);
            }

            strXML.Append("	</erros>" + Environment.NewLine);
            strXML.Append("</datasPermanencia>" + Environment.NewLine);

            // Clear discards anything the page already buffered, so the body holds only this XML
            // document.
            Response.Clear();
            Response.ContentType = "text/xml";

            Response.Write(strXML.ToString());
            Response.Flush();
            Response.End();
        }
    }
}

/*
 * Serves one flight's departure status as plain semicolon-separated text to a caller who supplies
 * a daily token in the query string. On the first request, Page_Load compares the token with an
 * MD5 hex digest of today's date plus a configured secret. It then checks the flight number, date
 * and three-character origin, and fetches the matching segment through SituacaoVooBL. A bad or
 * missing token transfers to Default.aspx, while any other bad input writes an error line and ends
 * the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OBVARIX.BL;
using OBVARIX.Web.Base;
using OBVARIX.DataLinqLayer;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;

namespace OBVARIX.Web
{
    public partial class SituacaoVoo : BasePage
    {
        private SituacaoVooBL objSituacaoVooBL = new SituacaoVooBL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string senha = Request.QueryString["senha"];
                
                if (string.IsNullOrEmpty(senha))
                {
                    Server.Transfer("Default.aspx");
                    return;
                }

                // The token changes with the server's local calendar day, because the hash input
                // is today's yyyy-MM-dd followed by the SenhaSituacaoVoo setting. Both sides are
                // upper-cased, so a lowercase hex token matches too.
                if (!CalculateMD5Hash(DateTime.Now.ToString("yyyy-MM-dd") + ConfigurationManager.AppSettings["SenhaSituacaoVoo"]).ToUpper().Equals(senha.ToUpper())) 
                {
                    Server.Transfer("Default.aspx");
                    return;
                }

                string numeroVoo = Request.QueryString["numeroVoo"];
                string sDataVoo = Request.QueryString["dataVoo"];
                string origemVoo = Request.QueryString["origemVoo"];

                int numeroVooInformado = 0;
                if(!int.TryParse(numeroVoo, out numeroVooInformado))
                {
                    Response.Write("Erro: número do voo inválido");
                    Response.End();
                    return;
                }

                DateTime dDataVoo;
                if(!DateTime.TryParse(sDataVoo, out dDataVoo))
                {
                    Response.Write("Erro: data do voo inválida");
                    Response.End();
                    return;
                }

                // Only the length is checked, so any three characters reach the lookup unchanged.
                if (string.IsNullOrEmpty(origemVoo) || origemVoo.Length != 3)
                {
                    Response.Write("Erro: origem do voo inválida");
                    Response.End();
                    return;
                }

                sig_diariotrecho trecho = objSituacaoVooBL.SelectSituacaoVoo(numeroVooInformado, dDataVoo, origemVoo);

                if (trecho == null)
                {
                    Response.Write("Erro: dados do voo não encontrados");
                    Response.End();
                    return;
                }

                // Five fields are always written, each followed by ';': planned departure,
                // estimated departure, cancelled flag, internal justification id and remark. A
                // null time leaves its field empty.
                if (trecho.partidaprev != null)
                {
                    Response.Write(((DateTime)trecho.partidaprev).ToString("yyyy-MM-dd HH:mm"));
                }
                Response.Write(";");
                if (trecho.partidaest != null)
                {
                    Response.Write(((DateTime)trecho.partidaest).ToString("yyyy-MM-dd HH:mm"));
                }
                Response.Write(";");
                Response.Write(trecho.flgcancelado.ToString());
                Response.Write(";");
                Response.Write(trecho.idjustifinterna);
                Response.Write(";");
                Response.Write(trecho.observacao);
                Response.Write(";");
                // Ending here stops the page lifecycle, so no page markup follows the text.
                Response.End();
            }
        }

        private string EncodePassword(string originalPassword)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            Byte[] originalBytes = ASCIIEncoding.Default.GetBytes(originalPassword);
            Byte[] encodedBytes = md5.ComputeHash(originalBytes);
            return BitConverter.ToString(encodedBytes).Replace("-", "");
        }

        private string CalculateMD5Hash(string input)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Encoding.ASCII replaces non-ASCII characters with '?', so the caller must hash those
            // same bytes to produce a matching token.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // Sixteen hash bytes give 32 uppercase hex characters once BitConverter's dashes are
            // removed.
            return BitConverter.ToString(hash).Replace("-", "");
        }
    }
}

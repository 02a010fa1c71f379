/*
 * Lists, as plain text in one text box, the maintenance records that a SOAP web-service proxy
 * returns for the aircraft registration given in the prefixo query string. The work happens only
 * on the first GET. A null or empty result shows a not-found message naming the registration, and
 * any exception replaces the text with its message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Tripulantes {
    public partial class DetalhesAeronave : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                try {
                    String prefixo = Request.QueryString["prefixo"];
                    br.com.airframes.raldaria.MeuCTMWSService service = new br.com.airframes.raldaria.MeuCTMWSService();
                    br.com.airframes.raldaria.acrDto[] regs = service.loadACRs(prefixo);
                    if (regs != null && regs.Length > 0) {
                        // c numbers the records from 1 and also marks the first one, so the star
                        // separator and a blank line go only between records. Two records give
                        // "Registro 1" and its fields, then the separator, then "Registro 2".
                        int c = 1;
                        foreach (br.com.airframes.raldaria.acrDto reg in regs) {
                            if (c > 1) {
                                txtResultado.Text += Environment.NewLine;
                                txtResultado.Text += "**********************************************************************************";
                                txtResultado.Text += Environment.NewLine;
                                txtResultado.Text += Environment.NewLine;
                            }
                            txtResultado.Text += "Registro " + c.ToString();
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "-------------------";
                            txtResultado.Text += Environment.NewLine;
                            // Both dates use a fixed day/month/year pattern with 24-hour time.
                            txtResultado.Text += "Data de Lançamento: " + reg.dataLancamento.ToString("dd/MM/yyyy HH:mm:ss");
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Data Limite: " + reg.dataLimite.ToString("dd/MM/yyyy HH:mm:ss");
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Tlb: " + reg.tlb;
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Descrição: " + reg.descricao;
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Ata: " + reg.ata;
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Mel: " + reg.mel;
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Categoria: " + reg.categoria;
                            txtResultado.Text += Environment.NewLine;
                            txtResultado.Text += "Restrições Operacionais: " + reg.restricoesOperacionais;
                            txtResultado.Text += Environment.NewLine;
                            c++;
                        }
                    } else {
                        txtResultado.Text = "Não foram encontrados registros para a aeronave pesquisada [" + prefixo + "].";
                    }
                } catch (Exception ex) {
                    txtResultado.Text = "Erro: " + ex.Message;
                }
            }
        }
    }
}

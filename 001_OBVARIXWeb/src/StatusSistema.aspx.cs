/*
 * Builds a system health report and stores it in Session under fixed keys, with errors wrapped in
 * red font markup. It reads the web DLL's assembly version and the company and database version
 * from the parameter record. It then probes four folders for write permission and calls the Web
 * API version endpoint. Defaults are written first so every key has a value if a later step
 * throws. A SqlException replaces the database status, while any other exception clears it and
 * sets ERRO_GENERICO.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Web.Lib;

namespace OBVARIX.Web
{
    public partial class StatusSistema : System.Web.UI.Page
    {
        #region [ MÉTODOS ]

        /// <summary>
        /// Runs on every request, including postbacks, so the report is rebuilt each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ObterStatus();
        }

        private void ObterStatus()
        {
            try
            {
                // STATUS_BD starts as success and changes only in the catch blocks. VERSAO starts
                // as an error and is replaced only when the DLL is found.
                Session["OBVARIX_EMPRESA"] = "";
                Session["VERSAO_BD"] = "";
                Session["STATUS_BD"] = "Conexão realizada com sucesso.";
                Session["STATUS_DIRETORIOS"] = "";
                Session["VERSAO"] = "<font color='red'>Erro: não foi possível identificar a versão do sistema.</font>";

                //Obtendo a versão do sistema
                if (System.IO.File.Exists(Server.MapPath("Bin/OBVARIX.Web.dll")))
                {
                    // Loads the assembly from the Bin path and keeps only its four-part version,
                    // such as 1.2.3.4.
                    Version versao = Assembly.LoadFrom(Server.MapPath("Bin/OBVARIX.Web.dll")).GetName().Version;
                    Session["VERSAO"] = versao.ToString();
                }

                //Obtendo versão do banco
                ParametroDTO parametro = new AutenticacaoBL().ObterParametro();
                // A SqlException from ObterParametro lands in the SqlException catch below. Other
                // exceptions, such as one from a null result, land in the generic catch.
                Session["OBVARIX_EMPRESA"] = parametro.ObvarixEmpresa;
                Session["VERSAO_BD"] = parametro.VersaoDB;

                // One GUID-based name is reused for all four folder probes in this request, which
                // makes a clash with an existing file unlikely.
                string sNomeArquivoTeste = string.Format("{0}.txt", Guid.NewGuid().ToString());

                //Verificando o diretório images e permissão
                string sDiretorioImages = "Images/";
                string sPastaImage = Server.MapPath(sDiretorioImages);
                if (System.IO.Directory.Exists(sPastaImage) == false)
                {
                    // Session values are concatenated, and each message ends with a br tag so
                    // several folder errors stack in one string.
                    Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: diretório 'Images' inexistente</font><br />");
                }
                else
                {
                    try
                    {
                        // Append mode creates the file if needed, so any failure to create or
                        // write it counts as missing write permission. A failed delete is
                        // swallowed and is not reported.
                        using (StreamWriter outputFile = new StreamWriter(sPastaImage + "\\" + sNomeArquivoTeste, true))
                        {
                            outputFile.WriteLine("Teste em verificacao do sistema");
                        }
                        try
                        {
                            System.IO.File.Delete(sPastaImage + "\\" + sNomeArquivoTeste);
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: Sem permissão de escrita para o diretório 'Images' inexistente</font><br />");
                    }
                }

                //Verificando o diretório ASP/imagens e permissão
                string sDiretorioASP = "ASP/imagens/";
                // Same exists-then-write probe as Images, for ASP/imagens.
                string sPastaASP = Server.MapPath(sDiretorioASP);
                if (System.IO.Directory.Exists(sPastaASP) == false)
                {
                    Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: diretório 'ASP/imagens'</font><br />");
                }
                else
                {
                    try
                    {
                        using (StreamWriter outputFile = new StreamWriter(sPastaASP + "\\" + sNomeArquivoTeste, true))
                        {
                            outputFile.WriteLine("Teste em verificacao do sistema");
                        }
                        try
                        {
                            System.IO.File.Delete(sPastaASP + "\\" + sNomeArquivoTeste);
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: Sem permissão de escrita para o diretório 'ASP/imagens'</font><br />");
                    }
                }

                //Verificando o diretório Log e permissão
                string sDiretorioLog = "log/";
                // Same probe pattern for the log folder.
                string sPastaLog = Server.MapPath(sDiretorioLog);
                if (System.IO.Directory.Exists(sPastaLog) == false)
                {
                    Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: diretório 'log' inexistente</font><br />");
                }
                else
                {
                    try
                    {
                        using (StreamWriter outputFile = new StreamWriter(sPastaLog + "\\" + sNomeArquivoTeste, true))
                        {
                            outputFile.WriteLine("Teste em verificacao do sistema");
                        }
                        try
                        {
                            System.IO.File.Delete(sPastaLog + "\\" + sNomeArquivoTeste);
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: Sem permissão de escrita para o diretório 'log'</font><br />");
                    }
                }

                //Verificando o diretório TempImages e permissão
                string sDiretorioTemp = "TempImages/";
                // Same probe pattern for TempImages.
                string sPastaTemp = Server.MapPath(sDiretorioTemp);
                if (System.IO.Directory.Exists(sPastaTemp) == false)
                {
                    Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: diretório 'TempImages' inexistente</font><br />");
                }
                else
                {
                    try
                    {
                        using (StreamWriter outputFile = new StreamWriter(sPastaTemp + "\\" + sNomeArquivoTeste, true))
                        {
                            outputFile.WriteLine("Teste em verificacao do sistema");
                        }
                        try
                        {
                            System.IO.File.Delete(sPastaTemp + "\\" + sNomeArquivoTeste);
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        Session["STATUS_DIRETORIOS"] += string.Format("<font color='red'>Erro: Sem permissão de escrita para o diretório 'TempImages'</font><br />");
                    }
                }

                //Verificando a estrutura de diretório e permissão de escrita
                if (string.IsNullOrEmpty(Session["STATUS_DIRETORIOS"].ToString()))
                {
                    // STATUS_DIRETORIOS was reset to an empty string at the start, so it is still
                    // empty only when none of the four probes appended an error.
                    Session["STATUS_DIRETORIOS"] = "Estrutura e permissão ok";
                }

                //Verificando se o Web API está acessível
                try
                {
                    // The base address comes from the ServidorObvarixApi app setting. Any failure
                    // from here on is caught below and reported as an API access error.
                    var cliente = new RestSharp.RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
                    var request = new RestSharp.RestRequest("api/versao", RestSharp.Method.GET);
                    
                    // Execute deserializes the body into RetornoVersaoApi, and Data is null when
                    // the call or the deserialization fails.
                    var resposta = cliente.Execute<RetornoVersaoApi>(request).Data;

                    // A missing response and an empty version number are both treated as an
                    // unreachable API, and the configured address is quoted in the message.
                    if (resposta == null || string.IsNullOrEmpty(resposta.NumeroVersao))
                    {
                        Session["STATUS_ACESSOWEBAPI"] = string.Format("Erro ao acessar o OBVARIX API. Por favor verifique o serviço para o endereço informado no arquivo de configuração: {0}.", ConfigurationManager.AppSettings["ServidorObvarixApi"]);
                        Session["VERSAO_WEBAPI"] = "";
                    }
                    else
                    {
                        Session["STATUS_ACESSOWEBAPI"] = "WEB API corretamente configurado.";
                        Session["VERSAO_WEBAPI"] = resposta.NumeroVersao;
                    }
                }
                catch
                {
                    Session["STATUS_ACESSOWEBAPI"] = "Erro ao acessar o OBVARIX API. Por favor verifique o serviço para o endereço informado no arquivo de configuração";
                    Session["VERSAO_WEBAPI"] = "";
                }

                // Reached only if nothing above escaped to the outer catch. The folder and API
                // checks swallow their own errors, so this mostly depends on the parameter lookup.
                UtilWeb.ObterLogo(parametro);
            }
            catch (SqlException ex)
            {
                // The database status now carries the SQL error. Keys set before the exception
                // keep their values.
                Session["STATUS_BD"] = string.Format("<font color='red'>Erro: {0}</font>", ex.Message);
            }
            catch (Exception ex)
            {
                // Clears the optimistic success text so a non-SQL failure does not show the
                // database as connected.
                Session["STATUS_BD"] = "";
                Session["ERRO_GENERICO"] = string.Format("<font color='red'>Ocorreu um erro genérico: {0}</font>", ex.Message);
            }
        }

        /// <summary>
        /// Shape of the api/versao response that RestSharp deserializes.
        /// </summary>
        public class RetornoVersaoApi
        {
            public string NumeroVersao { get; internal set; }
        }
        #endregion
    }
}

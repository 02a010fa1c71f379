using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace OBVARIX.Tests.Site
{
    /// <summary>
    /// Navegador mínimo para o site no ar (tools/start.sh): guarda os cookies (sessão), segue os
    /// redirecionamentos e faz postbacks de WebForms com os campos do formulário da última página
    /// (__VIEWSTATE, __EVENTVALIDATION, caixas de texto, listas...). Os controles são achados pelo
    /// ID (o fim do name), então funciona igual em páginas com ou sem master.
    /// </summary>
    public sealed class SiteClient : IDisposable
    {
        public const string Endereco = "http://127.0.0.1:8080/";

        private readonly HttpClient http;

        public string Html { get; private set; }
        /// <summary>Corpo da última resposta como veio (downloads binários, p.ex. PDF).</summary>
        public byte[] Bytes { get; private set; }
        public Uri Url { get; private set; }
        public HttpStatusCode Status { get; private set; }

        public SiteClient()
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
            {
                BaseAddress = new Uri(Endereco),
                Timeout = TimeSpan.FromMinutes(3)
            };
        }

        public void Dispose() { http.Dispose(); }

        /// <summary>Caminho da página atual, p.ex. "/Funcionarios/Home.aspx".</summary>
        public string Caminho { get { return Url.AbsolutePath; } }

        public string Get(string caminho)
        {
            return Guardar(http.GetAsync(caminho).Result);
        }

        public string Post(string caminho, IEnumerable<KeyValuePair<string, string>> campos)
        {
            // FormUrlEncodedContent do Mono recusa valores longos (um __VIEWSTATE grande): codifica aqui.
            var corpo = string.Join("&", campos.Select(c => WebUtility.UrlEncode(c.Key) + "=" + WebUtility.UrlEncode(c.Value)));
            return Guardar(http.PostAsync(new Uri(Url ?? new Uri(Endereco), caminho),
                new StringContent(corpo, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result);
        }

        /// <summary>Clica num botão (ID) depois de preencher os campos (ID, valor).</summary>
        public string Clicar(string botao, params (string id, string valor)[] campos)
        {
            var form = Campos();
            foreach (var c in campos) form[Nome(c.id)] = c.valor;
            string nome = Nome(botao);
            form[nome] = Atributo(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(nome) + "\"[^>]*>").Value, "value") ?? "";
            return Enviar(form);
        }

        /// <summary>Postback de __doPostBack(alvo, argumento), p.ex. de um LinkButton, GridView ou Menu.</summary>
        public string PostBack(string alvo, string argumento, params (string id, string valor)[] campos)
        {
            var form = Campos();
            foreach (var c in campos) form[Nome(c.id)] = c.valor;
            form["__EVENTTARGET"] = Nome(alvo);
            form["__EVENTARGUMENT"] = argumento ?? "";
            return Enviar(form);
        }

        /// <summary>Entra pelo login (Default.aspx). dominio: "1" funcionários, "2" tripulantes, "3" aeroportos.</summary>
        public string Login(string usuario, string senha, string dominio)
        {
            Get("Default.aspx");
            return Clicar("btnEntrar", ("txtUsuario", usuario), ("txtSenha", senha), ("ddlDominio", dominio));
        }

        /// <summary>Login com um usuário da carga inicial (senha "obvarix"); passa pela troca de
        /// senha com Cancelar e termina na Home do domínio.</summary>
        public string Entrar(string usuario, string dominio)
        {
            Login(usuario, "obvarix", dominio);
            if (Caminho.EndsWith("/AlterarSenha.aspx", StringComparison.OrdinalIgnoreCase))
                Clicar("btnCancelar");
            return Html;
        }

        /// <summary>Name completo (com os prefixos da master) do controle cujo ID é dado.</summary>
        public string Nome(string id)
        {
            if (id.StartsWith("__")) return id;
            // Campos pelo name; controles sem campo (Menu, GridView, LinkButton) pelo alvo de __doPostBack.
            foreach (Match m in Regex.Matches(WebUtility.HtmlDecode(Html ?? ""), "name=\"([^\"]+)\"|__doPostBack\\(\\\\?'([^'\\\\]+)"))
            {
                string n = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                if (n == id || n.EndsWith("$" + id)) return n;
            }
            return id;
        }

        /// <summary>Campos que o navegador enviaria do formulário atual.</summary>
        public Dictionary<string, string> Campos()
        {
            var campos = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string nome = Atributo(m.Value, "name");
                string tipo = (Atributo(m.Value, "type") ?? "text").ToLowerInvariant();
                if (nome == null || tipo == "submit" || tipo == "button" || tipo == "image" || tipo == "file") continue;
                if ((tipo == "checkbox" || tipo == "radio") && !Regex.IsMatch(m.Value, "\\schecked", RegexOptions.IgnoreCase)) continue;
                campos[nome] = Atributo(m.Value, "value") ?? (tipo == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string nome = Atributo(m.Value.Substring(0, m.Value.IndexOf('>') + 1), "name");
                if (nome == null) continue;
                var opcoes = Regex.Matches(m.Groups[1].Value, "<option[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().ToList();
                var escolhida = opcoes.FirstOrDefault(o => Regex.IsMatch(o.Value, "\\sselected", RegexOptions.IgnoreCase)) ?? opcoes.FirstOrDefault();
                if (escolhida != null) campos[nome] = Atributo(escolhida.Value, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string nome = Atributo(m.Value.Substring(0, m.Value.IndexOf('>') + 1), "name");
                if (nome != null) campos[nome] = WebUtility.HtmlDecode(m.Groups[1].Value);
            }
            return campos;
        }

        /// <summary>Texto de um controle renderizado com o ID dado (span, td, div...), sem as marcas.</summary>
        public string Texto(string id)
        {
            Match m = Regex.Match(Html, "<(\\w+)[^>]*\\sid=\"(?:[^\"]*_)?" + Regex.Escape(id) + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", "")).Trim() : null;
        }

        /// <summary>Clica num botão enviando um arquivo no FileUpload (ID) dado, como multipart/form-data.</summary>
        public string ClicarComArquivo(string botao, string arquivo, string nomeArquivo, byte[] conteudo, params (string id, string valor)[] campos)
        {
            var form = Campos();
            foreach (var c in campos) form[Nome(c.id)] = c.valor;
            form[Nome(botao)] = Atributo(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(Nome(botao)) + "\"[^>]*>").Value, "value") ?? "";
            var corpo = new MultipartFormDataContent();
            foreach (var c in form) corpo.Add(new StringContent(c.Value), c.Key);
            corpo.Add(new ByteArrayContent(conteudo), Nome(arquivo), nomeArquivo);
            Match acao = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return Guardar(http.PostAsync(new Uri(Url, acao.Success ? WebUtility.HtmlDecode(acao.Groups[1].Value) : Url.AbsolutePath), corpo).Result);
        }

        private string Enviar(Dictionary<string, string> form)
        {
            Match acao = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            string destino = acao.Success ? WebUtility.HtmlDecode(acao.Groups[1].Value) : Url.AbsolutePath;
            return Post(destino, form);
        }

        private string Guardar(HttpResponseMessage resposta)
        {
            Status = resposta.StatusCode;
            Url = resposta.RequestMessage.RequestUri;
            Bytes = resposta.Content.ReadAsByteArrayAsync().Result;
            Html = resposta.Content.ReadAsStringAsync().Result;
            return Html;
        }

        private static string Atributo(string tag, string nome)
        {
            Match m = Regex.Match(tag, "\\s" + nome + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
            if (!m.Success) return null;
            return WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
        }
    }
}

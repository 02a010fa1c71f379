// Stand-in do AjaxControlToolkit (biblioteca de controles ASP.NET que nenhum registro de pacotes serve).
// Só os cinco tipos que o site usa e só os membros que o código e a marcação usam, escritos a partir deles:
// - TabContainer/TabPanel guardam e desenham de fato as suas abas (cabeçalhos com HeaderText, a aba de
//   ActiveTabIndex aberta, troca de aba por um script simples que guarda o índice num campo oculto lido no
//   postback). O conteúdo de uma aba vai em <ContentTemplate> ou é somado em tempo de execução (Controls.Add).
// - CalendarExtender e MaskedEditExtender, no original, só acrescentam comportamento no navegador: aqui
//   guardam os atributos da marcação e não desenham nada.
// - ToolkitScriptManager é um ScriptManager.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// ScriptManager das páginas que usam o toolkit.
    /// </summary>
    public class ToolkitScriptManager : ScriptManager
    {
    }

    /// <summary>
    /// Tipos de máscara de MaskedEditExtender.MaskType.
    /// </summary>
    public enum MaskedEditType
    {
        None,
        Date,
        Number,
        Time,
        DateTime
    }

    /// <summary>
    /// Máscara de digitação da caixa de texto TargetControlID; não desenha nada.
    /// </summary>
    public class MaskedEditExtender : Control
    {
        public string TargetControlID { get; set; }

        public string Mask { get; set; }

        public MaskedEditType MaskType { get; set; }
    }

    /// <summary>
    /// Calendário da caixa de texto TargetControlID; não desenha nada.
    /// </summary>
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }

        public string Format { get; set; }
    }

    /// <summary>
    /// Conjunto de abas: cada filho TabPanel é uma aba; só a aba ActiveTabIndex fica aberta.
    /// </summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class TabContainer : WebControl, IPostBackDataHandler
    {
        private const string ScriptAbas =
            "function ajaxToolkitMostrarAba(id, indice, total) {\n" +
            "    document.getElementById(id + '_ActiveTabIndex').value = indice;\n" +
            "    for (var i = 0; i < total; i++) {\n" +
            "        var corpo = document.getElementById(id + '_corpo' + i);\n" +
            "        if (corpo == null) continue;\n" +
            "        corpo.style.display = (i == indice) ? 'block' : 'none';\n" +
            "        document.getElementById(id + '_cab' + i).style.fontWeight = (i == indice) ? 'bold' : 'normal';\n" +
            "    }\n" +
            "}\n";

        public TabContainer()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public int ActiveTabIndex
        {
            get
            {
                object valor = ViewState["ActiveTabIndex"];
                return valor == null ? 0 : (int)valor;
            }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        /// <summary>
        /// As abas são os filhos do controle.
        /// </summary>
        public ControlCollection Tabs
        {
            get { return Controls; }
        }

        protected override void AddParsedSubObject(object obj)
        {
            // Da marcação entram só as abas; o texto entre elas é descartado.
            if (obj is TabPanel)
                base.AddParsedSubObject(obj);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptBlock(typeof(TabContainer), "ajaxToolkitMostrarAba", ScriptAbas, true);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int total = Controls.Count;

            // Índice da aba aberta, devolvido no postback.
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_ActiveTabIndex");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, ActiveTabIndex.ToString(CultureInfo.InvariantCulture));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            // Cabeçalhos
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "abas_cabecalho");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < total; i++)
            {
                TabPanel aba = Controls[i] as TabPanel;
                if (aba == null || !aba.Visible)
                    continue;

                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_cab" + i);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "abas_aba");
                writer.AddStyleAttribute("display", "inline-block");
                writer.AddStyleAttribute("padding", "2px 8px");
                writer.AddStyleAttribute("border", "1px solid #999");
                writer.AddStyleAttribute("font-weight", i == ActiveTabIndex ? "bold" : "normal");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick,
                    "ajaxToolkitMostrarAba('" + ClientID + "', " + i + ", " + total + "); return false;");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(aba.HeaderText);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            // Corpos: só o da aba aberta aparece.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "abas_corpo");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < total; i++)
            {
                TabPanel aba = Controls[i] as TabPanel;
                if (aba == null || !aba.Visible)
                    continue;

                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_corpo" + i);
                writer.AddStyleAttribute("display", i == ActiveTabIndex ? "block" : "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                aba.RenderControl(writer);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int indice;
            if (int.TryParse(postCollection[postDataKey], NumberStyles.Integer, CultureInfo.InvariantCulture, out indice))
                ActiveTabIndex = indice;
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    /// <summary>
    /// Uma aba de TabContainer. Contêiner de nomes, para que cada aba possa ter filhos de mesmo ID.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class TabPanel : WebControl, INamingContainer
    {
        private ITemplate contentTemplate;

        public TabPanel()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? string.Empty; }
            set { ViewState["HeaderText"] = value; }
        }

        /// <summary>
        /// Conteúdo da aba na marcação; é criado dentro da aba assim que atribuído.
        /// </summary>
        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(TabPanel))]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate
        {
            get { return contentTemplate; }
            set
            {
                contentTemplate = value;
                if (value != null)
                    value.InstantiateIn(this);
            }
        }
    }
}

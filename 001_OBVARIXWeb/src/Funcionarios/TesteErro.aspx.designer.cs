namespace OBVARIX.Web.Funcionarios {
    
    
    public partial class TesteErro {
        
        /// <summary>
        /// Controle btnGerarErro.
        /// Para modificar, mova a declaração do campo do designer do arquivo para o arquivo código em segundo plano.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnGerarErro;
    }
}

using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Classe que contém as regras de negócio e operações no banco de dados, relativos a Docmumentos.
    /// </summary>
    public class DocumentosBL : IDisposable
    {
        private AuditoriaDocDAL objAuditoriaDocDAL;
        private ArquivoGrupoDAL objArquivoGrupoDAL;
        private ArquivoDAL objArquivoDAL;
        private CargoDAL objCargoDAL;
        private PaisDAL objPaisDAL;
        private CidadeDAL objCidadeDAL;
        private FrotaDAL objFrotaDAL;
        private ConfiguracaoDAL objConfiguracaoDAL;
        private AeroportoDAL objAeroportoDAL;
        private UsuarioAeropDAL objUsuarioAeropDAL;
        private FuncaoTripDAL objFuncaoDAL;
        private TripulanteDAL objTripulanteDAL;

        /// <summary>
        /// Every DAL this class uses is created here, once per instance, and the public methods
        /// only forward to them.
        /// </summary>
        public DocumentosBL()
        {
            objAuditoriaDocDAL = new AuditoriaDocDAL();
            objArquivoGrupoDAL = new ArquivoGrupoDAL();
            objArquivoDAL = new ArquivoDAL();
            objCargoDAL = new CargoDAL();
            objPaisDAL = new PaisDAL();
            objCidadeDAL = new CidadeDAL();
            objFrotaDAL = new FrotaDAL();
            objConfiguracaoDAL = new ConfiguracaoDAL();
            objAeroportoDAL = new AeroportoDAL();
            objUsuarioAeropDAL = new UsuarioAeropDAL();
            objFuncaoDAL = new FuncaoTripDAL();
            objTripulanteDAL = new TripulanteDAL();
        }

        /// <summary>
        /// Método para gravar a auditoria de exclusão, transferência ou visualização de um arquivo
        /// cadastrado.
        /// </summary>
        /// <param name="regAuditoriaDocNovo">Registro de auditoria do arquivo.</param>
        public void GravarDadosAuditoriaDoc(sig_auditoriadoc regAuditoriaDocNovo)
        {
            //Chama o método para gravar o registro de auditoria no banco de dados.
            objAuditoriaDocDAL.Insert(regAuditoriaDocNovo);
        }

        /// <summary>
        /// Método que retorna uma lista de grupos de todos os arquivos.
        /// </summary>
        /// <returns>Retorna uma lista dos registros da tabela (sig_arquivogrupo).</returns>
        public List<sig_arquivogrupo> SelectArquivoGrupoAll()
        {
            return objArquivoGrupoDAL.SelectArquivoGrupoAll();
        }

        /// <summary>
        /// Método que retorna uma lista de todos os registros da tabela de aeroportos
        /// </summary>
        /// <returns>Retorna uma lista de aeroportos</returns>
        public List<sig_aeroporto> SelectAeroportoAll()
        {
            return objAeroportoDAL.SelectAeroportoAll();
        }

        /// <summary>
        /// Método que recupera a lista de todas as funções de tripulantes.
        /// </summary> 
        /// <returns>Retorna uma lista de funções de tripulante(sig_funcaotrip)</returns>
        public List<sig_funcaotrip> SelectFuncaoAll()
        {
            return objFuncaoDAL.SelectAll();
        }

        /// <summary>
        /// Método que retorna uma lista de todos os registros da tabela de cargos.
        /// </summary>
        /// <returns></returns>
        public List<sig_cargo> SelectCargoAll()
        {
            return objCargoDAL.SelectCargoAll();
        }

        /// <summary>
        /// Método que retorna uma lista de todos os países dos aeroportos.
        /// </summary>
        /// <returns>Lista de todos os países dos aeroportos.</returns>
        public List<sig_pais> SelectPaisAll()
        {
            return objPaisDAL.ObterPaises();
        }

        /// <summary>
        /// Método que retorna uma lista de todos os registros da tabela de cidades.
        /// </summary>
        /// <returns></returns>
        public List<sig_cidade> SelectBaseCidadeAll()
        {
            return objCidadeDAL.SelectBaseCidadeAll();
        }

        /// <summary>
        /// Método que retorna uma lista de todos os registros da tabela de usuarios aeroportos.
        /// </summary>
        /// <returns></returns>
        public List<sig_usuarioaerop> SelectUsuarioAeropAll()
        {
            return objUsuarioAeropDAL.SelectUsuarioAeropAll();
        }

        /// <summary>
        /// Método que retorna uma lista de codigos de frota da empresa.
        /// </summary>
        /// <returns></returns>
        public IList<sig_frota> SelectFrotaEmpresaAll()
        {
            return objFrotaDAL.SelectFrotaEmpresaAll();
        }

        /// <summary>
        /// Método que insere um novo arquivo na tabela e / ou lista os arquivos que geram algum tipo de erro.
        /// </summary>
        /// <param name="regArquivo">Recebe um registro de arquivo(sig_arquivo).</param>
        /// <returns>Retorna uma lista de erros caso exista.</returns>
        public List<string> InsertArquivo(sig_arquivo regArquivo)
        {
            return objArquivoDAL.Insert(regArquivo);
        }

        /// <summary>
        /// Método para seleção da lista de arquivos para o módulo do operacional
        /// </summary>
        /// <returns>Retorna a lista de documentos.</returns>
        public List<ArquivoDTO> SelectListaArquivosAll()
        {
            return objArquivoDAL.SelectListaArquivosAll();
        }

        /// <summary>
        /// Método para seleção da lista de arquivos para o módulo do usuário
        /// conforme partição de acesso baseada na base e frota do usuário
        /// </summary>
        /// <returns>Retorna a lista de documentos</returns>
        public List<ArquivoDTO> SelectListaArquivosByUsuario(int seqUsuario, int dominio)
        {
            return objArquivoDAL.SelectListaArquivosByUsuario(seqUsuario, dominio);
        }

        /// <summary>
        /// Método para seleção da lista de arquivos por grupo
        /// </summary>
        /// <returns>Retorna a lista de documentos por grupo</returns>
        public List<ArquivoDTO> SelectListaArquivosByGrupo(int seqArquivoGrupo)
        {
            return objArquivoDAL.SelectListaArquivosByGrupo(seqArquivoGrupo);
        }

        /// <summary>
        /// Método para seleção de arquivo.
        /// </summary>
        /// <returns>Retorna o arquivo.</returns>
        public sig_arquivo SelectArquivo(string nomeArquivo, int seqArquivoGrupo, string codCargo,
            decimal? seqCidade, decimal? seqFrota, decimal? seqAeroporto, decimal? seqUsuarioAerop, string codFuncaoTrip)
        {
            return objArquivoDAL.SelectArquivo(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade,
                seqFrota, seqAeroporto, seqUsuarioAerop, codFuncaoTrip);
        }

        /// <summary>
        /// Método para deletar arquivo.
        /// </summary>
        public void DeleteArquivo(string nomeArquivo, int seqArquivoGrupo, string codCargo, decimal? seqCidade,
            decimal? seqFrota, decimal? seqAeroporto, string codFuncaoTrip, decimal? seqUsuarioAerop)
        {
            objArquivoDAL.DeleteArquivo(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade,
                seqFrota, seqAeroporto, codFuncaoTrip, seqUsuarioAerop);
        }

        /// <summary>
        /// Método para verificar se existe algum documento obrigatório pendente de visualização para este usuário.
        /// </summary>
        /// <returns></returns>
        public bool VerificarDocObrigatorioPendente(int seqUsuario, int dominio)
        {
            return objArquivoDAL.VerificarDocObrigatorioPendente(seqUsuario, dominio);
        }

        /// <summary>
        /// Método que retorna o número de meses para exibição de documentos da frota básica e cidade básica.
        /// </summary>
        /// <returns></returns>
        public decimal ObterNumeroMesesExibicaoBasica()
        {
            // When the configuration has no value, one month is used, so the basic fleet and basic
            // city documents are never shown for zero months.
            decimal numeroMeses = objConfiguracaoDAL.ObterNumeroMesesExibicaoBasica() ?? 1;

            return numeroMeses;
        }

        /// <summary>
        /// DisposeClasses
        /// </summary>
        public void Dispose()
        {
            objAuditoriaDocDAL.Dispose();
            objArquivoGrupoDAL.Dispose();
            objArquivoDAL.Dispose();
            objCargoDAL.Dispose();
            objPaisDAL.Dispose();
            objCidadeDAL.Dispose();
            objFrotaDAL.Dispose();
            objConfiguracaoDAL.Dispose();
            objAeroportoDAL.Dispose();
            objUsuarioAeropDAL.Dispose();
            objFuncaoDAL.Dispose();
            objTripulanteDAL.Dispose();
        }

        /// <summary>
        /// Método que obtém um tripulante.
        /// </summary>
        /// <param name="nomeGuerra"></param>
        /// <returns></returns>
        public sig_tripulante ObterTripulante(string nomeGuerra)
        {
            return objTripulanteDAL.ObterTripulante(nomeGuerra);
        }
    }
}

using System;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Permissões dadas diretamente ao usuário por função (sig_usuariofuncao).
    /// </summary>
    public class UsuarioFuncaoDAL : IDisposable
    {
        OBVARIXDataContext dcObvarix;

        public UsuarioFuncaoDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Retorna o flag de permissão do usuário para a função, ou string vazia quando não há registro.
        /// </summary>
        public string SelectPermissao(decimal seqUsuario, string codFuncao)
        {
            var permissao = (from usuarioFuncao in this.dcObvarix.sig_usuariofuncaos
                             where usuarioFuncao.sequsuario == seqUsuario && usuarioFuncao.codfuncao == codFuncao
                             select (char?)usuarioFuncao.flgpermissao).SingleOrDefault();

            return permissao.HasValue ? permissao.Value.ToString() : string.Empty;
        }

        public void Dispose()
        {
            this.dcObvarix.Dispose();
        }
    }
}

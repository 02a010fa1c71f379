using System;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.BL
{
    /// <summary>
    /// Resolves the access level a user has for one function.
    /// </summary>
    public class PermissaoBL : IDisposable
    {
        private UsuarioFuncaoDAL objUsuarioFuncaoDAL;
        private UsuarioPerfilFuncaoDAL objUsuarioPerfilFuncaoDAL;

        public PermissaoBL()
        {
            objUsuarioFuncaoDAL = new UsuarioFuncaoDAL();
            objUsuarioPerfilFuncaoDAL = new UsuarioPerfilFuncaoDAL();
        }

        /// <summary>
        /// Método para obter a permissão do usuario para a função.
        /// </summary>
        /// <param name="seqUsuario"></param>
        /// <param name="codFuncao"></param>
        /// <returns></returns>
        public string Permissao(decimal seqUsuario, string codFuncao)
        {
            string permissao = string.Empty;

            //Se o usuario for ADMIN concede acesso total 
            if (seqUsuario == 1)
            {
                permissao = "A";
            }
            else
            {
                //Verifica na tabela usuariofuncao
                permissao = objUsuarioFuncaoDAL.SelectPermissao(seqUsuario, codFuncao);

                //Caso não encontre verifica na tabela usuarioperfilfuncao
                if (string.IsNullOrEmpty(permissao))
                {
                    permissao = objUsuarioPerfilFuncaoDAL.SelectPermissao(seqUsuario, codFuncao);
                }
            }

            return permissao;
        }

        /// <summary>
        /// Método que libera de dispose as classes.
        /// </summary>
        public void Dispose()
        {
            objUsuarioFuncaoDAL.Dispose();
            objUsuarioPerfilFuncaoDAL.Dispose();
        }
    }
}

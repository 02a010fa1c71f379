/*
 * Looks up a user's permission flag for one function by joining the user's profiles to
 * profile-function rows, using a data context that each instance creates and that Dispose
 * releases.
 */
using System;
using System.Linq;
using OBVARIX.DataLinqLayer;
namespace OBVARIX.DAL
{
	public class UsuarioPerfilFuncaoDAL : IDisposable
	{
		OBVARIXDataContext dcObvarix;
		public UsuarioPerfilFuncaoDAL()
		{
			this.dcObvarix = new OBVARIXDataContext();
		}
		public string SelectPermissao(decimal seqUsuario, string codFuncao)
		{
			try
			{
				var query = from usuarioPerfil in this.dcObvarix.sig_usuarioperfils
					  join perfilFuncao in this.dcObvarix.sig_perfilfuncaos on usuarioPerfil.seqperfil equals perfilFuncao.seqperfil
					  where usuarioPerfil.sequsuario == seqUsuario && perfilFuncao.codfuncao == codFuncao
					  select perfilFuncao.flgpermissao;
				// Count and First each run the query; with several matching profiles, the first
				// row returned wins (no ordering), and no match yields an empty string.
				if (query.Count() > 0)
					return query.First().ToString();
				else
					return string.Empty;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		public void Dispose()
		{
			this.dcObvarix.Dispose();
		}
	}
}

using System;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Acesso dos três domínios: funcionários (sig_usuario), tripulantes (sig_tripulante) e
    /// usuários de aeroporto (sig_usuarioaerop). As senhas chegam já criptografadas.
    /// </summary>
    public class UsuarioDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public UsuarioDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        #region Login

        /// <summary>
        /// Retorna o funcionário com este usuário e senha, ou null.
        /// </summary>
        public sig_usuario LogarFuncionario(string login, string senha)
        {
            return dcObvarix.sig_usuarios.SingleOrDefault(u => u.usuario == login && u.senha == senha);
        }

        /// <summary>
        /// Retorna o tripulante com este nome de guerra e senha, ou null. Quando encontrado, copia em
        /// cargo e funcaoTrip (se não forem null) o cargo e a função vigentes; sem cargo vigente, codcargo fica "".
        /// </summary>
        public sig_tripulante LogarTripulante(string login, string senha, sig_tripcargo cargo, sig_tripfuncaotrip funcaoTrip)
        {
            sig_tripulante tripulante = dcObvarix.sig_tripulantes.SingleOrDefault(t => t.nomeguerra.ToUpper() == login.ToUpper() && t.senha == senha);

            if (tripulante != null)
            {
                if (cargo != null)
                {
                    sig_tripcargo cargoAtual = dcObvarix.sig_tripcargos.Where(tc => tc.seqtripulante == tripulante.seqtripulante &&
                                                                               tc.dtinicio <= DateTime.Now &&
                                                                               (tc.dtfim == null || tc.dtfim >= DateTime.Now)).FirstOrDefault();
                    if (cargoAtual != null)
                    {
                        cargo.seqtripulante = cargoAtual.seqtripulante;
                        cargo.codcargo = cargoAtual.codcargo;
                        cargo.dtinicio = cargoAtual.dtinicio;
                        cargo.dtfim = cargoAtual.dtfim;
                    }
                    else
                        cargo.codcargo = "";
                }

                if (funcaoTrip != null)
                {
                    sig_tripfuncaotrip funcaoAtual = dcObvarix.sig_tripfuncaotrips.Where(tf => tf.seqtripulante == tripulante.seqtripulante &&
                                                                                         tf.dtinicio <= DateTime.Now &&
                                                                                         (tf.dtfim == null || tf.dtfim >= DateTime.Now)).FirstOrDefault();
                    if (funcaoAtual != null)
                    {
                        funcaoTrip.seqtripulante = funcaoAtual.seqtripulante;
                        funcaoTrip.codfuncaotrip = funcaoAtual.codfuncaotrip;
                        funcaoTrip.dtinicio = funcaoAtual.dtinicio;
                        funcaoTrip.dtfim = funcaoAtual.dtfim;
                    }
                }
            }

            return tripulante;
        }

        /// <summary>
        /// Retorna o usuário de aeroporto com este usuário e senha, ou null.
        /// </summary>
        public sig_usuarioaerop LogarAeroporto(string login, string senha)
        {
            return dcObvarix.sig_usuarioaerops.SingleOrDefault(u => u.usuarioaerop == login && u.senha == senha);
        }

        #endregion

        #region Alteração de senha

        // Gravada a senha nova, o usuário deixa de ser obrigado a alterá-la (flgaltera = 'N').

        public void AlterarSenhaFuncionario(string login, string perfil, string senhaAtual, string senhaNova)
        {
            sig_usuario usuario = LogarFuncionario(login, senhaAtual);
            usuario.senha = senhaNova;
            usuario.flgaltera = 'N';
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, usuario);
            dcObvarix.SubmitChanges();
        }

        public void AlterarSenhaTripulante(string login, string perfil, string senhaAtual, string senhaNova)
        {
            sig_tripulante tripulante = LogarTripulante(login, senhaAtual, null, null);
            tripulante.senha = senhaNova;
            tripulante.flgaltera = 'N';
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, tripulante);
            dcObvarix.SubmitChanges();
        }

        public void AlterarSenhaAeroporto(string login, string perfil, string senhaAtual, string senhaNova)
        {
            sig_usuarioaerop usuario = LogarAeroporto(login, senhaAtual);
            usuario.senha = senhaNova;
            usuario.flgaltera = 'N';
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, usuario);
            dcObvarix.SubmitChanges();
        }

        #endregion

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}

/*
 * Logs in three kinds of account, chosen by the perfil string "1", "2" or "3", against UsuarioDAL
 * and builds an AutenticacaoDTO for the session. It also changes passwords and reads the system
 * parameter row. Every password passes through CriptografaSenha before it reaches the DAL, so
 * lookups compare encoded text, never the raw input. The class owns its UsuarioDAL and releases it
 * in Dispose.
 */
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;

namespace OBVARIX.BL
{
    public class AutenticacaoBL : IDisposable
    {
        private UsuarioDAL objUsuarioDAL = new UsuarioDAL();

        public AutenticacaoBL()
        {
            objUsuarioDAL = new UsuarioDAL();
        }

        public void Dispose()
        {
            objUsuarioDAL.Dispose();
        }

        /// <summary>
        /// Returns null when perfil is not "1", "2" or "3", or when the lookup for that profile
        /// finds no account, so callers must treat null as a failed login.
        /// </summary>
        public AutenticacaoDTO Logar(string login, string senha, string perfil)
        {
            AutenticacaoDTO objAutenticacaoDTO = null;

            if(perfil == "1")
            {
                sig_usuario objAcesso = objUsuarioDAL.LogarFuncionario(login, CriptografaSenha(senha));

                if (objAcesso != null)
                {
                    objAutenticacaoDTO = new AutenticacaoDTO();
                    objAutenticacaoDTO.HoraLogin = DateTime.Now;
                    objAutenticacaoDTO.Member = objAcesso.sequsuario;
                    objAutenticacaoDTO.Login = objAcesso.usuario;
                    objAutenticacaoDTO.Dominio = perfil;
                    objAutenticacaoDTO.CodCargo = "";
                    objAutenticacaoDTO.IsChecadorChr = false;
                    // Alterar is 'S' only when the stored password equals the encoded form of the
                    // fixed literal; otherwise it is 'N'.
                    objAutenticacaoDTO.Alterar = objAcesso.senha == (CriptografaSenha("obvarix")) ? 'S' : 'N';
                }
            }
            else if(perfil == "2")
            {
                sig_tripcargo objCargo = new sig_tripcargo();
                sig_tripfuncaotrip objFuncaoTrip = new sig_tripfuncaotrip();
                // objCargo and objFuncaoTrip are created here and handed to LogarTripulante, and
                // the cargo code and the CHR flag are read from them after the call.
                sig_tripulante objAcesso = objUsuarioDAL.LogarTripulante(login, CriptografaSenha(senha), objCargo, objFuncaoTrip);

                if (objAcesso != null)
                {
                    objAutenticacaoDTO = new AutenticacaoDTO();
                    objAutenticacaoDTO.HoraLogin = DateTime.Now;
                    objAutenticacaoDTO.Member = objAcesso.seqtripulante;
                    objAutenticacaoDTO.Login = objAcesso.nomeguerra;
                    objAutenticacaoDTO.Dominio = perfil;

                    if (objCargo != null)
                        objAutenticacaoDTO.CodCargo = objCargo.codcargo;
                    else
                        objAutenticacaoDTO.CodCargo = "";

                    if (objFuncaoTrip != null)
                        objAutenticacaoDTO.IsChecadorChr = objFuncaoTrip.codfuncaotrip == "CHR";
                    else
                        objAutenticacaoDTO.IsChecadorChr = false;

                    // The conditional operator binds last, so this reads (fixed-literal match ||
                    // flgaltera == 'S') ? 'S' : 'N'; crew accounts can get 'S' either way.
                    objAutenticacaoDTO.Alterar = objAcesso.senha == (CriptografaSenha("obvarix")) || objAcesso.flgaltera == 'S' ? 'S' : 'N';
                }
            }
            else if (perfil == "3")
            {
                var objAcesso = objUsuarioDAL.LogarAeroporto(login, CriptografaSenha(senha));

                if (objAcesso != null)
                {
                    objAutenticacaoDTO = new AutenticacaoDTO();
                    objAutenticacaoDTO.HoraLogin = DateTime.Now;
                    objAutenticacaoDTO.Member = objAcesso.sequsuarioaerop;
                    objAutenticacaoDTO.Login = objAcesso.usuarioaerop;
                    objAutenticacaoDTO.Dominio = perfil;
                    objAutenticacaoDTO.CodCargo = "";
                    objAutenticacaoDTO.IsChecadorChr = false;
                    objAutenticacaoDTO.Alterar = objAcesso.senha == (CriptografaSenha("obvarix")) ? 'S' : 'N';
                    objAutenticacaoDTO.SeqAeroporto = objAcesso.seqaeroporto;
                }
            }

            return objAutenticacaoDTO;
        }

        /// <summary>
        /// Pads the input to 20 characters by appending characters with codes 70, 71, 72 and so on,
        /// then shifts each character's code by the offsets +1, -2, +3, -4, +5, -1, +2, -3, +4, -5,
        /// repeated twice, and upper-cases the result. For example, a 17-character input gets codes
        /// 70, 71 and 72 appended, and its first character moves up one code and its second down
        /// two. Characters past the twentieth are ignored, and a null input throws on Length.
        /// </summary>
        private string CriptografaSenha(string v_senha)
        {
            int cont = 70;
            while (v_senha.Length < 20)
            {
                v_senha = v_senha + Convert.ToChar(cont);
                cont = cont + 1;
            }
            return ("" + (Convert.ToChar(Convert.ToInt32(v_senha[0]) + 1)) + (Convert.ToChar(Convert.ToInt32(v_senha[1]) - 2)) + (Convert.ToChar(Convert.ToInt32(v_senha[2]) + 3)) + (Convert.ToChar(Convert.ToInt32(v_senha[3]) - 4)) + (Convert.ToChar(Convert.ToInt32(v_senha[4]) + 5)) + (Convert.ToChar(Convert.ToInt32(v_senha[5]) - 1)) + (Convert.ToChar(Convert.ToInt32(v_senha[6]) + 2)) + (Convert.ToChar(Convert.ToInt32(v_senha[7]) - 3)) + (Convert.ToChar(Convert.ToInt32(v_senha[8]) + 4)) + (Convert.ToChar(Convert.ToInt32(v_senha[9]) - 5)) + (Convert.ToChar(Convert.ToInt32(v_senha[10]) + 1)) + (Convert.ToChar(Convert.ToInt32(v_senha[11]) - 2)) + (Convert.ToChar(Convert.ToInt32(v_senha[12]) + 3)) + (Convert.ToChar(Convert.ToInt32(v_senha[13]) - 4)) + (Convert.ToChar(Convert.ToInt32(v_senha[14]) + 5)) + (Convert.ToChar(Convert.ToInt32(v_senha[15]) - 1)) + (Convert.ToChar(Convert.ToInt32(v_senha[16]) + 2)) + (Convert.ToChar(Convert.ToInt32(v_senha[17]) - 3)) + (Convert.ToChar(Convert.ToInt32(v_senha[18]) + 4)) + (Convert.ToChar(Convert.ToInt32(v_senha[19]) - 5)))
                .ToUpper();
        }

        /// <summary>
        /// Changes the password only if the current one still passes that profile's login lookup.
        /// If the lookup fails, or perfil is unknown, the method returns without a change or an
        /// error.
        /// </summary>
        public void AlterarSenha(string login, string perfil, string senhaAtual, string senhaNova)
        {
            if (perfil == "1")
            {
                if (objUsuarioDAL.LogarFuncionario(login, CriptografaSenha(senhaAtual)) != null)
                {
                    objUsuarioDAL.AlterarSenhaFuncionario(login, perfil, CriptografaSenha(senhaAtual),
                        CriptografaSenha(senhaNova));
                }
            }
            else if (perfil == "2")
            {
                // Null is passed for the cargo and function holders because only the null check on
                // the result is used here.
                if (objUsuarioDAL.LogarTripulante(login, CriptografaSenha(senhaAtual), null, null) != null)
                {
                    objUsuarioDAL.AlterarSenhaTripulante(login, perfil, CriptografaSenha(senhaAtual),
                        CriptografaSenha(senhaNova));
                }
            }
            else if (perfil == "3")
            {
                if (objUsuarioDAL.LogarAeroporto(login, CriptografaSenha(senhaAtual)) != null)
                {
                    objUsuarioDAL.AlterarSenhaAeroporto(login, perfil, CriptografaSenha(senhaAtual),
                        CriptografaSenha(senhaNova));
                }
            }
        }

        /// <summary>
        /// Reads the parameter row through a ParametroDAL of its own and throws instead of
        /// returning null when no row comes back. UsarRecaptcha is true only when flgrecaptcha is
        /// 'S'.
        /// </summary>
        public ParametroDTO ObterParametro()
        {
            sig_parametro parametro = new ParametroDAL().ObterParametro();

            if (parametro == null)
                throw new Exception("Tabela de parametros de sistema inexistente ou vazia");

            return new ParametroDTO
            {
                ObvarixEmpresa = parametro.siglaempresa,
                UsarRecaptcha = (parametro.flgrecaptcha == 'S' ? true : false),
                VersaoDB = parametro.versaobd
            };
        }
    }
}

using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Classe que representa as credenciais do usuario na sessão / autenticação no sistema.
    /// </summary>
    [Serializable]
    public class AutenticacaoDTO
    {
        /// <summary>
        /// Atribui ou obtem a hora que foi gerado o Login do usuario no Sistema.
        /// </summary>
        public DateTime HoraLogin { get; set; }

        /// <summary>
        /// Atribui ou obtem o matricula do usuario.
        /// </summary>
        public decimal Member { get; set; }

        /// <summary>
        /// Atribui ou obtem o login do usuario.
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Atribui ou obtem a rede de dominio do sistema, que o usuario pertence.
        /// </summary>
        public string Dominio { get; set; }

        /// <summary>
        /// Atribui ou obtem o codigo do cargo do usuario que esta no Sistema.
        /// </summary>
        public string CodCargo { get; set; }

        /// <summary>
        /// Atribui ou obtem o valor que verifica se é checador ou não
        /// </summary>
        public Boolean IsChecadorChr { get; set; }

        /// <summary>
        /// Atribui ou obtem o sequencial de aerporto que é checador
        /// </summary>
        public decimal SeqAeroporto { get; set; }

        /// <summary>
        /// Atribui ou obtem o valor que verifica se é algum parametro precisa de ser alterado
        /// </summary>
        public char Alterar { get; set; }


    }
}

using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Links a crew member to a training class through SeqTurma, which matches TurmaDTO.SeqTurma.
    /// </summary>
    [Serializable]
    public class TurmaPartcipanteDTO
    {
        /// <summary>
        /// Obtem ou define o identificador da turma.
        /// </summary>
        public int SeqTurma { get; set; }

        /// <summary>
        /// Obtem ou define o identificador do participante.
        /// </summary>
        public int SeqTripulante { get; set; }

        /// <summary>
        /// Obtem o nome do participante.
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Obtem ou define o código da função a bordo do participante.
        /// </summary>
        public string CodFuncaoBordo { get; set; }

        /// <summary>
        /// Obtem o nome da função a bordo do participante.
        /// </summary>
        public string Funcao { get; set; }

        /// <summary>
        /// Obtem ou define a observação do participante.
        /// </summary>
        public string Observacao { get; set; }
    }
}

using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Serializable carrier for one training class; date and time are kept as separate DateTime
    /// values.
    /// </summary>
    [Serializable]
    public class TurmaDTO
    {
        /// <summary>
        /// Obtem ou define o identificador da turma.
        /// </summary>
        public int SeqTurma { get; set; }

        /// <summary>
        /// Obtem ou define a data de inicio da turma.
        /// </summary>
        public DateTime InicioData { get; set; }

        /// <summary>
        /// Obtem a data de inicio da turma no formato dd/MM/yyyy. (Somente leitura)
        /// </summary>
        public string InicioDataFormatada { get { return InicioData.ToString("dd/MM/yyyy"); } }

        /// <summary>
        /// Obtem ou define a hora de inicio da turma.
        /// </summary>
        public DateTime InicioHora { get; set; }

        /// <summary>
        /// Obtem a hora de inicio da turma no formato HH:mm. (Somente leitura)
        /// </summary>
        public string InicioHoraFormatada { get { return InicioHora.ToString("HH:mm"); } }

        /// <summary>
        /// Obtem ou define a data de fim da turma.
        /// </summary>
        public DateTime FimData { get; set; }

        /// <summary>
        /// Obtem a data final da turma no formato dd/MM/yyyy. (Somente leitura)
        /// </summary>
        public string FimDataFormatada { get { return FimData.ToString("dd/MM/yyyy"); } }

        /// <summary>
        /// Obtem ou define a hora de fim da turma.
        /// </summary>
        public DateTime FimHora { get; set; }

        /// <summary>
        /// Obtem a hora final da turma no formato HH:mm. (Somente leitura)
        /// </summary>
        public string FimHoraFormatada { get { return FimHora.ToString("HH:mm"); } }

        /// <summary>
        /// Obtem ou define o sequencial do aerporto da turma.
        /// </summary>
        public decimal? SeqAeroporto { get; set; }

        /// <summary>
        /// Obtem ou define o aeroporto da turma.
        /// </summary>
        public string Aeroporto { get; set; }

        /// <summary>
        /// Obtem ou define o código da atividade da turma.
        /// </summary>
        public decimal SeqAtividade { get; set; }

        /// <summary>
        /// Obtem ou define o nome da atividade da turma.
        /// </summary>
        public string Atividade { get; set; }

        /// <summary>
        /// Obtem ou define a observação da turma.
        /// </summary>
        public string Observacao { get; set; }

        /// <summary>
        /// Obtem ou define a quantidade de participantes da turma.
        /// </summary>
        public int QuantidadesParticipantes { get; set; }

        /// <summary>
        /// Only the time part of the hora fields and the date part of the data fields are shown.
        /// </summary>
        public override string ToString()
        {
            // Argument order puts both dates before both times, e.g. "X em Y de 01/03/2024 a
            // 05/03/2024 das 08:00 às 17:00". Null Atividade or Aeroporto prints as empty text.
            return string.Format("{0} em {1} de {2} a {3} das {4} às {5}",
                Atividade,
                Aeroporto,
                InicioDataFormatada,
                FimDataFormatada,
                InicioHoraFormatada,
                FimHoraFormatada
            );
        }
    }
}

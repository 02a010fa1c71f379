using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class PedidoFolgaDTO
    {
        /// <summary>
        /// Atribui ou Obtem o identificador do pedido.
        /// </summary>
        public decimal SeqPedido { get; set; }

        /// <summary>
        /// Atribui ou Obtem a data do pedido de folga.
        /// </summary>
        public DateTime DataPedido { get; set; }

        /// <summary>
        /// Formata e obtem a data do pedido de folga.
        /// </summary>
        public string DataFormatada
        {
            // Read-only, derived from DataPedido on every access; a default DataPedido yields
            // "01/01/0001".
            get
            {
                // Pattern uses current culture for the "/" separator; a culture with another date
                // separator changes the output.
                return DataPedido.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Atribui ou Obtem a observação do pedido de folga.
        /// </summary>
        public string Observacao { get; set; }

    }
}

/*
 * Data shapes that RestSharp fills from the api/PagamentoTripKm response read by PagamentoKm.
 * PagamentoTripKmSaida is the envelope: its ErrTexto decides success, and only then is Resultado
 * read. Resultado holds the leg rows, their totals and two summaries, and every figure is a string
 * that the page stores in session and displays unchanged.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.DTO;

namespace OBVARIX.Web.Tripulantes
{
    //Classes de retorno do método no OBVARIXApi - PagamentoTripKm
    public class PagamentoTripKmSaida
    {
        /// <summary>
        /// Read only after ErrTexto equals "OK", ignoring case.
        /// </summary>
        public PagamentoTripKm Resultado { get; set; }

        public string MensagemCliente { get; set; }

        /// <summary>
        /// "OK" marks success, text containing "[ERR001]" sends the user to the start page, and any
        /// other value causes MensagemCliente to be shown.
        /// </summary>
        public string ErrTexto { get; set; }
    }

    public class PagamentoTripKm
    {
        /// <summary>
        /// A null list makes the page skip all totals and summaries below.
        /// </summary>
        public List<PagamentoTripKmEtapa> Etapas { get; set; }

        public PagamentoTripKmEtapaTotal EtapaTotal { get; set; }
               
        public PagamentoTripKmSumario Sumario { get; set; }
        
        public PagamentoTripKmSumarioAtividade SumarioAtividade { get; set; }       
    }

    public class PagamentoTripKmSumarioAtividade
    { 
           /// <summary>
           /// All values are strings, so formatting and units are whatever the API sends.
           /// </summary>
           public string HrInstrRota { get; set; }
           public string KmInstrRota { get; set; }
           public string HrChequeRota { get; set; }
           public string KmChequeRota { get; set; }
           public string HrInstrCurso { get; set; }
           public string KmInstrCurso { get; set; }
    }

    public class PagamentoTripKmSumario
    { 
           public string KmVooDiurna { get; set; }
           public string KmVooNoturna { get; set; }
           public string KmVooEspDiurna { get; set; }
           public string KmVooEspNoturna { get; set; }
           public string KmVooTotal { get; set; }
           public string KmReservaDiurna { get; set; }
           public string KmReservaNoturna { get; set; }
           public string KmReservaEspDiurna { get; set; }
           public string KmReservaEspNoturna { get; set; }
           public string KmReservaTotal { get; set; }
           public string KmSavDiurna { get; set; }
           public string KmSavNoturna { get; set; }
           public string KmSavEspDiurna { get; set; }
           public string KmSavEspNoturna { get; set; }
           public string KmSavTotal { get; set; }
           public string KmAtivDiurna { get; set; }
           public string KmAtivNoturna { get; set; }
           public string KmAtivEspDiurna { get; set; }
           public string KmAtivEspNoturna { get; set; }
           public string KmAtivTotal { get; set; }
    }

    public class PagamentoTripKmEtapaTotal
    { 
         public string KmDiurna { get; set; }
         public string KmNoturna { get; set; }
         public string KmEspDiurna { get; set; }
         public string KmEspNoturna { get; set; }
         public string KmTotal { get; set; }
         public string HrDiurna { get; set; }
         public string HrNoturna { get; set; }
         public string HrEspDiurna { get; set; }
         public string HrEspNoturna { get; set; }
         public string HrTotal { get; set; }
         public string HrExtra { get; set; }
    }

    public class PagamentoTripKmEtapa
    {
            /// <summary>
            /// One leg per repeater row; the figure columns mirror PagamentoTripKmEtapaTotal, which
            /// holds their totals.
            /// </summary>
            public string Data { get; set; }
            public string Programacao { get; set; }
            public string Funcao { get; set; }
            public string Etapa { get; set; }
            public string Partida { get; set; }
            public string Chegada { get; set; }
            public string DiarioBordo { get; set; }

            public string KmDiurna { get; set; }
            public string KmNoturna { get; set; }
            public string KmEspDiurna { get; set; }
            public string KmEspNoturna { get; set; }
            public string KmTotal { get; set; }
            public string HrDiurna { get; set; }
            public string HrNoturna { get; set; }
            public string HrEspDiurna { get; set; }
            public string HrEspNoturna { get; set; }
            public string HrTotal { get; set; }
            public string HrExtra { get; set; }
    }  
}

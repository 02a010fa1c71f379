/*
 * Handles crew pass requests: lists a crew member's passes for an operation date, lists airports,
 * cancels a pass, and inserts a new pass only after local field checks succeed. Insert reports
 * problems by adding messages to the caller's list rather than throwing. The two DALs are owned by
 * the instance and released in Dispose.
 */
using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.BL
{
    public class SolicitacaoPasseBL : IDisposable
    {
        private TripPasseDAL objTripPasseDAL;
        private AeroportoDAL objAeroportoDAL;

        public SolicitacaoPasseBL()
        {
            objTripPasseDAL = new TripPasseDAL();
            objAeroportoDAL = new AeroportoDAL();
        }

        /// <summary>
        /// Método para selecionar lista de TripPasse.
        /// </summary>
        /// <param name="dtOper"></param>
        /// <param name="seqTripulante"></param>
        /// <returns></returns>
        public List<sig_trippasse> SelectTripPasse(DateTime dtOper, decimal seqTripulante)
        {
            try
            {
                return objTripPasseDAL.SelectTripPasse(dtOper, seqTripulante);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<sig_aeroporto> SelectAeroportoAll()
        {
            try
            {
                return objAeroportoDAL.SelectAeroportoAll();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para Inserir Trippasse
        /// </summary>
        /// <param name="tripPasse"></param>
        public void Insert(ref sig_trippasse tripPasse, ref List<string> erros)
        {
            try
            {
                // Messages are appended to whatever the caller's list already holds, and the count
                // below covers the whole list, so a list that arrives non-empty also blocks the
                // insert.
                erros.AddRange(VerificarTamanhoCampos(tripPasse));

                if (erros.Count == 0)
                {
                    // Messages returned by the DAL insert are appended to the same list.
                    erros.AddRange(objTripPasseDAL.Insert(tripPasse));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para verificar se os campos estão dentro do permitido.
        /// </summary>
        /// <param name="tripPasse"></param>
        /// <returns></returns>
        private List<string> VerificarTamanhoCampos(sig_trippasse tripPasse)
        {
            List<string> erros = new List<string>();

            // Only the upper bound is checked: 9999 passes and 10000 is rejected.
            if (tripPasse.nrvoo > 9999)
            {
                erros.Add("O número do voo não pode ser maior do que 9999.");
            }

            // A null or empty observation skips the length check; 200 characters pass and 201
            // produce an error.
            if (!string.IsNullOrEmpty(tripPasse.observacao))
            {
                if (tripPasse.observacao.Length > 200)
                {
                    erros.Add("O campo observação só pode conter no máximo 200 caracteres.");
                }
            }

            // Both messages are returned when both limits are broken, so the caller sees every
            // problem at once.
            return erros;
        }

        /// <summary>
        /// Cancellation goes straight to the DAL with no checks at this layer.
        /// </summary>
        public void CancelarPasse(int seqPasse)
        {
            objTripPasseDAL.CancelarPasse(seqPasse);
        }

        /// <summary>
        /// Implementação do Dispose
        /// </summary>
        public void Dispose()
        {
            objTripPasseDAL.Dispose();
            objAeroportoDAL.Dispose();
        }

    }
}

/*
 * Exposes transit records of combined flight legs, their sections, the destination and connection
 * airports and the aircraft for a day's flight leg. Each call is forwarded to one of four data
 * objects created in the constructor. GravarTransitoSecoes collects validation messages first and
 * asks the data layer to save only while the shared message list is still empty.
 */
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using System;
using System.Collections.Generic;
using System.Linq;
namespace OBVARIX.BL
{
    /// <summary>
    /// Business wrapper over the transit, airport, aircraft and combined-leg data classes; each instance owns
    /// these data objects and must be disposed to release them.
    /// </summary>
    public class TransitoBL : IDisposable
    {
        TransitoDAL objTransitoDAL;
        AeroportoDAL objAeroportoDAL;
        AeronaveDAL objAeronaveDAL;
        CombinadaDAL objCombinadaDAL;

        public TransitoBL()
        {
            // All four data objects are created eagerly, so a caller that only reads airports
            // still creates every one and must dispose all of them.
            this.objTransitoDAL = new TransitoDAL();
            this.objAeroportoDAL = new AeroportoDAL();
            this.objAeronaveDAL = new AeronaveDAL();
            this.objCombinadaDAL = new CombinadaDAL();
        }

        /// <summary>
        /// Returns a non-generic IQueryable, so callers get no element type from this signature.
        /// </summary>
        public IQueryable SelectTransito(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return objTransitoDAL.SelectTransito(seqVooDia, seqTrecho, seqCombinada);
        }

        /// <summary>
        /// The extra destination airport and flight number narrow the lookup to a single transit
        /// record instead of a query.
        /// </summary>
        public sig_diariotrechocombtran SelectTransito(int seqVooDia, int seqTrecho, int seqCombinada, int seqAeropDest, int numeroVoo)
        {
            return objTransitoDAL.SelectTransito(seqVooDia, seqTrecho, seqCombinada, seqAeropDest, numeroVoo);
        }

        public List<sig_diariotrechocombtransecao> SelectTransitoSecoes(int seqVooDia, int seqTrecho, int seqCombinada, int seqAeropDest, int numeroVoo)
        {
            return objTransitoDAL.SelectTransitoSecoes(seqVooDia, seqTrecho, seqCombinada, seqAeropDest, numeroVoo);
        }

        public sig_aeroporto SelectAeroportoDestino(int seqVooDia, int seqTrecho)
        {
            return objTransitoDAL.SelectAeroportoDestino(seqVooDia, seqTrecho);
        }

        public sig_aeronave SelectAeronave(int seqVooDia, int seqTrecho)
        {
            return objAeronaveDAL.SelectAeronave(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Messages are appended to the caller's list, and the save is skipped whenever that list
        /// is non-empty afterwards, even if the caller passed in a list that already held messages;
        /// messages from the data layer's save go into the same list.
        /// </summary>
        public void GravarTransitoSecoes(List<sig_diariotrechocombtransecao> listaDtctSecao, sig_diariotrechocombtran dtct, ref List<string> erros)
        {
            erros.AddRange(VerificarCampos(listaDtctSecao, dtct));
            if (erros.Count == 0)
            {
                erros.AddRange(objTransitoDAL.GravarTransitoSecoes(listaDtctSecao, dtct));
            }
        }

        private IEnumerable<string> VerificarCampos(List<sig_diariotrechocombtransecao> listaDtctSecao, sig_diariotrechocombtran dtct)
        {
            List<string> retorno = new List<string>();
            return retorno;
        }

        public sig_aeroporto SelectAeroportoConexao(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            // The connection airport is read as the destination of the combined leg, through the
            // combined-leg data object rather than the transit one.
            return objCombinadaDAL.SelectAeroportoDestino(seqVooDia, seqTrecho, seqCombinada);
        }

        public List<sig_aeroporto> SelectAeroportoAll()
        {
            return objAeroportoDAL.SelectAeroportoAll();
        }

        public void Excluir(sig_diariotrechocombtran transito)
        {
            objTransitoDAL.Excluir(transito);
        }

        /// <summary>
        /// Disposes the data objects in order; if one throws, the following ones are not disposed.
        /// </summary>
        public void Dispose()
        {
            this.objTransitoDAL.Dispose();
            this.objAeroportoDAL.Dispose();
            this.objAeronaveDAL.Dispose();
            this.objCombinadaDAL.Dispose();
        }
    }
}

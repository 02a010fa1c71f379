/*
 * Supports the logbook. It lists flights for a date, a base airport and an optional flight number,
 * builds one leg's logbook data together with its crew, and saves an entry using the flight's time
 * zone offset. Four DALs are owned here and disposed together.
 */
using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class DiarioBordoBL : IDisposable
    {
        private DiarioTrechoDAL objDiarioTrechoDAL;
        private DiarioBordoDAL objDiarioBordoDAL;
        private TripulanteDAL objTripulanteDAL;
        private FusoValorDAL objFusoValorDAL;

        public DiarioBordoBL()
        {
            objDiarioTrechoDAL = new DiarioTrechoDAL();
            objDiarioBordoDAL = new DiarioBordoDAL();
            objTripulanteDAL = new TripulanteDAL();
            objFusoValorDAL = new FusoValorDAL();
        }

        public List<VoosDiarioBordoDTO> SelectVoosDiarioBordo(DateTime data, string aeropBase, int? nrVoo)
        {
            return objDiarioTrechoDAL.SelectVoosDiarioBordo(data, aeropBase, nrVoo);
        }

        public DadosDiarioBordoDTO SelectDadosDiarioBordo(int seqVooDia, int seqTrecho)
        {
            // Logbook data and crew come from separate DAL queries on the same keys, and the crew
            // list is attached to the DTO before it is returned.
            var objDiarioBordo = objDiarioBordoDAL.SelectDadosDiarioBordo(seqVooDia, seqTrecho);
            objDiarioBordo.Tripulantes = objTripulanteDAL.SelectTripulantesVooTrecho(seqVooDia, seqTrecho);
            return objDiarioBordo;
        }

        public void Gravar(sig_diariotrechodb diarioBordo)
        {
            sig_fusovalor objFusoValor = objFusoValorDAL.SelectFusoValorBySeqVooDia(Convert.ToInt32(diarioBordo.seqvoodia));
            // A flight with no time zone row is saved with fuso 0; otherwise the stored value is
            // converted to int.
            int fuso = objFusoValor == null ? 0 : Convert.ToInt32(objFusoValor.fuso);
            objDiarioBordoDAL.Gravar(diarioBordo, fuso);
        }

        public void Dispose()
        {
            objDiarioTrechoDAL.Dispose();
            objDiarioBordoDAL.Dispose();
            objTripulanteDAL.Dispose();
            objFusoValorDAL.Dispose();
        }
    }
}

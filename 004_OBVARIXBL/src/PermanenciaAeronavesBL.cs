/*
 * Serves the aircraft-stay screens by handing each call unchanged to one of three data-access
 * objects created in the constructor. Stay lookup, date lookup, duplicate check, save and delete
 * go to the stay DAL, while the airport and aircraft lists come from their own DALs. The instance
 * owns all three DALs and Dispose releases them.
 */
using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class PermanenciaAeronavesBL : IDisposable
    {
        PermanenciaDAL objPermanenciaDAL;
        AeroportoDAL objAeroportoDAL;
        AeronaveDAL objAeronaveDAL;

        /// <summary>
        /// Construtor
        /// </summary>
        public PermanenciaAeronavesBL()
        {
            // All three DALs are built eagerly for every instance, even when a caller uses only
            // one method.
            objPermanenciaDAL = new PermanenciaDAL();
            objAeroportoDAL = new AeroportoDAL();
            objAeronaveDAL = new AeronaveDAL();
        }

        /// <summary>
        /// Period bounds and text filters pass straight through, so any filtering, including how an
        /// empty filter is treated, happens in the DAL.
        /// </summary>
        public List<PermanenciaAeronavesDTO> SelectPermanenciaAeronaves(DateTime periodoDe, DateTime periodoAte, string aeronave, 
            string aeropBase, string tipoPermanencia)
        {
            return objPermanenciaDAL.SelectPermanenciaAeronaves(periodoDe, periodoAte, aeronave, aeropBase, tipoPermanencia);
        }

        /// <summary>
        /// A stay record is located by airport sequence, aircraft prefix and start date together;
        /// Excluir takes the same three-part key.
        /// </summary>
        public sig_permanencia SelectDadosPermanenciaAeronaves(decimal seqAeroporto, string aeronavePrefixo, DateTime dataInicio)
        {
            return objPermanenciaDAL.SelectDadosPermanenciaAeronaves(seqAeroporto, aeronavePrefixo, dataInicio);
        }

        public sig_permanencia SelectDatasPermanencia(sig_permanencia permanencia)
        {
            return objPermanenciaDAL.SelectDatasPermanencia(permanencia);
        }

        /// <summary>
        /// Gravar does not call this check itself, so a caller that must reject duplicates has to
        /// call it before saving.
        /// </summary>
        public bool RegistroDuplicado(sig_permanencia permanencia)
        {
            return objPermanenciaDAL.RegistroDuplicado(permanencia);
        }

        /// <summary>
        /// Método para gravar.
        /// </summary>
        /// <returns></returns>
        public void Gravar(sig_permanencia permanencia)
        {
            objPermanenciaDAL.Gravar(permanencia);
        }

        /// <summary>
        /// Método para excluir.
        /// </summary>
        /// <returns></returns>
        public void Excluir(decimal seqAeroporto, string aeronavePrefixo, DateTime dataInicio)
        {
            objPermanenciaDAL.Excluir(seqAeroporto, aeronavePrefixo, dataInicio);
        }

        /// <summary>
        /// Método que retorna todos os aeroportos ativos
        /// </summary>
        /// <returns></returns>
        public List<sig_aeroporto> SelectAeroportoAll()
        {
            return objAeroportoDAL.SelectAeroportoAll();
        }

        /// <summary>
        /// Método que retorna todas as aeronaves
        /// </summary>
        /// <returns></returns>
        public List<sig_aeronave> SelectAeronaveAll()
        {
            return objAeronaveDAL.SelectAeronaveAll();
        }


        /// <summary>
        /// Método que libera de dispose as classes.
        /// </summary>
        public void Dispose()
        {
            // Disposal runs in construction order; an exception from one DAL skips the ones after
            // it.
            objPermanenciaDAL.Dispose();
            objAeroportoDAL.Dispose();
            objAeronaveDAL.Dispose();
        }
    }
}

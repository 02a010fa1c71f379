/*
 * Looks up airports through a data context that each instance owns. Both list methods skip
 * airports with no IATA code and sort by that code. One returns entities and the other returns
 * flat DTOs. The two single lookups search by sequence number or by IATA code. Dispose releases
 * the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class AeroportoDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public AeroportoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }


        /// <summary>
        /// Metodo que retorna todos aeroportos cadastrados
        /// </summary>
        public List<sig_aeroporto> SelectAeroportoAll() {
            try
            {

                // Airports with a null codiata are left out, so this is not every stored row. The
                // result is ordered alphabetically by IATA code.
                List<sig_aeroporto> lstAeroporto = (from aeroporto in dcObvarix.sig_aeroportos
                                                    where aeroporto.codiata != null
                                                    orderby aeroporto.codiata
                                                    select aeroporto).ToList();

                return lstAeroporto;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<AeroportoDTO> SelectAeroportoDtoAll()
        {
           
            return (from aeroporto in dcObvarix.sig_aeroportos
                    where aeroporto.codiata != null
                    orderby aeroporto.codiata
                    select new AeroportoDTO
                    {
                        SeqAeroporto = aeroporto.seqaeroporto,
                        CodIata = aeroporto.codiata,
                        NomeAeroporto = aeroporto.nomeaeroporto,
                        CodIataNomeAeroporto = aeroporto.codiata + " ("+ aeroporto.nomeaeroporto + ")"
                    }).ToList();


        }

        public sig_aeroporto SelectAeroporto(int seqAeroporto)
        {
            // Single throws when no airport has this sequence number, and also when more than one
            // has it.
            return dcObvarix.sig_aeroportos.Single(r => r.seqaeroporto == seqAeroporto);
        }


        public decimal? SelectSeqAerop(string codIata)
        {
            // SingleOrDefault gives null when no airport has the code, but it still throws if two
            // airports share it.
            var retorno = dcObvarix.sig_aeroportos.SingleOrDefault(r => r.codiata == codIata);
            // A missing airport becomes a null result. Otherwise the airport's sequence number is
            // returned as a nullable decimal.
            return retorno == null ? (decimal?)null : retorno.seqaeroporto;
        }




        public void Dispose()
        {
            this.dcObvarix.Dispose();
        }
    }
}

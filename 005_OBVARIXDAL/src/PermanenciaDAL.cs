/*
 * Reads and maintains aircraft stays at airports (sig_permanencia), keyed by airport, prefixo and
 * start time, through one data context shared by every method. The list query adds its filters
 * step by step and projects the result to DTOs. SelectDatasPermanencia derives a stay's start and
 * end from the aircraft's legs without saving anything. Gravar inserts or updates by the key and
 * Excluir deletes by it; both first look the row up through SelectDadosPermanenciaAeronaves, so
 * the entity they change is tracked by this same context.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Permanências de aeronaves em aeroportos (sig_permanencia), chave: aeroporto, prefixo e início.
    /// </summary>
    public class PermanenciaDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public PermanenciaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Permanências que começam no período; aeronave (prefixo ou prefixo reduzido), base (código
        /// IATA ou ICAO) e tipo filtram só quando preenchidos.
        /// </summary>
        public List<PermanenciaAeronavesDTO> SelectPermanenciaAeronaves(DateTime periodoDe, DateTime periodoAte, string aeronave, string aeropBase, string tipoPermanencia)
        {
            // Unlike the leg reports, the period is compared with full date and time, so a
            // periodoAte at midnight leaves out stays starting later that day.
            var query = from P in dcObvarix.sig_permanencias
                        where P.dthrinicio >= periodoDe && P.dthrinicio <= periodoAte
                        select P;

            if (!string.IsNullOrEmpty(aeronave))
                query = query.Where(P => P.prefixo == aeronave || P.sig_aeronave.prefixored == aeronave);

            if (!string.IsNullOrEmpty(aeropBase))
                query = query.Where(P => P.sig_aeroporto.codiata == aeropBase || P.sig_aeroporto.codicao == aeropBase);

            if (!string.IsNullOrEmpty(tipoPermanencia))
            {
                // Only the first character is used; for example, "AB" filters on 'A'.
                char tipo = tipoPermanencia[0];
                query = query.Where(P => P.tipopermanencia == tipo);
            }

            return (from P in query
                    orderby P.dthrinicio, P.prefixo
                    select new PermanenciaAeronavesDTO
                    {
                        SeqAeroporto = P.seqaeroporto,
                        CodIataAerop = P.sig_aeroporto.codiata,
                        AeronavePrefixo = P.prefixo,
                        AeronavePrefixoRed = P.sig_aeronave.prefixored,
                        DataInicio = P.dthrinicio,
                        DataFim = P.dthrfim,
                        Observacao = P.observacao,
                        TipoPermanencia = P.tipopermanencia
                    }).ToList();
        }

        public sig_permanencia SelectDadosPermanenciaAeronaves(decimal seqAeroporto, string aeronavePrefixo, DateTime dataInicio)
        {
            // Exact match on the three key fields; null when no row matches, and an exception if
            // more than one matches.
            return dcObvarix.sig_permanencias.SingleOrDefault(P => P.seqaeroporto == seqAeroporto && P.prefixo == aeronavePrefixo && P.dthrinicio == dataInicio);
        }

        /// <summary>
        /// Preenche as datas da permanência a partir dos trechos da aeronave: o início é o pouso
        /// (chegada) do voo nrvoo de dtoper no aeroporto e o fim é a partida seguinte da aeronave desse aeroporto.
        /// </summary>
        public sig_permanencia SelectDatasPermanencia(sig_permanencia permanencia)
        {
            // The legs are matched on prefixoaeronave against prefixored, so the stay's prefixo is
            // translated first.
            string prefixoRed = dcObvarix.sig_aeronaves.Where(A => A.prefixo == permanencia.prefixo).Select(A => A.prefixored).SingleOrDefault();

            // The start is the actual landing when recorded, otherwise the scheduled arrival, of
            // the leg of flight nrvoo on dtoper's date that arrives at the stay's airport with
            // this aircraft.
            var chegada = (from DT in dcObvarix.sig_diariotrechos
                           where DT.sig_diariovoo.nrvoo == permanencia.nrvoo && DT.sig_diariovoo.dtoper == permanencia.dtoper.Date &&
                                 DT.seqaeropdest == permanencia.seqaeroporto && DT.prefixoaeronave == prefixoRed
                           select new { Chegada = DT.pouso ?? DT.chegadaprev }).FirstOrDefault();

            // If no such leg exists, or both of its times are null, the object comes back
            // unchanged.
            if (chegada != null && chegada.Chegada.HasValue)
            {
                permanencia.dthrinicio = chegada.Chegada.Value;

                // The end is the earliest departure of the same aircraft from the same airport
                // strictly after that arrival, using the actual takeoff or else the scheduled
                // departure, on any date; for example, an arrival at 10:40 with departures at
                // 09:00, 12:15 and 18:00 gives 12:15.
                DateTime? partida = (from DT in dcObvarix.sig_diariotrechos
                                     where DT.seqaeroporig == permanencia.seqaeroporto && DT.prefixoaeronave == prefixoRed &&
                                           (DT.decolagem ?? DT.partidaprev) > chegada.Chegada.Value
                                     orderby (DT.decolagem ?? DT.partidaprev)
                                     select DT.decolagem ?? DT.partidaprev).FirstOrDefault();

                if (partida.HasValue)
                    permanencia.dthrfim = partida.Value;
            }

            // Returns the same instance that was passed in, with its dates changed in place.
            return permanencia;
        }

        /// <summary>
        /// Já existe uma permanência com a mesma chave (aeroporto, prefixo e início).
        /// </summary>
        public bool RegistroDuplicado(sig_permanencia permanencia)
        {
            return dcObvarix.sig_permanencias.Any(P => P.seqaeroporto == permanencia.seqaeroporto && P.prefixo == permanencia.prefixo && P.dthrinicio == permanencia.dthrinicio);
        }

        /// <summary>
        /// Inclui a permanência, ou atualiza a que tem a mesma chave.
        /// </summary>
        public void Gravar(sig_permanencia permanencia)
        {
            // Because dthrinicio is part of the key, a stay whose start was changed is not found
            // and is inserted as a new row beside the old one.
            sig_permanencia registro = SelectDadosPermanenciaAeronaves(permanencia.seqaeroporto, permanencia.prefixo, permanencia.dthrinicio);

            if (registro != null)
            {
                // The key fields stay as they are; only these five fields are copied onto the
                // tracked row.
                registro.dthrfim = permanencia.dthrfim;
                registro.observacao = permanencia.observacao;
                registro.tipopermanencia = permanencia.tipopermanencia;
                registro.dtoper = permanencia.dtoper;
                registro.nrvoo = permanencia.nrvoo;
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, registro);
            }
            else
            {
                // The passed object itself becomes tracked by this context and is inserted on
                // submit.
                dcObvarix.sig_permanencias.InsertOnSubmit(permanencia);
            }
            dcObvarix.SubmitChanges();
        }

        public void Excluir(decimal seqAeroporto, string aeronavePrefixo, DateTime dataInicio)
        {
            sig_permanencia registro = SelectDadosPermanenciaAeronaves(seqAeroporto, aeronavePrefixo, dataInicio);
            dcObvarix.sig_permanencias.DeleteOnSubmit(registro);
            dcObvarix.SubmitChanges();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}

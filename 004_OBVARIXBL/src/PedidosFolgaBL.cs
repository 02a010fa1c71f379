/*
 * Manages crew day-off requests by forwarding listing, lookup, deletion and saving to
 * PedidosFolgaDAL, and exposes the parameter row through ParametroDAL. There are two SelectPedido
 * overloads: one takes a request id and returns a DTO, the other takes a flag, crew member, year
 * and month and returns entity rows.
 */
using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class PedidosFolgaBL : IDisposable
    {
        private PedidosFolgaDAL objPedidoFolgasDAL;
        private ParametroDAL objParametroDAL;
        public PedidosFolgaBL()
        {
            objPedidoFolgasDAL = new PedidosFolgaDAL();
            objParametroDAL = new ParametroDAL();
        }

        public List<PedidoFolgaDTO> SelectPedidosUsuario(int seqTripulante)
        {
            return objPedidoFolgasDAL.SelectPedidosUsuario(seqTripulante);
        }

        /// <summary>
        /// After Dispose the request DAL field is null, so any later call on this object throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            objPedidoFolgasDAL.Dispose();
            objParametroDAL.Dispose();
            objPedidoFolgasDAL = null;
        }

        public PedidoFolgaDTO SelectPedido(int seqPedido)
        {
            return objPedidoFolgasDAL.SelectPedido(seqPedido);
        }

        public void ExcluirPedido(int id)
        {
            objPedidoFolgasDAL.ExcluirPedido(id);
        }

        public void Gravar(sig_trippedido pedido)
        {
            objPedidoFolgasDAL.Gravar(pedido);
        }

        public sig_parametro ObterParametroFolga()
        {
            return objParametroDAL.ObterParametro();
        }

        public IList<sig_trippedido> SelectPedido(string flag, int seqTripulante, int ano, int mes)
        {
            return objPedidoFolgasDAL.SelectPedido(flag,seqTripulante,ano,mes);
        }
    }
}

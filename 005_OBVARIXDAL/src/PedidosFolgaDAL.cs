/*
 * Reads, creates, updates and deletes request rows in sig_trippedidos through one data context per
 * instance. The listing methods project rows into PedidoFolgaDTO, while Gravar takes the entity
 * itself and uses its seqpedido to choose between insert and update. Each write ends with
 * SubmitChanges, so it reaches the database at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.Common;
using System.Data;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Each instance owns one OBVARIXDataContext, so call Dispose when done to release it.
    /// </summary>
    public class PedidosFolgaDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public PedidosFolgaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        public List<DTO.PedidoFolgaDTO> SelectPedidosUsuario(int seqTripulante)
        {
            // The cutoff is today's date three months back, at midnight. Run at 14:00 on the 15th,
            // it keeps requests dated from 00:00 on the 15th three months earlier.
            return dcObvarix.sig_trippedidos
                .Where(t => t.seqtripulante == seqTripulante && t.dtpedido >= DateTime.Now.AddMonths(-3).Date)
                .Select(t => new DTO.PedidoFolgaDTO()
                {
                    SeqPedido = t.seqpedido,
                    DataPedido = t.dtpedido,
                    Observacao = t.observacao
                })
                .ToList();
        }

        public void ExcluirPedido(int id)
        {
            // First throws InvalidOperationException when no row has this id.
            sig_trippedido n = dcObvarix.sig_trippedidos.First(p => p.seqpedido == id);
            dcObvarix.sig_trippedidos.DeleteOnSubmit(n);
            dcObvarix.SubmitChanges();
        }

        public DTO.PedidoFolgaDTO SelectPedido(int seqPedido)
        {
            return dcObvarix.sig_trippedidos
                .Where(t => t.seqpedido == seqPedido)
                .Select(t => new DTO.PedidoFolgaDTO()
                {
                    SeqPedido = t.seqpedido,
                    DataPedido = t.dtpedido,
                    Observacao = t.observacao
                })
                .FirstOrDefault();
        }

        public void Gravar(sig_trippedido pedido)
        {
            // A seqpedido of 0 marks a new request; any other value updates an existing row.
            if (pedido.seqpedido == 0)
            {
                // The new id is the highest stored seqpedido plus one, so 41 gives 42; an empty
                // table gives 1.
                var maxPedido = dcObvarix.sig_trippedidos.OrderByDescending(n => n.seqpedido).FirstOrDefault();
                if (maxPedido == null)
                {
                    pedido.seqpedido = 1;
                }
                else
                {
                    pedido.seqpedido = maxPedido.seqpedido + 1;
                }
                pedido.flgtipo = 'A';
                pedido.dtregistro = DateTime.Now;
                dcObvarix.sig_trippedidos.InsertOnSubmit(pedido);
                // Links the request to the FP activity with the highest seqatividade, or to 0 when
                // there is none. Setting it after InsertOnSubmit still takes effect because
                // nothing is written before SubmitChanges.
                var atividadePedido = dcObvarix.sig_atividades.Where(n => n.codatividade == "FP")
                    .OrderByDescending(n => n.seqatividade)
                    .FirstOrDefault();
                if (atividadePedido != null)
                {
                    pedido.seqatividade = atividadePedido.seqatividade;
                }
                else
                {
                    pedido.seqatividade = 0;
                }
            }
            else
            {
                // Only the date and the note are copied onto the tracked row; the passed object's
                // other fields are ignored.
                var p = dcObvarix.sig_trippedidos.First(n => n.seqpedido == pedido.seqpedido);
                p.dtpedido = pedido.dtpedido;
                p.observacao = pedido.observacao;
            }
            dcObvarix.SubmitChanges();
        }

        public IList<sig_trippedido> SelectPedido(string flag, int seqTripulante, int ano, int mes)
        {
            return dcObvarix.sig_trippedidos.Where(n => n.flgtipo.Equals(flag) && n.seqtripulante == seqTripulante && n.dtpedido.Year == ano && n.dtpedido.Month == mes)
                .ToList();
        }
    }
}

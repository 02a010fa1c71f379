/*
 * Checks the passenger and cargo load of a combined leg against its aircraft's capacity, and
 * writes an audit row that summarises a combined leg and its sections. The capacity check reads
 * the daily leg row matching the combined leg's seqvoodia and seqtrecho, along with its aircraft.
 * It returns readable messages instead of throwing when a limit is passed. The audit method builds
 * one description from the summed section counts and the combined leg's baggage, cargo and hold
 * values, takes the next audit key from the current maximum, and submits at once. Both methods and
 * Dispose share the class's data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Data.Linq;
using OBVARIX.Common;



namespace OBVARIX.DAL
{
    public partial class CombinadaDAL : IDisposable
    {
        #region VerificarCapacidadeAeronave

        /// <summary>
        /// Método responsável por verificar se a capacidade (PASSAGEIROS E CARGAS) da aeronave
        /// no trecho da combinada foi atendida.
        /// </summary>
        /// <param name="combinada">Combinada para verificar a capacidade</param>
        /// <returns>Lista de Mensagens referente a capacidade da aeronave, caso passageiros ou cargas tenha sido excedida adiciona-se uma mensagem à lista.</returns>
        internal List<string> VerificarCapacidadeAeronave(sig_diariotrechocomb combinada)
        {
            // The passenger counts fall back to 0. The nullable casts let a null weight or
            // capacity come back as null instead of failing when the row is materialised.
            var query =
            from DT in dcObvarix.sig_diariotrechos
            where DT.seqvoodia == combinada.seqvoodia && DT.seqtrecho == combinada.seqtrecho
            select new
            {
                paxpago = DT.paxpago ?? 0,
                paxpad = DT.paxpad ?? 0,
                baglivre = (decimal?)DT.baglivre,
                bagexcesso = (decimal?)DT.bagexcesso,
                cargapaga = (decimal?)DT.cargapaga,
                cargagratis = (decimal?)DT.cargagratis,
                capac_pax = (decimal?)DT.sig_aeronave.capac_pax,
                capac_cga = (decimal?)DT.sig_aeronave.capac_cga
            };

            // Single throws when no daily leg, or more than one, matches the pair, so the combined
            // leg must identify exactly one daily leg row.
            var result = query.Single();

            // An empty list means no limit was exceeded or the relevant capacity is unknown.
            List<string> mensagensErro = new List<string>();

            // The comparison is lifted, so a null capac_pax makes it false and adds no message.
            // For example, 100 paid plus 5 PAD is 105, which exceeds a capacity of 104 and adds
            // the message.
            if ((result.paxpago + result.paxpad) > result.capac_pax)
            {
                mensagensErro.Add("A capacidade de passageiros foi excedida. Capacidade Máxima: " + result.capac_pax);
            }

            //Se capacidade em KG da Aeronave não for null realiza ação abaixo
            if (result.capac_cga != null)
            {
                //Verifica se a soma da bagagem livre, bagagem em excesso, carga paga e carga gratis é maior que a capac_cga
                if ((result.baglivre + result.bagexcesso + result.cargapaga + result.cargagratis) > result.capac_cga)
                {
                    // If any of the four weights is null, their sum is null and no message is
                    // added. For example, 200 + 50 + 300 + 0 = 550 against 500 adds this message.
                    mensagensErro.Add("A capacidade de carga foi excedida. Capacidade Máxima: " + result.capac_cga);
                }
            }

            // Both messages can be present at once, with the passenger message first.
            return mensagensErro;
        }

        #endregion

        #region GravarDadosTabelaAuditoria

        /// <summary>
        /// Writes one audit row for a save of a combined leg's sections, recording seqUsuarioAerop
        /// as the user. The sections block is written only when listaSecoes has items.
        /// </summary>
        private void GravarDadosTabelaAuditoria(List<sig_diariotrechocombsecao> listaSecoes, sig_diariotrechocomb combinada, Int32 seqUsuarioAerop)
        {
            //StringBuilder que vai conter toda a descrição a ser salva na SIG_AUDITORIA
            StringBuilder descricao = new StringBuilder();

            #region Informa os dados sobre a lista de seções desta combinada

            // With an empty list this block is skipped, and the description starts directly with
            // the combined-leg block.
            if (listaSecoes.Count > 0)
            {
                // The identifiers are read from the first section only, so the sections are
                // expected to share the same flight day, leg and combined leg.
                decimal seqVooDia = listaSecoes[0].seqvoodia;
                decimal seqTrecho = listaSecoes[0].seqtrecho;
                decimal seqCombinada = listaSecoes[0].seqcombinada;
                decimal qtdSecoes = (decimal)listaSecoes.Count;

                decimal paxAdt = 0,
                        paxChd = 0,
                        paxInf = 0,
                        paxAdtTrc = 0,
                        paxChdTrc = 0,
                        paxInfTrc = 0,
                        paxPad = 0,
                        paxDhc = 0,
                        paxCs = 0,
                        paxCsRes = 0;

                // Each passenger category is summed across all sections. For example, two sections
                // with paxadt 10 and 12 give "PAX ADT:22".
                foreach (sig_diariotrechocombsecao item in listaSecoes)
                {
                    paxAdt += item.paxadt;
                    paxChd += item.paxchd;
                    paxInf += item.paxinf;
                    paxAdtTrc += item.paxadttrc;
                    paxChdTrc += item.paxchdtrc;
                    paxInfTrc += item.paxinftrc;
                    paxPad += item.paxpad;
                    paxDhc += item.paxdhc;
                    paxCs += item.paxcs;
                    paxCsRes += item.paxcsres;
                }

                // The sections block has the form "[seqvoodia:… seqtrecho:… seqcombinada:…
                // qtdSecoes:…]", then " / label:value" pairs, and ends with " | ".
                descricao.Append("[seqvoodia:").Append(seqVooDia.ToString());
                descricao.Append(" seqtrecho:").Append(seqTrecho.ToString());
                descricao.Append(" seqcombinada:").Append(seqCombinada.ToString());
                descricao.Append(" qtdSecoes:").Append(qtdSecoes.ToString()).Append("]");

                descricao.Append(" / PAX ADT:").Append(paxAdt.ToString());
                descricao.Append(" / PAX CHD:").Append(paxChd.ToString());
                descricao.Append(" / PAX INF:").Append(paxInf.ToString());
                descricao.Append(" / PAX ADT TRC:").Append(paxAdtTrc.ToString());
                descricao.Append(" / PAX CHD TRC:").Append(paxChdTrc.ToString());
                descricao.Append(" / PAX INF TRC:").Append(paxInfTrc.ToString());
                descricao.Append(" / PAX PAD:").Append(paxPad.ToString());
                descricao.Append(" / PAX DHC:").Append(paxDhc.ToString());
                descricao.Append(" / PAX CS:").Append(paxCs.ToString());
                descricao.Append(" / PAX CS Res:").Append(paxCsRes.ToString()).Append(" | ");
            }

            #endregion

            #region Informa os dados sobre a combinada atual

            // The combined leg is always described, even when there are no sections.
            descricao.Append("[seqvoodia:").Append(combinada.seqvoodia.ToString());
            descricao.Append(" seqtrecho:").Append(combinada.seqtrecho.ToString());
            descricao.Append(" seqcombinada:").Append(combinada.seqcombinada.ToString()).Append("]");

            // Each baggage or cargo entry is written as weight|volume, and an empty nullable value
            // is written as the text NULL.
            descricao.Append(" / Bag. Livre:").Append(combinada.baglivre.ToString()).Append("|").Append(combinada.baglivrevol.HasValue ? combinada.baglivrevol.Value.ToString() : "NULL");
            descricao.Append(" / Bag. Excesso:").Append(combinada.bagexcesso.ToString()).Append("|").Append(combinada.bagexcessovol.HasValue ? combinada.bagexcessovol.Value.ToString() : "NULL");
            descricao.Append(" / Bag. TRC:").Append(combinada.bagtrc.HasValue ? combinada.bagtrc.Value.ToString() : "NULL").Append("|").Append(combinada.baglivretrcvol.HasValue ? combinada.baglivretrcvol.Value.ToString() : "NULL");
            descricao.Append(" / Bag. Excesso TRC:").Append(combinada.bagexcessotrc.HasValue ? combinada.bagexcessotrc.Value.ToString() : "NULL").Append("|").Append(combinada.bagexcessotrcvol.HasValue ? combinada.bagexcessotrcvol.Value.ToString() : "NULL");
            descricao.Append(" / Carga Paga:").Append(combinada.cargapaga.ToString()).Append("|").Append(combinada.cargapagavol.HasValue ? combinada.cargapagavol.Value.ToString() : "NULL");
            descricao.Append(" / Carga Gratis:").Append(combinada.cargagratis.ToString()).Append("|").Append(combinada.cargagratisvol.HasValue ? combinada.cargagratisvol.Value.ToString() : "NULL");
            descricao.Append(" / Carga TRC:").Append(combinada.cargatrc.HasValue ? combinada.cargatrc.Value.ToString() : "NULL").Append("|").Append(combinada.cargapagatrcvol.HasValue ? combinada.cargapagatrcvol.Value.ToString() : "NULL");
            descricao.Append(" / Carga Gratis TRC:").Append(combinada.cargagratistrc.HasValue ? combinada.cargagratistrc.Value.ToString() : "NULL").Append("|").Append(combinada.cargagratistrcvol.HasValue ? combinada.cargagratistrcvol.Value.ToString() : "NULL");

            // The six hold values follow, with NULL for any that is empty.
            descricao.Append(" / Porao1:").Append(combinada.porao1.HasValue ? combinada.porao1.Value.ToString() : "NULL");
            descricao.Append(" / Porao2:").Append(combinada.porao2.HasValue ? combinada.porao2.Value.ToString() : "NULL");
            descricao.Append(" / Porao3:").Append(combinada.porao3.HasValue ? combinada.porao3.Value.ToString() : "NULL");
            descricao.Append(" / Porao4:").Append(combinada.porao4.HasValue ? combinada.porao4.Value.ToString() : "NULL");
            descricao.Append(" / Porao5:").Append(combinada.porao5.HasValue ? combinada.porao5.Value.ToString() : "NULL");
            descricao.Append(" / Porao6:").Append(combinada.porao6.HasValue ? combinada.porao6.Value.ToString() : "NULL");
            #endregion

            #region Inicia Persistência na SIG_AUDITORIA

            // The leading 0 makes Max return 0 on an empty audit table, so the first key is 1.
            // Otherwise it is the highest existing key plus one; for example, 41 gives 42.
            int maxSeqAuditoria = Convert.ToInt32(
                            new decimal[] { 0 }.Concat(from Auditoria in dcObvarix.sig_auditorias
                                                       select Auditoria.seqauditoria).Max()) + 1;

            sig_auditoria auditoria = new sig_auditoria();
            auditoria.seqauditoria = (decimal)maxSeqAuditoria;
            auditoria.nometabela = "SIG_DIARIOTRECHOCOMBSECAO";
            auditoria.dthralteracao = DateTime.Now;
            auditoria.sequsuario = (decimal)seqUsuarioAerop;
            auditoria.dominio = 'A';
            auditoria.comando = "UPDATE/INSERT";
            // The description is capped at 500 characters. For example, a 620-character text keeps
            // its first 497 characters plus "...", giving exactly 500.
            auditoria.descricao = descricao.Length <= 500 ? descricao.ToString() : descricao.ToString().Substring(0, 500 - 3) + "...";

            dcObvarix.sig_auditorias.InsertOnSubmit(auditoria);

            // SubmitChanges commits this insert together with any other change pending on the
            // shared context.
            dcObvarix.SubmitChanges();

            #endregion
        }

        #endregion

        /// <summary>
        /// Releases the data context used by every method of this class, so no method can query
        /// after this call.
        /// </summary>
        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}

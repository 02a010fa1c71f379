/*
 * Builds and e-mails two plain-text movement messages for one flight leg: a departure (MVT DEP)
 * and an arrival (MVT ARR). Each public send method first loads a time offset through
 * FusoValorDAL. It then reads the leg and the first parameter row through the shared data context
 * and fills private structs. Small StringBuilder helpers turn those structs into a subject and a
 * body, which go to OBVARIX.Common.Email. Exceptions are not propagated; their messages are
 * appended to the caller's error list. The data context lives from the constructor until Dispose,
 * so callers should dispose an instance after its last send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBVARIX.DataLinqLayer;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace OBVARIX.DAL
{
    public class MensagemDecolagemPousoDAL:IDisposable
    {
        /// <summary>
        /// Created once per instance and shared by both send methods; Dispose is the only place it
        /// is released.
        /// </summary>
        OBVARIXDataContext dcObvarix;
        public MensagemDecolagemPousoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Holds the six parts of the departure subject line; every field must be assigned before
        /// the struct is passed on, since it is declared without new.
        /// </summary>
        struct AssuntoEmailDecolagem
        {
            public string TipoMensagem;
            public string PrefixoAeronave;
            public string Data;
            public string Origem;
            public string Destino;
            public string Frota;
        }
        /// <summary>
        /// Joins the six parts with underscores in a fixed order: type, aircraft prefix, date,
        /// origin, destination, fleet. The result has the shape
        /// MSG_MVT_&lt;prefix&gt;_&lt;ddMMyyyy&gt;_&lt;origin&gt;_&lt;destination&gt;_&lt;fleet&gt;.
        /// A null part simply leaves an empty slot between two underscores.
        /// </summary>
        private string GerarAssuntoEmailMensagemDecolagem(AssuntoEmailDecolagem objAssuntoEmailDecolagem)
        {
            StringBuilder sbAssuntoEmail = new StringBuilder();
            sbAssuntoEmail.Append(objAssuntoEmailDecolagem.TipoMensagem);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailDecolagem.PrefixoAeronave);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailDecolagem.Data);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailDecolagem.Origem);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailDecolagem.Destino);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailDecolagem.Frota);

            return sbAssuntoEmail.ToString();
        }
        struct TripulantesDecolagem
        {
            public string NomeGuerra;
            public string CodDac;
        }
        /// <summary>
        /// Carries the company code that opens the flight line of the body.
        /// </summary>
        struct ParametrosDecolagem
        {
            public string ObvarixRedEmpresa;
        }
        /// <summary>
        /// Leg data copied from the stored leg, with engine start, takeoff and estimated arrival
        /// already shifted by the offset.
        /// </summary>
        struct TrechosDecolagem
        {
            public decimal NumeroVoo;
            public DateTime DataOper;
            public string Prefixo;
            public string Origem;
            public DateTime? PartidaMotor;
            public DateTime? ChegadaEst;
            public string Destino;
            public DateTime? Decolagem;
            public decimal? IdJustifIata;
            public decimal? AtzDecInt;
            public decimal PaxEconomica;
            public decimal? PaxDhc;
            public decimal PaxGratis;
            public decimal BagLivre;
            public decimal BagExcesso;
            public decimal CargaPaga;
            public decimal CargaGratis;
            public decimal? Combustivel;
            public string IdJustifInternaTraf;
            public string ObservacaoTraf;
        }
        /// <summary>
        /// One combined segment of the leg; the query fills only some of these fields, so the rest
        /// keep their defaults of zero or null.
        /// </summary>
        struct CombinadasDecolagem
        {
            public decimal PaxEconomica;
            public decimal BagLivre;
            public decimal BagExcesso;
            public decimal CargaPaga;
            public decimal CargaGratis;
            public decimal BagLivreTran;
            public decimal BagExcessoTran;
            public decimal CargaPagaTran;
            public decimal CargaGratisTran;
            public string DestinoComb;
            public decimal PaxPrimeira;
            public decimal PaxEspecial;
            public decimal PaxGratis;
            public decimal? PaxChd;
            public decimal? PaxInf;
            public decimal? Porao1;
            public decimal? Porao2;
            public decimal? Porao3;
            public decimal? Porao4;
            public decimal? Porao5;
            public decimal? Porao6;
            public decimal? PaxDhc;
            public decimal NumeroVoo;
            public DateTime DataOper;
            public decimal SeqAeropDest;
            public decimal? PaxEconomicaTran;
            public decimal PaxEspecialTran;
            public decimal PaxGratisTran;
            public decimal? PaxChdTran;
            public decimal? PaxInftran;
            public decimal SeqCombinada;
        }
        /// <summary>
        /// Groups the parts the body builder reads. The send method writes to the nested struct
        /// fields directly, which works only because the containing struct is a local variable and
        /// not a property.
        /// </summary>
        struct ConteudoEmailDecolagem
        {
            public TripulantesDecolagem Tripulante;
            public ParametrosDecolagem Parametro;
            public TrechosDecolagem Trecho;
            public List<CombinadasDecolagem> ListaCombinadas;
        }
        /// <summary>
        /// Writes four lines after the "MVT DEP" header: the flight line, the times line, the delay
        /// line (DL) and the passenger line (PX). ChegadaEst must have a value. When PartidaMotor
        /// has a value, Decolagem must have one too. A missing required value throws
        /// InvalidOperationException, which the caller turns into an error message.
        /// </summary>
        private string GerarConteudoEmailMensagemDecolagem(ConteudoEmailDecolagem objConteudoEmailDecolagem)
        {
            StringBuilder sbConteudoEmail = new StringBuilder();
            sbConteudoEmail.Append("MVT DEP");
            sbConteudoEmail.Append(Environment.NewLine);
            // Company code followed by the flight number, then "/" and the day of month with no
            // padding. For example, code XX, flight 1234 and day 5 give "XX1234/5."
            sbConteudoEmail.Append(objConteudoEmailDecolagem.Parametro.ObvarixRedEmpresa).Append(objConteudoEmailDecolagem.Trecho.NumeroVoo.ToString());
            sbConteudoEmail.Append("/").Append(objConteudoEmailDecolagem.Trecho.DataOper.Day.ToString()).Append(".");
            if (!string.IsNullOrEmpty(objConteudoEmailDecolagem.Trecho.Prefixo))
            {
                // The prefix is trimmed and its hyphens removed, so "AB-CDE " becomes "ABCDE"; a
                // null or empty prefix leaves two dots in a row.
                sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.Prefixo.Trim().Replace("-", ""));
            }
            sbConteudoEmail.Append(".");
            sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.Origem);
            sbConteudoEmail.Append(Environment.NewLine);
            // Without an engine start time, both off-block and takeoff are left blank as "AD / ",
            // followed by the estimated arrival. For example, the line reads "AD / EA1530 DST".
            if (!objConteudoEmailDecolagem.Trecho.PartidaMotor.HasValue)
            {
                sbConteudoEmail.Append("AD / EA").Append(objConteudoEmailDecolagem.Trecho.ChegadaEst.Value.ToString("HHmm")).Append(" ");
                sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.Destino);
            }
            else
            {
                // With an engine start time, the line reads off-block time "/" takeoff time, then
                // the estimated arrival. For example, "AD0950/1005 EA1530 DST", all in 24-hour
                // HHmm.
                sbConteudoEmail.Append("AD").Append(objConteudoEmailDecolagem.Trecho.PartidaMotor.Value.ToString("HHmm")).Append("/");
                sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.Decolagem.Value.ToString("HHmm"));
                sbConteudoEmail.Append(" EA").Append(objConteudoEmailDecolagem.Trecho.ChegadaEst.Value.ToString("HHmm")).Append(" ");
                sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.Destino);
            }
            sbConteudoEmail.Append(Environment.NewLine);
            sbConteudoEmail.Append("DL ");

            // Each side of the delay line is written only if it has a value. Both missing gives
            // "DL  / ", and code 93 with 15 gives "DL 93 / 15".
            if (objConteudoEmailDecolagem.Trecho.IdJustifIata.HasValue)
            {
                sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.IdJustifIata.Value.ToString());
            }
            sbConteudoEmail.Append(" / ");
            if (objConteudoEmailDecolagem.Trecho.AtzDecInt.HasValue)
            {
                sbConteudoEmail.Append(objConteudoEmailDecolagem.Trecho.AtzDecInt.Value.ToString());
            }
            sbConteudoEmail.Append(Environment.NewLine);
            sbConteudoEmail.Append("PX ").Append(objConteudoEmailDecolagem.Trecho.PaxEconomica.ToString()).Append(" / ");
            // The second passenger figure comes only from the first combined segment, which is the
            // lowest seqcombinada because of the query ordering. With no segments the line ends
            // after "/ ", for example "PX 120 / ".
            if (objConteudoEmailDecolagem.ListaCombinadas.Count > 0)
            {
                sbConteudoEmail.Append( objConteudoEmailDecolagem.ListaCombinadas[0].PaxEconomica.ToString());
            }
            sbConteudoEmail.Append(Environment.NewLine);

            return sbConteudoEmail.ToString();
        }

        /// <summary>
        /// Envia o e-mail da MVT dep.
        /// </summary>
        /// <param name="listaErros">Se existir erro, a mensagem irá aqui.</param>
        public void EnviarEmailMensagemDecolagem(List<string> listaErros, int seqVooDia, int seqTrecho)
        {
            // Created before the try so its nested structs start zeroed; every field the body
            // builder reads is assigned inside the try.
            ConteudoEmailDecolagem objConteudoEmailDecolagem = new ConteudoEmailDecolagem();

            try
            {
                FusoValorDAL dalFuso = new FusoValorDAL();
                sig_fusovalor objFuso = dalFuso.SelectFusoValorBySeqVooDia(seqVooDia);
                // Zero stands for no offset, so a missing offset row or an offset of 0 leaves the
                // stored times unchanged.
                double doubleFuso = 0;
                // Como na MVT arr, sem fuso (ou fuso 0) os horários vão como gravados.
                if ((objFuso != null) && (objFuso.fuso != 0))
                {
                    doubleFuso = Convert.ToDouble(objFuso.fuso);
                }
                // Disposed only on the normal path; an exception in the lookup above goes straight
                // to the catch.
                dalFuso.Dispose();

                // Filters on both keys and runs the query at once with ToList; only the first
                // match is used below.
                List<sig_diariotrecho> lDiarioTrecho = (from SDT in dcObvarix.sig_diariotrechos
                                                        where ((SDT.seqvoodia == seqVooDia) && (SDT.seqtrecho == seqTrecho))
                                                        select SDT).ToList<sig_diariotrecho>();

                // An unknown leg becomes an error message in listaErros through the catch, and
                // nothing is sent.
                if (lDiarioTrecho.Count == 0)
                {
                    throw new ApplicationException("Nenhum registro encontrado.");
                }

                // Takes whichever parameter row the database returns first. If the table is empty,
                // First throws, and that message also ends up in listaErros.
                var parametros = (from Param in dcObvarix.sig_parametros
                                  select new
                                  {
                                      Param.smtpserver,
                                      Param.smtpserverlogin,
                                      Param.smtpserversenha,
                                      Param.smtpport,
                                      Param.smtpsecure,
                                      Param.mvtemailfrom,
                                      Param.mvtemailto,
                                      Param.siglaredempresa
                                  }).First();

                // The navigation properties read below (aircraft, daily flight, both airports,
                // fleet) must be loaded. A missing one throws NullReferenceException, which is
                // caught like any other error.
                sig_diariotrecho trecho = lDiarioTrecho[0];

                // Declared without new, so C# requires all six fields to be assigned before the
                // struct can be passed to GerarAssuntoEmailMensagemDecolagem.
                AssuntoEmailDecolagem objAssuntoEmailDecolagem;
                objAssuntoEmailDecolagem.TipoMensagem = "MSG_MVT";
                objAssuntoEmailDecolagem.PrefixoAeronave = trecho.sig_aeronave.prefixo;
                objAssuntoEmailDecolagem.Data = trecho.sig_diariovoo.dtoper.ToString("ddMMyyyy");
                objAssuntoEmailDecolagem.Origem = trecho.sig_aeroportoOrigem.codiata;
                objAssuntoEmailDecolagem.Destino = trecho.sig_aeroportoDestino.codiata;
                objAssuntoEmailDecolagem.Frota = trecho.sig_frota.codfrota;

                string strAssuntoEmail = GerarAssuntoEmailMensagemDecolagem(objAssuntoEmailDecolagem);

                decimal idJustifIata;

                objConteudoEmailDecolagem.Parametro.ObvarixRedEmpresa = parametros.siglaredempresa;
                objConteudoEmailDecolagem.Trecho.NumeroVoo = trecho.sig_diariovoo.nrvoo;
                objConteudoEmailDecolagem.Trecho.DataOper = trecho.sig_diariovoo.dtoper;
                objConteudoEmailDecolagem.Trecho.Prefixo = trecho.sig_aeronave.prefixo;
                objConteudoEmailDecolagem.Trecho.Origem = trecho.sig_aeroportoOrigem.codiata;
                objConteudoEmailDecolagem.Trecho.Destino = trecho.sig_aeroportoDestino.codiata;
                // Os horários gravados menos o fuso, como na MVT arr; nulos ficam nulos.
                objConteudoEmailDecolagem.Trecho.PartidaMotor = trecho.partidamotor.HasValue ? trecho.partidamotor.Value.AddHours(-doubleFuso) : trecho.partidamotor;
                objConteudoEmailDecolagem.Trecho.Decolagem = trecho.decolagem.HasValue ? trecho.decolagem.Value.AddHours(-doubleFuso) : trecho.decolagem;
                objConteudoEmailDecolagem.Trecho.ChegadaEst = trecho.chegadaest.HasValue ? trecho.chegadaest.Value.AddHours(-doubleFuso) : trecho.chegadaest;
                // The justification is stored as text and is kept only if it parses as a decimal.
                // A null or non-numeric value becomes null, so that side of the DL line stays
                // blank.
                objConteudoEmailDecolagem.Trecho.IdJustifIata = decimal.TryParse(trecho.idjustificativa, out idJustifIata) ? idJustifIata : (decimal?)null;
                objConteudoEmailDecolagem.Trecho.AtzDecInt = trecho.atzdecint;
                objConteudoEmailDecolagem.Trecho.PaxEconomica = trecho.paxeconomica;
                objConteudoEmailDecolagem.Trecho.PaxDhc = trecho.paxdhc;
                objConteudoEmailDecolagem.Trecho.PaxGratis = trecho.paxgratis;
                objConteudoEmailDecolagem.Trecho.BagLivre = trecho.baglivre;
                objConteudoEmailDecolagem.Trecho.BagExcesso = trecho.bagexcesso;
                objConteudoEmailDecolagem.Trecho.CargaPaga = trecho.cargapaga;
                objConteudoEmailDecolagem.Trecho.CargaGratis = trecho.cargagratis;
                objConteudoEmailDecolagem.Trecho.Combustivel = trecho.combpartidamotor;
                objConteudoEmailDecolagem.Trecho.IdJustifInternaTraf = trecho.idjustifinternatraf;
                objConteudoEmailDecolagem.Trecho.ObservacaoTraf = trecho.observacaotraf;

                // Combined segments for the same leg, ordered by seqcombinada so that index 0 in
                // the body builder is the lowest sequence.
                objConteudoEmailDecolagem.ListaCombinadas = (from SDTC in dcObvarix.sig_diariotrechocombs
                                                             where SDTC.seqvoodia == seqVooDia && SDTC.seqtrecho == seqTrecho
                                                             orderby SDTC.seqcombinada
                                                             select new CombinadasDecolagem
                                                             {
                                                                 SeqCombinada = SDTC.seqcombinada,
                                                                 SeqAeropDest = SDTC.seqaeropdest,
                                                                 DestinoComb = SDTC.sig_aeroportoDestino.codiata,
                                                                 PaxEconomica = SDTC.paxeconomica,
                                                                 PaxGratis = SDTC.paxgratis,
                                                                 PaxChd = SDTC.paxchd,
                                                                 PaxInf = SDTC.paxinf,
                                                                 PaxDhc = SDTC.paxdhc,
                                                                 BagLivre = SDTC.baglivre,
                                                                 BagExcesso = SDTC.bagexcesso,
                                                                 CargaPaga = SDTC.cargapaga,
                                                                 CargaGratis = SDTC.cargagratis
                                                             }).ToList();

                // At this point ListaCombinadas is always assigned, even if empty, so the Count
                // check in the builder never sees a null list.
                string strConteudoEmail = GerarConteudoEmailMensagemDecolagem(objConteudoEmailDecolagem);

                OBVARIX.Common.Email objObvarix;

                // Mesma escolha do construtor que na MVT arr.
                if (parametros.smtpsecure.HasValue && parametros.smtpport.HasValue && parametros.smtpsecure.Value.ToString().ToUpper().Equals("S"))
                {
                    objObvarix = new OBVARIX.Common.Email(parametros.smtpserver,
                                                    parametros.smtpserverlogin,
                                                    parametros.smtpserversenha,
                                                    Convert.ToInt32(parametros.smtpport.Value),
                                                    true);
                }
                else
                {
                    objObvarix = new OBVARIX.Common.Email(parametros.smtpserver,
                                                    parametros.smtpserverlogin,
                                                    parametros.smtpserversenha);
                }

                // Recipient and sender come from the same parameter row as the SMTP settings.
                objObvarix.EnviarEmailMensagemDecolagem(parametros.mvtemailto, parametros.mvtemailfrom, strAssuntoEmail, strConteudoEmail);
            }
            catch (Exception ex)
            {
                // listaErros must not be null, because otherwise the catch itself throws. Only the
                // exception message is kept, not its type or stack.
                listaErros.Add(ex.Message);
            }
        }

        /// <summary>
        /// Envia o e-mail da MVT arr.
        /// </summary>
        /// <param name="listaErros">Se existir erro, a mensagem irá aqui.</param>
        public void EnviarEmailMensagemPouso(List<string> listaErros, int seqVooDia, int seqTrecho)
        {
            // Follows the same path as the departure send: offset, leg lookup, parameters,
            // subject, body, SMTP choice and send. Only the times and body format differ.
            ConteudoEmailPouso objConteudoEmailPouso = new ConteudoEmailPouso();

            try
            {
                FusoValorDAL dalFuso = new FusoValorDAL();
                sig_fusovalor objFuso = dalFuso.SelectFusoValorBySeqVooDia(seqVooDia);
                double doubleFuso = 0;
                // As in the departure path, a missing offset row or an offset of 0 means stored
                // times are used unchanged.
                if ((objFuso != null) && (objFuso.fuso != 0))
                {
                    doubleFuso = Convert.ToDouble(objFuso.fuso);
                }

                dalFuso.Dispose();

                List<sig_diariotrecho> lDiarioTrecho = (from SDT in dcObvarix.sig_diariotrechos
                                                        where ((SDT.seqvoodia == seqVooDia) && (SDT.seqtrecho == seqTrecho))
                                                        select SDT).ToList<sig_diariotrecho>();

                if (lDiarioTrecho.Count == 0)
                {
                    throw new ApplicationException("Nenhum registro encontrado.");
                }


                // First row only; an empty parameter table throws here and is reported through
                // listaErros.
                var parametros = (from Param in dcObvarix.sig_parametros
                                  select new
                                  {
                                      Param.smtpserver,
                                      Param.smtpserverlogin,
                                      Param.smtpserversenha,
                                      Param.smtpport,
                                      Param.smtpsecure,
                                      Param.mvtemailfrom,
                                      Param.mvtemailto,
                                      Param.siglaredempresa
                                  }).First();

                // The subject keeps both origin and destination even though the arrival body shows
                // only the destination.
                AssuntoEmailPouso objAssuntoEmailPouso;
                objAssuntoEmailPouso.TipoMensagem = "MSG_MVT";
                objAssuntoEmailPouso.PrefixoAeronave = lDiarioTrecho[0].sig_aeronave.prefixo;
                objAssuntoEmailPouso.Data = lDiarioTrecho[0].sig_diariovoo.dtoper.ToString("ddMMyyyy");
                objAssuntoEmailPouso.Origem = lDiarioTrecho[0].sig_aeroportoOrigem.codiata;
                objAssuntoEmailPouso.Destino = lDiarioTrecho[0].sig_aeroportoDestino.codiata;
                objAssuntoEmailPouso.Frota = lDiarioTrecho[0].sig_frota.codfrota;

                string strAssuntoEmail = GerarAssuntoEmailMensagemPouso(objAssuntoEmailPouso);

                objConteudoEmailPouso.Parametro.ObvarixRedEmpresa = parametros.siglaredempresa;
                objConteudoEmailPouso.Trecho.NumeroVoo = lDiarioTrecho[0].sig_diariovoo.nrvoo;
                objConteudoEmailPouso.Trecho.DataOper = lDiarioTrecho[0].sig_diariovoo.dtoper;
                objConteudoEmailPouso.Trecho.Prefixo = lDiarioTrecho[0].sig_aeronave.prefixo;
                objConteudoEmailPouso.Trecho.Destino = lDiarioTrecho[0].sig_aeroportoDestino.codiata;
                // Same result as the departure's ternaries: with a non-zero offset, present times
                // are shifted back by it and null times stay null. For example, an offset of 3
                // turns a stored landing of 15:12 into 12:12.
                if (doubleFuso != 0)
                {
                    if (lDiarioTrecho[0].pouso.HasValue)
                    {
                        objConteudoEmailPouso.Trecho.Pouso = lDiarioTrecho[0].pouso.Value.AddHours(-doubleFuso);
                    }
                    else
                    {
                        objConteudoEmailPouso.Trecho.Pouso = lDiarioTrecho[0].pouso;
                    }
                    if (lDiarioTrecho[0].cortemotor.HasValue)
                    {
                        objConteudoEmailPouso.Trecho.CorteMotor = lDiarioTrecho[0].cortemotor.Value.AddHours(-doubleFuso);
                    }
                    else
                    {
                        objConteudoEmailPouso.Trecho.CorteMotor = lDiarioTrecho[0].cortemotor;
                    }
                }
                else
                {
                    objConteudoEmailPouso.Trecho.Pouso = lDiarioTrecho[0].pouso;
                    objConteudoEmailPouso.Trecho.CorteMotor = lDiarioTrecho[0].cortemotor;
                }

                string strConteudoEmail = GerarConteudoEmailMensagemPouso(objConteudoEmailPouso);

                OBVARIX.Common.Email objObvarix;

                // These nested checks reach the same choice as the single condition in the
                // departure path. The port and the secure flag "S" are both needed for the secure
                // constructor.
                if (parametros.smtpsecure.HasValue)
                {
                    if (parametros.smtpport.HasValue)
                    {
                        if (parametros.smtpsecure.Value.ToString().ToUpper().Equals("S"))
                        {
                            objObvarix = new OBVARIX.Common.Email(parametros.smtpserver,
                                                            parametros.smtpserverlogin,
                                                            parametros.smtpserversenha,
                                                            Convert.ToInt32(parametros.smtpport.Value),
                                                            true);
                        }
                        else
                        {
                            objObvarix = new OBVARIX.Common.Email(parametros.smtpserver,
                                                            parametros.smtpserverlogin,
                                                            parametros.smtpserversenha);
                        }
                    }
                    else
                    {
                        objObvarix = new OBVARIX.Common.Email(parametros.smtpserver,
                                                        parametros.smtpserverlogin,
                                                        parametros.smtpserversenha);
                    }
                }
                else
                {
                    objObvarix = new OBVARIX.Common.Email(parametros.smtpserver,
                                                        parametros.smtpserverlogin,
                                                        parametros.smtpserversenha);
                }

                objObvarix.EnviarEmailMensagemPouso(parametros.mvtemailto, parametros.mvtemailfrom, strAssuntoEmail, strConteudoEmail);

            }
            catch (Exception ex)
            {
                listaErros.Add(ex.Message);
            }
        }

        /// <summary>
        /// Only the flight line and the two arrival times are needed for the ARR body.
        /// </summary>
        struct ConteudoEmailPouso
        {
            public ParametrosPouso Parametro;
            public TrechosPouso Trecho;
        }

        struct ParametrosPouso
        {
            public string ObvarixRedEmpresa;
        }
        /// <summary>
        /// Landing and engine cut-off times, already shifted by the offset.
        /// </summary>
        struct TrechosPouso
        {
            public decimal NumeroVoo;
            public DateTime DataOper;
            public string Prefixo;
            public DateTime? CorteMotor;
            public string Destino;
            public DateTime? Pouso;
        }

        struct AssuntoEmailPouso
        {
            public string TipoMensagem;
            public string PrefixoAeronave;
            public string Data;
            public string Origem;
            public string Destino;
            public string Frota;
        }
        /// <summary>
        /// Builds the same underscore-joined subject layout as the departure helper, from the
        /// arrival struct.
        /// </summary>
        private string GerarAssuntoEmailMensagemPouso(AssuntoEmailPouso objAssuntoEmailPouso)
        {
            StringBuilder sbAssuntoEmail = new StringBuilder();
            sbAssuntoEmail.Append(objAssuntoEmailPouso.TipoMensagem);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailPouso.PrefixoAeronave);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailPouso.Data);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailPouso.Origem);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailPouso.Destino);
            sbAssuntoEmail.Append("_");
            sbAssuntoEmail.Append(objAssuntoEmailPouso.Frota);

            return sbAssuntoEmail.ToString();
        }

        /// <summary>
        /// Writes the "MVT ARR" header, the flight line ending in the destination instead of the
        /// origin, and an AA line with the arrival times.
        /// </summary>
        private string GerarConteudoEmailMensagemPouso(ConteudoEmailPouso objConteudoEmailPouso)
        {
            StringBuilder sbConteudoEmail = new StringBuilder();
            sbConteudoEmail.Append("MVT ARR");
            sbConteudoEmail.Append(Environment.NewLine);
            sbConteudoEmail.Append(objConteudoEmailPouso.Parametro.ObvarixRedEmpresa).Append(objConteudoEmailPouso.Trecho.NumeroVoo.ToString());
            sbConteudoEmail.Append("/").Append(objConteudoEmailPouso.Trecho.DataOper.Day.ToString()).Append(".");
            if (!string.IsNullOrEmpty(objConteudoEmailPouso.Trecho.Prefixo))
            {
                sbConteudoEmail.Append(objConteudoEmailPouso.Trecho.Prefixo.Trim().Replace("-", ""));
            }
            sbConteudoEmail.Append(".");
            sbConteudoEmail.Append(objConteudoEmailPouso.Trecho.Destino);
            sbConteudoEmail.Append(Environment.NewLine);
            sbConteudoEmail.Append("AA");

            // Without an engine cut-off time, the line is "AA / " and the landing time is left out
            // even if it is known.
            if (!objConteudoEmailPouso.Trecho.CorteMotor.HasValue)
            {
                sbConteudoEmail.Append(" / ");
            }
            else
            {
                // With a cut-off time, the landing time is optional. Both give "AA1512/1520", and
                // cut-off alone gives "AA/1520".
                if (objConteudoEmailPouso.Trecho.Pouso.HasValue)
                {
                    sbConteudoEmail.Append(objConteudoEmailPouso.Trecho.Pouso.Value.ToString("HHmm"));
                }
                sbConteudoEmail.Append("/");
                sbConteudoEmail.Append(objConteudoEmailPouso.Trecho.CorteMotor.Value.ToString("HHmm"));
            }

            sbConteudoEmail.Append(Environment.NewLine);
            return sbConteudoEmail.ToString();
        }
        #region IDisposable Members

        /// <summary>
        /// Releases the data context shared by both send methods; the instance should not be used
        /// for another send afterwards.
        /// </summary>
        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion


    }
}

/*
 * Reads and updates crew member (sig_tripulante) rows and related lookup lists through one LINQ to
 * SQL data context that each instance creates and releases in Dispose. The lookups return entities
 * tracked by that context. Because of that, Update can reload a row by id, copy the editable
 * fields onto it and submit through the same context. The other queries build ordered lists of
 * countries, states and cities, list the crew on a flight leg, and check whether a crew member's
 * current cargo is technical.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Data.Linq;

namespace OBVARIX.DAL
{
    public class TripulanteDAL : IDisposable
    {
        /// <summary>
        /// Each instance owns this context. Entities returned by its methods are tracked by it, so
        /// changes made to them are saved by its SubmitChanges.
        /// </summary>
        OBVARIXDataContext dcObvarix;
        public TripulanteDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public sig_tripulante SelectTripulanteById(decimal seqTripulante)
        {
            try {
                // All matches are loaded into a list and the first is taken. No match and any
                // query failure both yield a new, empty sig_tripulante instead of null, so a null
                // check cannot tell them apart.
                var teste = (from t in dcObvarix.sig_tripulantes where t.seqtripulante == seqTripulante select t).ToList();
                if (teste.Count > 0) {
                    return teste[0];
                }
                else {
                    return new sig_tripulante();
                }
            }catch{
            return new sig_tripulante();
            }
        }
        public sig_tripulante ObterTripulante(string usuario, string cpf)
        {
            try
            {
                // SingleOrDefault throws when more than one row matches. The catch turns that,
                // like any other failure, into null, which is also the result for no match.
                // nomeguerra is compared ignoring case, while cpf must match exactly.
                return dcObvarix.sig_tripulantes.Where(t => t.nomeguerra.ToUpper() == usuario.ToUpper() && t.cpf == cpf).SingleOrDefault();
            }
            catch
            {
                return null;
            }
        }
        public sig_tripulante Update(sig_tripulante tripulante)
        {
            try {
                // Only seqtripulante picks the row, and only the fields copied below change. All
                // other fields of the argument are ignored.
                sig_tripulante tp = SelectTripulanteById(tripulante.seqtripulante);
                tp.identidade = tripulante.identidade;
                tp.endereco = tripulante.endereco;
                tp.cep = tripulante.cep;
                tp.bairro = tripulante.bairro;
                tp.seqcidade = tripulante.seqcidade;
                tp.coduf = tripulante.coduf;
                tp.codpais = tripulante.codpais;
                tp.telefone1 = tripulante.telefone1;
                tp.telefone2 = tripulante.telefone2;
                tp.coddac = tripulante.coddac;
                tp.passaporte = tripulante.passaporte;
                tp.dtpassaporte = tripulante.dtpassaporte;
                // KeepCurrentValues reloads the row from the database but keeps the values just
                // assigned. The original values that LINQ to SQL compares on submit then match the
                // current database state.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, tp);
                dcObvarix.SubmitChanges();
                return tp;
            }
            catch
            {
                throw;
            }
        }

        public List<sig_pais> SelectPaisAll()
        {
            try
            {
                return dcObvarix.sig_pais.OrderBy(pais => pais.nomepais).ToList();
            }
            catch
            {
                throw;
            }
        }
        public List<sig_uf> SelectUfAll()
        {
            try
            {
                return dcObvarix.sig_ufs.OrderBy(uf => uf.descruf).ToList();
            }
            catch
            {
                throw;
            }
        }
        public List<sig_cidade> SelectCidadeByUf(string codUf)
        {
            try
            {
                // Returns an empty list when codUf matches no city.
                return dcObvarix.sig_cidades.Where(cidade => cidade.coduf == codUf).OrderBy(cidade => cidade.nomecidade).ToList();
            }
            catch
            {
                throw;
            }
        }
        public sig_tripulante ObterTripulante(string nomeGuerra)
        {
            // Only the argument is trimmed, not the stored name, and the comparison ignores case.
            // With several matches the first row returned is taken; with none, the result is null.
            return dcObvarix.sig_tripulantes.Where(n => n.nomeguerra.ToUpper() == nomeGuerra.Trim().ToUpper()).FirstOrDefault();
        }
        /// <summary>
        /// Tripulantes escalados no trecho: a programação de voo ('V') das jornadas correntes na
        /// escala do mesmo voo e data (sig_escdiariovoo), na ordem do cargo.
        /// </summary>
        public List<TripulanteDTO> SelectTripulantesVooTrecho(int seqVooDia, int seqTrecho)
        {
            // Single throws unless exactly one sig_diariovoo has this seqvoodia. Only its flight
            // number and operation date are kept, and the crew query joins the schedule through
            // those two values.
            var voo = dcObvarix.sig_diariovoos.Where(DV => DV.seqvoodia == seqVooDia).Select(DV => new { DV.nrvoo, DV.dtoper }).Single();

            return (from PROG in dcObvarix.sig_programacaos
                    join ESC in dcObvarix.sig_escdiariovoos on PROG.seqvoodiaesc equals ESC.seqvoodiaesc
                    join JORN in dcObvarix.sig_jornadas on PROG.seqjornada equals JORN.seqjornada
                    join TRIP in dcObvarix.sig_tripulantes on JORN.seqtripulante equals TRIP.seqtripulante
                    where ESC.nrvoo == voo.nrvoo && ESC.dtoper == voo.dtoper && PROG.seqtrecho == seqTrecho &&
                          PROG.flgtipo == 'V' && JORN.flgcorrente == 'S'
                    let ordem = dcObvarix.sig_cargos.Where(C => C.codcargo == PROG.codcargo).Select(C => (decimal?)C.ordem).FirstOrDefault()
                    orderby ordem, TRIP.nomeguerra
                    select new TripulanteDTO
                    {
                        SeqTripulante = TRIP.seqtripulante,
                        CodCargo = PROG.codcargo,
                        NomeGuerra = TRIP.nomeguerra,
                        CodDac = TRIP.coddac,
                        Ordem = ordem ?? 0,
                        CodFuncaoBordo = dcObvarix.sig_funcaobordos.Where(F => (char?)F.codredfuncaobordo == PROG.funcao).Select(F => F.codfuncaobordo).FirstOrDefault()
                    }).ToList();
        }

        /// <summary>
        /// Indica se o cargo vigente do tripulante é técnico (flgtecnico = 'S').
        /// </summary>
        public bool VerificaTripulanteTecnico(decimal seqTripulante)
        {
            // Both ends of the cargo period are inclusive, and a null dtfim means the period is
            // open-ended.
            DateTime agora = DateTime.Now;

            return (from TC in dcObvarix.sig_tripcargos
                    where TC.seqtripulante == seqTripulante && TC.dtinicio <= agora && (TC.dtfim == null || TC.dtfim >= agora)
                    select TC.sig_cargo.flgtecnico).FirstOrDefault() == 'S';
        }

        public void Dispose()
        {
            // After this call, none of this instance's queries or updates can run through the
            // context.
            dcObvarix.Dispose();
        }

        public List<sig_tripulante> SelectAll()
        {
            // Loads every crew member, unfiltered and ordered by nomeguerra.
            return dcObvarix.sig_tripulantes.OrderBy(t => t.nomeguerra).ToList();
        }
    }
}

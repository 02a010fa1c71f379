using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Data.Linq;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Each instance owns one data context for its lifetime, and Dispose releases it. Entities it
    /// returns stay tracked by that context, so changes are only saved through this same instance.
    /// </summary>
    public class TripulanteDAL : IDisposable
    {
        OBVARIXDataContext dcObvarix;
        public TripulanteDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Never returns null. When no row matches, or the query throws, it returns a new empty
        /// entity, so callers must check its seqtripulante to detect "not found".
        /// </summary>
        public sig_tripulante SelectTripulanteById(decimal seqTripulante)
        {
            try {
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
        /// <summary>
        /// The call sign is matched ignoring case and the CPF exactly. SingleOrDefault throws on
        /// more than one match, and the catch turns that, like any error, into null.
        /// </summary>
        public sig_tripulante ObterTripulante(string usuario, string cpf)
        {
            try
            {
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
                // The row is loaded through this context so SubmitChanges writes only the fields
                // copied below. Identity and name fields stay untouched.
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
                // KeepCurrentValues reloads the stored originals but keeps the values just
                // assigned.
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
                return dcObvarix.sig_cidades.Where(cidade => cidade.coduf == codUf).OrderBy(cidade => cidade.nomecidade).ToList();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Only the argument is trimmed, not the stored call sign. If duplicates exist, the first
        /// match is returned; if none, null.
        /// </summary>
        public sig_tripulante ObterTripulante(string nomeGuerra)
        {
            return dcObvarix.sig_tripulantes.Where(n => n.nomeguerra.ToUpper() == nomeGuerra.Trim().ToUpper()).FirstOrDefault();
        }
        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        public List<sig_tripulante> SelectAll()
        {
            return dcObvarix.sig_tripulantes.OrderBy(t => t.nomeguerra).ToList();
        }
    }
}

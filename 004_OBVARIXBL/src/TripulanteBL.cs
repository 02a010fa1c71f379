/*
 * Reads and updates a crew member record and supplies country, state and city lists, all through
 * one data object created per instance. Update checks string lengths first and writes only while
 * the caller's message list stays empty. On a write, the caller's reference is replaced with the
 * object the data layer returns. Most calls are wrapped in try/catch blocks that rethrow the
 * caught exception. Dispose releases the data object.
 */
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using System;
using System.Collections.Generic;

namespace OBVARIX.BL
{
    public class TripulanteBL : IDisposable
    {
        TripulanteDAL objTripulanteDAL;

        public TripulanteBL()
        {
            objTripulanteDAL = new TripulanteDAL();
        }

        public sig_tripulante SelectTripulanteById(decimal seqTripulante)
        {
            try
            {
                return objTripulanteDAL.SelectTripulanteById(seqTripulante);
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Both parameters are ref: erros receives the length messages, and tripulante is
        /// overwritten with the data layer's result only when validation adds nothing, so after a
        /// rejected update the caller keeps the object it passed in.
        /// </summary>
        public void Update(ref sig_tripulante tripulante, ref List<string> erros)
        {
            try
            {
                erros.AddRange(verificaTamanhoCampos(tripulante));
                // A caller's list that already holds messages also blocks the update, since the
                // count includes them.
                if (erros.Count == 0)
                {
                    tripulante = objTripulanteDAL.Update(tripulante);
                }
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Checks each optional text field against its maximum length. Null or empty values pass,
        /// and each field that is too long adds its own message. For example, a cep of 11
        /// characters and a bairro of 31 characters yield two messages, and the list is returned in
        /// field order.
        /// </summary>
        private List<string> verificaTamanhoCampos(sig_tripulante tripulante)
        {
            List<string> erros = new List<string>();

            if (!String.IsNullOrEmpty(tripulante.identidade) && tripulante.identidade.Length > 50)
            {
                erros.Add("O campo identidade só pode conter no máximo 50 caracteres.");
            }
            if (!String.IsNullOrEmpty(tripulante.endereco) && tripulante.endereco.Length > 250)
            {
                erros.Add("O campo endereço só pode conter no máximo 250 caracteres.");
            }
            if (!String.IsNullOrEmpty(tripulante.cep) && tripulante.cep.Length > 10)
            {
                erros.Add("O campo cep só pode conter no máximo 10 caracteres.");
            }
            if (!String.IsNullOrEmpty(tripulante.bairro) && tripulante.bairro.Length > 30)
            {
                erros.Add("O campo bairro só pode conter no máximo 30 caracteres.");
            }
            if (!String.IsNullOrEmpty(tripulante.telefone1) && tripulante.telefone1.Length > 40)
            {
                erros.Add("O campo telefone só pode conter no máximo 40 caracteres.");
            }
            // The message shown for telefone2 refers to it as the mobile field ("celular"), not as
            // a second telephone.
            if (!String.IsNullOrEmpty(tripulante.telefone2) && tripulante.telefone2.Length > 40)
            {
                erros.Add("O campo celular só pode conter no máximo 40 caracteres.");
            }
            if (!String.IsNullOrEmpty(tripulante.coddac) && tripulante.coddac.Length > 10)
            {
                erros.Add("O campo código dac só pode conter no máximo 10 caracteres.");
            }
            if (!String.IsNullOrEmpty(tripulante.passaporte) && tripulante.passaporte.Length > 40)
            {
                erros.Add("O campo passaporte só pode conter no máximo 40 caracteres.");
            }
            return erros;
        }

        public List<sig_pais> SelectPaisAll()
        {
            try
            {
                return objTripulanteDAL.SelectPaisAll();
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        public List<sig_uf> SelectUfAll()
        {
            try
            {
                return objTripulanteDAL.SelectUfAll();
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// The city list is filtered by the state code passed in, which is handed unchanged to the
        /// data layer.
        /// </summary>
        public List<sig_cidade> SelectCidadeByUf(string codUf)
        {
            try
            {
                return objTripulanteDAL.SelectCidadeByUf(codUf);
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        public Boolean VerificaTripulanteTecnico(decimal seqTripulante)
        {
            // Unlike the other data-layer calls in this class, this one has no try/catch around
            // it.
            return objTripulanteDAL.VerificaTripulanteTecnico(seqTripulante);
        }

        public void Dispose()
        {
            this.objTripulanteDAL.Dispose();
        }
    }
}

/*
 * Reads, lists, inserts and deletes stored documents that are grouped and optionally restricted by
 * crew attributes or airport. A document is one row per name, group and exact combination of
 * partition columns. SelectArquivos finds that exact combination and is shared by SelectArquivo,
 * Insert and DeleteArquivo. The list methods build a query and hand it to MontarLista. MontarLista
 * adds display names and an access count from the audit table, and SelectListaArquivosByUsuario
 * narrows the query to what one crew member or airport user may see. Every method uses the one
 * data context the instance owns until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Arquivos (documentos) por grupo. Um arquivo se identifica pelo nome, pelo grupo e pela partição
    /// de acesso (cargo, base, frota, aeroporto, login de aeroporto e função); nulo vale para todos.
    /// </summary>
    public class ArquivoDAL : IDisposable
    {
        /// <summary>
        /// Created in the constructor and released only by Dispose, so an instance must be disposed
        /// after use.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        public ArquivoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        #region Consultas

        /// <summary>
        /// Each partition argument must equal the column exactly: a null seqFrota finds only files
        /// with no fleet, not files of every fleet. The result is an unexecuted query, so callers
        /// can add ordering, Any or ToList.
        /// </summary>
        private IQueryable<sig_arquivo> SelectArquivos(string nomeArquivo, int seqArquivoGrupo, string codCargo, decimal? seqCidade,
            decimal? seqFrota, decimal? seqAeroporto, decimal? seqUsuarioAerop, string codFuncaoTrip)
        {
            // As páginas passam o cargo vazio (DBNull.ToString() da chave da grid) para "sem cargo".
            if (string.IsNullOrEmpty(codCargo)) codCargo = null;
            // object.Equals compara também os nulos (IS NULL) no SQL gerado.
            return dcObvarix.sig_arquivos.Where(A => A.nomearquivo == nomeArquivo && A.seqarquivogrupo == seqArquivoGrupo &&
                                                     object.Equals(A.codcargo, codCargo) && object.Equals(A.seqcidade, seqCidade) &&
                                                     object.Equals(A.seqfrota, seqFrota) && object.Equals(A.seqaeroporto, seqAeroporto) &&
                                                     object.Equals(A.sequsuarioaerop, seqUsuarioAerop) && object.Equals(A.codfuncaotrip, codFuncaoTrip));
        }

        /// <summary>
        /// A versão mais recente do arquivo, ou null.
        /// </summary>
        public sig_arquivo SelectArquivo(string nomeArquivo, int seqArquivoGrupo, string codCargo, decimal? seqCidade,
            decimal? seqFrota, decimal? seqAeroporto, decimal? seqUsuarioAerop, string codFuncaoTrip)
        {
            // Newest by dtarquivo first; returns null when no row has this exact name, group and
            // partition.
            return SelectArquivos(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade, seqFrota, seqAeroporto, seqUsuarioAerop, codFuncaoTrip)
                .OrderByDescending(A => A.dtarquivo).FirstOrDefault();
        }

        /// <summary>
        /// Todos os arquivos (módulo operacional).
        /// </summary>
        public List<ArquivoDTO> SelectListaArquivosAll()
        {
            // Passing a null audit domain makes QtdAcessos count every user's accesses, and the
            // user number 0 is then ignored.
            return MontarLista(dcObvarix.sig_arquivos, null, 0);
        }

        public List<ArquivoDTO> SelectListaArquivosByGrupo(int seqArquivoGrupo)
        {
            return MontarLista(dcObvarix.sig_arquivos.Where(A => A.seqarquivogrupo == seqArquivoGrupo), null, 0);
        }

        /// <summary>
        /// Arquivos que o usuário do domínio (2 tripulantes, 3 aeroportos) pode ver: os da sua partição
        /// (base, frota, cargo e função do tripulante; aeroporto e login do usuário de aeroporto) ou sem partição.
        /// </summary>
        public List<ArquivoDTO> SelectListaArquivosByUsuario(int seqUsuario, int dominio)
        {
            // A query variable is chosen per domain and then passed to the same MontarLista call.
            IQueryable<sig_arquivo> query;
            // Read once so all four assignment-period checks compare against the same instant, in
            // the server's local time.
            DateTime agora = DateTime.Now;

            // For domain 3, seqUsuario is the airport user's number; every other domain value
            // takes the crew rules below.
            if (dominio == 3)
            {
                // If the airport user is not found, SingleOrDefault yields 0, and only files with
                // no airport, or airport 0, will match.
                decimal seqAeroporto = dcObvarix.sig_usuarioaerops.Where(U => U.sequsuarioaerop == seqUsuario).Select(U => U.seqaeroporto).SingleOrDefault();

                // Airport users see only files with no crew partition. Among those, the airport
                // and login columns must be null or match the user's.
                query = dcObvarix.sig_arquivos.Where(A => A.codcargo == null && A.seqcidade == null && A.seqfrota == null && A.codfuncaotrip == null &&
                                                          (A.seqaeroporto == null || A.seqaeroporto == seqAeroporto) &&
                                                          (A.sequsuarioaerop == null || A.sequsuarioaerop == seqUsuario));
            }
            else
            {
                // Each partition column that is set requires a crew assignment valid now, meaning
                // dtinicio is at or before now and dtfim is null or at or after now. Example: a
                // file with seqfrota 5 and no cargo shows only to crew with a current fleet-5
                // assignment. Files tied to an airport or airport user are excluded.
                query = from A in dcObvarix.sig_arquivos
                        where A.seqaeroporto == null && A.sequsuarioaerop == null &&
                              (A.codcargo == null || dcObvarix.sig_tripcargos.Any(T => T.seqtripulante == seqUsuario && T.codcargo == A.codcargo && T.dtinicio <= agora && (T.dtfim == null || T.dtfim >= agora))) &&
                              (A.seqcidade == null || dcObvarix.sig_tripbases.Any(T => T.seqtripulante == seqUsuario && T.seqcidade == A.seqcidade && T.dtinicio <= agora && (T.dtfim == null || T.dtfim >= agora))) &&
                              (A.seqfrota == null || dcObvarix.sig_tripfrotas.Any(T => T.seqtripulante == seqUsuario && T.seqfrota == A.seqfrota && T.dtinicio <= agora && (T.dtfim == null || T.dtfim >= agora))) &&
                              (A.codfuncaotrip == null || dcObvarix.sig_tripfuncaotrips.Any(T => T.seqtripulante == seqUsuario && T.codfuncaotrip == A.codfuncaotrip && T.dtinicio <= agora && (T.dtfim == null || T.dtfim >= agora)))
                        select A;
            }

            // The audit domain string picks which user's accesses QtdAcessos counts; it is
            // "Aeroporto" for domain 3 and "Tripulantes" otherwise.
            return MontarLista(query, dominio == 3 ? "Aeroporto" : "Tripulantes", seqUsuario);
        }

        /// <summary>
        /// Há arquivo obrigatório visível ao usuário que ele ainda não abriu.
        /// </summary>
        public bool VerificarDocObrigatorioPendente(int seqUsuario, int dominio)
        {
            // Builds the full visible list and then filters it in memory. Pending means flagged
            // mandatory with 'S' and zero accesses recorded by this user in this domain.
            return SelectListaArquivosByUsuario(seqUsuario, dominio).Any(A => A.FlgObrigatorio == 'S' && A.QtdAcessos == 0);
        }

        /// <summary>
        /// QtdAcessos conta os registros de auditoria do arquivo feitos pelo usuário no domínio
        /// (dominioAuditoria, como as páginas gravam); sem domínio conta os de todos.
        /// </summary>
        private List<ArquivoDTO> MontarLista(IQueryable<sig_arquivo> arquivos, string dominioAuditoria, int seqUsuario)
        {
            // A single database query brings each file with the names of its city, fleet, airport,
            // function and airport user and the audit count, ordered by group name then file name.
            // Missing lookups come back as null.
            var lista = (from A in arquivos
                         orderby A.sig_arquivogrupo.nomegrupo, A.nomearquivo
                         select new
                         {
                             // The whole row is kept, including the file content, because its
                             // length is read below.
                             Arquivo = A,
                             NomeGrupo = A.sig_arquivogrupo.nomegrupo,
                             NomeCidade = dcObvarix.sig_cidades.Where(C => C.seqcidade == A.seqcidade).Select(C => C.nomecidade).FirstOrDefault(),
                             CodigoFrota = dcObvarix.sig_frotas.Where(F => F.seqfrota == A.seqfrota).Select(F => F.codfrota).FirstOrDefault(),
                             NomeAeroporto = dcObvarix.sig_aeroportos.Where(P => P.seqaeroporto == A.seqaeroporto).Select(P => P.nomeaeroporto).FirstOrDefault(),
                             DescrFuncaoTrip = dcObvarix.sig_funcaotrips.Where(F => F.codfuncaotrip == A.codfuncaotrip).Select(F => F.descrfuncaotrip).FirstOrDefault(),
                             NomeUsuarioAerop = dcObvarix.sig_usuarioaerops.Where(U => U.sequsuarioaerop == A.sequsuarioaerop).Select(U => U.nome).FirstOrDefault(),
                             QtdAcessos = dcObvarix.sig_auditoriadocs.Count(D => D.nomearquivo == A.nomearquivo && D.nomearquivogrupo == A.sig_arquivogrupo.nomegrupo &&
                                                                                (dominioAuditoria == null || (D.dominio == dominioAuditoria && D.sequsuario == seqUsuario)))
                         }).ToList();

            // Mapping to the DTO runs in memory after ToList. DescrFuncaoTrip and DescFuncaoTrip
            // both receive the same description.
            return lista.Select(L => new ArquivoDTO
            {
                NomeArquivo = L.Arquivo.nomearquivo,
                DataArquivo = L.Arquivo.dtarquivo,
                SeqArquivoGrupo = L.Arquivo.seqarquivogrupo,
                NomeGrupo = L.NomeGrupo,
                TamanhoArquivoBytes = L.Arquivo.arquivo.Length,
                QtdAcessos = L.QtdAcessos,
                FlgObrigatorio = L.Arquivo.flgobrigatorio,
                NomeCidade = L.NomeCidade,
                CodigoCargo = L.Arquivo.codcargo,
                CodigoFrota = L.CodigoFrota,
                SeqCidade = L.Arquivo.seqcidade,
                SeqFrota = L.Arquivo.seqfrota,
                SeqAeroporto = L.Arquivo.seqaeroporto,
                NomeAeroporto = L.NomeAeroporto,
                CodFuncaoTrip = L.Arquivo.codfuncaotrip,
                DescrFuncaoTrip = L.DescrFuncaoTrip,
                DescFuncaoTrip = L.DescrFuncaoTrip,
                SeqUsuarioAerop = L.Arquivo.sequsuarioaerop,
                NomeUsuarioAerop = L.NomeUsuarioAerop
            }).ToList();
        }

        #endregion

        #region Gravação

        /// <summary>
        /// Inclui o arquivo. Não inclui e devolve a mensagem quando o grupo já tem arquivo com o
        /// mesmo nome para a mesma partição.
        /// </summary>
        public List<string> Insert(sig_arquivo arquivo)
        {
            // An empty list returned means the row was inserted.
            List<string> erros = new List<string>();

            // The duplicate check uses the same exact partition match as SelectArquivo, so the
            // same name with a different cargo or base is allowed.
            if (SelectArquivos(arquivo.nomearquivo, Convert.ToInt32(arquivo.seqarquivogrupo), arquivo.codcargo, arquivo.seqcidade, arquivo.seqfrota,
                               arquivo.seqaeroporto, arquivo.sequsuarioaerop, arquivo.codfuncaotrip).Any())
            {
                // The message is returned instead of thrown, and nothing is written.
                erros.Add("O arquivo " + arquivo.nomearquivo + " já existe neste grupo. Exclua-o antes de enviá-lo novamente.");
                return erros;
            }

            dcObvarix.sig_arquivos.InsertOnSubmit(arquivo);
            // Submitted at once, so the row is in the database when Insert returns.
            dcObvarix.SubmitChanges();

            return erros;
        }

        /// <summary>
        /// Unlike SelectArquivo, codFuncaoTrip comes before seqUsuarioAerop here; the call below
        /// passes them back in SelectArquivos order.
        /// </summary>
        public void DeleteArquivo(string nomeArquivo, int seqArquivoGrupo, string codCargo, decimal? seqCidade,
            decimal? seqFrota, decimal? seqAeroporto, string codFuncaoTrip, decimal? seqUsuarioAerop)
        {
            // Materialised first so DeleteAllOnSubmit gets entities. Every row with this exact
            // partition is removed, whatever its dtarquivo.
            dcObvarix.sig_arquivos.DeleteAllOnSubmit(SelectArquivos(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade, seqFrota, seqAeroporto, seqUsuarioAerop, codFuncaoTrip).ToList());
            dcObvarix.SubmitChanges();
        }

        #endregion

        public void Dispose()
        {
            // Releases the context that every query of this instance used.
            dcObvarix.Dispose();
        }
    }
}

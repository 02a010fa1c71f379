using System;
using System.Linq;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using Xunit;

namespace OBVARIX.Tests.Banco
{
    /// <summary>
    /// O banco pelo DAL e pelo BL do projeto, sobre o substituto do SQL Server (tools/db.sh start).
    /// Cada teste grava um tripulante (9971) com a sua atividade, jornadas (997101...) e trecho de
    /// escala (997101) de 2001, e apaga tudo no fim.
    /// </summary>
    public class BancoTests : IDisposable
    {
        private const int Trip = 9971, Atividade = 9971, Jornada = 997100, VooEsc = 997101;

        public BancoTests()
        {
            Apagar();
            using (var dc = new OBVARIXDataContext())
            {
                // sig_atividade não tem chave: o LINQ to SQL não a grava.
                dc.ExecuteCommand("INSERT INTO sig_atividade (seqatividade, codatividade, codtipoatividade, descricao, flgpagadiaria, flgrelat, flgbloqueado, flgalmoco, flgrepouso, flgpagapublic, flgpasse) "
                    + "VALUES ({0}, {1}, {2}, {3}, 'N', 'N', 'N', 'N', 'N', 'N', 'N')", Atividade, "TSTBANCO", "CURSO", "CURSO DE TESTE");
                dc.sig_tripulantes.InsertOnSubmit(new sig_tripulante { seqtripulante = Trip, nomeguerra = "BANCOTST", nome = "TESTE DO BANCO", cpf = "99710000000", sexo = 'M', dtadmissao = new DateTime(2000, 1, 1), senha = "SENHAANTIGA", flgaltera = 'N' });

                // Março: um voo publicado (1,50 + 0,25) e executado (2,00), e uma atividade que não é voo.
                // Abril: um voo publicado de 1,00. O voo de 31/03 22:00 a 01/04 02:00 divide-se entre os meses.
                dc.sig_jornadas.InsertOnSubmit(new sig_jornada { seqjornada = Jornada + 1, seqtripulante = Trip, dtjornada = new DateTime(2001, 3, 10), flgcorrente = 'S', flgestado = 'P' });
                dc.sig_jornadas.InsertOnSubmit(new sig_jornada { seqjornada = Jornada + 2, seqtripulante = Trip, dtjornada = new DateTime(2001, 4, 2), flgcorrente = 'S', flgestado = 'P' });
                dc.sig_programacaos.InsertOnSubmit(new sig_programacao { seqjornada = Jornada + 1, seqprogramacao = 1, flgtipo = 'V', seqvoodiaesc = VooEsc, seqtrecho = 1, hrdiurna = 1.50m, hrnoturna = 0.25m, hrespdiurna = 0, hrespnoturna = 0, hrdiurnaexec = 2, hrnoturnaexec = 0, hrespdiurnaexec = 0, hrespnoturnaexec = 0, dthrinicio = new DateTime(2001, 3, 31, 22, 0, 0), dthrfim = new DateTime(2001, 4, 1, 2, 0, 0) });
                dc.sig_programacaos.InsertOnSubmit(new sig_programacao { seqjornada = Jornada + 1, seqprogramacao = 2, flgtipo = 'A', hrdiurna = 5, hrnoturna = 0, hrespdiurna = 0, hrespnoturna = 0, hrdiurnaexec = 5, hrnoturnaexec = 0, hrespdiurnaexec = 0, hrespnoturnaexec = 0 });
                dc.sig_programacaos.InsertOnSubmit(new sig_programacao { seqjornada = Jornada + 2, seqprogramacao = 1, flgtipo = 'V', hrdiurna = 1, hrnoturna = 0, hrespdiurna = 0, hrespnoturna = 0, hrdiurnaexec = 0, hrnoturnaexec = 0, hrespdiurnaexec = 0, hrespnoturnaexec = 0 });
                dc.sig_escdiariotrechos.InsertOnSubmit(new sig_escdiariotrecho { seqvoodiaesc = VooEsc, seqtrecho = 1, seqfrota = 1, seqaeroporig = 1, seqaeropdest = 1, partidaprev = new DateTime(2001, 3, 10, 10, 0, 0), chegadaprev = new DateTime(2001, 3, 10, 11, 30, 0), flgcancelado = 'N' });
                dc.SubmitChanges();
            }
        }

        public void Dispose()
        {
            Apagar();
        }

        private static void Apagar()
        {
            using (var dc = new OBVARIXDataContext())
            {
                dc.ExecuteCommand("DELETE FROM sig_turmatripulante WHERE seqtripulante = {0}", Trip);
                dc.ExecuteCommand("DELETE FROM sig_turma WHERE seqatividade = {0}", Atividade);
                dc.ExecuteCommand("DELETE FROM sig_atividade WHERE seqatividade = {0}", Atividade);
                dc.ExecuteCommand("DELETE FROM sig_programacao WHERE seqjornada > {0} AND seqjornada < {1}", Jornada, Jornada + 100);
                dc.ExecuteCommand("DELETE FROM sig_jornada WHERE seqtripulante = {0}", Trip);
                dc.ExecuteCommand("DELETE FROM sig_escdiariotrecho WHERE seqvoodiaesc = {0}", VooEsc);
                dc.ExecuteCommand("DELETE FROM sig_tripulante WHERE seqtripulante = {0}", Trip);
            }
        }

        private static sig_turma NovaTurma(string observacao)
        {
            return new sig_turma { dtinicio = new DateTime(2001, 5, 7), dtfim = new DateTime(2001, 5, 8), hrinicio = new DateTime(2001, 5, 7, 14, 35, 50), hrfim = new DateTime(2001, 5, 8, 18, 0, 0), seqatividade = Atividade, seqaeroporto = 1, observacao = observacao };
        }

        [Fact]
        public void Gravar_NovaTurma_RecebeSeqturmaDoBanco()
        {
            var turma = NovaTurma("NOVA");

            using (var bl = new TurmasBL())
                bl.Gravar(turma);

            Assert.True(turma.seqturma > 0);
            using (var dc = new OBVARIXDataContext())
            {
                var gravada = dc.sig_turmas.Single(t => t.seqturma == turma.seqturma);
                Assert.Equal("NOVA", gravada.observacao);
                Assert.Equal(new DateTime(1900, 1, 1, 14, 35, 0), gravada.hrinicio);
            }
        }

        [Fact]
        public void EnviarEmail_TripulanteSemEmail_DesfazNovaSenha()
        {
            using (var bl = new ReenvioSenhaBL())
            {
                var tripulante = bl.ObterTripulante("bancotst", "99710000000");

                // A senha é trocada dentro da transação; sem destinatário o envio falha e ela é desfeita.
                Assert.Throws<ApplicationException>(() => bl.EnviarEmail(tripulante));
            }

            using (var dc = new OBVARIXDataContext())
            {
                var tripulante = dc.sig_tripulantes.Single(t => t.seqtripulante == Trip);
                Assert.Equal("SENHAANTIGA", tripulante.senha);
                Assert.Equal('N', tripulante.flgaltera);
            }
        }

        [Fact]
        public void ObterHorasVooMensaisFechado_DivideOVooEntreOsMeses()
        {
            using (var bl = new HorasVooMensaisBL())
            {
                var horas = bl.ObterHorasVooMensaisFechado(Trip, 2001, true);

                // Publicado: 22:00 a 23:59 de 31/03 (119 min) e 00:00 a 02:00 de 01/04 (120 min).
                Assert.Equal(119m / 60, horas[0].Marco);
                Assert.Equal(2m, horas[0].Abril);
                // Executado: o trecho de escala sem partida/corte de motor usa o previsto (90 min).
                Assert.Equal(1.5m, horas[1].Marco);
                Assert.Equal(0m, horas[1].Abril);
            }
        }
    }
}

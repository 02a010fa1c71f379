/*
 * Reads and saves the flight log of one leg, identified by seqvoodia and seqtrecho.
 * SelectDadosDiarioBordo joins the leg with its log row, if one exists, into a DTO for display.
 * Gravar updates or inserts the log row and copies its four times onto the leg, shifted by the
 * given time zone offset. Both methods use the single data context the instance owns until
 * Dispose.
 */
using System;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Diário de bordo do trecho (sig_diariotrechodb).
    /// </summary>
    public class DiarioBordoDAL : IDisposable
    {
        /// <summary>
        /// One context per instance; Gravar's changes stay pending in it until its SubmitChanges.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        public DiarioBordoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Dados do trecho com os do diário de bordo, quando já gravado.
        /// </summary>
        public DadosDiarioBordoDTO SelectDadosDiarioBordo(int seqVooDia, int seqTrecho)
        {
            // The let clause acts as a left join, so a leg without a log still returns one DTO.
            // Single throws when the leg does not exist.
            return (from DT in dcObvarix.sig_diariotrechos
                    where DT.seqvoodia == seqVooDia && DT.seqtrecho == seqTrecho
                    let DB = dcObvarix.sig_diariotrechodbs.FirstOrDefault(D => D.seqvoodia == DT.seqvoodia && D.seqtrecho == DT.seqtrecho)
                    select new DadosDiarioBordoDTO
                    {
                        // Leg fields come from sig_diariotrecho. The log fields below stay empty
                        // when no log row exists yet.
                        SeqVooDia = DT.seqvoodia,
                        SeqTrecho = DT.seqtrecho,
                        Aeronave = DT.prefixoaeronave,
                        PartidaPrevista = DT.partidaprev,
                        ChegadaPrevista = DT.chegadaprev,
                        PartidaMotorDiarioTrecho = DT.partidamotor,
                        DecolagemDiarioTrecho = DT.decolagem,
                        PousoDiarioTrecho = DT.pouso,
                        CorteMotorDiarioTrecho = DT.cortemotor,
                        UnidadeAeronave = DT.sig_aeronave.unidade,
                        DataOperacao = DT.sig_diariovoo.dtoper,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        CodIataAeroportoOrigem = DT.sig_aeroportoOrigem.codiata,
                        CodIataAeroportoDestino = DT.sig_aeroportoDestino.codiata,
                        PartidaMotorDiarioBordo = (DateTime?)DB.partidamotor,
                        DecolagemDiarioBordo = (DateTime?)DB.decolagem,
                        PousoDiarioBordo = (DateTime?)DB.pouso,
                        CorteMotorDiarioBordo = (DateTime?)DB.cortemotor,
                        DiarioBordo = DB.diariobordo,
                        CombPartidaMotor = DB.combpartidamotor,
                        CombDecolagem = DB.combdecolagem,
                        CombPouso = DB.combpouso,
                        CombCorteMotor = DB.combcortemotor,
                        CombTotal = DB.combtotal,
                        CombLocal = DB.comblocal,
                        CombAbastec = DB.combabastec,
                        CombValor = DB.combvalor,
                        CombNf = DB.combnf,
                        CombNa = DB.combna,
                        CombFat = DB.combfat,
                        PesoDecolagem = DB.takeoffw
                    }).Single();
        }

        /// <summary>
        /// Inclui ou atualiza o diário de bordo do trecho e passa os seus horários para o trecho,
        /// somando o fuso do voo (o trecho guarda a hora local).
        /// </summary>
        public void Gravar(sig_diariotrechodb diarioBordo, int fuso)
        {
            // At most one log row per leg is expected; SingleOrDefault throws if more exist.
            sig_diariotrechodb registro = dcObvarix.sig_diariotrechodbs.SingleOrDefault(D => D.seqvoodia == diarioBordo.seqvoodia && D.seqtrecho == diarioBordo.seqtrecho);

            // An existing row is updated field by field, so the tracked entity stays the one the
            // context loaded.
            if (registro != null)
            {
                registro.partidamotor = diarioBordo.partidamotor;
                registro.decolagem = diarioBordo.decolagem;
                registro.pouso = diarioBordo.pouso;
                registro.cortemotor = diarioBordo.cortemotor;
                registro.nat = diarioBordo.nat;
                registro.diariobordo = diarioBordo.diariobordo;
                registro.comblocal = diarioBordo.comblocal;
                registro.combnf = diarioBordo.combnf;
                registro.combabastec = diarioBordo.combabastec;
                registro.combtotal = diarioBordo.combtotal;
                registro.combna = diarioBordo.combna;
                registro.combfat = diarioBordo.combfat;
                registro.combvalor = diarioBordo.combvalor;
                registro.combpartidamotor = diarioBordo.combpartidamotor;
                registro.combdecolagem = diarioBordo.combdecolagem;
                registro.combpouso = diarioBordo.combpouso;
                registro.combcortemotor = diarioBordo.combcortemotor;
                registro.combtotal1 = diarioBordo.combtotal1;
                registro.combtotal2 = diarioBordo.combtotal2;
                registro.takeoffw = diarioBordo.takeoffw;
                // KeepCurrentValues reloads the database's values as the originals while keeping
                // the values assigned above, so the update compares against the row as it is now.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, registro);
            }
            else
            {
                // With no existing row the caller's object itself is inserted with every column it
                // carries.
                dcObvarix.sig_diariotrechodbs.InsertOnSubmit(diarioBordo);
            }

            // Single throws if the leg does not exist, before anything is submitted.
            sig_diariotrecho trecho = dcObvarix.sig_diariotrechos.Single(DT => DT.seqvoodia == diarioBordo.seqvoodia && DT.seqtrecho == diarioBordo.seqtrecho);
            // Example: a fuso of -3 turns a log time of 14:00 into 11:00 on the leg.
            trecho.partidamotor = diarioBordo.partidamotor.AddHours(fuso);
            trecho.decolagem = diarioBordo.decolagem.AddHours(fuso);
            trecho.pouso = diarioBordo.pouso.AddHours(fuso);
            trecho.cortemotor = diarioBordo.cortemotor.AddHours(fuso);
            // Same refresh as above so the leg's update is checked against its current database
            // values.
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, trecho);

            // One SubmitChanges writes the log row and the leg together.
            dcObvarix.SubmitChanges();
        }

        public void Dispose()
        {
            // Releases the context used by both methods of this instance.
            dcObvarix.Dispose();
        }
    }
}

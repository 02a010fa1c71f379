/*
 * Defines a serializable typed DataSet with four tables that share the key columns SeqVooDia,
 * SeqTrecho and SeqCombinada. dtEtapasCombinadas holds one block of Tran totals and one of Local
 * totals per row. dtEtapasCombinadasSetores breaks counts down by Secao and Setor.
 * dtEtapasCombinadasTran adds the keys SeqAeropDest and NumeroVoo, and
 * dtEtapasCombinadasTranSetores splits those rows by Secao and Setor. Both DataSet constructors
 * run InitClass, which adds the four tables and then makes three DsDTOColunas.Relacao calls: the
 * first table is paired with Setores and with Tran on three keys, and Tran is paired with
 * TranSetores on five. Each table class declares its columns in its constructor and overrides the
 * DataTable factory hooks, so callers create rows with New...Row, fill the typed properties and
 * add them with Add...Row.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace OBVARIX.DTO
{
    /// <summary>
    /// DataSet tipado do relatório de movimento de trânsito por setor (seção de passageiros) da aeronave.
    /// </summary>
    [Serializable]
    public partial class MovimentoTransitoSetoresDsDTO : DataSet
    {
        /// <summary>
        /// Each table property looks its table up by name in Tables on every call. A missing name
        /// gives null through the cast, and a table of another class stored under that name makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public dtEtapasCombinadasDataTable dtEtapasCombinadas { get { return (dtEtapasCombinadasDataTable)Tables["dtEtapasCombinadas"]; } }
        public dtEtapasCombinadasSetoresDataTable dtEtapasCombinadasSetores { get { return (dtEtapasCombinadasSetoresDataTable)Tables["dtEtapasCombinadasSetores"]; } }
        /// <summary>
        /// The Tran tables are the only ones carrying SeqAeropDest and NumeroVoo, which the
        /// five-key pairing in InitClass names.
        /// </summary>
        public dtEtapasCombinadasTranDataTable dtEtapasCombinadasTran { get { return (dtEtapasCombinadasTranDataTable)Tables["dtEtapasCombinadasTran"]; } }
        public dtEtapasCombinadasTranSetoresDataTable dtEtapasCombinadasTranSetores { get { return (dtEtapasCombinadasTranSetoresDataTable)Tables["dtEtapasCombinadasTranSetores"]; } }

        /// <summary>
        /// Builds the empty schema: four tables with their columns and no rows.
        /// </summary>
        public MovimentoTransitoSetoresDsDTO()
        {
            InitClass();
        }

        /// <summary>
        /// Deserialization constructor. Passing false keeps the DataSet base from building a schema
        /// out of info, so the tables that exist are the typed ones InitClass creates.
        /// </summary>
        protected MovimentoTransitoSetoresDsDTO(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            InitClass();
            // Runs after InitClass so the typed tables and their columns are already in place when
            // the serialized data is read into this DataSet.
            GetSerializationData(info, context);
        }

        /// <summary>
        /// Order matters here. The tables are added first and the DsDTOColunas.Relacao calls come
        /// after, because those calls refer to the tables only by name string. Tables.Add throws
        /// DuplicateNameException for a second table with the same name, so this runs once per
        /// instance; each constructor calls it exactly once.
        /// </summary>
        private void InitClass()
        {
            // Sets the DataSet name used by serialization and XML output; it matches the class
            // name.
            DataSetName = "MovimentoTransitoSetoresDsDTO";
            Tables.Add(new dtEtapasCombinadasDataTable());
            Tables.Add(new dtEtapasCombinadasSetoresDataTable());
            Tables.Add(new dtEtapasCombinadasTranDataTable());
            Tables.Add(new dtEtapasCombinadasTranSetoresDataTable());
            // First pairing: the parent table and the per-sector table, named by the three key
            // columns that both constructors declare.
            DsDTOColunas.Relacao(this, "dtEtapasCombinadas", "dtEtapasCombinadasSetores", "SeqVooDia", "SeqTrecho", "SeqCombinada");
            // Same three keys for the pairing with the Tran table; dtEtapasCombinadas has no
            // SeqAeropDest or NumeroVoo column, so only the first three keys can link it.
            DsDTOColunas.Relacao(this, "dtEtapasCombinadas", "dtEtapasCombinadasTran", "SeqVooDia", "SeqTrecho", "SeqCombinada");
            // Nested pairing on all five keys, each declared in both Tran tables. A Tran row with
            // keys 10, 2, 1, 5, 3300 and its TranSetores rows can agree on the whole key. The
            // first-level pairings compare only 10, 2, 1, so several Tran rows can hang under one
            // dtEtapasCombinadas row.
            DsDTOColunas.Relacao(this, "dtEtapasCombinadasTran", "dtEtapasCombinadasTranSetores", "SeqVooDia", "SeqTrecho", "SeqCombinada", "SeqAeropDest", "NumeroVoo");
        }

        [Serializable]
        public partial class dtEtapasCombinadasDataTable : TypedTableBase<dtEtapasCombinadasRow>
        {
            /// <summary>
            /// Column order here is the order of the table's columns. Every column is decimal
            /// except Destino, and each name must match the string the row class indexes by.
            /// Otherwise the DataRow indexer throws ArgumentException on first access.
            /// </summary>
            public dtEtapasCombinadasDataTable()
            {
                TableName = "dtEtapasCombinadas";
                // The three key columns, declared identically in all four tables.
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal));
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal));
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal));
                // Destino and Ordem are plain data columns, not part of any key passed to Relacao.
                DsDTOColunas.Add(this, "Destino", typeof(string));
                DsDTOColunas.Add(this, "Ordem", typeof(decimal));
                // The Tran block runs through PesoCargaGratisTran, and the Local block from
                // PaxAdtLocal mirrors it one to one. Each block has the same twelve suffixes: six
                // Pax counts, then volume and weight pairs for Bagagem, CargaPaga and CargaGratis.
                DsDTOColunas.Add(this, "PaxAdtTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChdTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInfTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxDhcTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPadTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxCsTran", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeBagagemTran", typeof(decimal));
                DsDTOColunas.Add(this, "PesoBagagemTran", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeCargaPagaTran", typeof(decimal));
                DsDTOColunas.Add(this, "PesoCargaPagaTran", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeCargaGratisTran", typeof(decimal));
                DsDTOColunas.Add(this, "PesoCargaGratisTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxAdtLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChdLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInfLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxDhcLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPadLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxCsLocal", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeBagagemLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PesoBagagemLocal", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeCargaPagaLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PesoCargaPagaLocal", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeCargaGratisLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PesoCargaGratisLocal", typeof(decimal));
            }
            /// <summary>
            /// Serialization constructor used when a table is deserialized; it only forwards to the
            /// base.
            /// </summary>
            protected dtEtapasCombinadasDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Rows.Count includes rows marked Deleted until AcceptChanges, so Count can be larger
            /// than the number of usable rows.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Rows can be cast this way because NewRowFromBuilder makes every row of this table a
            /// dtEtapasCombinadasRow. An index outside 0..Count-1 throws IndexOutOfRangeException
            /// from the row collection.
            /// </summary>
            public dtEtapasCombinadasRow this[int index] { get { return (dtEtapasCombinadasRow)Rows[index]; } }
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast always holds. The row carries
            /// this table's columns but stays detached until it is added.
            /// </summary>
            public dtEtapasCombinadasRow NewdtEtapasCombinadasRow() { return (dtEtapasCombinadasRow)NewRow(); }
            /// <summary>
            /// Rows.Add throws ArgumentException if the row already belongs to this or another
            /// table. Rows should come from NewdtEtapasCombinadasRow on this same table.
            /// </summary>
            public void AdddtEtapasCombinadasRow(dtEtapasCombinadasRow row) { Rows.Add(row); }
            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance, so copies keep this typed class and
            /// its columns.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtEtapasCombinadasDataTable(); }
            /// <summary>
            /// Every row the table creates, whether by NewRow or while loading data, is built here
            /// as the typed row class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtEtapasCombinadasRow(builder); }
            /// <summary>
            /// Reports the typed row class to DataTable so arrays and row creation use it.
            /// </summary>
            protected override Type GetRowType() { return typeof(dtEtapasCombinadasRow); }
        }

        public partial class dtEtapasCombinadasRow : DataRow
        {
            /// <summary>
            /// Internal, so rows are built through the table's NewRowFromBuilder and not
            /// constructed directly by outside callers.
            /// </summary>
            internal dtEtapasCombinadasRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Getters cast the stored object directly. A column holding DBNull makes the cast
            /// throw InvalidCastException, so callers must check IsNull where a value may be
            /// missing.
            /// </summary>
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            /// <summary>
            /// The string cast also throws on DBNull; it does not turn a missing value into null.
            /// </summary>
            public string Destino { get { return (string)this["Destino"]; } set { this["Destino"] = value; } }
            public decimal Ordem { get { return (decimal)this["Ordem"]; } set { this["Ordem"] = value; } }
            /// <summary>
            /// Setters store through the DataRow indexer, which checks the value against the
            /// column. On a row marked Deleted it throws DeletedRowInaccessibleException.
            /// </summary>
            public decimal PaxAdtTran { get { return (decimal)this["PaxAdtTran"]; } set { this["PaxAdtTran"] = value; } }
            public decimal PaxChdTran { get { return (decimal)this["PaxChdTran"]; } set { this["PaxChdTran"] = value; } }
            public decimal PaxInfTran { get { return (decimal)this["PaxInfTran"]; } set { this["PaxInfTran"] = value; } }
            public decimal PaxDhcTran { get { return (decimal)this["PaxDhcTran"]; } set { this["PaxDhcTran"] = value; } }
            public decimal PaxPadTran { get { return (decimal)this["PaxPadTran"]; } set { this["PaxPadTran"] = value; } }
            public decimal PaxCsTran { get { return (decimal)this["PaxCsTran"]; } set { this["PaxCsTran"] = value; } }
            public decimal VolumeBagagemTran { get { return (decimal)this["VolumeBagagemTran"]; } set { this["VolumeBagagemTran"] = value; } }
            public decimal PesoBagagemTran { get { return (decimal)this["PesoBagagemTran"]; } set { this["PesoBagagemTran"] = value; } }
            public decimal VolumeCargaPagaTran { get { return (decimal)this["VolumeCargaPagaTran"]; } set { this["VolumeCargaPagaTran"] = value; } }
            public decimal PesoCargaPagaTran { get { return (decimal)this["PesoCargaPagaTran"]; } set { this["PesoCargaPagaTran"] = value; } }
            public decimal VolumeCargaGratisTran { get { return (decimal)this["VolumeCargaGratisTran"]; } set { this["VolumeCargaGratisTran"] = value; } }
            public decimal PesoCargaGratisTran { get { return (decimal)this["PesoCargaGratisTran"]; } set { this["PesoCargaGratisTran"] = value; } }
            /// <summary>
            /// From here on, the Local properties mirror the Tran ones above with the same suffixes
            /// and column names.
            /// </summary>
            public decimal PaxAdtLocal { get { return (decimal)this["PaxAdtLocal"]; } set { this["PaxAdtLocal"] = value; } }
            public decimal PaxChdLocal { get { return (decimal)this["PaxChdLocal"]; } set { this["PaxChdLocal"] = value; } }
            public decimal PaxInfLocal { get { return (decimal)this["PaxInfLocal"]; } set { this["PaxInfLocal"] = value; } }
            public decimal PaxDhcLocal { get { return (decimal)this["PaxDhcLocal"]; } set { this["PaxDhcLocal"] = value; } }
            public decimal PaxPadLocal { get { return (decimal)this["PaxPadLocal"]; } set { this["PaxPadLocal"] = value; } }
            public decimal PaxCsLocal { get { return (decimal)this["PaxCsLocal"]; } set { this["PaxCsLocal"] = value; } }
            public decimal VolumeBagagemLocal { get { return (decimal)this["VolumeBagagemLocal"]; } set { this["VolumeBagagemLocal"] = value; } }
            public decimal PesoBagagemLocal { get { return (decimal)this["PesoBagagemLocal"]; } set { this["PesoBagagemLocal"] = value; } }
            public decimal VolumeCargaPagaLocal { get { return (decimal)this["VolumeCargaPagaLocal"]; } set { this["VolumeCargaPagaLocal"] = value; } }
            public decimal PesoCargaPagaLocal { get { return (decimal)this["PesoCargaPagaLocal"]; } set { this["PesoCargaPagaLocal"] = value; } }
            public decimal VolumeCargaGratisLocal { get { return (decimal)this["VolumeCargaGratisLocal"]; } set { this["VolumeCargaGratisLocal"] = value; } }
            public decimal PesoCargaGratisLocal { get { return (decimal)this["PesoCargaGratisLocal"]; } set { this["PesoCargaGratisLocal"] = value; } }
        }

        [Serializable]
        public partial class dtEtapasCombinadasSetoresDataTable : TypedTableBase<dtEtapasCombinadasSetoresRow>
        {
            /// <summary>
            /// Per-sector table. After the three keys come Secao and Setor, then Local counts and
            /// Tran counts. Only Adt, Chd, Inf and Pad have a LocalCnxOut partner; Dhc has none,
            /// and this table has no Cs, volume or weight columns.
            /// </summary>
            public dtEtapasCombinadasSetoresDataTable()
            {
                TableName = "dtEtapasCombinadasSetores";
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal));
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal));
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal));
                // Secao is numeric and Setor is a string; both are data columns here, not keys in
                // the Relacao calls.
                DsDTOColunas.Add(this, "Secao", typeof(decimal));
                DsDTOColunas.Add(this, "Setor", typeof(string));
                DsDTOColunas.Add(this, "PaxAdtLocal", typeof(decimal));
                // Each CnxOut column sits right after its Local counterpart, and the row
                // properties below follow the same order.
                DsDTOColunas.Add(this, "PaxAdtLocalCnxOut", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChdLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChdLocalCnxOut", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInfLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInfLocalCnxOut", typeof(decimal));
                DsDTOColunas.Add(this, "PaxDhcLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPadLocal", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPadLocalCnxOut", typeof(decimal));
                DsDTOColunas.Add(this, "PaxAdtTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChdTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInfTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxDhcTran", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPadTran", typeof(decimal));
            }
            /// <summary>
            /// Forwards to the base, like the other table serialization constructors.
            /// </summary>
            protected dtEtapasCombinadasSetoresDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Same counting rule as the first table: Deleted rows are included until
            /// AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public dtEtapasCombinadasSetoresRow this[int index] { get { return (dtEtapasCombinadasSetoresRow)Rows[index]; } }
            public dtEtapasCombinadasSetoresRow NewdtEtapasCombinadasSetoresRow() { return (dtEtapasCombinadasSetoresRow)NewRow(); }
            /// <summary>
            /// The row must come from NewdtEtapasCombinadasSetoresRow on this table, or Rows.Add
            /// throws ArgumentException.
            /// </summary>
            public void AdddtEtapasCombinadasSetoresRow(dtEtapasCombinadasSetoresRow row) { Rows.Add(row); }
            /// <summary>
            /// Keeps Clone and Copy typed, like the first table.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtEtapasCombinadasSetoresDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtEtapasCombinadasSetoresRow(builder); }
            protected override Type GetRowType() { return typeof(dtEtapasCombinadasSetoresRow); }
        }

        public partial class dtEtapasCombinadasSetoresRow : DataRow
        {
            /// <summary>
            /// Built only through this table's NewRowFromBuilder. Each property reads its column by
            /// the exact name declared in the constructor above.
            /// </summary>
            internal dtEtapasCombinadasSetoresRow(DataRowBuilder rb) : base(rb) { }
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            public decimal Secao { get { return (decimal)this["Secao"]; } set { this["Secao"] = value; } }
            public string Setor { get { return (string)this["Setor"]; } set { this["Setor"] = value; } }
            /// <summary>
            /// Same DBNull rule as the first row class: the decimal cast throws if the column was
            /// never set or was cleared.
            /// </summary>
            public decimal PaxAdtLocal { get { return (decimal)this["PaxAdtLocal"]; } set { this["PaxAdtLocal"] = value; } }
            public decimal PaxAdtLocalCnxOut { get { return (decimal)this["PaxAdtLocalCnxOut"]; } set { this["PaxAdtLocalCnxOut"] = value; } }
            public decimal PaxChdLocal { get { return (decimal)this["PaxChdLocal"]; } set { this["PaxChdLocal"] = value; } }
            public decimal PaxChdLocalCnxOut { get { return (decimal)this["PaxChdLocalCnxOut"]; } set { this["PaxChdLocalCnxOut"] = value; } }
            public decimal PaxInfLocal { get { return (decimal)this["PaxInfLocal"]; } set { this["PaxInfLocal"] = value; } }
            public decimal PaxInfLocalCnxOut { get { return (decimal)this["PaxInfLocalCnxOut"]; } set { this["PaxInfLocalCnxOut"] = value; } }
            public decimal PaxDhcLocal { get { return (decimal)this["PaxDhcLocal"]; } set { this["PaxDhcLocal"] = value; } }
            public decimal PaxPadLocal { get { return (decimal)this["PaxPadLocal"]; } set { this["PaxPadLocal"] = value; } }
            public decimal PaxPadLocalCnxOut { get { return (decimal)this["PaxPadLocalCnxOut"]; } set { this["PaxPadLocalCnxOut"] = value; } }
            public decimal PaxAdtTran { get { return (decimal)this["PaxAdtTran"]; } set { this["PaxAdtTran"] = value; } }
            public decimal PaxChdTran { get { return (decimal)this["PaxChdTran"]; } set { this["PaxChdTran"] = value; } }
            public decimal PaxInfTran { get { return (decimal)this["PaxInfTran"]; } set { this["PaxInfTran"] = value; } }
            public decimal PaxDhcTran { get { return (decimal)this["PaxDhcTran"]; } set { this["PaxDhcTran"] = value; } }
            public decimal PaxPadTran { get { return (decimal)this["PaxPadTran"]; } set { this["PaxPadTran"] = value; } }
        }

        [Serializable]
        public partial class dtEtapasCombinadasTranDataTable : TypedTableBase<dtEtapasCombinadasTranRow>
        {
            /// <summary>
            /// Tran table. It has the three shared keys plus SeqAeropDest, CodIataAeropDest and
            /// NumeroVoo, then counts with no Tran or Local suffix: four Pax columns, with no Dhc
            /// or Cs, and the three volume and weight pairs.
            /// </summary>
            public dtEtapasCombinadasTranDataTable()
            {
                TableName = "dtEtapasCombinadasTran";
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal));
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal));
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal));
                // SeqAeropDest and NumeroVoo join the three shared keys in the five-key pairing
                // with TranSetores. CodIataAeropDest is not part of that key.
                DsDTOColunas.Add(this, "SeqAeropDest", typeof(decimal));
                DsDTOColunas.Add(this, "CodIataAeropDest", typeof(string));
                DsDTOColunas.Add(this, "NumeroVoo", typeof(decimal));
                // The same Pax and cargo measures as the parent table's blocks, here without a
                // Tran or Local suffix.
                DsDTOColunas.Add(this, "PaxAdt", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChd", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInf", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPad", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeBagagem", typeof(decimal));
                DsDTOColunas.Add(this, "PesoBagagem", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeCargaPaga", typeof(decimal));
                DsDTOColunas.Add(this, "PesoCargaPaga", typeof(decimal));
                DsDTOColunas.Add(this, "VolumeCargaGratis", typeof(decimal));
                DsDTOColunas.Add(this, "PesoCargaGratis", typeof(decimal));
            }
            /// <summary>
            /// Deserialization constructor that only forwards to the base.
            /// </summary>
            protected dtEtapasCombinadasTranDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            public int Count { get { return Rows.Count; } }
            public dtEtapasCombinadasTranRow this[int index] { get { return (dtEtapasCombinadasTranRow)Rows[index]; } }
            /// <summary>
            /// Casts NewRow's result, which NewRowFromBuilder below guarantees is a
            /// dtEtapasCombinadasTranRow; the new row stays detached until added.
            /// </summary>
            public dtEtapasCombinadasTranRow NewdtEtapasCombinadasTranRow() { return (dtEtapasCombinadasTranRow)NewRow(); }
            public void AdddtEtapasCombinadasTranRow(dtEtapasCombinadasTranRow row) { Rows.Add(row); }
            /// <summary>
            /// Clone and Copy of this table produce a dtEtapasCombinadasTranDataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtEtapasCombinadasTranDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtEtapasCombinadasTranRow(builder); }
            protected override Type GetRowType() { return typeof(dtEtapasCombinadasTranRow); }
        }

        public partial class dtEtapasCombinadasTranRow : DataRow
        {
            /// <summary>
            /// Internal constructor reached only through NewRowFromBuilder; the properties read
            /// columns by the names declared above.
            /// </summary>
            internal dtEtapasCombinadasTranRow(DataRowBuilder rb) : base(rb) { }
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            public decimal SeqAeropDest { get { return (decimal)this["SeqAeropDest"]; } set { this["SeqAeropDest"] = value; } }
            /// <summary>
            /// Like the other string columns, this throws InvalidCastException when the column
            /// holds DBNull.
            /// </summary>
            public string CodIataAeropDest { get { return (string)this["CodIataAeropDest"]; } set { this["CodIataAeropDest"] = value; } }
            public decimal NumeroVoo { get { return (decimal)this["NumeroVoo"]; } set { this["NumeroVoo"] = value; } }
            public decimal PaxAdt { get { return (decimal)this["PaxAdt"]; } set { this["PaxAdt"] = value; } }
            public decimal PaxChd { get { return (decimal)this["PaxChd"]; } set { this["PaxChd"] = value; } }
            public decimal PaxInf { get { return (decimal)this["PaxInf"]; } set { this["PaxInf"] = value; } }
            public decimal PaxPad { get { return (decimal)this["PaxPad"]; } set { this["PaxPad"] = value; } }
            public decimal VolumeBagagem { get { return (decimal)this["VolumeBagagem"]; } set { this["VolumeBagagem"] = value; } }
            public decimal PesoBagagem { get { return (decimal)this["PesoBagagem"]; } set { this["PesoBagagem"] = value; } }
            public decimal VolumeCargaPaga { get { return (decimal)this["VolumeCargaPaga"]; } set { this["VolumeCargaPaga"] = value; } }
            public decimal PesoCargaPaga { get { return (decimal)this["PesoCargaPaga"]; } set { this["PesoCargaPaga"] = value; } }
            public decimal VolumeCargaGratis { get { return (decimal)this["VolumeCargaGratis"]; } set { this["VolumeCargaGratis"] = value; } }
            public decimal PesoCargaGratis { get { return (decimal)this["PesoCargaGratis"]; } set { this["PesoCargaGratis"] = value; } }
        }

        [Serializable]
        public partial class dtEtapasCombinadasTranSetoresDataTable : TypedTableBase<dtEtapasCombinadasTranSetoresRow>
        {
            /// <summary>
            /// Finest level. It repeats all five keys of the Tran table, then Secao, Setor and four
            /// Pax counts, with no cargo or baggage columns.
            /// </summary>
            public dtEtapasCombinadasTranSetoresDataTable()
            {
                TableName = "dtEtapasCombinadasTranSetores";
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal));
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal));
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal));
                DsDTOColunas.Add(this, "SeqAeropDest", typeof(decimal));
                DsDTOColunas.Add(this, "NumeroVoo", typeof(decimal));
                // Secao and Setor come after the five-key block. Within a given key, several rows
                // can differ only in these two columns.
                DsDTOColunas.Add(this, "Secao", typeof(decimal));
                DsDTOColunas.Add(this, "Setor", typeof(string));
                // Same Pax names as the Tran table, so per-sector rows can be compared column for
                // column with their Tran row.
                DsDTOColunas.Add(this, "PaxAdt", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChd", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInf", typeof(decimal));
                DsDTOColunas.Add(this, "PaxPad", typeof(decimal));
            }
            /// <summary>
            /// Forwards to the base for deserialization.
            /// </summary>
            protected dtEtapasCombinadasTranSetoresDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            public int Count { get { return Rows.Count; } }
            public dtEtapasCombinadasTranSetoresRow this[int index] { get { return (dtEtapasCombinadasTranSetoresRow)Rows[index]; } }
            public dtEtapasCombinadasTranSetoresRow NewdtEtapasCombinadasTranSetoresRow() { return (dtEtapasCombinadasTranSetoresRow)NewRow(); }
            /// <summary>
            /// The row must come from NewdtEtapasCombinadasTranSetoresRow on this table; Rows.Add
            /// rejects a row already owned by a table.
            /// </summary>
            public void AdddtEtapasCombinadasTranSetoresRow(dtEtapasCombinadasTranSetoresRow row) { Rows.Add(row); }
            /// <summary>
            /// Keeps Clone and Copy typed.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtEtapasCombinadasTranSetoresDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtEtapasCombinadasTranSetoresRow(builder); }
            protected override Type GetRowType() { return typeof(dtEtapasCombinadasTranSetoresRow); }
        }

        public partial class dtEtapasCombinadasTranSetoresRow : DataRow
        {
            /// <summary>
            /// Only NewRowFromBuilder builds these rows.
            /// </summary>
            internal dtEtapasCombinadasTranSetoresRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Key properties are decimal, like every key column, and read the stored value with a
            /// direct cast, so DBNull throws here too.
            /// </summary>
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            public decimal SeqAeropDest { get { return (decimal)this["SeqAeropDest"]; } set { this["SeqAeropDest"] = value; } }
            public decimal NumeroVoo { get { return (decimal)this["NumeroVoo"]; } set { this["NumeroVoo"] = value; } }
            public decimal Secao { get { return (decimal)this["Secao"]; } set { this["Secao"] = value; } }
            /// <summary>
            /// Setor is the only string column in this table.
            /// </summary>
            public string Setor { get { return (string)this["Setor"]; } set { this["Setor"] = value; } }
            public decimal PaxAdt { get { return (decimal)this["PaxAdt"]; } set { this["PaxAdt"] = value; } }
            public decimal PaxChd { get { return (decimal)this["PaxChd"]; } set { this["PaxChd"] = value; } }
            public decimal PaxInf { get { return (decimal)this["PaxInf"]; } set { this["PaxInf"] = value; } }
            public decimal PaxPad { get { return (decimal)this["PaxPad"]; } set { this["PaxPad"] = value; } }
        }

    }
}

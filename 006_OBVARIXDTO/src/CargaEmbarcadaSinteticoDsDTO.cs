/*
 * Holds the synthetic embarked-cargo report as two typed tables, day totals and per-leg totals.
 * InitClass passes DataOperacao, which both tables define, to DsDTOColunas.Relacao to tie each leg
 * row to its day. The table and row classes follow the same pattern as the analytical report:
 * columns are added through DsDTOColunas.Add, factory overrides keep new and copied rows typed,
 * and each property casts its column by name. Here dtDetalheCarga carries the leg columns and no
 * ULD columns.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace OBVARIX.DTO
{
    /// <summary>
    /// DataSet tipado do relatório sintético de carga embarcada: totais por dia e, ligadas a cada dia, as etapas combinadas com seus totais.
    /// </summary>
    [Serializable]
    public partial class CargaEmbarcadaSinteticoDsDTO : DataSet
    {
        /// <summary>
        /// Both accessors find their table by the name set in its constructor; a name mismatch
        /// gives null, not an exception.
        /// </summary>
        public dtSomaCargaDiaDataTable dtSomaCargaDia { get { return (dtSomaCargaDiaDataTable)Tables["dtSomaCargaDia"]; } }
        public dtDetalheCargaDataTable dtDetalheCarga { get { return (dtDetalheCargaDataTable)Tables["dtDetalheCarga"]; } }

        public CargaEmbarcadaSinteticoDsDTO()
        {
            InitClass();
        }

        /// <summary>
        /// The base is told not to build a schema, so InitClass must run before
        /// GetSerializationData to give the rows their typed tables.
        /// </summary>
        protected CargaEmbarcadaSinteticoDsDTO(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        private void InitClass()
        {
            DataSetName = "CargaEmbarcadaSinteticoDsDTO";
            Tables.Add(new dtSomaCargaDiaDataTable());
            Tables.Add(new dtDetalheCargaDataTable());
            // This is the only link in this DataSet, and it is made after both tables are added,
            // since Relacao receives them by name.
            DsDTOColunas.Relacao(this, "dtSomaCargaDia", "dtDetalheCarga", "DataOperacao");
        }

        [Serializable]
        public partial class dtSomaCargaDiaDataTable : TypedTableBase<dtSomaCargaDiaRow>
        {
            /// <summary>
            /// This table has the same name and columns as the day table of the analytical report,
            /// but it is a separate nested class of this DataSet.
            /// </summary>
            public dtSomaCargaDiaDataTable()
            {
                TableName = "dtSomaCargaDia";
                DsDTOColunas.Add(this, "DataOperacao", typeof(DateTime));
                DsDTOColunas.Add(this, "CargaPaga", typeof(decimal));
                DsDTOColunas.Add(this, "CargaGratis", typeof(decimal));
                DsDTOColunas.Add(this, "CorreioAO", typeof(decimal));
                DsDTOColunas.Add(this, "CorreioLC", typeof(decimal));
                DsDTOColunas.Add(this, "PesoBruto", typeof(decimal));
            }
            protected dtSomaCargaDiaDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            public int Count { get { return Rows.Count; } }
            public dtSomaCargaDiaRow this[int index] { get { return (dtSomaCargaDiaRow)Rows[index]; } }
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast always succeeds; the row stays
            /// detached until AdddtSomaCargaDiaRow.
            /// </summary>
            public dtSomaCargaDiaRow NewdtSomaCargaDiaRow() { return (dtSomaCargaDiaRow)NewRow(); }
            public void AdddtSomaCargaDiaRow(dtSomaCargaDiaRow row) { Rows.Add(row); }
            /// <summary>
            /// These overrides keep Clone and Copy of this table typed, and they tie the row class
            /// to the table.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtSomaCargaDiaDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtSomaCargaDiaRow(builder); }
            protected override Type GetRowType() { return typeof(dtSomaCargaDiaRow); }
        }

        public partial class dtSomaCargaDiaRow : DataRow
        {
            internal dtSomaCargaDiaRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The direct cast throws InvalidCastException when the column still holds DBNull, so
            /// each total must be set before it is read.
            /// </summary>
            public DateTime DataOperacao { get { return (DateTime)this["DataOperacao"]; } set { this["DataOperacao"] = value; } }
            public decimal CargaPaga { get { return (decimal)this["CargaPaga"]; } set { this["CargaPaga"] = value; } }
            public decimal CargaGratis { get { return (decimal)this["CargaGratis"]; } set { this["CargaGratis"] = value; } }
            public decimal CorreioAO { get { return (decimal)this["CorreioAO"]; } set { this["CorreioAO"] = value; } }
            public decimal CorreioLC { get { return (decimal)this["CorreioLC"]; } set { this["CorreioLC"] = value; } }
            public decimal PesoBruto { get { return (decimal)this["PesoBruto"]; } set { this["PesoBruto"] = value; } }
        }

        [Serializable]
        public partial class dtDetalheCargaDataTable : TypedTableBase<dtDetalheCargaRow>
        {
            /// <summary>
            /// The detail row here is one per combined leg, with DataOperacao set on the row itself
            /// so it can match its day row.
            /// </summary>
            public dtDetalheCargaDataTable()
            {
                TableName = "dtDetalheCarga";
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal));
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal));
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal));
                DsDTOColunas.Add(this, "DataOperacao", typeof(DateTime));
                DsDTOColunas.Add(this, "NumeroVoo", typeof(decimal));
                DsDTOColunas.Add(this, "Prefixo", typeof(string));
                DsDTOColunas.Add(this, "Origem", typeof(string));
                DsDTOColunas.Add(this, "Destino", typeof(string));
                DsDTOColunas.Add(this, "CargaPaga", typeof(decimal));
                DsDTOColunas.Add(this, "CargaGratis", typeof(decimal));
                DsDTOColunas.Add(this, "CorreioAO", typeof(decimal));
                DsDTOColunas.Add(this, "CorreioLC", typeof(decimal));
                DsDTOColunas.Add(this, "PesoBruto", typeof(decimal));
            }
            /// <summary>
            /// The serialization constructor restores from the info only and skips the column setup
            /// above.
            /// </summary>
            protected dtDetalheCargaDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            public int Count { get { return Rows.Count; } }
            public dtDetalheCargaRow this[int index] { get { return (dtDetalheCargaRow)Rows[index]; } }
            public dtDetalheCargaRow NewdtDetalheCargaRow() { return (dtDetalheCargaRow)NewRow(); }
            public void AdddtDetalheCargaRow(dtDetalheCargaRow row) { Rows.Add(row); }
            protected override DataTable CreateInstance() { return new dtDetalheCargaDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtDetalheCargaRow(builder); }
            protected override Type GetRowType() { return typeof(dtDetalheCargaRow); }
        }

        public partial class dtDetalheCargaRow : DataRow
        {
            internal dtDetalheCargaRow(DataRowBuilder rb) : base(rb) { }
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            /// <summary>
            /// The type of DataOperacao must be the same here and in dtSomaCargaDia, since this
            /// column is the one named to Relacao for both tables.
            /// </summary>
            public DateTime DataOperacao { get { return (DateTime)this["DataOperacao"]; } set { this["DataOperacao"] = value; } }
            public decimal NumeroVoo { get { return (decimal)this["NumeroVoo"]; } set { this["NumeroVoo"] = value; } }
            public string Prefixo { get { return (string)this["Prefixo"]; } set { this["Prefixo"] = value; } }
            public string Origem { get { return (string)this["Origem"]; } set { this["Origem"] = value; } }
            public string Destino { get { return (string)this["Destino"]; } set { this["Destino"] = value; } }
            public decimal CargaPaga { get { return (decimal)this["CargaPaga"]; } set { this["CargaPaga"] = value; } }
            public decimal CargaGratis { get { return (decimal)this["CargaGratis"]; } set { this["CargaGratis"] = value; } }
            public decimal CorreioAO { get { return (decimal)this["CorreioAO"]; } set { this["CorreioAO"] = value; } }
            public decimal CorreioLC { get { return (decimal)this["CorreioLC"]; } set { this["CorreioLC"] = value; } }
            public decimal PesoBruto { get { return (decimal)this["PesoBruto"]; } set { this["PesoBruto"] = value; } }
        }

    }
}

/*
 * Defines a typed DataSet with two separate tables of numeric totals. dtCombinadaSecao holds
 * SeqVooDia, SeqTrecho, SeqCombinada and Secao, along with passenger and baggage figures. dtCnxOut
 * carries the same four values, plus connection-out and combined-flight columns. No DataRelation
 * or constraint joins the two tables, so any link between their rows depends on callers matching
 * those values. Fields of a new dtCombinadaSecao row all start as DBNull, while most numeric
 * fields of a new dtCnxOut row start at zero. Both constructors go through InitClass, so new and
 * deserialized instances carry the same two typed tables.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace OBVARIX.DTO
{
    /// <summary>
    /// DataSet tipado com os totais do arquivo de dados do voo por combinada (seção) e por cnx.-out, guardado no ViewState até a confirmação.
    /// </summary>
    [Serializable]
    public partial class ImportarDadosVooProcessadosDsDTO : DataSet
    {
        /// <summary>
        /// Each property casts whatever table is found under the name its constructor assigns. If
        /// that name changes on only one side, the property returns null.
        /// </summary>
        public dtCombinadaSecaoDataTable dtCombinadaSecao { get { return (dtCombinadaSecaoDataTable)Tables["dtCombinadaSecao"]; } }
        public dtCnxOutDataTable dtCnxOut { get { return (dtCnxOutDataTable)Tables["dtCnxOut"]; } }

        public ImportarDadosVooProcessadosDsDTO()
        {
            InitClass();
        }

        /// <summary>
        /// Passing false keeps the base constructor from building the schema. InitClass adds both
        /// typed tables first, and GetSerializationData then fills them from the saved data.
        /// </summary>
        protected ImportarDadosVooProcessadosDsDTO(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        /// <summary>
        /// The tables are added in a fixed order, so Tables[0] is dtCombinadaSecao and Tables[1] is
        /// dtCnxOut. The typed properties look them up by name instead.
        /// </summary>
        private void InitClass()
        {
            DataSetName = "ImportarDadosVooProcessadosDsDTO";
            Tables.Add(new dtCombinadaSecaoDataTable());
            Tables.Add(new dtCnxOutDataTable());
        }

        [Serializable]
        public partial class dtCombinadaSecaoDataTable : TypedTableBase<dtCombinadaSecaoRow>
        {
            /// <summary>
            /// Builds 20 columns and gives none of them a default. Every field of a new row is
            /// DBNull until assigned, and reading it through a typed property before then throws.
            /// </summary>
            public dtCombinadaSecaoDataTable()
            {
                TableName = "dtCombinadaSecao";
                // These counts and sequence numbers are decimal, unlike the string columns of
                // ImportarDadosVooDsDTO, and the typed setters accept only decimal values.
                DsDTOColunas.Add(this, "Secao", typeof(decimal));
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal));
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal));
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal));
                DsDTOColunas.Add(this, "PaxAdt", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChd", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInf", typeof(decimal));
                DsDTOColunas.Add(this, "PaxAdtTrc", typeof(decimal));
                DsDTOColunas.Add(this, "PaxChdTrc", typeof(decimal));
                DsDTOColunas.Add(this, "PaxInfTrc", typeof(decimal));
                DsDTOColunas.Add(this, "Bagagem", typeof(decimal));
                DsDTOColunas.Add(this, "BagLivre", typeof(decimal));
                DsDTOColunas.Add(this, "BagExcesso", typeof(decimal));
                DsDTOColunas.Add(this, "BagagemTrc", typeof(decimal));
                DsDTOColunas.Add(this, "BagLivreTrc", typeof(decimal));
                DsDTOColunas.Add(this, "BagExcessoTrc", typeof(decimal));
                // DataOperacao is this table's only DateTime column. It has no default, so it must
                // be set before the DataOperacao property is read.
                DsDTOColunas.Add(this, "DataOperacao", typeof(DateTime));
                DsDTOColunas.Add(this, "NumeroVoo", typeof(decimal));
                // The two airport code columns are the only strings in this table.
                DsDTOColunas.Add(this, "CodIataAeropOrig", typeof(string));
                DsDTOColunas.Add(this, "CodIataAeropDest", typeof(string));
            }
            /// <summary>
            /// Deserialization path: columns and rows come from the serialized data, not from the
            /// constructor above.
            /// </summary>
            protected dtCombinadaSecaoDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Includes rows marked deleted but not yet accepted, as Rows.Count does.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public dtCombinadaSecaoRow this[int index] { get { return (dtCombinadaSecaoRow)Rows[index]; } }
            /// <summary>
            /// Returns a detached row with every column DBNull; the row joins the table only
            /// through AdddtCombinadaSecaoRow.
            /// </summary>
            public dtCombinadaSecaoRow NewdtCombinadaSecaoRow() { return (dtCombinadaSecaoRow)NewRow(); }
            /// <summary>
            /// Rows.Add throws for a row that already belongs to a table.
            /// </summary>
            public void AdddtCombinadaSecaoRow(dtCombinadaSecaoRow row) { Rows.Add(row); }
            /// <summary>
            /// Makes Clone and Copy return this typed table rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtCombinadaSecaoDataTable(); }
            /// <summary>
            /// This is the only place rows of this table are created, which keeps the casts in the
            /// indexer and in NewdtCombinadaSecaoRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtCombinadaSecaoRow(builder); }
            protected override Type GetRowType() { return typeof(dtCombinadaSecaoRow); }
        }

        public partial class dtCombinadaSecaoRow : DataRow
        {
            internal dtCombinadaSecaoRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Unboxes straight to decimal, so a field still holding DBNull throws
            /// InvalidCastException when read.
            /// </summary>
            public decimal Secao { get { return (decimal)this["Secao"]; } set { this["Secao"] = value; } }
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            public decimal PaxAdt { get { return (decimal)this["PaxAdt"]; } set { this["PaxAdt"] = value; } }
            public decimal PaxChd { get { return (decimal)this["PaxChd"]; } set { this["PaxChd"] = value; } }
            public decimal PaxInf { get { return (decimal)this["PaxInf"]; } set { this["PaxInf"] = value; } }
            public decimal PaxAdtTrc { get { return (decimal)this["PaxAdtTrc"]; } set { this["PaxAdtTrc"] = value; } }
            public decimal PaxChdTrc { get { return (decimal)this["PaxChdTrc"]; } set { this["PaxChdTrc"] = value; } }
            public decimal PaxInfTrc { get { return (decimal)this["PaxInfTrc"]; } set { this["PaxInfTrc"] = value; } }
            public decimal Bagagem { get { return (decimal)this["Bagagem"]; } set { this["Bagagem"] = value; } }
            public decimal BagLivre { get { return (decimal)this["BagLivre"]; } set { this["BagLivre"] = value; } }
            public decimal BagExcesso { get { return (decimal)this["BagExcesso"]; } set { this["BagExcesso"] = value; } }
            public decimal BagagemTrc { get { return (decimal)this["BagagemTrc"]; } set { this["BagagemTrc"] = value; } }
            public decimal BagLivreTrc { get { return (decimal)this["BagLivreTrc"]; } set { this["BagLivreTrc"] = value; } }
            public decimal BagExcessoTrc { get { return (decimal)this["BagExcessoTrc"]; } set { this["BagExcessoTrc"] = value; } }
            /// <summary>
            /// Throws the same way if DataOperacao was never assigned, because its column has no
            /// default.
            /// </summary>
            public DateTime DataOperacao { get { return (DateTime)this["DataOperacao"]; } set { this["DataOperacao"] = value; } }
            public decimal NumeroVoo { get { return (decimal)this["NumeroVoo"]; } set { this["NumeroVoo"] = value; } }
            public string CodIataAeropOrig { get { return (string)this["CodIataAeropOrig"]; } set { this["CodIataAeropOrig"] = value; } }
            public string CodIataAeropDest { get { return (string)this["CodIataAeropDest"]; } set { this["CodIataAeropDest"] = value; } }
        }

        [Serializable]
        public partial class dtCnxOutDataTable : TypedTableBase<dtCnxOutRow>
        {
            /// <summary>
            /// Builds 17 columns. The 13 decimal ones default to 0m, so a new row reads as zero
            /// totals until changed. The three string columns and DataOperacao start as DBNull.
            /// </summary>
            public dtCnxOutDataTable()
            {
                TableName = "dtCnxOut";
                // Because of the zero defaults, a caller can accumulate right after
                // NewdtCnxOutRow. For example, row.PaxAdt += 3 on a new row yields 3 instead of
                // throwing on DBNull.
                DsDTOColunas.Add(this, "SeqVooDia", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "SeqTrecho", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "SeqCombinada", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "SeqAeropDestCnxOut", typeof(decimal), 0m);
                // This column has no default, so reading CodIataAeropDestCnxOut on a new row
                // throws until a code is assigned.
                DsDTOColunas.Add(this, "CodIataAeropDestCnxOut", typeof(string));
                DsDTOColunas.Add(this, "NumeroVooCnxOut", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "Secao", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "PaxAdt", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "PaxChd", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "PaxInf", typeof(decimal), 0m);
                // Bagagem, BagExcesso and BagLivre come in a different order than in
                // dtCombinadaSecao. Moving values between the two tables by column position would
                // therefore swap the excess and free baggage figures; matching by name avoids
                // that.
                DsDTOColunas.Add(this, "Bagagem", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "BagExcesso", typeof(decimal), 0m);
                DsDTOColunas.Add(this, "BagLivre", typeof(decimal), 0m);
                // This column has no default, so DataOperacao must be assigned before it is read.
                DsDTOColunas.Add(this, "DataOperacao", typeof(DateTime));
                DsDTOColunas.Add(this, "NumeroVooCombinada", typeof(decimal), 0m);
                // Like CodIataAeropDestCnxOut, these two codes start as DBNull on a new row.
                DsDTOColunas.Add(this, "CodIataAeropOrigCombinada", typeof(string));
                DsDTOColunas.Add(this, "CodIataAeropDestCombinada", typeof(string));
            }
            /// <summary>
            /// Deserialization path: columns, including their default values, come from the
            /// serialized data.
            /// </summary>
            protected dtCnxOutDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            public int Count { get { return Rows.Count; } }
            public dtCnxOutRow this[int index] { get { return (dtCnxOutRow)Rows[index]; } }
            /// <summary>
            /// Unlike a new dtCombinadaSecao row, this row already holds 0 in every decimal column.
            /// </summary>
            public dtCnxOutRow NewdtCnxOutRow() { return (dtCnxOutRow)NewRow(); }
            /// <summary>
            /// Throws if the row is already in a table.
            /// </summary>
            public void AdddtCnxOutRow(dtCnxOutRow row) { Rows.Add(row); }
            /// <summary>
            /// Makes Clone and Copy return this typed table.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtCnxOutDataTable(); }
            /// <summary>
            /// Every row of this table is created here, which keeps the casts above valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtCnxOutRow(builder); }
            protected override Type GetRowType() { return typeof(dtCnxOutRow); }
        }

        public partial class dtCnxOutRow : DataRow
        {
            internal dtCnxOutRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// On a new row the decimal getters return 0 because of the column defaults. Only the
            /// string getters and DataOperacao can still find DBNull and throw.
            /// </summary>
            public decimal SeqVooDia { get { return (decimal)this["SeqVooDia"]; } set { this["SeqVooDia"] = value; } }
            public decimal SeqTrecho { get { return (decimal)this["SeqTrecho"]; } set { this["SeqTrecho"] = value; } }
            public decimal SeqCombinada { get { return (decimal)this["SeqCombinada"]; } set { this["SeqCombinada"] = value; } }
            public decimal SeqAeropDestCnxOut { get { return (decimal)this["SeqAeropDestCnxOut"]; } set { this["SeqAeropDestCnxOut"] = value; } }
            public string CodIataAeropDestCnxOut { get { return (string)this["CodIataAeropDestCnxOut"]; } set { this["CodIataAeropDestCnxOut"] = value; } }
            public decimal NumeroVooCnxOut { get { return (decimal)this["NumeroVooCnxOut"]; } set { this["NumeroVooCnxOut"] = value; } }
            public decimal Secao { get { return (decimal)this["Secao"]; } set { this["Secao"] = value; } }
            public decimal PaxAdt { get { return (decimal)this["PaxAdt"]; } set { this["PaxAdt"] = value; } }
            public decimal PaxChd { get { return (decimal)this["PaxChd"]; } set { this["PaxChd"] = value; } }
            public decimal PaxInf { get { return (decimal)this["PaxInf"]; } set { this["PaxInf"] = value; } }
            public decimal Bagagem { get { return (decimal)this["Bagagem"]; } set { this["Bagagem"] = value; } }
            public decimal BagExcesso { get { return (decimal)this["BagExcesso"]; } set { this["BagExcesso"] = value; } }
            public decimal BagLivre { get { return (decimal)this["BagLivre"]; } set { this["BagLivre"] = value; } }
            public DateTime DataOperacao { get { return (DateTime)this["DataOperacao"]; } set { this["DataOperacao"] = value; } }
            public decimal NumeroVooCombinada { get { return (decimal)this["NumeroVooCombinada"]; } set { this["NumeroVooCombinada"] = value; } }
            public string CodIataAeropOrigCombinada { get { return (string)this["CodIataAeropOrigCombinada"]; } set { this["CodIataAeropOrigCombinada"] = value; } }
            public string CodIataAeropDestCombinada { get { return (string)this["CodIataAeropDestCombinada"]; } set { this["CodIataAeropDestCombinada"] = value; } }
        }

    }
}

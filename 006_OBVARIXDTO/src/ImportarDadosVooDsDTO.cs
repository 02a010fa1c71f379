/*
 * Defines a typed DataSet with a single table, dtDadosVoo, whose 22 columns are all strings, so
 * each field of a flight data row is kept as raw text. Callers get a detached row from
 * NewdtDadosVooRow, fill it through the typed properties and attach it with AdddtDadosVooRow. The
 * table constructor builds its columns through DsDTOColunas.Add and gives none of them a default.
 * A new instance and a deserialized one both go through InitClass, so both end up with the same
 * typed table.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace OBVARIX.DTO
{
    /// <summary>
    /// DataSet tipado com as linhas do arquivo de dados do voo, como texto, antes de processadas.
    /// </summary>
    [Serializable]
    public partial class ImportarDadosVooDsDTO : DataSet
    {
        /// <summary>
        /// Looks the table up by the name that dtDadosVooDataTable's constructor assigns. If the
        /// two names ever differ, the indexer yields null and the cast passes that null through, so
        /// this property returns null instead of throwing.
        /// </summary>
        public dtDadosVooDataTable dtDadosVoo { get { return (dtDadosVooDataTable)Tables["dtDadosVoo"]; } }

        /// <summary>
        /// The schema is built at once, so a fresh instance already holds the empty dtDadosVoo
        /// table.
        /// </summary>
        public ImportarDadosVooDsDTO()
        {
            InitClass();
        }

        /// <summary>
        /// Passing false stops the base constructor from building a schema of its own.
        /// </summary>
        protected ImportarDadosVooDsDTO(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            InitClass();
            // InitClass has already run, so the data that GetSerializationData reads lands in the
            // typed table that the dtDadosVoo property casts to.
            GetSerializationData(info, context);
        }

        /// <summary>
        /// Both constructors share this method, so new and deserialized instances get the same
        /// DataSetName and table.
        /// </summary>
        private void InitClass()
        {
            DataSetName = "ImportarDadosVooDsDTO";
            Tables.Add(new dtDadosVooDataTable());
        }

        [Serializable]
        public partial class dtDadosVooDataTable : TypedTableBase<dtDadosVooRow>
        {
            /// <summary>
            /// No column gets a default value, so every field of a new row is DBNull until it is
            /// assigned.
            /// </summary>
            public dtDadosVooDataTable()
            {
                TableName = "dtDadosVoo";
                DsDTOColunas.Add(this, "Ordem", typeof(string));
                DsDTOColunas.Add(this, "DataFretamento", typeof(string));
                DsDTOColunas.Add(this, "NroVoo", typeof(string));
                DsDTOColunas.Add(this, "AeroportoOrigem", typeof(string));
                DsDTOColunas.Add(this, "AeroportoDestino", typeof(string));
                DsDTOColunas.Add(this, "Transito", typeof(string));
                DsDTOColunas.Add(this, "Embarque", typeof(string));
                DsDTOColunas.Add(this, "Gratis", typeof(string));
                DsDTOColunas.Add(this, "TotalPago", typeof(string));
                DsDTOColunas.Add(this, "AdtTotal", typeof(string));
                DsDTOColunas.Add(this, "ChdTotal", typeof(string));
                DsDTOColunas.Add(this, "InfTotal", typeof(string));
                DsDTOColunas.Add(this, "NroVooCnxIn", typeof(string));
                DsDTOColunas.Add(this, "NroVooCnxOut", typeof(string));
                DsDTOColunas.Add(this, "AeroportoOrigemSub", typeof(string));
                DsDTOColunas.Add(this, "AeroportoDestinoSub", typeof(string));
                DsDTOColunas.Add(this, "NroReservadosTrechoVenda", typeof(string));
                DsDTOColunas.Add(this, "Bagagem", typeof(string));
                DsDTOColunas.Add(this, "ExcessoBagagem", typeof(string));
                DsDTOColunas.Add(this, "AdtComb", typeof(string));
                DsDTOColunas.Add(this, "ChdComb", typeof(string));
                DsDTOColunas.Add(this, "InfComb", typeof(string));
            }
            /// <summary>
            /// Used when a DataTable is deserialized; its columns come from the serialized data,
            /// not from the Add calls in the other constructor.
            /// </summary>
            protected dtDadosVooDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// The count includes rows that are marked deleted but not yet accepted, because
            /// Rows.Count includes them.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public dtDadosVooRow this[int index] { get { return (dtDadosVooRow)Rows[index]; } }
            /// <summary>
            /// NewRow creates the row through NewRowFromBuilder below, which is why this cast
            /// succeeds. The row stays detached until AdddtDadosVooRow is called.
            /// </summary>
            public dtDadosVooRow NewdtDadosVooRow() { return (dtDadosVooRow)NewRow(); }
            /// <summary>
            /// The row must come from this table and must not already be attached; otherwise
            /// Rows.Add throws.
            /// </summary>
            public void AdddtDadosVooRow(dtDadosVooRow row) { Rows.Add(row); }
            /// <summary>
            /// Makes Clone and Copy return a dtDadosVooDataTable instead of a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new dtDadosVooDataTable(); }
            /// <summary>
            /// Every row this table creates comes from here, which keeps the casts in the indexer
            /// and in NewdtDadosVooRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new dtDadosVooRow(builder); }
            protected override Type GetRowType() { return typeof(dtDadosVooRow); }
        }

        public partial class dtDadosVooRow : DataRow
        {
            internal dtDadosVooRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Each getter casts the stored value to string. Reading a column that was never
            /// assigned therefore casts DBNull and throws InvalidCastException.
            /// </summary>
            public string Ordem { get { return (string)this["Ordem"]; } set { this["Ordem"] = value; } }
            public string DataFretamento { get { return (string)this["DataFretamento"]; } set { this["DataFretamento"] = value; } }
            public string NroVoo { get { return (string)this["NroVoo"]; } set { this["NroVoo"] = value; } }
            public string AeroportoOrigem { get { return (string)this["AeroportoOrigem"]; } set { this["AeroportoOrigem"] = value; } }
            public string AeroportoDestino { get { return (string)this["AeroportoDestino"]; } set { this["AeroportoDestino"] = value; } }
            public string Transito { get { return (string)this["Transito"]; } set { this["Transito"] = value; } }
            public string Embarque { get { return (string)this["Embarque"]; } set { this["Embarque"] = value; } }
            public string Gratis { get { return (string)this["Gratis"]; } set { this["Gratis"] = value; } }
            public string TotalPago { get { return (string)this["TotalPago"]; } set { this["TotalPago"] = value; } }
            public string AdtTotal { get { return (string)this["AdtTotal"]; } set { this["AdtTotal"] = value; } }
            public string ChdTotal { get { return (string)this["ChdTotal"]; } set { this["ChdTotal"] = value; } }
            public string InfTotal { get { return (string)this["InfTotal"]; } set { this["InfTotal"] = value; } }
            public string NroVooCnxIn { get { return (string)this["NroVooCnxIn"]; } set { this["NroVooCnxIn"] = value; } }
            public string NroVooCnxOut { get { return (string)this["NroVooCnxOut"]; } set { this["NroVooCnxOut"] = value; } }
            public string AeroportoOrigemSub { get { return (string)this["AeroportoOrigemSub"]; } set { this["AeroportoOrigemSub"] = value; } }
            public string AeroportoDestinoSub { get { return (string)this["AeroportoDestinoSub"]; } set { this["AeroportoDestinoSub"] = value; } }
            public string NroReservadosTrechoVenda { get { return (string)this["NroReservadosTrechoVenda"]; } set { this["NroReservadosTrechoVenda"] = value; } }
            public string Bagagem { get { return (string)this["Bagagem"]; } set { this["Bagagem"] = value; } }
            public string ExcessoBagagem { get { return (string)this["ExcessoBagagem"]; } set { this["ExcessoBagagem"] = value; } }
            public string AdtComb { get { return (string)this["AdtComb"]; } set { this["AdtComb"] = value; } }
            public string ChdComb { get { return (string)this["ChdComb"]; } set { this["ChdComb"] = value; } }
            public string InfComb { get { return (string)this["InfComb"]; } set { this["InfComb"] = value; } }
        }

    }
}

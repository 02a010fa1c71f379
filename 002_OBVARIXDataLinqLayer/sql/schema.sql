-- Banco OBVARIX: uma tabela por classe mapeada em 002_OBVARIXDataLinqLayer/src ([Table]/[Column]).

CREATE TABLE [dbo].[sig_aeronave] (
	[prefixo] Char(6) NOT NULL,
	[seqfrota] Decimal(3,0) NOT NULL,
	[prefixored] Char(3) NOT NULL,
	[capac_pax] Decimal(4,0) NOT NULL,
	[apu] Char(1) NOT NULL,
	[escada] Char(1) NOT NULL,
	[restricao] Char(1) NOT NULL,
	[textoaeronave] VarChar(40),
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime,
	[combmax] Decimal(6,0) NOT NULL,
	[mtogw] Decimal(6,0) NOT NULL,
	[mlgw] Decimal(6,0) NOT NULL,
	[mzfw] Decimal(6,0) NOT NULL,
	[mrw] Decimal(6,0) NOT NULL,
	[capac_cga] Decimal(6,0),
	[pbo] Decimal(6,0),
	[ordem] Decimal(3,0) NOT NULL,
	[unidade] Char(1) NOT NULL,
	[dtiniciocnt] DateTime,
	[qtdhora] Decimal(6,0),
	[qtdciclo] Decimal(6,0),
	[siglaempresa] Char(3),
	[flgporao1] Char(1),
	[flgporao2] Char(1),
	[flgporao3] Char(1),
	[flgporao4] Char(1),
	[tipotransporte] Char(3),
	[cargamaxuld] Decimal(6,0),
	[qtdmaxuld] Decimal(3,0),
	[qtdsecaopax] Decimal(2,0),
	[armporao1] Decimal(8,4),
	[armporao2] Decimal(8,4),
	[armporao3] Decimal(8,4),
	[armporao4] Decimal(8,4),
	[flgporao5] Char(1),
	[flgporao6] Char(1),
	[armporao5] Decimal(8,4),
	[armporao6] Decimal(8,4),
	CONSTRAINT [PK_sig_aeronave] PRIMARY KEY ([prefixo])
);

CREATE TABLE [dbo].[sig_aeronaveenvelope] (
	[prefixo] VarChar(6) NOT NULL,
	[envelope] VarChar(3) NOT NULL,
	[ordem] Decimal(2,0) NOT NULL,
	[valorcg] Decimal(8,4) NOT NULL,
	[peso] Decimal(6,0) NOT NULL,
	CONSTRAINT [PK_sig_aeronaveenvelope] PRIMARY KEY ([prefixo], [envelope], [ordem])
);

CREATE TABLE [dbo].[sig_aeroporto] (
	[seqaeroporto] Decimal(4,0) NOT NULL,
	[codicao] Char(4) NOT NULL,
	[codiata] Char(3),
	[seqcidade] Decimal(5,0),
	[nomeaeroporto] VarChar(40) NOT NULL,
	[tplatitude] Char(1) NOT NULL,
	[latgrau] Decimal(2,0) NOT NULL,
	[latmin] Decimal(2,0) NOT NULL,
	[latseg] Decimal(2,0) NOT NULL,
	[tplongitude] Char(1) NOT NULL,
	[longrau] Decimal(3,0) NOT NULL,
	[lonmin] Decimal(2,0) NOT NULL,
	[lonseg] Decimal(2,0) NOT NULL,
	[seqaeropalternado] Decimal(4,0),
	[runway] VarChar(20),
	[codfuso] VarChar(6),
	[codfilial] VarChar(10),
	[email] VarChar(250),
	CONSTRAINT [PK_sig_aeroporto] PRIMARY KEY ([seqaeroporto])
);

CREATE TABLE [dbo].[sig_arquivo] (
	[nomearquivo] VarChar(255) NOT NULL,
	[seqarquivogrupo] Decimal(6,0) NOT NULL,
	[dtarquivo] DateTime NOT NULL,
	[arquivo] Image NOT NULL,
	[flgobrigatorio] Char(1),
	[codcargo] VarChar(4),
	[seqcidade] Decimal(5,0),
	[seqfrota] Decimal(3,0),
	[seqaeroporto] Decimal(4,0),
	[sequsuarioaerop] Decimal(5,0),
	[codfuncaotrip] VarChar(4),
	CONSTRAINT [PK_sig_arquivo] PRIMARY KEY ([nomearquivo], [seqarquivogrupo], [dtarquivo])
);

CREATE TABLE [dbo].[sig_arquivogrupo] (
	[seqarquivogrupo] Decimal(6,0) NOT NULL,
	[nomegrupo] VarChar(20) NOT NULL,
	CONSTRAINT [PK_sig_arquivogrupo] PRIMARY KEY ([seqarquivogrupo])
);

CREATE TABLE [dbo].[sig_arquivogrupousuario] (
	[seqarquivogrupo] Decimal(6,0) NOT NULL,
	[sequsuario] Decimal(5,0) NOT NULL,
	[dominio] Decimal(2,0) NOT NULL,
	CONSTRAINT [PK_sig_arquivogrupousuario] PRIMARY KEY ([seqarquivogrupo], [sequsuario], [dominio])
);

CREATE TABLE [dbo].[sig_atividade] (
	[seqatividade] Decimal(4,0) NOT NULL,
	[codatividade] VarChar(10) NOT NULL,
	[codtipoatividade] VarChar(6) NOT NULL,
	[hrinicio] DateTime,
	[hrfim] DateTime,
	[descricao] VarChar(40),
	[flgpagadiaria] Char(1) NOT NULL,
	[flgrelat] Char(1) NOT NULL,
	[flgbloqueado] Char(1) NOT NULL,
	[flgalmoco] Char(1) NOT NULL,
	[flgrepouso] Char(1) NOT NULL,
	[flgpagapublic] Char(1) NOT NULL,
	[flgpasse] Char(1) NOT NULL
);

CREATE TABLE [dbo].[sig_auditoria] (
	[seqauditoria] Decimal(10,0) NOT NULL,
	[nometabela] VarChar(40) NOT NULL,
	[dthralteracao] DateTime NOT NULL,
	[sequsuario] Decimal(5,0) NOT NULL,
	[dominio] Char(1) NOT NULL,
	[comando] VarChar(20) NOT NULL,
	[descricao] VarChar(500) NOT NULL,
	CONSTRAINT [PK_sig_auditoria] PRIMARY KEY ([seqauditoria])
);

CREATE TABLE [dbo].[sig_auditoriadoc] (
	[seqauditoria] Decimal(10,0) NOT NULL IDENTITY(1,1),
	[dthralteracao] DateTime NOT NULL,
	[sequsuario] Decimal(5,0) NOT NULL,
	[dominio] VarChar(25) NOT NULL,
	[ipusuario] VarChar(25),
	[nomearquivo] VarChar(255) NOT NULL,
	[nomearquivogrupo] VarChar(20) NOT NULL,
	[codcargo] VarChar(4),
	[seqcidade] Decimal(5,0),
	[seqfrota] Decimal(3,0),
	[seqaeroporto] Decimal(4,0),
	[sequsuarioaerop] Decimal(5,0),
	[codfuncaotrip] VarChar(4),
	CONSTRAINT [PK_sig_auditoriadoc] PRIMARY KEY ([seqauditoria])
);

CREATE TABLE [dbo].[sig_basetrip] (
	[seqcidade] Decimal(5,0) NOT NULL,
	[seqaeroporto] Decimal(4,0),
	[tempoapresentacao] Decimal(3,0),
	CONSTRAINT [PK_sig_basetrip] PRIMARY KEY ([seqcidade])
);

CREATE TABLE [dbo].[sig_cargo] (
	[codcargo] VarChar(4) NOT NULL,
	[descrcargo] VarChar(40) NOT NULL,
	[ordem] Decimal(2,0) NOT NULL,
	[flgtecnico] Char(1) NOT NULL,
	[qtdpasse] Decimal(2,0),
	[codcargoanac] VarChar(4),
	CONSTRAINT [PK_sig_cargo] PRIMARY KEY ([codcargo])
);

CREATE TABLE [dbo].[sig_cidade] (
	[seqcidade] Decimal(5,0) NOT NULL,
	[codcidade] Char(3),
	[nomecidade] VarChar(40) NOT NULL,
	[codpais] Char(2) NOT NULL,
	[coduf] Char(2),
	[flgcapital] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_cidade] PRIMARY KEY ([seqcidade])
);

CREATE TABLE [dbo].[sig_diariotrecho] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqfrota] Decimal(3,0) NOT NULL,
	[seqaeroporig] Decimal(4,0) NOT NULL,
	[seqaeropdest] Decimal(4,0) NOT NULL,
	[partidamotor] DateTime,
	[decolagem] DateTime,
	[pouso] DateTime,
	[cortemotor] DateTime,
	[combustivel] Decimal(6,0),
	[prefixoaeronave] Char(3),
	[payload] Decimal(6,0) NOT NULL,
	[paxprimeira] Decimal(3,0) NOT NULL,
	[paxeconomica] Decimal(3,0) NOT NULL,
	[paxespecial] Decimal(3,0) NOT NULL,
	[paxturismo] Decimal(3,0) NOT NULL,
	[paxgratis] Decimal(3,0) NOT NULL,
	[baglivre] Decimal(5,0) NOT NULL,
	[bagexcesso] Decimal(5,0) NOT NULL,
	[cargapaga] Decimal(6,0) NOT NULL,
	[cargagratis] Decimal(6,0) NOT NULL,
	[correioao] Decimal(6,0) NOT NULL,
	[correiolc] Decimal(6,0) NOT NULL,
	[idjustificativa] Char(2),
	[flghotran] Char(1) NOT NULL,
	[flgcancelado] Char(1) NOT NULL,
	[atzdec] Decimal(4,0),
	[atzpou] Decimal(4,0),
	[alterservico] Char(1),
	[paxtrc] Decimal(3,0),
	[partidaprev] DateTime,
	[chegadaprev] DateTime,
	[idjustifinterna] Char(2),
	[paxpago] Decimal(3,0),
	[paxpad] Decimal(3,0),
	[paxdhc] Decimal(3,0),
	[observacao] VarChar(200),
	[partidaest] DateTime,
	[chegadaest] DateTime,
	[atzdecint] Decimal(4,0),
	[atzpouint] Decimal(4,0),
	[partidaplanej] DateTime,
	[chegadaplanej] DateTime,
	[flgcapturadec] Char(1),
	[flgcapturapou] Char(1),
	[idjustificativatraf] Char(2),
	[idjustifinternatraf] Char(2),
	[flgacertatrilho] Char(1),
	[fechamporta] DateTime,
	[bagtrc] Decimal(5,0),
	[cargatrc] Decimal(6,0),
	[alowto] Decimal(6,0),
	[pbo] Decimal(6,0),
	[combsug] Decimal(6,0),
	[combtaxi] Decimal(6,0),
	[paxchd] Decimal(3,0),
	[paxinf] Decimal(3,0),
	[codcusto] VarChar(6),
	[observacaotraf] VarChar(200),
	[cargapagaexp] Decimal(6,0),
	[paxcs] Decimal(3,0),
	[paxcsres] Decimal(3,0),
	[capac_pax] Decimal(4,0),
	[porao1] Decimal(6,0),
	[porao2] Decimal(6,0),
	[porao3] Decimal(6,0),
	[porao4] Decimal(6,0),
	[porao5] Decimal(6,0),
	[porao6] Decimal(6,0),
	[baglivrevol] Decimal(5,0),
	[bagexcessovol] Decimal(5,0),
	[cargapagavol] Decimal(5,0),
	[cargagratisvol] Decimal(5,0),
	[atendespec] VarChar(200),
	[malote] VarChar(200),
	[agente] VarChar(200),
	[supervisor] VarChar(200),
	[observacaomvt] VarChar(200),
	[dthrdispatch] DateTime,
	[combpartidamotor] Decimal(6,0),
	[combcortemotor] Decimal(6,0),
	CONSTRAINT [PK_sig_diariotrecho] PRIMARY KEY ([seqvoodia], [seqtrecho])
);

CREATE TABLE [dbo].[sig_diariotrechocomb] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqcombinada] Decimal(2,0) NOT NULL,
	[seqaeropdest] Decimal(4,0) NOT NULL,
	[paxprimeira] Decimal(3,0) NOT NULL,
	[paxeconomica] Decimal(3,0) NOT NULL,
	[paxespecial] Decimal(3,0) NOT NULL,
	[paxturismo] Decimal(3,0) NOT NULL,
	[paxgratis] Decimal(3,0) NOT NULL,
	[baglivre] Decimal(5,0) NOT NULL,
	[bagexcesso] Decimal(5,0) NOT NULL,
	[cargapaga] Decimal(6,0) NOT NULL,
	[cargagratis] Decimal(6,0) NOT NULL,
	[correioao] Decimal(6,0) NOT NULL,
	[correiolc] Decimal(6,0) NOT NULL,
	[seqaeropdesttran] Decimal(4,0) NOT NULL,
	[paxprimeiratran] Decimal(3,0) NOT NULL,
	[paxeconomicatran] Decimal(3,0),
	[paxespecialtran] Decimal(3,0) NOT NULL,
	[paxturismotran] Decimal(3,0) NOT NULL,
	[paxgratistran] Decimal(3,0) NOT NULL,
	[baglivretran] Decimal(5,0) NOT NULL,
	[bagexcessotran] Decimal(5,0) NOT NULL,
	[cargapagatran] Decimal(6,0) NOT NULL,
	[cargagratistran] Decimal(6,0) NOT NULL,
	[correioaotran] Decimal(6,0) NOT NULL,
	[correiolctran] Decimal(6,0) NOT NULL,
	[paxtrc] Decimal(3,0),
	[flgcapturapax] Char(1),
	[paxpago] Decimal(3,0),
	[paxpad] Decimal(3,0),
	[paxdhc] Decimal(3,0),
	[bagtrc] Decimal(5,0),
	[cargatrc] Decimal(6,0),
	[paxchd] Decimal(3,0),
	[paxinf] Decimal(3,0),
	[paxchdtran] Decimal(3,0),
	[paxinftran] Decimal(3,0),
	[porao1] Decimal(6,0),
	[porao2] Decimal(6,0),
	[porao3] Decimal(6,0),
	[porao4] Decimal(6,0),
	[porao1tran] Decimal(6,0),
	[porao2tran] Decimal(6,0),
	[porao3tran] Decimal(6,0),
	[porao4tran] Decimal(6,0),
	[flgfinalizado] Char(1),
	[pesobruto] Decimal(6,0),
	[paxchdtrc] Decimal(3,0),
	[paxinftrc] Decimal(3,0),
	[bagexcessotrc] Decimal(5,0),
	[cargagratistrc] Decimal(6,0),
	[cargapagaexp] Decimal(6,0),
	[paxcs] Decimal(3,0),
	[paxcsres] Decimal(3,0),
	[baglivrevol] Decimal(5,0),
	[bagexcessovol] Decimal(5,0),
	[cargapagavol] Decimal(5,0),
	[cargagratisvol] Decimal(5,0),
	[baglivretrcvol] Decimal(5,0),
	[bagexcessotrcvol] Decimal(5,0),
	[cargapagatrcvol] Decimal(5,0),
	[cargagratistrcvol] Decimal(5,0),
	[baglivretranvol] Decimal(5,0),
	[bagexcessotranvol] Decimal(5,0),
	[cargapagatranvol] Decimal(5,0),
	[cargagratistranvol] Decimal(5,0),
	[porao5] Decimal(6,0),
	[porao6] Decimal(6,0),
	[porao5tran] Decimal(6,0),
	[porao6tran] Decimal(6,0),
	CONSTRAINT [PK_sig_diariotrechocomb] PRIMARY KEY ([seqvoodia], [seqtrecho], [seqcombinada])
);

CREATE TABLE [dbo].[sig_diariotrechocombcarga] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqcombinada] Decimal(2,0) NOT NULL,
	[iduld] VarChar(20) NOT NULL,
	[posicao] VarChar(3),
	[cargapaga] Decimal(6,0) NOT NULL,
	[cargagratis] Decimal(6,0) NOT NULL,
	[correioao] Decimal(6,0) NOT NULL,
	[correiolc] Decimal(6,0) NOT NULL,
	[codtipocarga1] VarChar(10),
	[codtipocarga2] VarChar(10),
	[codtipocarga3] VarChar(10),
	[observacao] VarChar(200),
	[cubagem] Decimal(5,0),
	[pesobruto] Decimal(6,0),
	[flguld] Char(1),
	[tipould] VarChar(3),
	[cargapagaexp] Decimal(6,0),
	CONSTRAINT [PK_sig_diariotrechocombcarga] PRIMARY KEY ([seqvoodia], [seqtrecho], [seqcombinada], [iduld])
);

CREATE TABLE [dbo].[sig_diariotrechocombsecao] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqcombinada] Decimal(2,0) NOT NULL,
	[secao] Decimal(2,0) NOT NULL,
	[paxadt] Decimal(3,0) NOT NULL,
	[paxchd] Decimal(3,0) NOT NULL,
	[paxinf] Decimal(3,0) NOT NULL,
	[paxadttrc] Decimal(3,0) NOT NULL,
	[paxchdtrc] Decimal(3,0) NOT NULL,
	[paxinftrc] Decimal(3,0) NOT NULL,
	[paxpad] Decimal(3,0) NOT NULL,
	[paxdhc] Decimal(3,0) NOT NULL,
	[paxadttran] Decimal(3,0) NOT NULL,
	[paxchdtran] Decimal(3,0) NOT NULL,
	[paxinftran] Decimal(3,0) NOT NULL,
	[paxcs] Decimal(3,0) NOT NULL,
	[paxcsres] Decimal(3,0) NOT NULL,
	[paxpadtran] Decimal(3,0) NOT NULL,
	CONSTRAINT [PK_sig_diariotrechocombsecao] PRIMARY KEY ([seqvoodia], [seqtrecho], [seqcombinada], [secao])
);

CREATE TABLE [dbo].[sig_diariotrechocombtran] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqcombinada] Decimal(2,0) NOT NULL,
	[seqaeropdest] Decimal(4,0) NOT NULL,
	[paxprimeira] Decimal(3,0) NOT NULL,
	[paxeconomica] Decimal(3,0) NOT NULL,
	[paxespecial] Decimal(3,0) NOT NULL,
	[paxturismo] Decimal(3,0) NOT NULL,
	[paxgratis] Decimal(3,0) NOT NULL,
	[baglivre] Decimal(5,0) NOT NULL,
	[bagexcesso] Decimal(5,0) NOT NULL,
	[cargapaga] Decimal(6,0) NOT NULL,
	[cargagratis] Decimal(6,0) NOT NULL,
	[correioao] Decimal(6,0) NOT NULL,
	[correiolc] Decimal(6,0) NOT NULL,
	[paxchd] Decimal(3,0),
	[paxinf] Decimal(3,0),
	[nrvoo] Decimal(4,0) NOT NULL,
	[porao1] Decimal(6,0),
	[porao2] Decimal(6,0),
	[porao3] Decimal(6,0),
	[porao4] Decimal(6,0),
	[porao5] Decimal(6,0),
	[porao6] Decimal(6,0),
	[baglivrevol] Decimal(5,0),
	[bagexcessovol] Decimal(5,0),
	[cargapagavol] Decimal(5,0),
	[cargagratisvol] Decimal(5,0),
	CONSTRAINT [PK_sig_diariotrechocombtran] PRIMARY KEY ([seqvoodia], [seqtrecho], [seqcombinada], [seqaeropdest], [nrvoo])
);

CREATE TABLE [dbo].[sig_diariotrechocombtransecao] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqcombinada] Decimal(2,0) NOT NULL,
	[seqaeropdest] Decimal(4,0) NOT NULL,
	[nrvoo] Decimal(4,0) NOT NULL,
	[secao] Decimal(2,0) NOT NULL,
	[paxadt] Decimal(3,0) NOT NULL,
	[paxchd] Decimal(3,0) NOT NULL,
	[paxinf] Decimal(3,0) NOT NULL,
	[paxpad] Decimal(3,0) NOT NULL,
	CONSTRAINT [PK_sig_diariotrechocombtransecao] PRIMARY KEY ([seqvoodia], [seqtrecho], [seqcombinada], [seqaeropdest], [nrvoo], [secao])
);

CREATE TABLE [dbo].[sig_diariotrechodb] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[partidamotor] DateTime NOT NULL,
	[decolagem] DateTime NOT NULL,
	[pouso] DateTime NOT NULL,
	[cortemotor] DateTime NOT NULL,
	[nat] Char(3),
	[diariobordo] VarChar(20) NOT NULL,
	[comblocal] Decimal(6,0),
	[combnf] VarChar(20),
	[combabastec] Decimal(6,0),
	[combtotal] Decimal(6,0),
	[combna] VarChar(20),
	[combfat] VarChar(20),
	[combvalor] Decimal(7,2),
	[combpartidamotor] Decimal(6,0),
	[combdecolagem] Decimal(6,0),
	[combpouso] Decimal(6,0),
	[combcortemotor] Decimal(6,0),
	[combtotal1] Decimal(6,0),
	[combtotal2] Decimal(6,0),
	[takeoffw] Decimal(6,0),
	CONSTRAINT [PK_sig_diariotrechodb] PRIMARY KEY ([seqvoodia], [seqtrecho])
);

CREATE TABLE [dbo].[sig_diariotrechodispatchpasseiocg] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[numedicao] VarChar(3) NOT NULL,
	[ordem] Decimal(2,0) NOT NULL,
	[peso] Decimal(6,0) NOT NULL,
	[valorcg] Decimal(8,4) NOT NULL,
	CONSTRAINT [PK_sig_diariotrechodispatchpasseiocg] PRIMARY KEY ([seqvoodia], [seqtrecho], [numedicao], [ordem])
);

CREATE TABLE [dbo].[sig_diariotrechodispatchporao] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[porao1] Decimal(6,0) NOT NULL,
	[porao2] Decimal(6,0) NOT NULL,
	[porao3] Decimal(6,0) NOT NULL,
	[porao4] Decimal(6,0) NOT NULL,
	[dthrdispatch] DateTime,
	[seqaeroporig] Decimal(4,0),
	[porao5] Decimal(6,0) NOT NULL,
	[porao6] Decimal(6,0) NOT NULL,
	CONSTRAINT [PK_sig_diariotrechodispatchporao] PRIMARY KEY ([seqvoodia], [seqtrecho])
);

CREATE TABLE [dbo].[sig_diariotrechodispatchsecao] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[secao] Decimal(2,0) NOT NULL,
	[paxadt] Decimal(3,0) NOT NULL,
	[paxchd] Decimal(3,0) NOT NULL,
	[paxinf] Decimal(3,0) NOT NULL,
	[paxpad] Decimal(3,0) NOT NULL,
	[paxdhc] Decimal(3,0) NOT NULL,
	[seqaeroporig] Decimal(4,0),
	CONSTRAINT [PK_sig_diariotrechodispatchsecao] PRIMARY KEY ([seqvoodia], [seqtrecho], [secao])
);

CREATE TABLE [dbo].[sig_diariotrechosecao] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[secao] Decimal(2,0) NOT NULL,
	[paxadt] Decimal(3,0) NOT NULL,
	[paxchd] Decimal(3,0) NOT NULL,
	[paxinf] Decimal(3,0) NOT NULL,
	[paxpad] Decimal(3,0) NOT NULL,
	[paxdhc] Decimal(3,0) NOT NULL,
	[paxcs] Decimal(3,0) NOT NULL,
	[paxcsres] Decimal(3,0) NOT NULL,
	CONSTRAINT [PK_sig_diariotrechosecao] PRIMARY KEY ([seqvoodia], [seqtrecho], [secao])
);

CREATE TABLE [dbo].[sig_diariovoo] (
	[seqvoodia] Decimal(10,0) NOT NULL,
	[nrvoo] Decimal(4,0) NOT NULL,
	[dtoper] DateTime NOT NULL,
	[tipovoo] Char(1) NOT NULL,
	[statusvoo] Char(1),
	[idjustificativa] Char(2),
	[codhotran] VarChar(10),
	[seqvoohotran] Decimal(6,0),
	[idjustifinterna] Char(2),
	[observacao] VarChar(200),
	[sequsuario] Decimal(5,0),
	[dthralteracao] DateTime,
	[ordem] Char(1),
	[codlinha] VarChar(10),
	CONSTRAINT [PK_sig_diariovoo] PRIMARY KEY ([seqvoodia])
);

CREATE TABLE [dbo].[sig_escdiariotrecho] (
	[seqvoodiaesc] Decimal(6,0) NOT NULL,
	[seqtrecho] Decimal(2,0) NOT NULL,
	[seqfrota] Decimal(3,0) NOT NULL,
	[seqaeroporig] Decimal(4,0) NOT NULL,
	[seqaeropdest] Decimal(4,0) NOT NULL,
	[partidaprev] DateTime NOT NULL,
	[chegadaprev] DateTime NOT NULL,
	[flgcancelado] Char(1) NOT NULL,
	[partidamotor] DateTime,
	[cortemotor] DateTime,
	[diariobordo] VarChar(20),
	CONSTRAINT [PK_sig_escdiariotrecho] PRIMARY KEY ([seqvoodiaesc], [seqtrecho])
);

CREATE TABLE [dbo].[sig_escdiariovoo] (
	[seqvoodiaesc] Decimal(6,0) NOT NULL,
	[siglaempresa] Char(3),
	[nrvoo] Decimal(4,0) NOT NULL,
	[dtoper] DateTime NOT NULL,
	[tipovoo] Char(1) NOT NULL,
	[seqvooesc] Decimal(6,0),
	[statusvoo] Char(1) NOT NULL,
	[flggersistema] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_escdiariovoo] PRIMARY KEY ([seqvoodiaesc])
);

CREATE TABLE [dbo].[sig_frota] (
	[seqfrota] Decimal(3,0) NOT NULL,
	[codfrota] Char(4) NOT NULL,
	[velocmedia] Decimal(5,0) NOT NULL,
	[capac_pax] Decimal(4,0) NOT NULL,
	[capac_carga] Decimal(6,0) NOT NULL,
	[combustivel] Decimal(6,0) NOT NULL,
	[capac_pax_max] Decimal(4,0) NOT NULL,
	[corfrota] Decimal(8,0) NOT NULL,
	[qtdacftmnt] Decimal(2,0) NOT NULL,
	[codfrotaiata] Char(3) NOT NULL,
	[flgfrotaempresa] Char(1) NOT NULL,
	[kmsav] Decimal(5,0),
	[kmres] Decimal(5,0),
	[combustivel2] Decimal(6,0),
	[combtaxi] Decimal(6,0),
	[codfrotaicao] Char(4) NOT NULL,
	[autonomia] Decimal(4,0),
	[flgjato] Char(1) NOT NULL,
	[codinterno] VarChar(20),
	[flgmvt] Char(1),
	CONSTRAINT [PK_sig_frota] PRIMARY KEY ([seqfrota])
);

CREATE TABLE [dbo].[sig_funcao] (
	[codfuncao] Char(3) NOT NULL,
	[descrfuncao] VarChar(40) NOT NULL,
	CONSTRAINT [PK_sig_funcao] PRIMARY KEY ([codfuncao])
);

CREATE TABLE [dbo].[sig_funcaobordo] (
	[codfuncaobordo] Char(3) NOT NULL,
	[codredfuncaobordo] Char(1) NOT NULL,
	[descrfuncaobordo] VarChar(20) NOT NULL,
	[flghora] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_funcaobordo] PRIMARY KEY ([codfuncaobordo])
);

CREATE TABLE [dbo].[sig_funcaotrip] (
	[codfuncaotrip] Char(4) NOT NULL,
	[descrfuncaotrip] VarChar(40) NOT NULL,
	CONSTRAINT [PK_sig_funcaotrip] PRIMARY KEY ([codfuncaotrip])
);

CREATE TABLE [dbo].[sig_fusovalor] (
	[codfuso] VarChar(6) NOT NULL,
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime,
	[fuso] Decimal(3,0) NOT NULL,
	CONSTRAINT [PK_sig_fusovalor] PRIMARY KEY ([codfuso], [dtinicio])
);

CREATE TABLE [dbo].[sig_jornada] (
	[seqjornada] Decimal(6,0) NOT NULL,
	[seqtripulante] Decimal(4,0) NOT NULL,
	[dtjornada] DateTime NOT NULL,
	[flgcorrente] Char(1) NOT NULL,
	[textojornada] VarChar(100),
	[textojornadaaux] VarChar(50),
	[kmsav] Decimal(5,0) NOT NULL,
	[kmres] Decimal(5,0) NOT NULL,
	[kmvoo] Decimal(5,0) NOT NULL,
	[flgestado] Char(1) NOT NULL,
	[seqchave] Decimal(6,0),
	[dthrapresentacao] DateTime,
	[dthrcorte] DateTime,
	[dthrapresentacaorealiz] DateTime,
	[sequsuario] Decimal(5,0),
	[dthralteracao] DateTime,
	[dtchave] DateTime,
	[flgotm] Char(1),
	[flgpedido] Char(1),
	[observacao] VarChar(200),
	[textojornadaant] VarChar(100),
	[dthravisado] DateTime,
	[nomeavisado] VarChar(20),
	CONSTRAINT [PK_sig_jornada] PRIMARY KEY ([seqjornada])
);

CREATE TABLE [dbo].[sig_justificativa] (
	[idjustificativa] Char(2) NOT NULL,
	[codarearesp] Char(3),
	[tipojustificativa] Char(1) NOT NULL,
	[descrjustificativa] VarChar(255) NOT NULL,
	[flgpenalizapon] Char(1) NOT NULL,
	[flgpenalizareg] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_justificativa] PRIMARY KEY ([idjustificativa])
);

CREATE TABLE [dbo].[sig_justifinterna] (
	[idjustifinterna] Char(2) NOT NULL,
	[codarearesp] Char(3) NOT NULL,
	[idjustificativa] Char(2) NOT NULL,
	[descrjustifinterna] VarChar(100) NOT NULL,
	[idjustifiata] Decimal(3,0),
	[flgbloqueado] Char(1) NOT NULL,
	[idjustifiatacod] Char(2),
	CONSTRAINT [PK_sig_justifinterna] PRIMARY KEY ([idjustifinterna])
);

CREATE TABLE [dbo].[sig_pais] (
	[codpais] Char(2) NOT NULL,
	[nomepais] VarChar(40) NOT NULL,
	[codpaisicao] Char(3),
	CONSTRAINT [PK_sig_pais] PRIMARY KEY ([codpais])
);

CREATE TABLE [dbo].[sig_parametros] (
	[siglaempresa] Char(3) NOT NULL,
	[siglaredempresa] Char(2) NOT NULL,
	[nomeempresa] VarChar(40) NOT NULL,
	[dtfechado] DateTime NOT NULL,
	[seqfrotadefault] Decimal(3,0),
	[flgoracle] Char(1) NOT NULL,
	[dtfechadoescala] DateTime NOT NULL,
	[tempoapresentacao] Decimal(3,0) NOT NULL,
	[fatorcombustivel] Decimal(5,3) NOT NULL,
	[tempocorte] Decimal(3,0) NOT NULL,
	[garantia] Decimal(6,0) NOT NULL,
	[fatordiurna] Decimal(4,2) NOT NULL,
	[fatornoturna] Decimal(4,2) NOT NULL,
	[fatorespdiurna] Decimal(4,2) NOT NULL,
	[fatorespnoturna] Decimal(4,2) NOT NULL,
	[cnpjempresa] VarChar(20),
	[coordcor] Decimal(4,0) NOT NULL,
	[coordtmp] Decimal(4,0) NOT NULL,
	[versaomincoord] VarChar(8) NOT NULL,
	[versaominesc] VarChar(8) NOT NULL,
	[tmpjustint] Decimal(2,0) NOT NULL,
	[timeout] Decimal(6,0),
	[direstat] VarChar(200),
	[dirplanej] VarChar(200),
	[dialimitefolga] Decimal(2,0),
	[codfusoref] VarChar(6),
	[endereco] VarChar(100),
	[endnumero] VarChar(10),
	[endcomplemento] VarChar(20),
	[seqcidade] Decimal(5,0),
	[cep] VarChar(10),
	[coduf] Char(2),
	[dtfechadocomb] DateTime NOT NULL,
	[maxfolgapedida] Decimal(2,0),
	[tipotransportedefault] Char(3),
	[versaominusuario] VarChar(8) NOT NULL,
	[tmpcriticacoord] Decimal(3,0),
	[smtpserver] VarChar(100),
	[passeemailfrom] VarChar(100),
	[passeemailto] VarChar(500),
	[horariovooini] Decimal(3,0),
	[horariovoofim] Decimal(3,0),
	[flgsecao] Char(1),
	[horariolimapresent] Decimal(3,0),
	[smtpserverlogin] VarChar(100),
	[smtpserversenha] VarChar(50),
	[senhatripemailfrom] VarChar(100),
	[idjustifinternacld] Char(2),
	[mvtemailfrom] VarChar(100),
	[mvtemailto] VarChar(500),
	[smtpport] Decimal(5,0),
	[smtpsecure] Char(1),
	[diaoper] Decimal(2,0),
	[diasentrefolgas] Decimal(2,0),
	[qtdagrupamentofp] Decimal(2,0),
	[flgtaxi] Char(1),
	[licenca] VarChar(50),
	[flglicenca] Char(1),
	[linguagem] Char(1),
	[tmpapis] Decimal(3,0),
	[dirapislog] VarChar(200),
	[seqatividadefr] Decimal(4,0),
	[seqatividadefs] Decimal(4,0),
	[tmpcarteira] Decimal(3,0),
	[versaominmobile] VarChar(8) NOT NULL,
	[qtdmesarquivo] Decimal(3,0),
	[versaobd] VarChar(20),
	[pesoadt] Decimal(3,0),
	[pesochd] Decimal(3,0),
	[pesoinf] Decimal(3,0),
	[qtddiastransicao] Decimal(2,0),
	[minagrupamentofolgasocial] Decimal(2,0),
	[flgrecaptcha] Char(1),
	[codpaisref] Char(2) NOT NULL,
	CONSTRAINT [PK_sig_parametros] PRIMARY KEY ([siglaempresa])
);

CREATE TABLE [dbo].[sig_perfil] (
	[seqperfil] Decimal(4,0) NOT NULL,
	[descrperfil] VarChar(50) NOT NULL,
	CONSTRAINT [PK_sig_perfil] PRIMARY KEY ([seqperfil])
);

CREATE TABLE [dbo].[sig_perfilfuncao] (
	[seqperfil] Decimal(4,0) NOT NULL,
	[codfuncao] Char(3) NOT NULL,
	[flgpermissao] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_perfilfuncao] PRIMARY KEY ([seqperfil], [codfuncao])
);

CREATE TABLE [dbo].[sig_permanencia] (
	[seqaeroporto] Decimal(4,0) NOT NULL,
	[prefixo] VarChar(6) NOT NULL,
	[dthrinicio] DateTime NOT NULL,
	[dthrfim] DateTime NOT NULL,
	[observacao] VarChar(200),
	[tipopermanencia] Char(1) NOT NULL,
	[dtoper] DateTime NOT NULL,
	[nrvoo] Decimal(4,0) NOT NULL,
	CONSTRAINT [PK_sig_permanencia] PRIMARY KEY ([seqaeroporto], [prefixo], [dthrinicio])
);

CREATE TABLE [dbo].[sig_programacao] (
	[seqjornada] Decimal(6,0) NOT NULL,
	[seqprogramacao] Decimal(2,0) NOT NULL,
	[flgtipo] Char(1) NOT NULL,
	[seqvoodiaesc] Decimal(6,0),
	[seqtrecho] Decimal(2,0),
	[funcao] Char(1),
	[seqatividade] Decimal(4,0),
	[dthrinicio] DateTime,
	[dthrfim] DateTime,
	[observacao] VarChar(200),
	[kmnormal] Decimal(5,0) NOT NULL,
	[kmdiurna] Decimal(5,0) NOT NULL,
	[kmnoturna] Decimal(5,0) NOT NULL,
	[kmespdiurna] Decimal(5,0) NOT NULL,
	[kmespnoturna] Decimal(5,0) NOT NULL,
	[hrdiurna] Decimal(5,2) NOT NULL,
	[hrnoturna] Decimal(5,2) NOT NULL,
	[seqaeropatividade] Decimal(4,0),
	[seqaeroporig] Decimal(4,0),
	[seqaeropdest] Decimal(4,0),
	[kmdiurnaexec] Decimal(5,0),
	[kmnoturnaexec] Decimal(5,0),
	[kmespdiurnaexec] Decimal(5,0),
	[kmespnoturnaexec] Decimal(5,0),
	[hrdiurnaexec] Decimal(5,2),
	[hrnoturnaexec] Decimal(5,2),
	[diariobordo] Char(13),
	[funcaodb] VarChar(10),
	[hrespdiurna] Decimal(5,2),
	[hrespnoturna] Decimal(5,2),
	[hrespdiurnaexec] Decimal(5,2),
	[hrespnoturnaexec] Decimal(5,2),
	[codcargo] VarChar(4),
	CONSTRAINT [PK_sig_programacao] PRIMARY KEY ([seqjornada], [seqprogramacao])
);

CREATE TABLE [dbo].[sig_secaoarm] (
	[prefixo] VarChar(6) NOT NULL,
	[secao] Decimal(2,0) NOT NULL,
	[arm] Decimal(8,4) NOT NULL,
	[capac_pax] Decimal(4,0) NOT NULL,
	CONSTRAINT [PK_sig_secaoarm] PRIMARY KEY ([prefixo], [secao])
);

CREATE TABLE [dbo].[sig_tripbase] (
	[seqtripulante] Decimal(4,0) NOT NULL,
	[seqcidade] Decimal(5,0) NOT NULL,
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime,
	[flgbasetemp] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_tripbase] PRIMARY KEY ([seqtripulante], [seqcidade], [dtinicio])
);

CREATE TABLE [dbo].[sig_tripcargo] (
	[seqtripulante] Decimal(4,0) NOT NULL,
	[codcargo] VarChar(4) NOT NULL,
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime,
	CONSTRAINT [PK_sig_tripcargo] PRIMARY KEY ([seqtripulante], [codcargo], [dtinicio])
);

CREATE TABLE [dbo].[sig_tripfrota] (
	[seqtripulante] Decimal(4,0) NOT NULL,
	[seqfrota] Decimal(3,0) NOT NULL,
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime,
	CONSTRAINT [PK_sig_tripfrota] PRIMARY KEY ([seqtripulante], [seqfrota], [dtinicio])
);

CREATE TABLE [dbo].[sig_tripfuncaotrip] (
	[seqtripulante] Decimal(4,0) NOT NULL,
	[codfuncaotrip] Char(4) NOT NULL,
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime,
	CONSTRAINT [PK_sig_tripfuncaotrip] PRIMARY KEY ([seqtripulante], [codfuncaotrip], [dtinicio])
);

CREATE TABLE [dbo].[sig_trippasse] (
	[seqpasse] Decimal(8,0) NOT NULL,
	[seqtripulante] Decimal(4,0) NOT NULL,
	[dtpasse] DateTime NOT NULL,
	[dtoper] DateTime NOT NULL,
	[nrvoo] Decimal(4,0) NOT NULL,
	[seqaeroporig] Decimal(4,0) NOT NULL,
	[seqaeropdest] Decimal(4,0) NOT NULL,
	[observacao] VarChar(200),
	[dtcancelado] DateTime,
	CONSTRAINT [PK_sig_trippasse] PRIMARY KEY ([seqpasse])
);

CREATE TABLE [dbo].[sig_trippedido] (
	[seqpedido] Decimal(6,0) NOT NULL,
	[seqtripulante] Decimal(4,0) NOT NULL,
	[dtpedido] DateTime NOT NULL,
	[flgtipo] Char(1) NOT NULL,
	[nrvoo] Decimal(4,0),
	[seqatividade] Decimal(4,0),
	[observacao] VarChar(200),
	[dtregistro] DateTime NOT NULL,
	CONSTRAINT [PK_sig_trippedido] PRIMARY KEY ([seqpedido])
);

CREATE TABLE [dbo].[sig_tripulante] (
	[seqtripulante] Decimal(4,0) NOT NULL,
	[nomeguerra] VarChar(20) NOT NULL,
	[nome] VarChar(50) NOT NULL,
	[matricula] VarChar(20),
	[senioridade] Decimal(5,0),
	[cpf] VarChar(11),
	[sexo] Char(1) NOT NULL,
	[dtnascimento] DateTime,
	[dtadmissao] DateTime NOT NULL,
	[dtdesligamento] DateTime,
	[endereco] VarChar(250),
	[cep] VarChar(10),
	[bairro] VarChar(30),
	[seqcidade] Decimal(5,0),
	[coduf] Char(2),
	[codpais] Char(2),
	[email] VarChar(250),
	[telefone1] VarChar(40),
	[telefone2] VarChar(40),
	[senha] VarChar(20) NOT NULL,
	[flgaltera] Char(1) NOT NULL,
	[coddac] VarChar(10),
	[passaporte] VarChar(40),
	[banco] VarChar(10),
	[agencia] VarChar(10),
	[contacorrente] VarChar(20),
	[licenca] VarChar(20),
	[observacao] VarChar(200),
	[codlicenca] VarChar(10),
	[codpaistrip] Char(2),
	[codpaispass] Char(2),
	[dtpassaporte] DateTime,
	[seunumero] VarChar(20),
	[identidade] VarChar(50),
	[flgpasse] Char(1),
	CONSTRAINT [PK_sig_tripulante] PRIMARY KEY ([seqtripulante])
);

CREATE TABLE [dbo].[sig_turma] (
	[seqturma] Int NOT NULL IDENTITY(1,1),
	[dtinicio] DateTime NOT NULL,
	[dtfim] DateTime NOT NULL,
	[hrinicio] DateTime NOT NULL,
	[hrfim] DateTime NOT NULL,
	[seqatividade] Decimal(4,0) NOT NULL,
	[seqaeroporto] Decimal(4,0),
	[observacao] VarChar(500),
	CONSTRAINT [PK_sig_turma] PRIMARY KEY ([seqturma])
);

CREATE TABLE [dbo].[sig_turmatripulante] (
	[seqturma] Int NOT NULL,
	[seqtripulante] Decimal(4,0) NOT NULL,
	[codfuncaobordo] Char(3),
	[observacao] VarChar(500),
	CONSTRAINT [PK_sig_turmatripulante] PRIMARY KEY ([seqturma], [seqtripulante])
);

CREATE TABLE [dbo].[sig_uf] (
	[coduf] Char(2) NOT NULL,
	[descruf] VarChar(40) NOT NULL,
	CONSTRAINT [PK_sig_uf] PRIMARY KEY ([coduf])
);

CREATE TABLE [dbo].[sig_usuario] (
	[sequsuario] Decimal(5,0) NOT NULL,
	[usuario] VarChar(20) NOT NULL,
	[nome] VarChar(40) NOT NULL,
	[senha] VarChar(20) NOT NULL,
	[flgaltera] Char(1) NOT NULL,
	[versaoatual] VarChar(8),
	[ultlogin] DateTime,
	[ultlogout] DateTime,
	[seqgrupo] Decimal(3,0),
	[flgativo] Char(1) NOT NULL,
	[coordzoomhor] VarChar(6),
	[coordzoomver] VarChar(6),
	[coordtamarea1] VarChar(6),
	[coordtamarea2] VarChar(6),
	[direstat] VarChar(200),
	[dirplanej] VarChar(200),
	[codanac] VarChar(10),
	CONSTRAINT [PK_sig_usuario] PRIMARY KEY ([sequsuario])
);

CREATE TABLE [dbo].[sig_usuarioaerop] (
	[sequsuarioaerop] Decimal(5,0) NOT NULL,
	[usuarioaerop] VarChar(20) NOT NULL,
	[nome] VarChar(40) NOT NULL,
	[senha] VarChar(20) NOT NULL,
	[flgaltera] Char(1) NOT NULL,
	[seqaeroporto] Decimal(4,0) NOT NULL,
	[flgcombinada] Char(1) NOT NULL,
	[flgativo] Char(1) NOT NULL,
	CONSTRAINT [PK_sig_usuarioaerop] PRIMARY KEY ([sequsuarioaerop])
);

CREATE TABLE [dbo].[sig_usuariofuncao] (
	[sequsuario] Decimal(5,0) NOT NULL,
	[codfuncao] Char(3) NOT NULL,
	[flgpermissao] Char(1) NOT NULL,
	[contador] Decimal(6,0) NOT NULL,
	CONSTRAINT [PK_sig_usuariofuncao] PRIMARY KEY ([sequsuario], [codfuncao])
);

CREATE TABLE [dbo].[sig_usuarioperfil] (
	[sequsuario] Decimal(5,0) NOT NULL,
	[seqperfil] Decimal(4,0) NOT NULL,
	CONSTRAINT [PK_sig_usuarioperfil] PRIMARY KEY ([sequsuario], [seqperfil])
);

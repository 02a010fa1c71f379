-- Linhas que o primeiro login precisa: parametros do sistema (servidor de e-mail local) e um usuario por dominio
-- (1 funcionario "func", 2 tripulante "trip", 3 aeroporto "aerop"), todos com a senha inicial "obvarix"
-- gravada como AutenticacaoBL.CriptografaSenha("obvarix") a devolve.

INSERT INTO [dbo].[sig_pais] ([codpais], [nomepais], [codpaisicao]) VALUES ('BR', 'BRASIL', 'BRA');
INSERT INTO [dbo].[sig_uf] ([coduf], [descruf]) VALUES ('SP', 'SAO PAULO');
INSERT INTO [dbo].[sig_cidade] ([seqcidade], [codcidade], [nomecidade], [codpais], [coduf], [flgcapital]) VALUES (1, 'SAO', 'SAO PAULO', 'BR', 'SP', 'S');
INSERT INTO [dbo].[sig_aeroporto] ([seqaeroporto], [codicao], [codiata], [seqcidade], [nomeaeroporto], [tplatitude], [latgrau], [latmin], [latseg], [tplongitude], [longrau], [lonmin], [lonseg], [codfuso], [email])
VALUES (1, 'SBSP', 'CGH', 1, 'CONGONHAS', 'S', 23, 37, 34, 'W', 46, 39, 23, 'BRT', 'aerop@obvarix.local');

INSERT INTO [dbo].[sig_parametros] ([siglaempresa], [siglaredempresa], [nomeempresa], [dtfechado], [flgoracle], [dtfechadoescala], [tempoapresentacao], [fatorcombustivel], [tempocorte],
	[garantia], [fatordiurna], [fatornoturna], [fatorespdiurna], [fatorespnoturna], [coordcor], [coordtmp], [versaomincoord], [versaominesc], [tmpjustint], [dtfechadocomb], [versaominusuario],
	[smtpserver], [passeemailfrom], [passeemailto], [senhatripemailfrom], [mvtemailfrom], [mvtemailto], [smtpport], [smtpsecure], [qtdmesarquivo], [versaominmobile], [versaobd], [flgrecaptcha], [codpaisref])
VALUES ('OBX', 'OB', 'OBVARIX', '2000-01-01', 'N', '2000-01-01', 60, 0.800, 30,
	0, 1.00, 1.00, 1.00, 1.00, 0, 0, '1.0', '1.0', 0, '2000-01-01', '1.0',
	'127.0.0.1', 'obvarix@obvarix.local', 'obvarix@obvarix.local', 'obvarix@obvarix.local', 'obvarix@obvarix.local', 'obvarix@obvarix.local', 2525, 'N', 12, '1.0', '1.0', 'N', 'BR');

INSERT INTO [dbo].[sig_usuario] ([sequsuario], [usuario], [nome], [senha], [flgaltera], [flgativo])
VALUES (1, 'func', 'FUNCIONARIO', 'P`Y]WHZCKCJHNHRMQMUM', 'S', 'S');

INSERT INTO [dbo].[sig_cargo] ([codcargo], [descrcargo], [ordem], [flgtecnico]) VALUES ('CMT', 'COMANDANTE', 1, 'S');
INSERT INTO [dbo].[sig_funcaotrip] ([codfuncaotrip], [descrfuncaotrip]) VALUES ('PIL', 'PILOTO');
INSERT INTO [dbo].[sig_tripulante] ([seqtripulante], [nomeguerra], [nome], [sexo], [dtadmissao], [email], [senha], [flgaltera], [codpais])
VALUES (1, 'trip', 'TRIPULANTE', 'M', '2000-01-01', 'trip@obvarix.local', 'P`Y]WHZCKCJHNHRMQMUM', 'S', 'BR');
INSERT INTO [dbo].[sig_tripcargo] ([seqtripulante], [codcargo], [dtinicio]) VALUES (1, 'CMT', '2000-01-01');
INSERT INTO [dbo].[sig_tripfuncaotrip] ([seqtripulante], [codfuncaotrip], [dtinicio]) VALUES (1, 'PIL', '2000-01-01');

INSERT INTO [dbo].[sig_usuarioaerop] ([sequsuarioaerop], [usuarioaerop], [nome], [senha], [flgaltera], [seqaeroporto], [flgcombinada], [flgativo])
VALUES (1, 'aerop', 'AEROPORTO', 'P`Y]WHZCKCJHNHRMQMUM', 'S', 1, 'S', 'S');

-- Grupos de documentos que Funcionarios/Documentos.aspx reconhece pelo nome (combos complementares)
INSERT INTO [dbo].[sig_arquivogrupo] ([seqarquivogrupo], [nomegrupo]) VALUES (1, 'TRIPULANTES');
INSERT INTO [dbo].[sig_arquivogrupo] ([seqarquivogrupo], [nomegrupo]) VALUES (2, 'AEROPORTOS');

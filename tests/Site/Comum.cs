using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Tests.Site
{
    /// <summary>
    /// Ajudantes comuns dos testes: SQL pelo DataContext do projeto (connection string do App.config,
    /// o banco do site) e os e-mails que o correio local de tools/start.sh grava em .run/mail/new.
    /// </summary>
    internal static class Comum
    {
        /// <summary>Senha inicial "obvarix" como a carga inicial (seed.sql) a grava.</summary>
        public const string SenhaInicial = "P`Y]WHZCKCJHNHRMQMUM";

        public static int Executar(string sql, params object[] valores)
        {
            using (var dc = new OBVARIXDataContext())
                return dc.ExecuteCommand(sql, valores);
        }

        /// <summary>Primeiro valor da consulta (ou o padrão do tipo, sem linhas).</summary>
        public static T Consultar<T>(string sql, params object[] valores)
        {
            using (var dc = new OBVARIXDataContext())
                return dc.ExecuteQuery<T>(sql, valores).FirstOrDefault();
        }

        /// <summary>Textos dos e-mails gravados desde o momento dado.</summary>
        public static List<string> Correio(DateTime desde)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "tools", "start.sh"))) dir = dir.Parent;
            var pasta = Path.Combine(dir.FullName, ".run", "mail", "new");
            return Directory.GetFiles(pasta).Where(f => File.GetLastWriteTime(f) >= desde).Select(File.ReadAllText).ToList();
        }
    }
}

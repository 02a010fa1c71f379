/*
 * Computes a crew member's flight hours per month for one calendar year and returns them as rows
 * with one property per month. An optional 'Publicado' row comes first, followed by an 'Executado'
 * row. One method sums planned or executed hour columns of sig_programacao, grouped by the month
 * of the duty date. The other runs one query per month and counts the minutes of each entry or
 * segment clipped to that month's bounds. Both methods use the single data context created in the
 * constructor, so they must be called before Dispose.
 */
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBVARIX.DAL
{
    public class HorasVooMensaisDAL : IDisposable
    {
        #region Propriedades
        /// <summary>
        /// Shared by both query methods; it is released only by Dispose.
        /// </summary>
        private OBVARIXDataContext dcObvarix;
        #endregion

        #region Construtor
        public HorasVooMensaisDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }
        #endregion

        #region Consultas
        /// <summary>
        /// Obtém as informações sobre o voo da tripulação, mensalmente.
        /// Se obterHorasPublicadas for true, faz a busca, caso contrario não faz.
        /// </summary>
        public List<HorasVooMensaisDTO> ObterHorasVooMensais(decimal seqTripulante, int ano, bool obterHorasPublicadas)
        {
            // Holds the 'Publicado' row only when obterHorasPublicadas is true, then the
            // 'Executado' row. The list therefore has one element or two, and callers should read
            // rows by Tipo or by position.
            List<HorasVooMensaisDTO> horasVooMensaisDTO = new List<HorasVooMensaisDTO>();

            if (obterHorasPublicadas)
            {
                StringBuilder sqlJornada = new StringBuilder();
                // The published figure adds the four planned hour columns of each programming
                // entry, grouped by the month of the duty date.
                sqlJornada.Append(" SELECT MONTH(JORN.dtjornada) AS Mes, SUM(PROG.hrdiurna + PROG.hrnoturna + PROG.hrespdiurna + PROG.hrespnoturna) AS SomaHorasVoo ");
                sqlJornada.Append(" FROM sig_programacao AS PROG ");
                // The LEFT JOIN keeps entries whose funcao has no sig_funcaobordo row. The filter
                // below counts those entries and excludes only functions flagged flghora = 'N'.
                sqlJornada.Append(" LEFT OUTER JOIN sig_funcaobordo AS FB ON FB.codredfuncaobordo = PROG.funcao ");
                sqlJornada.Append(" INNER JOIN sig_jornada AS JORN ON JORN.seqjornada = PROG.seqjornada ");
                sqlJornada.Append(" INNER JOIN sig_tripulante AS TRIP ON TRIP.seqtripulante = JORN.seqtripulante ");
                // Only duties in state 'P' count towards the published figure.
                sqlJornada.Append(" WHERE JORN.flgestado = 'P' ");
                // {0} and {1} are not string formatting. ExecuteQuery sends them as parameters
                // bound to seqTripulante and ano, in that order.
                sqlJornada.Append(" AND TRIP.seqtripulante = {0} ");
                sqlJornada.Append(" AND YEAR(JORN.dtjornada) = {1} ");
                sqlJornada.Append(" AND (PROG.flgtipo = 'V' AND (FB.flghora IS NULL OR FB.flghora <> 'N')) ");
                sqlJornada.Append(" GROUP BY MONTH(JORN.dtjornada) ");
                sqlJornada.Append(" ORDER BY MONTH(JORN.dtjornada) ");

                // Rows map to HorasMesDTO by the column aliases Mes and SomaHorasVoo. A month with
                // no qualifying entries returns no row.
                IEnumerable<HorasMesDTO> HorasVooMes = dcObvarix.ExecuteQuery<HorasMesDTO>(sqlJornada.ToString(), seqTripulante, ano);

                HorasVooMensaisDTO HorasVooMensal = new HorasVooMensaisDTO();
                HorasVooMensal.Tipo = "Publicado";

                // Months missing from the result keep their property's default value. For example,
                // if only months 3 and 7 return rows, only Marco and Julho are set.
                foreach (HorasMesDTO row in HorasVooMes)
                {
                    // Mes comes from MONTH(), so it is between 1 and 12 and every value reaches a
                    // case.
                    switch (row.Mes)
                    {
                        case 1: { HorasVooMensal.Janeiro = row.SomaHorasVoo; break; }
                        case 2: { HorasVooMensal.Fevereiro = row.SomaHorasVoo; break; }
                        case 3: { HorasVooMensal.Marco = row.SomaHorasVoo; break; }
                        case 4: { HorasVooMensal.Abril = row.SomaHorasVoo; break; }
                        case 5: { HorasVooMensal.Maio = row.SomaHorasVoo; break; }
                        case 6: { HorasVooMensal.Junho = row.SomaHorasVoo; break; }
                        case 7: { HorasVooMensal.Julho = row.SomaHorasVoo; break; }
                        case 8: { HorasVooMensal.Agosto = row.SomaHorasVoo; break; }
                        case 9: { HorasVooMensal.Setembro = row.SomaHorasVoo; break; }
                        case 10: { HorasVooMensal.Outubro = row.SomaHorasVoo; break; }
                        case 11: { HorasVooMensal.Novembro = row.SomaHorasVoo; break; }
                        case 12: { HorasVooMensal.Dezembro = row.SomaHorasVoo; break; }
                    }
                }

                horasVooMensaisDTO.Add(HorasVooMensal);
            }

            StringBuilder sqlEscala = new StringBuilder();
            // Executed hours use the *exec counterparts of the same four columns.
            sqlEscala.Append(" SELECT MONTH(JORN.dtjornada) AS Mes, SUM(PROG.hrdiurnaexec + PROG.hrnoturnaexec + PROG.hrespdiurnaexec + PROG.hrespnoturnaexec) AS SomaHorasVoo ");
            sqlEscala.Append(" FROM sig_programacao AS PROG ");
            sqlEscala.Append(" LEFT OUTER JOIN sig_funcaobordo AS FB ON FB.codredfuncaobordo = PROG.funcao ");
            sqlEscala.Append(" INNER JOIN sig_jornada AS JORN ON JORN.seqjornada = PROG.seqjornada ");
            sqlEscala.Append(" INNER JOIN sig_tripulante AS TRIP ON TRIP.seqtripulante = JORN.seqtripulante ");
            // This query takes current duties (flgcorrente = 'S') in any state except 'N'. A duty
            // in state 'P' that is also current therefore counts in both rows.
            sqlEscala.Append(" WHERE JORN.flgcorrente = 'S' ");
            sqlEscala.Append(" AND JORN.flgestado <> 'N' ");
            sqlEscala.Append(" AND TRIP.seqtripulante = {0} ");
            sqlEscala.Append(" AND YEAR(JORN.dtjornada) = {1} ");
            sqlEscala.Append(" AND (PROG.flgtipo = 'V' AND (FB.flghora IS NULL OR FB.flghora <> 'N')) ");
            sqlEscala.Append(" GROUP BY MONTH(JORN.dtjornada) ");
            sqlEscala.Append(" ORDER BY MONTH(JORN.dtjornada) ");

            // Uses the same parameter order as the published query.
            IEnumerable<HorasMesDTO> HoraVooEscala = dcObvarix.ExecuteQuery<HorasMesDTO>(sqlEscala.ToString(), seqTripulante, ano);

            HorasVooMensaisDTO escalaVoo = new HorasVooMensaisDTO();
            // This row is added even when no month returned data.
            escalaVoo.Tipo = "Executado";

            foreach (HorasMesDTO row in HoraVooEscala)
            {
                switch (row.Mes)
                {
                    case 1: { escalaVoo.Janeiro = row.SomaHorasVoo; break; }
                    case 2: { escalaVoo.Fevereiro = row.SomaHorasVoo; break; }
                    case 3: { escalaVoo.Marco = row.SomaHorasVoo; break; }
                    case 4: { escalaVoo.Abril = row.SomaHorasVoo; break; }
                    case 5: { escalaVoo.Maio = row.SomaHorasVoo; break; }
                    case 6: { escalaVoo.Junho = row.SomaHorasVoo; break; }
                    case 7: { escalaVoo.Julho = row.SomaHorasVoo; break; }
                    case 8: { escalaVoo.Agosto = row.SomaHorasVoo; break; }
                    case 9: { escalaVoo.Setembro = row.SomaHorasVoo; break; }
                    case 10: { escalaVoo.Outubro = row.SomaHorasVoo; break; }
                    case 11: { escalaVoo.Novembro = row.SomaHorasVoo; break; }
                    case 12: { escalaVoo.Dezembro = row.SomaHorasVoo; break; }
                }
            }

            horasVooMensaisDTO.Add(escalaVoo);

            return horasVooMensaisDTO;
        }

        /// <summary>
        /// Obtém as informações sobre o voo da tripulação, mensalmente.
        /// Se obterHorasPublicadas for true, faz a busca, caso contrario não faz.
        /// </summary>
        public List<HorasVooMensaisDTO> ObterHorasVooMensaisFechado(decimal seqTripulante, int ano, bool obterHorasPublicadas)
        {
            // These locals are reused across all twelve iterations of both loops.
            DateTime data;
            DateTime dataInicio;
            DateTime dataFim; 
            HorasMesDTO horasVooMes;

            List<HorasVooMensaisDTO> horasVooMensaisDTO = new List<HorasVooMensaisDTO>();

            if (obterHorasPublicadas)
            {
                #region SQL
                StringBuilder sqlJornada = new StringBuilder();
                // Mes is the constant 0 here. The loop counter, not this column, decides which
                // month property receives the value.
                sqlJornada.Append("SELECT 0 AS Mes, ");
                // Total minutes are the sum of three scalar subqueries per crew member. The first
                // counts entries wholly inside [{0},{1}]. The second counts entries that start
                // before {0} and end after it, measured from {0} to their end. The third counts
                // entries that start at or before {1} and end after it, measured from their start
                // to {1}.
                sqlJornada.Append("CAST(((SELECT COALESCE(sum(DateDiff(mi, sig_programacao.dthrinicio, sig_programacao.dthrfim)), 0) tmpvoo");
                sqlJornada.Append("  FROM sig_jornada WITH (NOLOCK),");
                sqlJornada.Append("       sig_programacao WITH(NOLOCK)");
                sqlJornada.Append(" WHERE(sig_programacao.seqjornada = sig_jornada.seqjornada)");
                // {0} and {1} are the month's start and end, and {2} is the crew member id. All
                // three are bound by the ExecuteQuery call in the loop.
                sqlJornada.Append("   AND sig_programacao.dthrinicio >= {0}");
                sqlJornada.Append("   AND sig_programacao.dthrfim <= {1}");
                sqlJornada.Append("   AND sig_jornada.seqtripulante = sig_tripulante.seqtripulante");
                sqlJornada.Append("   AND sig_jornada.flgestado = 'P'");
                // NOT EXISTS drops entries whose function is flagged flghora = 'N' but still
                // counts entries that have no function row. This matches the LEFT JOIN filter of
                // the other method.
                sqlJornada.Append("   AND sig_programacao.flgtipo = 'V' AND NOT EXISTS(SELECT 1 FROM sig_funcaobordo WHERE sig_funcaobordo.flghora = 'N' AND sig_funcaobordo.codredfuncaobordo = sig_programacao.funcao))+");
                // Example: an entry from 23:00 on the last day of the previous month to 01:00 on
                // the 1st matches only this subquery, so it adds 60 minutes to the month.
                sqlJornada.Append("(SELECT COALESCE(sum(DateDiff(mi, {0}, sig_programacao.dthrfim)), 0) tmpvoo");
                sqlJornada.Append("  FROM sig_jornada WITH (NOLOCK),");
                sqlJornada.Append("    sig_programacao WITH(NOLOCK)");
                sqlJornada.Append(" WHERE(sig_programacao.seqjornada = sig_jornada.seqjornada)");
                sqlJornada.Append("   AND sig_programacao.dthrinicio < {0}");
                sqlJornada.Append("   AND sig_programacao.dthrfim > {0}");
                sqlJornada.Append("   AND sig_jornada.seqtripulante = sig_tripulante.seqtripulante");
                sqlJornada.Append("   AND sig_jornada.flgestado = 'P'");
                sqlJornada.Append("   AND sig_programacao.flgtipo = 'V' AND NOT EXISTS(SELECT 1 FROM sig_funcaobordo WHERE sig_funcaobordo.flghora = 'N' AND sig_funcaobordo.codredfuncaobordo = sig_programacao.funcao))+");
                // Entries that run past {1} are counted only up to {1}.
                sqlJornada.Append("(SELECT COALESCE(sum(DateDiff(mi, sig_programacao.dthrinicio, {1})), 0) tmpvoo");
                sqlJornada.Append("  FROM sig_jornada WITH (NOLOCK),");
                sqlJornada.Append("       sig_programacao WITH(NOLOCK)");
                sqlJornada.Append(" WHERE(sig_programacao.seqjornada = sig_jornada.seqjornada)");
                sqlJornada.Append("   AND sig_programacao.dthrinicio <= {1}");
                sqlJornada.Append("   AND sig_programacao.dthrfim > {1}");
                sqlJornada.Append("   AND sig_jornada.seqtripulante = sig_tripulante.seqtripulante");
                sqlJornada.Append("   AND sig_jornada.flgestado = 'P'");
                // COALESCE turns an empty subquery into 0, so the sum is never NULL. The total,
                // still in minutes, is cast to decimal(10,2).
                sqlJornada.Append("   AND sig_programacao.flgtipo = 'V' AND NOT EXISTS(SELECT 1 FROM sig_funcaobordo WHERE sig_funcaobordo.flghora = 'N' AND sig_funcaobordo.codredfuncaobordo = sig_programacao.funcao))) AS decimal(10,2)) AS SomaHorasVoo");
                sqlJornada.Append("  FROM sig_tripulante");
                // The outer query returns a row only when the id exists in sig_tripulante.
                sqlJornada.Append(" WHERE sig_tripulante.seqtripulante IN ({2}) ");
                #endregion

                HorasVooMensaisDTO HorasVooMensal = new HorasVooMensaisDTO();
                HorasVooMensal.Tipo = "Publicado";

                // Each month needs its own clipping bounds, so this runs twelve separate database
                // round-trips.
                for (int mes = 1; mes <= 12; mes++)
                {
                    // The month starts at midnight on day 1.
                    dataInicio = new DateTime(ano, mes, 1, 0, 0, 0);

                    data = new DateTime(ano, mes, 1, 23, 59, 0);
                    // The end bound is the last day of the month at 23:59: day 1 at 23:59, plus
                    // one month, minus one day. For mes = 12, AddMonths rolls over to 1 January of
                    // the next year at 23:59, and taking back a day gives 31 December at 23:59.
                    data = data.AddMonths(1);
                    dataFim = data.AddDays(-1);

                    // Parameters bind in order: dataInicio to {0}, dataFim to {1} and
                    // seqTripulante to {2}.
                    horasVooMes = dcObvarix.ExecuteQuery<HorasMesDTO>(sqlJornada.ToString(), dataInicio, dataFim, seqTripulante).FirstOrDefault();

                    // Converts minutes to hours; for example, 120 minutes become 2.
                    horasVooMes.SomaHorasVoo = horasVooMes.SomaHorasVoo / 60;

                    // Unlike the other method, every month gets a value here, and the value is 0
                    // when nothing matched.
                    switch (mes)
                    {
                        case 1: { HorasVooMensal.Janeiro = horasVooMes.SomaHorasVoo; break; }
                        case 2: { HorasVooMensal.Fevereiro = horasVooMes.SomaHorasVoo; break; }
                        case 3: { HorasVooMensal.Marco = horasVooMes.SomaHorasVoo; break; }
                        case 4: { HorasVooMensal.Abril = horasVooMes.SomaHorasVoo; break; }
                        case 5: { HorasVooMensal.Maio = horasVooMes.SomaHorasVoo; break; }
                        case 6: { HorasVooMensal.Junho = horasVooMes.SomaHorasVoo; break; }
                        case 7: { HorasVooMensal.Julho = horasVooMes.SomaHorasVoo; break; }
                        case 8: { HorasVooMensal.Agosto = horasVooMes.SomaHorasVoo; break; }
                        case 9: { HorasVooMensal.Setembro = horasVooMes.SomaHorasVoo; break; }
                        case 10: { HorasVooMensal.Outubro = horasVooMes.SomaHorasVoo; break; }
                        case 11: { HorasVooMensal.Novembro = horasVooMes.SomaHorasVoo; break; }
                        case 12: { HorasVooMensal.Dezembro = horasVooMes.SomaHorasVoo; break; }
                    }
                }

                horasVooMensaisDTO.Add(HorasVooMensal);
            }

            #region SQL
            StringBuilder sqlEscala = new StringBuilder();
            sqlEscala.Append("SELECT 0 AS Mes, ");
            // Each segment's start is partidamotor when present, otherwise partidaprev. Its end is
            // cortemotor when present, otherwise chegadaprev. The same choice drives both the
            // minute count and the bounds tests below.
            sqlEscala.Append("CAST(((SELECT COALESCE(sum(DateDiff(mi, (CASE WHEN sig_escdiariotrecho.partidamotor IS NOT NULL THEN sig_escdiariotrecho.partidamotor ELSE sig_escdiariotrecho.partidaprev END), (CASE WHEN sig_escdiariotrecho.cortemotor IS NOT NULL THEN sig_escdiariotrecho.cortemotor ELSE sig_escdiariotrecho.chegadaprev END))), 0) tmpvoo");
            sqlEscala.Append("  FROM sig_jornada WITH (NOLOCK),");
            sqlEscala.Append("       sig_programacao WITH(NOLOCK),");
            // The segment is joined by both seqvoodiaesc and seqtrecho, so each programming entry
            // takes the times of its own segment.
            sqlEscala.Append("       sig_escdiariotrecho WITH(NOLOCK)");
            sqlEscala.Append(" WHERE(sig_programacao.seqjornada = sig_jornada.seqjornada)");
            sqlEscala.Append("   AND(sig_programacao.seqvoodiaesc = sig_escdiariotrecho.seqvoodiaesc)");
            sqlEscala.Append("   AND(sig_programacao.seqtrecho = sig_escdiariotrecho.seqtrecho)");
            // These OR pairs apply the month bounds to whichever start or end value the CASE above
            // picked.
            sqlEscala.Append("   AND((sig_escdiariotrecho.partidamotor IS NOT NULL AND sig_escdiariotrecho.partidamotor >= {0}) OR(sig_escdiariotrecho.partidamotor IS NULL AND sig_escdiariotrecho.partidaprev >= {0}) ) ");
            sqlEscala.Append("   AND((sig_escdiariotrecho.cortemotor IS NOT NULL AND sig_escdiariotrecho.cortemotor <= {1}) OR(sig_escdiariotrecho.cortemotor IS NULL AND sig_escdiariotrecho.chegadaprev <= {1}) ) ");
            sqlEscala.Append("   AND sig_jornada.seqtripulante = sig_tripulante.seqtripulante");
            // Uses the same duty filter as the executed query of the other method: current duties
            // not in state 'N'.
            sqlEscala.Append("   AND sig_jornada.flgcorrente = 'S'");
            sqlEscala.Append("   AND sig_jornada.flgestado <> 'N'");
            sqlEscala.Append("   AND sig_programacao.flgtipo = 'V' AND NOT EXISTS(SELECT 1 FROM sig_funcaobordo WHERE sig_funcaobordo.flghora = 'N' AND sig_funcaobordo.codredfuncaobordo = sig_programacao.funcao))+");
            // Segments that cross the month start count from {0} to their chosen end.
            sqlEscala.Append("(SELECT COALESCE(sum(DateDiff(mi, {0}, (CASE WHEN sig_escdiariotrecho.cortemotor IS NOT NULL THEN sig_escdiariotrecho.cortemotor ELSE sig_escdiariotrecho.chegadaprev END))), 0) tmpvoo");
            sqlEscala.Append("  FROM sig_jornada WITH (NOLOCK),");
            sqlEscala.Append("       sig_programacao WITH(NOLOCK),");
            sqlEscala.Append("       sig_escdiariotrecho WITH(NOLOCK)");
            sqlEscala.Append(" WHERE(sig_programacao.seqjornada = sig_jornada.seqjornada)");
            sqlEscala.Append("   AND(sig_programacao.seqvoodiaesc = sig_escdiariotrecho.seqvoodiaesc)");
            sqlEscala.Append("   AND(sig_programacao.seqtrecho = sig_escdiariotrecho.seqtrecho)");
            sqlEscala.Append("   AND((sig_escdiariotrecho.partidamotor IS NOT NULL AND sig_escdiariotrecho.partidamotor < {0}) OR(sig_escdiariotrecho.partidamotor IS NULL AND sig_escdiariotrecho.partidaprev < {0}) ) ");
            sqlEscala.Append("   AND((sig_escdiariotrecho.cortemotor IS NOT NULL AND sig_escdiariotrecho.cortemotor > {0}) OR(sig_escdiariotrecho.cortemotor IS NULL AND sig_escdiariotrecho.chegadaprev > {0}) ) ");
            sqlEscala.Append("   AND sig_jornada.seqtripulante = sig_tripulante.seqtripulante");
            sqlEscala.Append("   AND sig_jornada.flgcorrente = 'S'");
            sqlEscala.Append("   AND sig_jornada.flgestado <> 'N'");
            sqlEscala.Append("   AND sig_programacao.flgtipo = 'V' AND NOT EXISTS(SELECT 1 FROM sig_funcaobordo WHERE sig_funcaobordo.flghora = 'N' AND sig_funcaobordo.codredfuncaobordo = sig_programacao.funcao))+");
            // Segments that cross the month end count from their chosen start to {1}. Here the
            // start must be strictly before {1}, whereas the published query accepts a start equal
            // to {1}.
            sqlEscala.Append("(SELECT COALESCE(sum(DateDiff(mi, (CASE WHEN sig_escdiariotrecho.partidamotor IS NOT NULL THEN sig_escdiariotrecho.partidamotor ELSE sig_escdiariotrecho.partidaprev END), {1})), 0) tmpvoo");
            sqlEscala.Append("  FROM sig_jornada WITH (NOLOCK),");
            sqlEscala.Append("       sig_programacao WITH(NOLOCK),");
            sqlEscala.Append("       sig_escdiariotrecho WITH(NOLOCK)");
            sqlEscala.Append(" WHERE(sig_programacao.seqjornada = sig_jornada.seqjornada)");
            sqlEscala.Append("   AND(sig_programacao.seqvoodiaesc = sig_escdiariotrecho.seqvoodiaesc)");
            sqlEscala.Append("   AND(sig_programacao.seqtrecho = sig_escdiariotrecho.seqtrecho)");
            sqlEscala.Append("   AND((sig_escdiariotrecho.partidamotor IS NOT NULL AND sig_escdiariotrecho.partidamotor < {1}) OR(sig_escdiariotrecho.partidamotor IS NULL AND sig_escdiariotrecho.partidaprev < {1}) ) ");
            sqlEscala.Append("   AND((sig_escdiariotrecho.cortemotor IS NOT NULL AND sig_escdiariotrecho.cortemotor > {1}) OR(sig_escdiariotrecho.cortemotor IS NULL AND sig_escdiariotrecho.chegadaprev > {1}) ) ");
            sqlEscala.Append("   AND sig_jornada.seqtripulante = sig_tripulante.seqtripulante");
            sqlEscala.Append("   AND sig_jornada.flgcorrente = 'S'");
            sqlEscala.Append("   AND sig_jornada.flgestado <> 'N'");
            sqlEscala.Append("   AND sig_programacao.flgtipo = 'V' AND NOT EXISTS(SELECT 1 FROM sig_funcaobordo WHERE sig_funcaobordo.flghora = 'N' AND sig_funcaobordo.codredfuncaobordo = sig_programacao.funcao))) AS decimal(10,2)) SomaHorasVoo");
            sqlEscala.Append("  FROM sig_tripulante");
            sqlEscala.Append(" WHERE sig_tripulante.seqtripulante IN ({2})");
            #endregion

            HorasVooMensaisDTO escalaVoo = new HorasVooMensaisDTO();
            escalaVoo.Tipo = "Executado";

            // Uses the same month loop, bounds and minute-to-hour conversion as the published
            // block.
            for (int mes = 1; mes <= 12; mes++)
            {
                dataInicio = new DateTime(ano, mes, 1, 0, 0, 0);

                data = new DateTime(ano, mes, 1, 23, 59, 0);
                data = data.AddMonths(1);
                dataFim = data.AddDays(-1);

                horasVooMes = dcObvarix.ExecuteQuery<HorasMesDTO>(sqlEscala.ToString(), dataInicio, dataFim, seqTripulante).FirstOrDefault();

                horasVooMes.SomaHorasVoo = horasVooMes.SomaHorasVoo / 60;

                switch (mes)
                {
                    case 1: { escalaVoo.Janeiro = horasVooMes.SomaHorasVoo; break; }
                    case 2: { escalaVoo.Fevereiro = horasVooMes.SomaHorasVoo; break; }
                    case 3: { escalaVoo.Marco = horasVooMes.SomaHorasVoo; break; }
                    case 4: { escalaVoo.Abril = horasVooMes.SomaHorasVoo; break; }
                    case 5: { escalaVoo.Maio = horasVooMes.SomaHorasVoo; break; }
                    case 6: { escalaVoo.Junho = horasVooMes.SomaHorasVoo; break; }
                    case 7: { escalaVoo.Julho = horasVooMes.SomaHorasVoo; break; }
                    case 8: { escalaVoo.Agosto = horasVooMes.SomaHorasVoo; break; }
                    case 9: { escalaVoo.Setembro = horasVooMes.SomaHorasVoo; break; }
                    case 10: { escalaVoo.Outubro = horasVooMes.SomaHorasVoo; break; }
                    case 11: { escalaVoo.Novembro = horasVooMes.SomaHorasVoo; break; }
                    case 12: { escalaVoo.Dezembro = horasVooMes.SomaHorasVoo; break; }
                }
            }

            // This row is always appended last, after the optional published row.
            horasVooMensaisDTO.Add(escalaVoo);

            return horasVooMensaisDTO;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Call this only after both query methods are finished, since they share the context it
        /// releases.
        /// </summary>
        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}

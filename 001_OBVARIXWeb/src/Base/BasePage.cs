/*
 * Page base class that supplies three things to pages inheriting it. It sets the thread culture
 * from the Idioma app setting before controls are built, and it looks up strings in the global
 * Resources file. After prerender it also registers a client-side ValidatorConvert. That function
 * turns a validator's input text into a comparable value for the Integer, Double, Currency and
 * Date types. It uses the separators, digit count, date order and cutoff year carried on the
 * validator object.
 */
using System;
using System.Text;
using System.Threading;
using System.Configuration;
using System.Globalization;
using System.Web.UI;
using System.Web;

namespace OBVARIX.Web.Base
{
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// Main method .Execute before rendering the page.
        /// </summary>        
        protected override void OnPreRenderComplete(EventArgs e)
        {
            base.OnPreRenderComplete(e);

            StringBuilder sbJavaScript = new StringBuilder();

            // A global function with the name the ASP.NET client validation script calls. It is
            // emitted as a startup script near the end of the form, so it is declared after the
            // framework's version and replaces it. It returns null for text that does not convert.
            sbJavaScript.Append(" function ValidatorConvert(op, dataType, val) { ");
            sbJavaScript.Append("     function GetFullYear(year) { ");
            // Expands two-digit years around val.cutoffyear. With 2029, the two-digit cutoff is 29
            // and the century is 2000, so 30 becomes 1930 and 15 becomes 2015.
            sbJavaScript.Append("         var twoDigitCutoffYear = val.cutoffyear % 100; ");
            sbJavaScript.Append("         var cutoffYearCentury = val.cutoffyear - twoDigitCutoffYear; ");
            sbJavaScript.Append("         return ((year > twoDigitCutoffYear) ? (cutoffYearCentury - 100 + year) : (cutoffYearCentury + year)); ");
            sbJavaScript.Append("     } ");
            sbJavaScript.Append("     var num, cleanInput, m, exp; ");

            sbJavaScript.Append("     if (dataType == \"Integer\") { ");
            // Surrounding spaces and one leading sign are allowed; anything else, such as 1.5,
            // returns null before parseInt runs.
            sbJavaScript.Append("         exp = /^\\s*[-\\+]?\\d+\\s*$/; ");
            sbJavaScript.Append("         if (op.match(exp) == null) ");
            sbJavaScript.Append("             return null; ");
            sbJavaScript.Append("         num = parseInt(op, 10); ");
            sbJavaScript.Append("         return (isNaN(num) ? null : num); ");
            sbJavaScript.Append("     } ");
            sbJavaScript.Append("     else if(dataType == \"Double\") { ");
            // Splits the text into sign, integer digits and fraction digits around
            // val.decimalchar, then rebuilds it with a dot for parseFloat. With a comma separator,
            // ' -,5 ' becomes -0.5, while a lone sign or separator with no digits is rejected.
            sbJavaScript.Append("         exp = new RegExp(\"^\\\\s*([-\\\\+])?(\\\\d*)\\\\\" + val.decimalchar + \"?(\\\\d*)\\\\s*$\"); ");
            sbJavaScript.Append("         m = op.match(exp); ");
            sbJavaScript.Append("         if (m == null) ");
            sbJavaScript.Append("             return null; ");
            sbJavaScript.Append("         if (m[2].length == 0 && m[3].length == 0) ");
            sbJavaScript.Append("             return null; ");
            sbJavaScript.Append("         cleanInput = (m[1] != null ? m[1] : \"\") + (m[2].length>0 ? m[2] : \"0\") + (m[3].length>0 ? \".\" + m[3] : \"\"); ");
            sbJavaScript.Append("         num = parseFloat(cleanInput); ");
            sbJavaScript.Append("         return (isNaN(num) ? null : num); ");
            sbJavaScript.Append("     } ");
            sbJavaScript.Append("     else if (dataType == \"Currency\") { ");
            sbJavaScript.Append("         var hasDigits = (val.digits > 0); ");
            sbJavaScript.Append("         var beginGroupSize, subsequentGroupSize; ");
            // Without a positive group size, both group quantifiers fall back to +, so digit runs
            // of any length are accepted between group characters.
            sbJavaScript.Append("         var groupSizeNum = parseInt(val.groupsize, 10); ");
            sbJavaScript.Append("         if (!isNaN(groupSizeNum) && groupSizeNum > 0) { ");
            sbJavaScript.Append("             beginGroupSize = \"{1,\" + groupSizeNum + \"}\"; ");
            sbJavaScript.Append("             subsequentGroupSize = \"{\" + groupSizeNum + \"}\"; ");
            sbJavaScript.Append("         } ");
            sbJavaScript.Append("         else { ");
            sbJavaScript.Append("             beginGroupSize = subsequentGroupSize = \"+\"; ");
            sbJavaScript.Append("         } ");
            // With group size 3, group char '.', decimal char ',' and 2 digits, '1.234,56' matches
            // with m[2] = '1.234' and m[5] = '56'. Stripping the group characters then gives
            // 1234.56.
            sbJavaScript.Append("         exp = new RegExp(\"^\\\\s*([-\\\\+])?((\\\\d\" + beginGroupSize + \"(\\\\\" + val.groupchar + \"\\\\d\" + subsequentGroupSize + \")+)|\\\\d*)\" ");
            sbJavaScript.Append("                         + (hasDigits ? \"\\\\\" + val.decimalchar + \"?(\\\\d{0,\" + val.digits + \"})\" : \"\") ");
            sbJavaScript.Append("                         + \"\\\\s*$\"); ");
            sbJavaScript.Append("         m = op.match(exp); ");
            sbJavaScript.Append("         if (m == null) ");
            sbJavaScript.Append("             return null; ");
            // m[5] exists only when val.digits is above zero, which is why hasDigits guards each
            // use of it.
            sbJavaScript.Append("         if (m[2].length == 0 && hasDigits && m[5].length == 0) ");
            sbJavaScript.Append("             return null; ");
            sbJavaScript.Append("         cleanInput = (m[1] != null ? m[1] : \"\") + m[2].replace(new RegExp(\"(\\\\\" + val.groupchar + \")\", \"g\"), \"\") + ((hasDigits && m[5].length > 0) ? \".\" + m[5] : \"\"); ");
            sbJavaScript.Append("         num = parseFloat(cleanInput); ");
            sbJavaScript.Append("         return (isNaN(num) ? null : num); ");
            sbJavaScript.Append("     } ");
            sbJavaScript.Append("     else if (dataType == \"Date\") { ");
            sbJavaScript.Append("         var yearFirstExp = new RegExp(\"^\\\\s*((\\\\d{4})|(\\\\d{2}))([-/]|\\\\. ?)(\\\\d{1,2})\\\\4(\\\\d{1,2})\\\\.?\\\\s*$\"); ");
            sbJavaScript.Append("         m = op.match(yearFirstExp); ");
            sbJavaScript.Append("         var day, month, year; ");
            // Year-first order applies when the first number has four digits or the order is ymd.
            // The separator captured as group 4 must repeat between month and day.
            sbJavaScript.Append("         if (m != null && ((m[2] && m[2].length == 4) || val.dateorder == \"ymd\")) { ");
            sbJavaScript.Append("             day = m[6]; ");
            sbJavaScript.Append("             month = m[5]; ");
            sbJavaScript.Append("             year = (m[2] && m[2].length == 4) ? m[2] : GetFullYear(parseInt(m[3], 10)) ");
            sbJavaScript.Append("         } ");
            sbJavaScript.Append("         else { ");
            sbJavaScript.Append("             if (val.dateorder == \"ymd\"){ ");
            sbJavaScript.Append("                 return null; ");
            sbJavaScript.Append("             } ");
            sbJavaScript.Append("             var yearLastExp = new RegExp(\"^\\\\s*(\\\\d{1,2})([-/]|\\\\. ?)(\\\\d{1,2})(?:\\\\s|\\\\2)((\\\\d{4})|(\\\\d{2}))(?:\\\\s\\u0433\\\\.)?\\\\s*$\"); ");
            sbJavaScript.Append("             m = op.match(yearLastExp); ");
            sbJavaScript.Append("             if (m == null) { ");
            sbJavaScript.Append("                 return null; ");
            sbJavaScript.Append("             } ");
            // For mdy the first number is the month; any other order reads it as the day.
            sbJavaScript.Append("             if (val.dateorder == \"mdy\") { ");
            sbJavaScript.Append("                 day = m[3]; ");
            sbJavaScript.Append("                 month = m[1]; ");
            sbJavaScript.Append("             } ");
            sbJavaScript.Append("             else { ");
            sbJavaScript.Append("                 day = m[1]; ");
            sbJavaScript.Append("                 month = m[3]; ");
            sbJavaScript.Append("             } ");
            sbJavaScript.Append("             year = (m[5] && m[5].length == 4) ? m[5] : GetFullYear(parseInt(m[6], 10)) ");
            sbJavaScript.Append("         } ");
            sbJavaScript.Append("         month -= 1; ");
            sbJavaScript.Append("         var date = new Date(year, month, day, 1, 1, 1); ");
            // The Date constructor maps years 0 to 99 into the 1900s, so setFullYear restores the
            // literal small year.
            sbJavaScript.Append("         if (year < 100) { ");
            sbJavaScript.Append("             date.setFullYear(year); ");
            sbJavaScript.Append("         } ");
            // Date rolls impossible values forward; day 31 of a 30-day month becomes the 1st of
            // the next month. Comparing the parts back catches such input, and a valid date
            // returns its millisecond value.
            sbJavaScript.Append("         return (typeof(date) == \"object\" && year == date.getFullYear() && month == date.getMonth() && day == date.getDate()) ? date.valueOf() : null; ");
            sbJavaScript.Append("     } ");
            sbJavaScript.Append("     else { ");
            sbJavaScript.Append("         return op.toString(); ");
            sbJavaScript.Append("     } ");
            sbJavaScript.Append(" } ");

            // Passing true wraps the text in script tags, and the fixed key keeps the block from
            // being registered twice in one response.
            ClientScript.RegisterStartupScript(typeof(void), "acertaerrovalidator", sbJavaScript.ToString(), true);
        }


        #region [ Métodos para Tradução ]

        protected override void InitializeCulture()
        {
            string idioma = "pt-BR";

            // Defaults to pt-BR unless the Idioma setting is present and non-empty; a name
            // CultureInfo does not recognise throws here.
            if (ConfigurationManager.AppSettings["Idioma"] != null && !String.IsNullOrEmpty(ConfigurationManager.AppSettings["Idioma"].ToString()))
            {
                idioma = ConfigurationManager.AppSettings["Idioma"].ToString();
            }

            // Setting both cultures makes formatting, parsing and resource lookup follow the same
            // language for the rest of the request.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(idioma);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(idioma);
        }

        protected string ObterTraducao(string valor)
        {
            try
            {
                // Looks the key up in the global resource class named Resources, under the UI
                // culture set in InitializeCulture. Any exception, including a non-string value
                // failing the cast, yields an empty string.
                return (String)HttpContext.GetGlobalResourceObject("Resources", valor);
            }
            catch
            {
                return "";
            }
        }

        #endregion
    }
}

/*
 * Makes sure the company logo GIF exists in two places under the application root: Images/ and
 * ASP/imagens/. If either file is missing, the logo is read once from an embedded assembly
 * resource. It is then written only to the path or paths that lack it. Files that already exist
 * are never overwritten, so if both are present nothing is loaded.
 */
using System;
using System.Linq;
using System.Web;
using OBVARIX.BL;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.Configuration;

using OBVARIX.DTO;


namespace OBVARIX.Web.Lib
{
    public class UtilWeb
    {
        public static void ObterLogo(ParametroDTO parametro)
        {
            String path = "Images/logo_empresa.gif";
            string physicalPath = HttpContext.Current.Server.MapPath(path);
            String pathAspWeb = "ASP/imagens/logo_empresa.gif";
            string physicalPath2 = HttpContext.Current.Server.MapPath(pathAspWeb);

            // The embedded resource is opened only when at least one of the two copies is missing.
            if (!File.Exists(physicalPath) || !File.Exists(physicalPath2))
            {
                // The resource name is built from ObvarixEmpresa. With no matching resource the
                // stream is null and the Bitmap constructor throws.
                Bitmap image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(String.Format("OBVARIX.Web.LogosEmpresas.logo_empresa_{0}.gif", parametro.ObvarixEmpresa.Replace("LAT", "LOC"))));
                if (!File.Exists(physicalPath))
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        using (FileStream fs = new FileStream(physicalPath, FileMode.Create, FileAccess.ReadWrite))
                        {
                            // The bitmap is encoded to GIF in memory, and the whole byte array is
                            // then written to the new file.
                            image.Save(memory, System.Drawing.Imaging.ImageFormat.Gif);
                            byte[] bytes = memory.ToArray();
                            fs.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                if (!File.Exists(physicalPath2))
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        // A new MemoryStream is used for this target. This way the second file
                        // gets its own complete GIF encoding rather than the bytes that were
                        // already written for the first.
                        using (FileStream fs = new FileStream(physicalPath2, FileMode.Create, FileAccess.ReadWrite))
                        {
                            image.Save(memory, System.Drawing.Imaging.ImageFormat.Gif);
                            byte[] bytes = memory.ToArray();
                            fs.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                // The bitmap is disposed only after both possible writes, because each write
                // encodes this same image.
                image.Dispose();
            }
        }
    }
}

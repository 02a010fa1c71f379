/*
 * Returns every sig_usuarioaerop row ordered by usuarioaerop, through a data context the instance
 * creates for itself. Disposing the DAL disposes that context, after which the query can no longer
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.Common;
using System.Data;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class UsuarioAeropDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public UsuarioAeropDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }
        //select * from sig_usuarioaerop 
        public List<sig_usuarioaerop> SelectUsuarioAeropAll()
        {
            return dcObvarix.sig_usuarioaerops.OrderBy(usuario => usuario.usuarioaerop).ToList();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}

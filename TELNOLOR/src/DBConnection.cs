using System;
using System.Data.OleDb;

namespace TELNOLOR
{
    class DBConnection
    {
        /// <summary>
        /// Returns an unopened connection; the caller must open and dispose it.
        /// </summary>
        public OleDbConnection SetDataConnection()
        {
            // The stored value is used as the whole connection string, braces and all.
            return new OleDbConnection(TELNOLOR_MDIParent.SA_Company_DBPath);
        }
        public OleDbConnection SetMasterDataConnection()
        {
            return new OleDbConnection(TELNOLOR_MDIParent.SA_Company_Master_DBPath);
        }
    }
}

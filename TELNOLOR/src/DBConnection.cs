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
            OleDbConnection anConnection = new OleDbConnection(TELNOLOR_MDIParent.SA_Company_DBPath);
            return anConnection;
        }
        public OleDbConnection SetMasterDataConnection()
        {
            OleDbConnection anConnection = new OleDbConnection(TELNOLOR_MDIParent.SA_Company_Master_DBPath);
            return anConnection;
        }
    }
}

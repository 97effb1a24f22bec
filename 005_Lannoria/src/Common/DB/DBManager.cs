/*
 * Declares DBManager with only an empty static constructor and an empty public constructor, so it
 * holds no state and does nothing when created.
 */
#region Using Directives

using System.Data.SqlClient;
using Lannoria.Common.Configuration;
using Lannoria.Diagnostics;

#endregion Using Directives

namespace Lannoria.Common.DB
{
    public class DBManager
    {
        #region Constructors

        static DBManager()
        {
        }

        public DBManager()
		{
		}

        #endregion Constructors
    }
}

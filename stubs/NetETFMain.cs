// Stand-in for NetETFMain, the COM library of the ETF solutions database (clsSolutionsManagerClass) through
// which 002's ETFDatabasePersistence loads, saves and deletes the projects of signed-in users. That database
// cannot be reached here: each call answers as the library does when it has no connection (false, with the
// reason in the error text where the call has one). Only the members that the code calls are here.
namespace NetETFMain
{
	public class clsSolutionsManagerClass
	{
		private const string NotConnected = "The ETF solutions database is not available.";

		public bool LoadProject(ref object recordSet, string userId, string clientId, double clientVersion, string nodeId)
		{
			return false;
		}

		public bool DeleteProject(string clientId, double clientVersion, string userId, string nodeId)
		{
			return false;
		}

		public bool SaveProject(string userId, string name, string description, string reserved, string clientId,
			float version, int status, ref byte[] imageData, string generated, short designCount, string nodeId,
			ref string error)
		{
			error = NotConnected;
			return false;
		}
	}
}

// Stand-in for ADODB (Microsoft ActiveX Data Objects, COM): RecordsetClass, the record set that NetETFMain
// (see NetETFMain.cs) fills. The code only creates empty ones to hand over, so only the constructor is here.
namespace ADODB
{
	public class RecordsetClass
	{
		public RecordsetClass()
		{
		}
	}
}

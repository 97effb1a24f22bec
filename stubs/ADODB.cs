// Stand-in for ADODB (Microsoft ActiveX Data Objects, COM): RecordsetClass, the record set that NetETFMain
// (see NetETFMain.cs) fills. The code only creates empty ones to hand over, so the class has no members.
namespace ADODB
{
	public class RecordsetClass
	{
	}
}

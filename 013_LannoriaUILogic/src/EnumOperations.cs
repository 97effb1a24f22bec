/*
 * Lists the operations a request can carry. OPR_NONE is pinned to 0, so an unset value means no
 * operation.
 */
namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for EnumOperations.
	/// </summary>
	
	public enum EnumOperations
	{
		OPR_NONE=0,
		OPR_NEXT,
		OPR_BACK,
		OPR_NEW,
		OPR_EDIT,
		OPR_COPY,
		OPR_DELETE,
		OPR_STARTSIZING,
		OPR_MANAGEPROJECT,
		OPR_INTERVIEWER,
		OPR_ADVANCED,
		OPR_PROJECT,
		OPR_SUBMIT,
		OPR_CALCULATE,
		OPR_CLICKED,
		OPR_REFRESH,
		OPR_SELECT,
        OPR_SAVE
	}
}

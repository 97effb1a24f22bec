/*
 * Declares a contract with parameterless Load and Save operations returning nothing.
 */
namespace Lannoria.Common.Persistence
{
	public interface IPersistence
	{
		void Load ( );
		void Save ( );
	}
}

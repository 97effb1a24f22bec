namespace Lannoria.SolutionFeeder.Collection
{	
	#region Delegates
	/// <summary>
	/// Represents the method that handles the Changed event of a dictionary.
	/// </summary>
	public delegate void ChangedEventHandler(object sender, DictEventArgs e);
	#endregion

	#region Declarations
	/// <summary>
	/// Specifies the type of change to a dictionary.
	/// </summary>
	public enum DictEventType
	{
		/// <summary>
		/// An element has been removed from the dictionary.
		/// </summary>
		Removed,
		/// <summary>
		/// An element has been added to the dictionary.
		/// </summary>
		Added,
		/// <summary>
		/// The dictionary has been cleared.
		/// </summary>
		Cleared 
	};
	#endregion


}

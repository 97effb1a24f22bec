/*
 * Plain holder for seven text fields describing a solution, each exposed as a read-write property
 * with no validation. Every field starts as string.Empty, so an unset property reads as an empty
 * string rather than null, but a setter stores null as given. Date is kept as free text and is
 * never parsed. The property names match the NodeNames members listed after Info in BuilderBase.
 */
namespace Lannoria.SolutionFeeder.Definition
{
	/// <summary>
	/// Summary description for SolutionInfo.
	/// </summary>
	public class SolutionInfo
	{
		private string user = string.Empty;
		private string site = string.Empty;
		private string solutionTitle = string.Empty;
		private string date = string.Empty;
		private string hpTitle = string.Empty;
		private string disclaimer = string.Empty;
		private string solutionType = string.Empty;

		#region Constructor
		public SolutionInfo ()
		{
			
		}
		#endregion Constructor
		#region Properties

		public string User 
		{
			get 
			{
				return this.user;
			}
			set
			{
				this.user = value;
			}
		}
		public string Site 
		{
			get 
			{
				return this.site;
			}
			set
			{
				this.site = value;
			}
		}
		public string SolutionTitle 
		{
			get 
			{
				return this.solutionTitle;
			}
			set
			{
				this.solutionTitle = value;
			}
		}
		public string Date 
		{
			get 
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}
		public string HPTitle 
		{
			get 
			{
				return this.hpTitle;
			}
			set
			{
				this.hpTitle = value;
			}
		}
		public string Disclaimer 
		{
			get 
			{
				return this.disclaimer;
			}
			set
			{
				this.disclaimer = value;
			}
		}
		public string SolutionType 
		{
			get 
			{
				return this.solutionType;
			}
			set
			{
				this.solutionType = value;
			}
		}
		#endregion Properties
	}
}

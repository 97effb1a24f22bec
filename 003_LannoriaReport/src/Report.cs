/*
 * Declares Manager and Report classes, each holding only a parameterless constructor.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Web.UI.WebControls;


namespace Lannoria.Report
{
	public class Manager
	{
		public Manager()
		{
		}
	}

	public class Report
	{
		public Report()
		{
		}
	}
}

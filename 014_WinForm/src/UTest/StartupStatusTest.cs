using System;
using NUnit.Framework;

namespace WinForm.UTest
{
	/// <summary>
	/// The start page's "show at start-up" choice is kept in Status.xml in the working folder.
	/// </summary>
	[TestFixture]
	public class StartupStatusTest
	{
		[Test]
		public void ChoiceIsKept()
		{
			Helper.WriteXmlFile(GlobalDefinition.FILE_NAME, Boolean.FalseString);
			Assert.AreEqual(Boolean.FalseString, Helper.ReadXmlFile(GlobalDefinition.FILE_NAME));

			Helper.WriteXmlFile(GlobalDefinition.FILE_NAME, Boolean.TrueString);
			Assert.AreEqual(Boolean.TrueString, Helper.ReadXmlFile(GlobalDefinition.FILE_NAME));
		}
	}
}

/*
 * Defines report output formats and an abstract Generator base; the three subclasses each override
 * its parameterless Generate, and none of them refers to the Format values.
 */
namespace Lannoria.Report.Builder
{
    public enum Format
    { 
        Html,
        MSWordXP,
        MSExcelXP,
        PDF,
        Visio,
        CSV,
        CrystalReport,
        XSLTFO
    }


	public abstract class Generator
	{

        /// <summary>
        /// Callers can invoke any subclass through this base type; the call takes no input and
        /// returns no value.
        /// </summary>
        public abstract void Generate(); 
	}

    public class XmlGenerator : Generator
    {
        public XmlGenerator()
        { }
        public override void Generate()
        { }
    }

   

    public class PDFGenerator : Generator
    {
        public PDFGenerator()
        { }
        public override void Generate()
        { }
    }

    public class XSLTFOGenerator : Generator
    {
        public XSLTFOGenerator()
        { }
        public override void Generate()
        { }
    }
   


}

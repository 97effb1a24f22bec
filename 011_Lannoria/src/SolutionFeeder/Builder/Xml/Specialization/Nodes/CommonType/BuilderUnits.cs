/*
 * Copies the unit and value attributes of a measurement element onto the given Units object, with
 * the value parsed as a double and stored as float; it returns that same object, or null when
 * either input is null.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType
{
    public class BuilderUnits
    {
        XmlNode node;
        Units units;

        public BuilderUnits(XmlNode node, Units units)
        {
            this.node = node;
            this.units = units;
        }

        public Units buildObject()
        {
            if (node == null)
                return null;
            if (units == null)
                return null;

            units.Unit = Definitions.getAttributeValue(node, XmlDefinition.UNIT_ATTRIBUTE);
            units.Value = (float)Definitions.ToDouble(Definitions.getAttributeValue(node, XmlDefinition.VALUE_ATTRIBUTE));

            return units;
        }
    }
}

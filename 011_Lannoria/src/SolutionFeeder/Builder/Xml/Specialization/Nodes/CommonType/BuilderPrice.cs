/*
 * Copies the value and currency attributes of a price element onto the given Price object,
 * narrowing the parsed value from double to float, and returns the same Price, or null if the
 * element or the Price is null.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType
{
    public class BuilderPrice
    {
        XmlNode node;
        Price price;

        public BuilderPrice(XmlNode node, Price price)
        {
            this.node = node;
            this.price = price;
        }

        public Price buildObject()
        {
            if (node == null)
                return null;
            if (price == null)
                return null;

            price.Value = (float)Definitions.ToDouble(Definitions.getAttributeValue(node, XmlDefinition.VALUE_ATTRIBUTE));
            price.Currency = Definitions.getAttributeValue(node, XmlDefinition.CURRENCY_ATTRIBUTE);

            return price;
        }
    }
}

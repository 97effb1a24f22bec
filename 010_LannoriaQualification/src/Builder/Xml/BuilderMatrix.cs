/*
 * Fills a Matrix from one matrix XML node: each Principle child adds a principle, its Qualified
 * children add qualified entries and one cell per pair, and Topology children add type names. A
 * cell's rule comes from its Anomalies children, which name Definition nodes found from the shared
 * Definitions.nodeRootQualification, so that root must hold them before buildObject runs.
 * buildRules turns one Definition into a list of Expressions, constructRules chains that list into
 * one tree, and appendRule ANDs the rules of several Anomalies together.
 */
using System;
using System.Xml;

using Lannoria.Qualification.Rule;
using Lannoria.Qualification.Matrix;
using Lannoria.Qualification.Collection;

using Lannoria.Common.XmlUtils;
using Builder = Lannoria.Qualification.Builder;

using Lannoria.Product.Definition;
using Lannoria.Diagnostics;

using Term = Lannoria.Qualification.Rule.Term;

namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Summary description for BuilderMatrix.
	/// </summary>
	/// 
	internal class BuilderMatrix:IXmlBuilder
	{
		private XmlNode xmlNode;
		private Matrix.Matrix matrix;
	
		public BuilderMatrix(XmlNode xmlNode,Matrix.Matrix matrix)
		{
			this.xmlNode = xmlNode;
			this.matrix  = matrix;
		}

		#region implemented inherited methods

		public override object buildObject()
		{

			string nodeValueTemp = null;
			string qualifiedName = null;
			string keyTemp    = null;

			Principle principle = null;
			Qualified qualified = null;

			if(xmlNode.HasChildNodes)
			{
				for(int count = 0; count < xmlNode.ChildNodes.Count; count ++)
				{

					if(Definitions.PRINCIPLE_NODE_NAME != xmlNode.ChildNodes[count].Name)
					{
						if(Definitions.TOPOLOGY_NODE_NAME == xmlNode.ChildNodes[count].Name)
						{
							buildTopologies(xmlNode.ChildNodes[count]);
						}
					}
					else 
					{
						nodeValueTemp = Definitions.getAttributeValue(xmlNode.ChildNodes[count],
							Definitions.ID_ATTR_NAME);

						principle = new Principle(Definitions.getDeviceByName(nodeValueTemp));

						// A repeated Principle ID skips the whole node, Qualified children
						// included, so the first occurrence wins and the Principle built above is
						// dropped.
						if(!matrix.PrincipleMap.Contains(nodeValueTemp))
						{
							principle.Name = nodeValueTemp;
							matrix.PrincipleMap.Add(nodeValueTemp,principle);

							foreach(XmlNode childNode in xmlNode.ChildNodes[count])
							{

								qualifiedName = Definitions.getAttributeValue(childNode,
									Definitions.ID_ATTR_NAME);

								qualified = new Qualified(Definitions.getDeviceByName(qualifiedName));

								// Qualified entries are shared across principles; only the first
								// node with a given ID is stored, and later ones only add cells.
								if(!matrix.QualifiedMap.Contains(qualifiedName))
								{
									qualified.Name = qualifiedName;
									matrix.QualifiedMap.Add(qualifiedName,qualified);
								}

								Cell cell = new Cell(true, matrix);
								cell.Rule = readRules(childNode);

								// The key comes from the two names; when the pair already has a
								// cell, the first cell is kept and this one is dropped.
								keyTemp = matrix.GenerateNeutralizedKey(nodeValueTemp, qualifiedName);
								if(!matrix.CellMap.Contains(keyTemp))
								{
									matrix.CellMap.Add(keyTemp,cell);
								}
							
							}

						}

					}//else if end
				}//for end

			}

			return matrix;
		}	

		/// <summary>
		/// ANDs together the Definitions named by each Anomalies child and skips names with no
		/// match. It returns null when the node has no children or none resolves, which leaves the
		/// cell without a rule. In the test, OldUnix, NotNewUnix and Not1111 give (OldUnix AND
		/// NotNewUnix) AND Not1111.
		/// </summary>
		private IRule readRules(XmlNode node)
		{
			IRule tempRule = null;
			IRule ruleComplete = null;

			string nodeName = null;
			XmlNode xmlTemp = null;

			if(node.ChildNodes.Count == 0)
			{
				return null;
			}

			foreach(XmlNode childNode in node.ChildNodes)
			{
				if(Definitions.ANOMALIES_NODE_NAME == childNode.Name)
				{
					nodeName = Definitions.getAttributeValue(childNode,
						Definitions.RULES_ID_ATTR_NAME);
					xmlTemp = Definitions.searchRuleNode(Definitions.nodeRootQualification, nodeName);

					if(xmlTemp != null)
					{
						buildRules(ref tempRule,xmlTemp); 
						appendRule(ref ruleComplete,tempRule);
					}
				}
			}
			return ruleComplete;

		}

		/// <summary>
		/// Makes ruleOne "ruleOne AND ruleTwo", so the whole of each rule must hold. An empty
		/// ruleOne takes a copy of ruleTwo.
		/// </summary>
		private void appendRule(ref IRule ruleOne, IRule ruleTwo)
		{

			IRule currRule = ruleOne;

			Expression expAnomaly = new Expression();

			if(ruleTwo == null)
			{
				return;
			}
			else if( currRule == null )
			{
				ruleOne = ruleTwo.Copy();
			}
			else 
			{
				// The new AND node takes the whole of ruleOne, so an OR in it stays inside the
				// first operand.
				expAnomaly.RuleA = currRule;
				expAnomaly.OperatorBinary = OperatorBinary.AND;
				expAnomaly.RuleB = ruleTwo;
				ruleOne = expAnomaly;
			}
		}	

		public override XmlNode buildXml()
		{
			return null;
		}
		#endregion
		internal Matrix.Matrix Matrix
		{
			get{ return this.matrix; }
		}

		/// <summary>
		/// Chains the expression list rightwards, e.g. [A or, B and, C] gives A OR (B AND C). The
		/// last element contributes only its RuleA. A single entry gives its RuleA; with none, rule
		/// is left unchanged.
		/// </summary>
		private void constructRules(ref IRule rule, RuleCollection expArray)
		{
			Expression temp = null;
			Expression tempNext = null;

			if(expArray.Count > 1)
			{

				// The first Expression becomes the root, and the list's own Expressions are linked
				// in place through RuleB. Grouping is therefore strictly rightwards with no
				// AND-before-OR precedence: [A and, B or, C] gives A AND (B OR C).
				rule = expArray[0];

				for(int i = 0; i < expArray.Count-1; i ++)
				{

					temp = (Expression)expArray[i];
					tempNext = (Expression)expArray[i+1];

					if(i == expArray.Count-2)
					{
						temp.RuleB = tempNext.RuleA;
					}
					else
					{
						temp.RuleB = tempNext;
					}
				}
			}
			else if(expArray.Count == 1)
			{
				rule = ((Expression)expArray[0]).RuleA;
			}
		}

		/// <summary>
		/// Reads one Definition's children left to right. NOT marks the next operand as negated.
		/// AND or OR closes the current Expression with that operator and starts a new one. A
		/// ProductId becomes a Term, or a CompoundTerm when a Definition carries that name. For
		/// NotNewUnix, the sequence NOT, 11.22, AND, NOT, WinServer gives [NOT 11.22 and, NOT
		/// WinServer], which constructRules turns into NOT 11.22 AND NOT WinServer.
		/// </summary>
		private void buildRules(ref IRule rule, XmlNode node)
		{

			OperatorUnary operatorUnary = OperatorUnary.NONE;

			string idProduct = null;
			XmlNode xmlChild = null;

			Expression exp = new Expression();
			RuleCollection explist = new RuleCollection();

			if(node == null)
				return;

			for(int len = 0; len < node.ChildNodes.Count; len ++)
			{
				xmlChild = node.ChildNodes[len];

				if(Definitions.UNARYOP_NODE_NAME == xmlChild.Name)
				{
					operatorUnary = OperatorUnary.NOT;
				}
				else if(Definitions.BINARYOP_AND_NODE_NAME ==  xmlChild.Name ||
					Definitions.BINARYOP_OR_NODE_NAME ==  xmlChild.Name)
				{
					if(Definitions.BINARYOP_OR_NODE_NAME  == xmlChild.Name)
					{
						exp.OperatorBinary = OperatorBinary.OR;
					}
					else if(Definitions.BINARYOP_AND_NODE_NAME == xmlChild.Name)
					{
						exp.OperatorBinary = OperatorBinary.AND;
					}
					explist.Add(exp);
					exp = new Expression();
				}
				else if(Definitions.FEATURE_NODE_NAME == xmlChild.Name)
				{
					Feature feature = new Feature(matrix);
					feature.OperatorUnary  = operatorUnary;
					feature.FeatureData = string.Empty;
					exp.RuleA = feature;
				}
				else if(Definitions.PRODUCTID_NODE_NAME == xmlChild.Name)
				{
					idProduct = Definitions.getNodeValue(xmlChild);

					//this is for nested rules 
					XmlNode xmlTemp = Definitions.searchRuleNode(Definitions.nodeRootQualification, idProduct);

					if(xmlTemp == null)
					{	
						Term term = new Term(operatorUnary, idProduct);
						exp.RuleA = term;
					}
					else
					{
						IRule tempRule = null;
						buildRules(ref tempRule, xmlTemp);
						CompoundTerm ct = new CompoundTerm(operatorUnary,tempRule);
						exp.RuleA = ct;
					}

					// Only the last child pushes the pending Expression; each earlier operand is
					// pushed by the operator node that follows it.
					if(len == node.ChildNodes.Count-1)
					{
						explist.Add(exp);
					}

					// A negation applies to one ProductId and is cleared after it.
					operatorUnary = OperatorUnary.NONE;
				}
			}
			constructRules(ref rule,explist);

		}

		/// <summary>
		/// Adds the name attribute of each child selected by TYPE_NODE_NAME to the matrix
		/// topologies. Every selected node must carry that attribute: a missing one gives a null
		/// attribute, and reading Value then throws.
		/// </summary>
		internal void buildTopologies(XmlNode nodeTopology)
		{
			XmlNodeList nodeList = nodeTopology.SelectNodes(Definitions.TYPE_NODE_NAME);

			foreach(XmlNode node in nodeList)
			{
				matrix.Topologies.Add(node.Attributes[Definitions.NAME_ATTR_NAME].Value);
			}

		}
	}
}

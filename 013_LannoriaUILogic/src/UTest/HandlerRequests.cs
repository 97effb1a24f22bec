using System;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.UTest
{
	/// <summary>
	/// What the fixtures that drive Handler.ProcessRequest share: the request as a form sends it,
	/// a combo box choice and a page of the navigation tree.
	/// </summary>
	public abstract class HandlerRequests
	{
		protected Parameters Params;

		/// <summary>
		/// The folder LannoriaForm.SaveProject writes to (Support.Utilities.getCurrentMyDocumentsPath).
		/// </summary>
		protected static readonly string ProjectFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SWBST Project Files") + System.IO.Path.DirectorySeparatorChar;

		/// <summary>
		/// A request that keeps the node ids of the previous one, as DesignForm and
		/// RequirementsForm1/2 send it.
		/// </summary>
		protected UIScreen Request(EnumScreens screen, EnumOperations operation)
		{
			Params.CurrentScreen = screen;
			Params.Operation = operation;
			return new Handler().ProcessRequest(Params);
		}

		protected UIScreen Request(EnumScreens screen, EnumOperations operation, string parentNodeID, string nodeID)
		{
			Params.ParentNodeid = parentNodeID;
			Params.NodeID = nodeID;
			return Request(screen, operation);
		}

		/// <summary>
		/// What a form's UpdateProject writes for a combo box: its index and its text.
		/// </summary>
		protected void Select(UIControl control, string item)
		{
			control.UiData.drpdwnLstData.SelectedIndex = control.UiData.drpdwnLstData.Items.IndexOf(item);
			control.UiData.drpdwnLstData.SelectedItem = item;
		}

		protected TreeData Find(TreeData tree, string nodeType)
		{
			if (tree.NodeType == nodeType)
			{
				return tree;
			}
			foreach (TreeData child in tree.TreeDataList)
			{
				TreeData found = Find(child, nodeType);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}

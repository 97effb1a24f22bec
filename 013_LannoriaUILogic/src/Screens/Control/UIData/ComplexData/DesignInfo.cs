/*
 * Holds a solution name, its relevance and a description as a serializable BaseInfo record.
 * Relevance is free text, so nothing here ranks or validates it; all three values are stored
 * exactly as set.
 */
using System;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    [Serializable]
    public class DesignInfo : BaseInfo
    {
        private string solutionname;
        private string relevance;
        private string description;

        public DesignInfo()
            : base()
        {
        }
       
        public string SolutionName
        {
            get { return solutionname; }
            set { solutionname = value; }
        }
        
        public string Relevance
        {
            get { return relevance; }
            set { relevance = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

    }
}

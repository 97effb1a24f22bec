/*
 * Adds a model name and an overhead factor, defaulting to 1, to Device. Print traces a class
 * header and the model name before the inherited output.
 */
using System;
using System.Diagnostics;
using Lannoria.Common.Quantity.Complex;

namespace Lannoria.Product.Definition.Models
{
    [Serializable()]
    public class ModelDevice : Device
    {

        private string model = null;
        /// <summary>
        /// Starts at 1 while model starts null, so an unconfigured device has no name.
        /// </summary>
        private double overheadFactor = 1;

        public ModelDevice()
        {

        }

        public string Model
        {
            set { model = value; }
            get { return model; }
        }

        public double OverheadFactor
        {
            set { overheadFactor = value; }
            get { return overheadFactor; }
        }


        public override void Print()
        {
            Trace.Write("Class Model Device", string.Empty);
            Trace.Write(model, "Model Name");
            base.Print();
        }
    }//End of Model class
}//End of namespace

/*
 * Describes redundant power and cooling modules as Device types holding three module counts:
 * maximum, minimum and standard. The counts are fixed by the only constructor and have no setters,
 * so an instance never changes after creation. Equals compares the exact runtime type and all
 * three counts, and GetHashCode mixes the same counts, so equal objects land in the same hash
 * bucket. Print traces each count before the inherited Device output.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Lannoria.Product.Definition.Parts
{
    /// <summary>
    /// Contains redundant knolwedge about the power and cooling modules of
    /// the enclosure.    
    /// </summary>
    [Serializable()]
    public class Cooling : Device
    {
        private uint maxModules = 0;
        private uint minModules = 0;
        private uint standardModules = 0;

        /// <summary>
        /// This is the only constructor, so every Cooling must be given all three counts when it is
        /// created.
        /// </summary>
        public Cooling(uint maxModules, uint minModules, uint standardModules)
        {
            this.maxModules = maxModules;
            this.minModules = minModules;
            this.standardModules = standardModules;
        }

        /// <summary>
        /// These getters are private, so the counts are readable only inside this class.
        /// </summary>
        private uint MaxModules
        {
            get { return this.maxModules; }
        }
        private uint MinModules
        {
            get { return this.minModules; }
        }
        private uint StandardModules
        {
            get { return this.standardModules; }
        }



        public override bool Equals(object obj)
        {
            // Uses exact type equality, so an instance of a class derived from Cooling never
            // equals a plain Cooling even when its counts match.
            if (obj.GetType().Equals(this.GetType()))
            {
                Cooling c = (Cooling)obj;
                if (((c.maxModules == this.maxModules) && (c.minModules == this.minModules) && (c.standardModules == this.standardModules)))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The hash is built from the three counts, so two Cooling objects that are Equal
        /// hash alike in a Hashtable.
        /// </summary>
        public override int GetHashCode()
        {
            // The uint arithmetic wraps silently inside unchecked before the cast to int. Example:
            // max 4, min 2, standard 3 gives (4*31+2)*31+3 = 126*31+3 = 3909.
            return unchecked((int)((maxModules * 31u + minModules) * 31u + standardModules));
        }

        public override void Print()
        {
            Trace.Write("Class Cooling", string.Empty);
            Trace.Write(maxModules.ToString(), "Max Modules");
            Trace.Write(minModules.ToString(), "Min modules");
            Trace.Write(standardModules.ToString(), "Standard modules");
            base.Print();
        }
    }

    /// <summary>
    /// Part of Redundant Knolwedge for power supply.
    /// </summary>
    [Serializable()]
    public class PowerSupply : Device
    {
        private uint maxModules = 0;
        private uint minModules = 0;
        private uint standardModules = 0;

        /// <summary>
        /// Mirrors Cooling: the three counts are set once here and cannot change afterwards.
        /// </summary>
        public PowerSupply(uint maxModules, uint minModules, uint standardModules)
        {
            this.maxModules = maxModules;
            this.minModules = minModules;
            this.standardModules = standardModules;
        }

        private uint MaxModules
        {
            get { return this.maxModules; }
        }
        private uint MinModules
        {
            get { return this.minModules; }
        }
        private uint StandardModules
        {
            get { return this.standardModules; }
        }



        public override bool Equals(object obj)
        {
            // Matches only objects of exactly the same runtime type, then compares all three
            // counts.
            if (obj.GetType().Equals(this.GetType()))
            {
                PowerSupply p = (PowerSupply)obj;
                if (((p.maxModules == this.maxModules) && (p.minModules == this.minModules) && (p.standardModules == this.standardModules)))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The hash is built from the three counts here too, so equal supplies share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            // Same mixing as Cooling. Example: max 2, min 1, standard 2 gives (2*31+1)*31+2 =
            // 63*31+2 = 1955.
            return unchecked((int)((maxModules * 31u + minModules) * 31u + standardModules));
        }

        public override void Print()
        {
            Trace.Write("Power supply", string.Empty);
            Trace.Write(maxModules.ToString(), "Max Modules");
            Trace.Write(minModules.ToString(), "Min modules");
            Trace.Write(standardModules.ToString(), "Standard modules");
            base.Print();
        }
    }
}

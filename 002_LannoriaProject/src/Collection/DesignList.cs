using System;
using System.Collections;

namespace Lannoria.Project.Collection {
    /// <summary>
    /// Holds a collection of designs.
    /// </summary>
    [Serializable]
    public class DesignList : CollectionBase {

        Project project;

        /// <summary>
        /// Constructs a new instance of a design list.
        /// </summary>
        public DesignList(Project project) {
            this.project = project;
        }


        /// <summary>
        /// Gets this <see cref="Design"/> in the array.
        /// </summary>
        public Design this[int index] {
            get {
                return (Design)List[index];
            }
            set {
                List[index] = value;
            }
        }

    
        /// <summary>
        /// Creates a new instance of a design with the specified
        /// name.
        /// </summary>
        /// <param name="name">The name to give the new design.</param>
        /// <returns>The newly created design.</returns>
        public Design Create(string name) {
            // The design is already added here, so adding it again would list it twice.
            Design design = new Design(name,this.Project);
            Add(design);
            return design;
        }


        /// <summary>
        /// Adds a design to the DesignList.
        /// </summary>
        /// <param name="design">The design to add.</param>
        public void Add(Design design) { 
            List.Add(design);
        }


        /// <summary>
        /// Removes a design from the DesignList.
        /// </summary>
        /// <param name="design">The design to remove. </param>
        public void Remove(Design design) { 
            // CollectionBase throws ArgumentException when the design is not in the list.
            List.Remove(design);
        }


        /// <summary>
        /// Gets the first Design with the specified name.
        /// </summary>
        public Design this[string name] {
            get {
                // Throws ArgumentOutOfRangeException when no design has the name; if several
                // match, the earliest in list order is returned.
                return FindByName(name)[0];
            }
        }


        /// <summary>
        /// Determines if the DesignList contains the specified design.
        /// </summary>
        /// <param name="design">The design to check for.</param>
        /// <returns>true if the design is in the list; otherwise, false.</returns>
        public bool Contains(Design design) { 
            return List.Contains(design);
        }

        #region By Name

        /// <summary>
        /// Finds Designs (there should only be one) with the specified name,
        /// </summary>
        /// <param name="name">The name to search for.</param>
        /// <returns>The DesignList with the specified name.</returns>
        public DesignList FindByName(string name) {
            // The result is a separate list tied to the same project, so removing from it leaves
            // this list unchanged.
            DesignList nameList = new DesignList(this.Project);
            
            foreach(Design design in List)
                if (design.Name.Equals (name))
                    nameList.Add(design);
            return nameList;
        }

 #endregion

        /// <summary>
        /// Gets the default design. There should be only one design in
        /// the list.
        /// </summary>
        public Design Default  {
            get {
                // The design at index 0 is the default, whichever was added first or set there; an
                // empty list throws ArgumentOutOfRangeException.
                return (Design)List[0];
            }
        }

        public Project Project {
            get {
                return project;
            }
        }
    }
}

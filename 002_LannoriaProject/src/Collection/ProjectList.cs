using System;

using Lannoria.Collection;

namespace Lannoria.Project.Collection
{
	[Serializable]
	public class ProjectList : DictionaryEventBase
	{
		public ProjectList() {}

		/// <summary>
		/// Set or get the project of the specified name in the collection.
		/// </summary>
		public Project this[string name]
		{
			// Keyed by project name, which is case-sensitive as given.
			get { return (Project) Dictionary[name]; }
			set { Dictionary[name] = value; }
		}

		/// <summary>
		/// Add the specified project.
		/// </summary>
		public void Add(string name, Project project)
		{
			// Add rejects a name already present, while the indexer setter replaces that entry.
			Dictionary.Add(name, project);
		}

		/// <summary>
		/// Remove the specified project.
		/// </summary>
		public void Remove(string name)
		{
			Dictionary.Remove(name);
		}

		public bool Contains(string name)
		{
			return Dictionary.Contains(name);
		}
	}
}

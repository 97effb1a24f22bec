using System;
using System.Runtime.Serialization;

namespace Lannoria.Project.Persistence
{
	/// <summary>
	/// Lets the data of a saved project name only the program's own types (the Lannoria
	/// assemblies) and the framework's plain values and collections of them; any other type in a
	/// project file or record stops the load with a SerializationException.
	/// </summary>
	internal class ProjectBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !IsAllowed(type))
			{
				throw new SerializationException("A project may not hold the type " + typeName + ".");
			}
			return type;
		}

		private static bool IsAllowed(Type type)
		{
			if (type.IsArray)
			{
				return IsAllowed(type.GetElementType());
			}
			if (type.IsGenericType)
			{
				foreach (Type argument in type.GetGenericArguments())
				{
					if (!IsAllowed(argument))
					{
						return false;
					}
				}
				type = type.GetGenericTypeDefinition();
			}
			if (type.Assembly.GetName().Name.StartsWith("Lannoria") || type.IsPrimitive || type.IsEnum
				|| type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
				|| type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(object))
			{
				return true;
			}
			// UnitySerializationHolder is how the formatter writes a System.Type value.
			return type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic"
				|| type.Namespace == "System.Collections.Specialized"
				|| (type.Assembly == typeof(object).Assembly && type.FullName == "System.UnitySerializationHolder");
		}
	}
}

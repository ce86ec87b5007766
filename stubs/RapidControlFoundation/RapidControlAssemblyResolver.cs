// Stand-in for the RapidControl foundation library's assembly resolver, which is outside code
// this project does not hold. While attached, assemblies the runtime cannot find are looked up
// as <name>.dll (or .exe) in the folders of the assemblies already loaded from a file path, so
// a driver's own dependencies beside it resolve.
using System;
using System.IO;
using System.Reflection;

namespace Agilent.RapidControl.Foundation
{
	public class RapidControlAssemblyResolver
	{
		private bool m_attached;

		public void Attach()
		{
			if (!m_attached)
			{
				AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
				m_attached = true;
			}
		}

		public void Detach()
		{
			if (m_attached)
			{
				AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
				m_attached = false;
			}
		}

		private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			string name = new AssemblyName(args.Name).Name;
			foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (loaded.GetName().Name == name)
				{
					return loaded;
				}
			}
			foreach (string dir in SearchFolders(args.RequestingAssembly))
			{
				foreach (string ext in new[] { ".dll", ".exe" })
				{
					string file = Path.Combine(dir, name + ext);
					if (File.Exists(file))
					{
						return Assembly.LoadFrom(file);
					}
				}
			}
			return null;
		}

		private static System.Collections.Generic.IEnumerable<string> SearchFolders(Assembly requesting)
		{
			if (requesting != null && !requesting.IsDynamic && requesting.Location.Length > 0)
			{
				yield return Path.GetDirectoryName(requesting.Location);
			}
			yield return Path.GetDirectoryName(typeof(RapidControlAssemblyResolver).Assembly.Location);
			foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!loaded.IsDynamic && loaded.Location.Length > 0)
				{
					yield return Path.GetDirectoryName(loaded.Location);
				}
			}
		}
	}
}

// Stand-in for the PCLStorage package, which no registry here serves: the one member the app calls.
namespace PCLStorage
{
	public static class PortablePath
	{
		// Joins the parts of a path with the separator of the platform the app runs on.
		public static string Combine(params string[] paths)
		{
			return System.IO.Path.Combine(paths);
		}
	}
}

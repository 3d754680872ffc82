using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;

/// <summary>
/// Runs a test body as a new launch of the app: the game and the stand-in are loaded afresh in their own
/// load context, so no singleton or static table of an earlier run is left. The body must not capture
/// variables; it gets its own empty save folder.
/// </summary>
public static class Fresh
{
	private sealed class Context : AssemblyLoadContext
	{
		public Context() : base(true) { }

		protected override Assembly Load(AssemblyName name)
		{
			string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
			bool own = name.Name == "Game" || name.Name == "UnityEngine" || name.Name == "Prime31" || name.Name == "Game.Tests";
			return own ? LoadFromAssemblyPath(path) : null;
		}
	}

	/// <summary>A new empty save folder, for runs that share one.</summary>
	public static string NewFolder()
	{
		return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	}

	public static void Run(Action body, string dataDir = null)
	{
		Context context = new Context();
		try
		{
			Assembly tests = context.LoadFromAssemblyName(new AssemblyName("Game.Tests"));
			MethodBase method = tests.ManifestModule.ResolveMethod(body.Method.MetadataToken);
			object target = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType, true);
			Type app = context.LoadFromAssemblyName(new AssemblyName("UnityEngine")).GetType("UnityEngine.Application");
			string dir = dataDir ?? NewFolder();
			app.GetProperty("persistentDataPath").SetValue(null, dir);
			method.Invoke(target, null);
		}
		catch (TargetInvocationException e)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		finally
		{
			context.Unload();
		}
	}
}

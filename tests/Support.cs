using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// What the test classes share: the message pump, reaching fields and handlers the way the
	/// program's own events do, the programs in bin/, the temporary licence store, and an ended
	/// trial.
	/// </summary>
	internal static class Support
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Runs the UI loop until the condition holds or the seconds pass.
		/// </summary>
		internal static bool Pump(Func<bool> condition, double seconds = 30)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition() && DateTime.Now < end)
			{
				// A main window running beside the tests answers every call-back, with an empty list.
				try { Application.DoEvents(); } catch (System.Xml.XmlException) { }
				Thread.Sleep(20);
			}
			return condition();
		}

		internal static T Get<T>(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Members);
				if (f != null)
				{
					return (T)f.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		internal static object Call(object owner, string name, params object[] args)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, Members, null, Array.ConvertAll(args, a => a.GetType()), null);
				if (m != null)
				{
					return m.Invoke(owner, args);
				}
			}
			throw new MissingMethodException(owner.GetType().Name, name);
		}

		/// <summary>
		/// The controls of type T inside the parent, at any depth.
		/// </summary>
		internal static List<T> ControlsOf<T>(Control parent) where T : Control
		{
			List<T> found = new List<T>();
			foreach (Control child in parent.Controls)
			{
				if (child is T) found.Add((T)child);
				found.AddRange(ControlsOf<T>(child));
			}
			return found;
		}

		/// <summary>
		/// A program built beside the parts under test, in bin/.
		/// </summary>
		internal static string BinPath(string fileName)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(Support).Assembly.Location), fileName);
		}

		/// <summary>
		/// Mono reads MONO_REGISTRY_PATH once, at the first registry access of the process, so a
		/// blank temporary store is set before that, unless one is set already.
		/// </summary>
		internal static void UseTemporaryStore()
		{
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
			{
				string store = Path.Combine(Path.GetTempPath(), "clips-registry-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(store);
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
			}
		}

		/// <summary>
		/// Runs the test on a trial ended through the licence check's own TerminateTrial, then puts
		/// the temporary store back, value by value, for the tests that follow.
		/// </summary>
		internal static void WithEndedTrial(Action test)
		{
			Assert.StartsWith(Path.GetTempPath(), Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
			Dictionary<string, object> before = new Dictionary<string, object>();
			RegistryKey[] roots = { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine };
			foreach (RegistryKey root in roots) { Snapshot(root, before); }
			try
			{
				NORRIMEX.UserForo foro = new NORRIMEX.UserForo(303030);
				foro.SetKey(new NORRIMEX.ZFD1());
				foro.CheckIn();
				foro.TerminateTrial();
				test();
			}
			finally
			{
				foreach (RegistryKey root in roots) { Restore(root, before); }
			}
		}

		static void Snapshot(RegistryKey key, Dictionary<string, object> into)
		{
			into[key.Name + "\\"] = null;
			foreach (string v in key.GetValueNames())
			{
				into[key.Name + "\\" + v] = key.GetValue(v);
			}
			foreach (string sub in key.GetSubKeyNames())
			{
				using (RegistryKey k = key.OpenSubKey(sub))
				{
					Snapshot(k, into);
				}
			}
		}

		static void Restore(RegistryKey key, Dictionary<string, object> from)
		{
			foreach (string v in key.GetValueNames())
			{
				object old;
				if (from.TryGetValue(key.Name + "\\" + v, out old)) { key.SetValue(v, old); }
				else { key.DeleteValue(v); }
			}
			foreach (string sub in key.GetSubKeyNames())
			{
				if (!from.ContainsKey(key.Name + "\\" + sub + "\\")) { key.DeleteSubKeyTree(sub); }
				else { using (RegistryKey s = key.OpenSubKey(sub, true)) { Restore(s, from); } }
			}
		}
	}
}

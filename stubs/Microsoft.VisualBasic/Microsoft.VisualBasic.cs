// Stand-in for the Microsoft.VisualBasic runtime assembly, which Debian's Mono ships as reference
// assemblies only. It holds just the members that dalvolio calls, each doing its real work.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class HideModuleNameAttribute : Attribute
	{
	}

	public enum MsgBoxStyle
	{
		Information = 64
	}

	public static class Interaction
	{
		/// <summary>
		/// Returns nothing, unlike Visual Basic's MsgBox, which returns the MsgBoxResult of the
		/// pressed button; only the icon bits of Buttons are used here.
		/// </summary>
		public static void MsgBox(object Prompt, MsgBoxStyle Buttons)
		{
			// The icon values of MsgBoxStyle are those of MessageBoxIcon.
			MessageBox.Show(Convert.ToString(Prompt), Application.ProductName, MessageBoxButtons.OK, (MessageBoxIcon) ((int) Buttons & 0x70));
		}
	}
}

namespace Microsoft.VisualBasic.CompilerServices
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DesignerGeneratedAttribute : Attribute
	{
	}

	public static class Conversions
	{
		public static string ToString(object Value)
		{
			return Convert.ToString(Value, CultureInfo.CurrentCulture);
		}
	}

	public static class Operators
	{
		// As VB's string comparison: Nothing equals "", TextCompare ignores case.
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			CompareOptions options = TextCompare ? CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth : CompareOptions.Ordinal;
			return CultureInfo.CurrentCulture.CompareInfo.Compare(Left ?? "", Right ?? "", options);
		}
	}
}

namespace Microsoft.VisualBasic.MyServices
{
	public class FileSystemProxy
	{
		public string ReadAllText(string file)
		{
			return File.ReadAllText(file);
		}

		public void WriteAllText(string file, string text, bool append)
		{
			if (append)
			{
				File.AppendAllText(file, text);
			}
			else
			{
				File.WriteAllText(file, text);
			}
		}
	}
}

namespace Microsoft.VisualBasic.Devices
{
	public class Computer
	{
		private readonly MyServices.FileSystemProxy fileSystem = new MyServices.FileSystemProxy();

		public MyServices.FileSystemProxy FileSystem
		{
			get
			{
				return fileSystem;
			}
		}
	}
}

namespace Microsoft.VisualBasic.ApplicationServices
{
	public delegate void ShutdownEventHandler(object sender, EventArgs e);

	public class WindowsFormsApplicationBase
	{
		public event ShutdownEventHandler Shutdown;

		public ReadOnlyCollection<string> CommandLineArgs { get; private set; }

		public Form MainForm { get; set; }

		public bool SaveMySettingsOnExit { get; set; }

		protected virtual void OnCreateMainForm()
		{
		}

		/// <summary>
		/// Unlike the Visual Basic class, this raises no Startup events and shows no splash screen;
		/// it only builds the main form, runs it and then raises Shutdown.
		/// </summary>
		public void Run(string[] commandLine)
		{
			CommandLineArgs = new ReadOnlyCollection<string>(commandLine);
			OnCreateMainForm();
			Application.Run(MainForm);
			Shutdown?.Invoke(this, EventArgs.Empty);
		}
	}
}

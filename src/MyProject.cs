/*
 * Starts the program as a Visual Basic Windows Forms application: Main hands the command-line
 * arguments to the shared MyApplication, whose OnCreateMainForm builds frm_dalvolio, gives it the
 * invoice path and the service number, and makes it the main form that Run then shows.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace dalvolio.My
{
	[HideModuleName()]
	internal static class MyProject
	{
		private static readonly MyComputer computer = new MyComputer();
		private static readonly MyApplication application = new MyApplication();

		internal static MyComputer Computer
		{
			get
			{
				return computer;
			}
		}

		internal static MyApplication Application
		{
			get
			{
				return application;
			}
		}
	}

	internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
	{
	}

	internal class MyApplication : WindowsFormsApplicationBase
	{
		public MyApplication()
		{
			this.SaveMySettingsOnExit = true;
		}

		// Usage: dalvolio.exe <factura.xml> [servicio], servicio 1 (the default) production, any other number integration.
		[STAThread()]
		internal static void Main(string[] args)
		{
			MyProject.Application.Run(args);
		}

		protected override void OnCreateMainForm()
		{
			frm_dalvolio frm = new frm_dalvolio();
			if (this.CommandLineArgs.Count > 0)
			{
				frm.sRutaXML = this.CommandLineArgs[0];
			}
			if (this.CommandLineArgs.Count > 1)
			{
				// int.Parse throws on a non-numeric second argument, before any main form has been
				// set.
				frm.iWebServiceUsado = int.Parse(this.CommandLineArgs[1]);
			}
			this.MainForm = frm;
		}
	}
}

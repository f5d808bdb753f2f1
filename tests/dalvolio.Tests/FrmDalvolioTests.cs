/*
 * Runs frm_dalvolio against a local Python server that the StandIn fixture starts once for the
 * test class on port 18080. Each test writes both web-service URL settings through Point, since
 * these settings are shared static state. It then writes the invoice XML to a temporary file,
 * shows the form and pumps the message loop until the exit button appears, which marks the end of
 * sending. The checks cover the result text, the button visibility and the log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace dalvolio.Tests
{
	// Starts the wseDocRecibo stand-in (stubs/wseDocRecibo.py) on localhost for the tests, and stops it.
	public class StandIn : IDisposable
	{
		public const string Url = "http://localhost:18080/";
		private readonly Process server;

		public StandIn()
		{
			// Walks up from the test binary folder until a folder holding stubs is found; trimming
			// the trailing '/' makes each GetDirectoryName call drop one whole folder.
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(root, "stubs")))
			{
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			}
			server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "wseDocRecibo.py") + " 18080") { UseShellExecute = false });
			// Tries to connect up to 100 times, 100 ms apart, so it waits about 10 seconds; if the
			// server never answers, the constructor returns anyway and the tests fail later.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", 18080).Close();
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose()
		{
			server.Kill();
		}
	}

	public class FrmDalvolioTests : IClassFixture<StandIn>
	{
		/// <summary>
		/// Port 1 on localhost, used for whichever service a test must not reach, so a call there
		/// fails.
		/// </summary>
		private const string Nowhere = "http://localhost:1/recibecfd/wseDocRecibo.asmx";

		private static void Point(string produccion, string integracion)
		{
			My.MySettings.Default["dalvolio_wsDalvolioProduccion_wseDocRecibo"] = produccion;
			My.MySettings.Default["dalvolio_wsDalvolio_wseDocRecibo"] = integracion;
		}

		private static string Factura(string xml)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, xml);
			return path;
		}

		/// <summary>
		/// Waits at most 60 seconds and returns without failing on timeout, leaving the asserts to
		/// catch it.
		/// </summary>
		private static void PumpUntil(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		private static frm_dalvolio Send(string path, int servicio)
		{
			frm_dalvolio frm = new frm_dalvolio();
			frm.sRutaXML = path;
			frm.iWebServiceUsado = servicio;
			frm.Show();
			// A visible cmd_salir is taken to mean the form has finished sending.
			PumpUntil(() => frm.cmd_salir.Visible);
			return frm;
		}

		[Fact]
		public void MissingInvoiceIsNotSent()
		{
			frm_dalvolio frm = Send("/no/such/factura.xml", 1);
			Assert.Equal("La factura no ha podido ser creada para su envio en la ruta definida", frm.txt_resultado.Text);
			Assert.True(frm.cmd_salir.Visible);
			Assert.False(frm.cmd_log.Visible);
			frm.Close();
		}

		[Fact]
		public void ProductionShowsReferenceOrDescriptionThenAnswer()
		{
			Point(StandIn.Url + "recibecfd/wseDocRecibo.asmx", Nowhere);
			frm_dalvolio frm = Send(Factura("<Comprobante serie=\"A\" folio=\"123\"/>"), 1);
			// Serie A and folio 123 give A123, followed by two CRLF pairs and then the server's
			// answer.
			Assert.Equal("A123\r\n\r\n<AckErrorApplication documentStatus=\"ACCEPTED\"><ReferenceNumber>A123</ReferenceNumber></AckErrorApplication>", frm.txt_resultado.Text);
			Assert.True(frm.cmd_log.Visible);
			frm.Close();
			frm = Send(Factura("<Comprobante serie=\"A\"/>"), 1);
			// Without a folio, a description takes the place of the reference, and the answer is
			// REJECTED.
			Assert.StartsWith("El Comprobante no tiene folio\r\n\r\n<AckErrorApplication documentStatus=\"REJECTED\">", frm.txt_resultado.Text);
			frm.Close();
		}

		[Fact]
		public void IntegrationIsChosenByTheSecondArgument()
		{
			string url = StandIn.Url + "integracion/recibecfd/wseDocRecibo.asmx";
			Point(Nowhere, url);
			string shown = null;
			int ticks = 0;
			// Application.Run below blocks until the main form closes, so a timer on the same
			// thread checks every 50 ms and closes the form once it is done, or after 600 ticks
			// (about 30 seconds).
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				frm_dalvolio frm = (frm_dalvolio) My.MyProject.Application.MainForm;
				if (frm.cmd_salir.Visible || ++ticks > 600)
				{
					timer.Stop();
					shown = frm.lbl_url.Text + " " + frm.txt_resultado.Text;
					frm.Close();
				}
			};
			timer.Start();
			// The second argument, "2", selects integration, so lbl_url must show the integration
			// URL.
			My.MyProject.Application.Run(new[] { Factura("<Comprobante folio=\"7\"/>"), "2" });
			Assert.StartsWith(url + " 7\r\n\r\n", shown);
		}

		[Fact]
		public void UnreachableServiceShowsError()
		{
			Point(Nowhere, Nowhere);
			frm_dalvolio frm = Send(Factura("<Comprobante folio=\"1\"/>"), 1);
			Assert.StartsWith("ERROR: ", frm.txt_resultado.Text);
			frm.Close();
		}

		[Fact]
		public void GuardarLogAppendsShownText()
		{
			string log = Application.StartupPath + "\\logDalvolio.txt";
			File.Delete(log);
			Point(StandIn.Url, Nowhere);
			frm_dalvolio frm = Send(Factura("<Comprobante folio=\"5\"/>"), 1);
			// Every 200 ms the timer closes the first open form that is not frm_dalvolio, so a
			// dialog opened by a click cannot block the test.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form open in Application.OpenForms)
				{
					if (!(open is frm_dalvolio))
					{
						open.Close();
						return;
					}
				}
			};
			timer.Start();
			frm.cmd_log.PerformClick();
			frm.cmd_log.PerformClick();
			timer.Stop();
			// Two clicks must leave the shown text in the log twice, proving that the log is
			// appended to rather than overwritten.
			Assert.Equal(frm.txt_resultado.Text + frm.txt_resultado.Text, File.ReadAllText(log));
			File.Delete(log);
			frm.Close();
		}

		[Fact]
		public void SalirClosesTheForm()
		{
			frm_dalvolio frm = Send("/no/such/factura.xml", 1);
			frm.cmd_salir.PerformClick();
			// Closing a form shown without a modal call disposes it.
			Assert.True(frm.IsDisposed);
		}

		[Fact]
		public void RecibeCFDAsyncRaisesCompletedWithTheAnswer()
		{
			// Only the integration setting points at the server, so the answer must come through
			// that URL.
			Point(Nowhere, StandIn.Url);
			wsDalvolio.wseDocRecibo ws = new wsDalvolio.wseDocRecibo();
			string result = null;
			ws.RecibeCFDCompleted += (sender, e) => result = e.Result;
			ws.RecibeCFDAsync("<Comprobante folio=\"9\"/>");
			// Keeps the message loop running while waiting for RecibeCFDCompleted to set result.
			PumpUntil(() => result != null);
			Assert.Equal("<AckErrorApplication documentStatus=\"ACCEPTED\"><ReferenceNumber>9</ReferenceNumber></AckErrorApplication>", result);
		}
	}
}

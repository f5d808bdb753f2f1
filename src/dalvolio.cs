/*
 * Reads an XML document from the path in sRutaXML, posts its text to the RecibeCFD operation of a
 * SOAP service on a background worker, and shows a summary of the reply. iWebServiceUsado picks
 * the client: 1, the default, uses the wsDalvolioProduccion client, and any other value uses the
 * wsDalvolio client. Both clients read their URL from the application-scoped settings in
 * MySettings. The Load handler calls Enviar only if the file exists; Enviar starts bgw_main, whose
 * DoWork builds a result string that RunWorkerCompleted writes to the text box. sRutaXML and
 * iWebServiceUsado must be set before the form loads, because Load reads them.
 */
using System;
using System.Net;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualBasic;

namespace dalvolio
{
	/// <summary>
	/// InitializeComponent assigns each control through its property, so the property setters below
	/// attach the event handlers. The layout code after that works on the backing fields directly.
	/// </summary>
	[DesignerGenerated()]
	public class frm_dalvolio : Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose runs even if disposing the container
			// throws. On the finalizer path (disposing false), only the base cleanup runs.
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.txt_resultado = new System.Windows.Forms.TextBox();
			this.pgb_main = new System.Windows.Forms.ProgressBar();
			this.bgw_main = new System.ComponentModel.BackgroundWorker();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.cmd_log = new System.Windows.Forms.Button();
			this.cmd_salir = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.lbl_url = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize) this.PictureBox1).BeginInit();
			this.SuspendLayout();
			// 
			//txt_resultado
			// 
			this._txt_resultado.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._txt_resultado.BackColor = Color.WhiteSmoke;
			this._txt_resultado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._txt_resultado.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._txt_resultado.Location = new System.Drawing.Point(12, 86);
			this._txt_resultado.Multiline = true;
			this._txt_resultado.Name = "txt_resultado";
			this._txt_resultado.ReadOnly = true;
			this._txt_resultado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._txt_resultado.Size = new System.Drawing.Size(528, 133);
			this._txt_resultado.TabIndex = 1;
			this._txt_resultado.TabStop = false;
			// 
			//pgb_main
			// 
			this._pgb_main.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._pgb_main.Location = new System.Drawing.Point(13, 225);
			this._pgb_main.MarqueeAnimationSpeed = 150;
			this._pgb_main.Name = "pgb_main";
			this._pgb_main.Size = new System.Drawing.Size(527, 23);
			this._pgb_main.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this._pgb_main.TabIndex = 2;
			this._pgb_main.Visible = false;
			// 
			//PictureBox1
			// 
			this._PictureBox1.Image = My.Resources.Resources.logo;
			this._PictureBox1.Location = new System.Drawing.Point(13, 9);
			this._PictureBox1.Name = "PictureBox1";
			this._PictureBox1.Size = new System.Drawing.Size(179, 45);
			this._PictureBox1.TabIndex = 3;
			this._PictureBox1.TabStop = false;
			// 
			//cmd_log
			// 
			this._cmd_log.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._cmd_log.Location = new System.Drawing.Point(465, 57);
			this._cmd_log.Name = "cmd_log";
			this._cmd_log.Size = new System.Drawing.Size(75, 23);
			this._cmd_log.TabIndex = 4;
			this._cmd_log.Text = "Guardar Log";
			this._cmd_log.UseVisualStyleBackColor = true;
			this._cmd_log.Visible = false;
			// 
			//cmd_salir
			// 
			this._cmd_salir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this._cmd_salir.Location = new System.Drawing.Point(465, 225);
			this._cmd_salir.Name = "cmd_salir";
			this._cmd_salir.Size = new System.Drawing.Size(75, 23);
			this._cmd_salir.TabIndex = 5;
			this._cmd_salir.Text = "Salir";
			this._cmd_salir.UseVisualStyleBackColor = true;
			this._cmd_salir.Visible = false;
			// 
			//Label1
			// 
			this._Label1.AutoSize = true;
			this._Label1.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this._Label1.ForeColor = Color.SteelBlue;
			this._Label1.Location = new System.Drawing.Point(9, 57);
			this._Label1.Name = "Label1";
			this._Label1.Size = new System.Drawing.Size(271, 16);
			this._Label1.TabIndex = 6;
			this._Label1.Text = "Envio de Facturas Dalvolio/Almacen Mayorista";
			// 
			//lbl_url
			// 
			this._lbl_url.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._lbl_url.AutoEllipsis = true;
			this._lbl_url.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._lbl_url.Location = new System.Drawing.Point(198, 9);
			this._lbl_url.Name = "lbl_url";
			this._lbl_url.Size = new System.Drawing.Size(342, 23);
			this._lbl_url.TabIndex = 7;
			this._lbl_url.Text = "Label2";
			this._lbl_url.TextAlign = ContentAlignment.TopRight;
			// 
			//frm_dalvolio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new System.Drawing.Size(552, 261);
			this.Controls.Add(this._lbl_url);
			this.Controls.Add(this._Label1);
			this.Controls.Add(this._cmd_salir);
			this.Controls.Add(this._cmd_log);
			this.Controls.Add(this._PictureBox1);
			this.Controls.Add(this._pgb_main);
			this.Controls.Add(this._txt_resultado);
			this.Name = "frm_dalvolio";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Dalvolio";
			((System.ComponentModel.ISupportInitialize) this.PictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Each control property is a thin wrapper over a private field. Code can read the field or
		/// the property and get the same object.
		/// </summary>
		internal virtual TextBox txt_resultado
		{
			get
			{
				return _txt_resultado;
			}
			// Synchronized takes a lock on the form instance for the duration of the set, so
			// concurrent reassignments are serialised.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txt_resultado = value;
			}
		}
		private TextBox _txt_resultado;
		internal virtual ProgressBar pgb_main
		{
			get
			{
				return _pgb_main;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pgb_main = value;
			}
		}
		private ProgressBar _pgb_main;
		internal virtual BackgroundWorker bgw_main
		{
			get
			{
				return _bgw_main;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The new delegates have the same target and method as the ones made on an earlier
				// set, so they compare equal, and the -= below removes the earlier subscription.
				DoWorkEventHandler value1 = new DoWorkEventHandler(bgw_main_DoWork);
				RunWorkerCompletedEventHandler value2 = new RunWorkerCompletedEventHandler(bgw_main_RunWorkerCompleted);
				// Handlers are detached from the old worker before the new one is stored.
				// Replacing the worker therefore never leaves handlers on both workers or
				// subscribes them twice.
				if (_bgw_main != null)
				{
					_bgw_main.DoWork -= value1;
					_bgw_main.RunWorkerCompleted -= value2;
				}
				_bgw_main = value;
				if (_bgw_main != null)
				{
					_bgw_main.DoWork += value1;
					_bgw_main.RunWorkerCompleted += value2;
				}
			}
		}
		private BackgroundWorker _bgw_main;
		internal virtual PictureBox PictureBox1
		{
			get
			{
				return _PictureBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox1 = value;
			}
		}
		private PictureBox _PictureBox1;
		internal virtual Button cmd_log
		{
			get
			{
				return _cmd_log;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same detach-then-attach pattern as bgw_main, so that reassigning the button
				// moves its Click handler instead of duplicating it.
				EventHandler value1 = cmd_log_Click;
				if (_cmd_log != null)
				{
					_cmd_log.Click -= value1;
				}
				_cmd_log = value;
				if (_cmd_log != null)
				{
					_cmd_log.Click += value1;
				}
			}
		}
		private Button _cmd_log;
		internal virtual Button cmd_salir
		{
			get
			{
				return _cmd_salir;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value1 = cmd_salir_Click;
				if (_cmd_salir != null)
				{
					_cmd_salir.Click -= value1;
				}
				_cmd_salir = value;
				if (_cmd_salir != null)
				{
					_cmd_salir.Click += value1;
				}
			}
		}
		private Button _cmd_salir;
		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		private Label _Label1;
		internal virtual Label lbl_url
		{
			get
			{
				return _lbl_url;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lbl_url = value;
			}
		}
		private Label _lbl_url;

        /// <summary>
        /// Path of the XML file to send. Load checks that it exists, and DoWork reads it on the
        /// worker thread.
        /// </summary>
        private string _sRutaXML;
        /// <summary>
        /// 1 selects wsProduccion; any other value selects wsIntegracion, both for the URL shown
        /// and for the call made.
        /// </summary>
        private int _iWebServiceUsado;
        /// <summary>
        /// Both clients are built in the constructor whatever the selection, so both settings
        /// lookups always run.
        /// </summary>
        private wsDalvolio.wseDocRecibo wsIntegracion;
        private wsDalvolioProduccion.wseDocRecibo wsProduccion;
		public frm_dalvolio()
		{
			// Load is subscribed here, so the send starts automatically as soon as the form is
			// first shown.
			Load += new EventHandler(frm_dalvolio_Load);
			_iWebServiceUsado = 1;
			this.wsIntegracion = new wsDalvolio.wseDocRecibo();
			this.wsProduccion = new wsDalvolioProduccion.wseDocRecibo();
			this.InitializeComponent();
		}
		
		private void frm_dalvolio_Load(System.Object sender, System.EventArgs e)
		{
			// With Expect100Continue off, HTTP POSTs send their body at once instead of first
			// waiting for a 100-Continue reply. The setting is process-wide and affects every
			// later request.
			System.Net.ServicePointManager.Expect100Continue = false;
			
			
			if ((iWebServiceUsado == 1))
			{
				lbl_url.Text = this.wsProduccion.Url;
			}
			else
			{
				lbl_url.Text = this.wsIntegracion.Url;
			}
			
			// When the file is missing, no worker runs. Only the exit button is revealed, so the
			// log button stays hidden.
			if ((System.IO.File.Exists(this.sRutaXML) == false))
			{
				txt_resultado.Text = "La factura no ha podido ser creada para su envio en la ruta definida";
				cmd_salir.Visible = true;
				cmd_salir.Focus();
			}
			else
			{
				Enviar();
			}
			
			
		}
		
		/// <summary>
		/// Runs on the UI thread. RunWorkerAsync throws InvalidOperationException if the worker is
		/// still busy, so a second call before completion fails.
		/// </summary>
		public void Enviar()
		{
			pgb_main.Visible = true;
			// This first assignment replaces any earlier text; the lines after it append.
			txt_resultado.Text = "Espere por favor..." + "\r\n";
			txt_resultado.Text = txt_resultado.Text + "Enviando factura en ruta: " + this.sRutaXML + "\r\n";
			if ((iWebServiceUsado == 1))
			{
				txt_resultado.Text = txt_resultado.Text + "URL del webService: " + this.wsProduccion.Url;
			}
			else
			{
				txt_resultado.Text = txt_resultado.Text + "URL del webService: " + this.wsIntegracion.Url;
			}
			bgw_main.RunWorkerAsync();
		}
		
		
		public string sRutaXML
		{
			get
			{
				return this._sRutaXML;
			}
			set
			{
				this._sRutaXML = value;
			}
		}
		
		public int iWebServiceUsado
		{
			get
			{
				return this._iWebServiceUsado;
			}
			set
			{
				this._iWebServiceUsado = value;
			}
		}
		
		
		
		/// <summary>
		/// Runs on a thread-pool thread and touches no controls; its only output is e.Result, which
		/// RunWorkerCompleted reads on the UI thread.
		/// </summary>
		private void bgw_main_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			string sResultado = "";
			string sFactura;
			
			string sXMLRespuesta = "";
			XmlDocument xmldRespuesta = new XmlDocument();
			// A null resolver means that DTD or entity references in the reply are not fetched
			// from outside the document.
			xmldRespuesta.XmlResolver = null;
			
			try
			{
				sFactura = My.MyProject.Computer.FileSystem.ReadAllText(sRutaXML);
				
				if ((iWebServiceUsado == 1))
				{
					// A synchronous SOAP call, which blocks this worker thread until the reply
					// arrives or the client times out.
					sXMLRespuesta = this.wsProduccion.RecibeCFD(sFactura);
				}
				else
				{
					sXMLRespuesta = this.wsIntegracion.RecibeCFD(sFactura);
				}
				
				xmldRespuesta.LoadXml(sXMLRespuesta);
				// Takes the first AckErrorApplication element and compares its documentStatus
				// attribute with ACCEPTED using a case-sensitive binary comparison. If the element
				// or attribute is absent, Item(0) or the indexer yields null, and the resulting
				// NullReferenceException is caught below.
				if ((Operators.CompareString(xmldRespuesta.GetElementsByTagName("AckErrorApplication").Item(0).Attributes["documentStatus"].Value, "ACCEPTED", false) == 0))
				{
					// For an accepted document, the summary is the text of the first
					// ReferenceNumber element.
					sResultado = xmldRespuesta.GetElementsByTagName("ReferenceNumber").Item(0).InnerText;
				}
				else
				{
					// For any other status, the summary is the text of the second child node
					// (index 1) of the first messageError element.
					sResultado = xmldRespuesta.GetElementsByTagName("messageError").Item(0).ChildNodes.Item(1).InnerText;
				}
			}
			catch (Exception ex)
			{
				// Any failure (file read, network, SOAP fault, malformed XML or a missing node)
				// becomes "ERROR: " plus the exception message, so the worker itself never faults.
				sResultado = "ERROR: " + ex.Message;
			}
			finally
			{
				// The raw reply is appended after a blank line in every case; it is empty if the
				// call never returned. Example: an accepted reply with reference 123 gives "123",
				// two line breaks, then the full reply XML.
				sResultado = sResultado + "\r\n\r\n" + sXMLRespuesta;
				e.Result = sResultado;
			}
		}
		
		/// <summary>
		/// Because DoWork catches its own exceptions and always sets e.Result, e.Error is null here
		/// and e.Result holds the string.
		/// </summary>
		private void bgw_main_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			pgb_main.Visible = false;
			cmd_log.Visible = true;
			cmd_salir.Visible = true;
			cmd_salir.Focus();
			this.txt_resultado.Text = e.Result.ToString();
		}
		
		private void cmd_log_Click(System.Object sender, System.EventArgs e)
		{
			string sTexto = this.txt_resultado.Text;
			
			// The log file sits in the executable's folder, not in the folder of the sent XML
			// file.
			string sArchivo = Application.StartupPath + "\\logDalvolio.txt";
			
			// The true argument appends: each save adds the current text box contents to the end
			// of the file, which is created if absent.
			My.MyProject.Computer.FileSystem.WriteAllText(sArchivo, sTexto, true);
			
			Interaction.MsgBox("Archivo guardado en: " + sArchivo, MsgBoxStyle.Information);
		}
		
		private void cmd_salir_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
	
	
	namespace My.Resources
	{
		
		//This class was auto-generated by the StronglyTypedResourceBuilder
		//class via a tool like ResGen or Visual Studio.
		//To add or remove a member, edit your .ResX file then rerun ResGen
		//with the /str option, or rebuild your VS project.
		/// <summary>
		///  A strongly-typed resource class, for looking up localized strings, etc.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::Microsoft.VisualBasic.HideModuleNameAttribute()]
		internal sealed class Resources
		{
			
			/// <summary>
			/// Created lazily on first access and cached for the life of the process.
			/// </summary>
			private static global::System.Resources.ResourceManager resourceMan;
			
			/// <summary>
			/// When null, resource lookups use the current UI culture.
			/// </summary>
			private static global::System.Globalization.CultureInfo resourceCulture;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			internal static global::System.Resources.ResourceManager ResourceManager
			{
				get
				{
					// There is no lock, so concurrent first calls may each build a manager; the
					// last one assigned is kept.
					if (object.ReferenceEquals(resourceMan, null))
					{
						global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dalvolio.Resources", typeof(Resources).Assembly);
						resourceMan = temp;
					}
					return resourceMan;
				}
			}
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			internal static global::System.Globalization.CultureInfo Culture
			{
				get
				{
					return resourceCulture;
				}
				set
				{
					resourceCulture = value;
				}
			}
			
			/// <summary>
			///  Looks up a localized resource of type System.Drawing.Bitmap.
			/// </summary>
			internal static global::System.Drawing.Bitmap logo
			{
				get
				{
					// GetObject returns null for a missing resource, and casting null to Bitmap
					// yields null, so PictureBox1 would then show no image.
					object obj = ResourceManager.GetObject("logo", resourceCulture);
					return ((global::System.Drawing.Bitmap)(obj));
				}
			}
		}
	}
	
	namespace My
	{
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
		{
			
			/// <summary>
			/// The Synchronized wrapper makes the shared instance's property access thread-safe.
			/// </summary>
			private static MySettings defaultInstance = (MySettings) (global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings()));
			
			private static bool addedHandler;
			
			private static object addedHandlerLockObject = new object();
			
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public MySettings()
			{
			}
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			private static void AutoSaveSettings(object sender, EventArgs e)
			{
				// Settings are saved only when the application is configured to save them on exit.
				if (MyProject.Application.SaveMySettingsOnExit)
				{
					My.MySettingsProperty.Settings.Save();
				}
			}
			
			public static MySettings Default
			{
				get
				{
					// Double-checked locking, so the Shutdown handler is attached exactly once
					// even when Default is first read from several threads.
					if ((addedHandler == false))
					{
						lock (addedHandlerLockObject)
						{
							if ((addedHandler == false))
							{
								MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(AutoSaveSettings);
								addedHandler = true;
							}
						}
					}
					return defaultInstance;
				}
			}
			
			/// <summary>
			/// Application-scoped and read-only. The default attribute supplies the value when the
			/// config file has no entry.
			/// </summary>
			[global::System.Configuration.ApplicationScopedSettingAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl), global::System.Configuration.DefaultSettingValueAttribute("http://www2.dalvolio.example/integracion/recibecfd/wseDocRecibo.asmx")]
			public string dalvolio_wsDalvolio_wseDocRecibo
			{
				get
				{
					return Conversions.ToString(this["dalvolio_wsDalvolio_wseDocRecibo"]);
				}
			}
			
			[global::System.Configuration.ApplicationScopedSettingAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl), global::System.Configuration.DefaultSettingValueAttribute("http://www.dalvolio.example/recibecfd/wseDocRecibo.asmx")]
			public string dalvolio_wsDalvolioProduccion_wseDocRecibo
			{
				get
				{
					return Conversions.ToString(this["dalvolio_wsDalvolioProduccion_wseDocRecibo"]);
				}
			}
		}
	}
	
	namespace My
	{
		
		[global::Microsoft.VisualBasic.HideModuleNameAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		internal sealed class MySettingsProperty
		{
			
			[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
			internal static global::dalvolio.My.MySettings Settings
			{
				get
				{
					return global::dalvolio.My.MySettings.Default;
				}
			}
		}
	}
	namespace wsDalvolio
	{
		[global::System.Web.Services.WebServiceBindingAttribute(Name = "wseDocReciboSoap", Namespace = "http://www.cfd-receptor.example/")]
		[global::System.ComponentModel.DesignerCategoryAttribute("code")]
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
		public class wseDocRecibo : global::System.Web.Services.Protocols.SoapHttpClientProtocol
		{
			
			private System.Threading.SendOrPostCallback RecibeCFDOperationCompleted;
			
			private bool useDefaultCredentialsSetExplicitly;
			
			public wseDocRecibo()
			{
				// Reads the integration URL from settings. A local URL turns on default
				// credentials without counting as an explicit choice.
				this.Url = dalvolio.My.MySettings.Default.dalvolio_wsDalvolio_wseDocRecibo;
				if ((IsLocalFileSystemWebService(this.Url) == true))
				{
					this.UseDefaultCredentials = true;
					this.useDefaultCredentialsSetExplicitly = false;
				}
				else
				{
					this.useDefaultCredentialsSetExplicitly = true;
				}
			}
			
			public new string Url
			{
				get
				{
					return base.Url;
				}
				set
				{
					// Moving from a local URL to a non-local one drops default credentials, unless
					// a caller set UseDefaultCredentials explicitly.
					if ((IsLocalFileSystemWebService(base.Url) == true 
								&& (this.useDefaultCredentialsSetExplicitly == false 
								&& IsLocalFileSystemWebService(value) == false)))
					{
						base.UseDefaultCredentials = false;
					}
					base.Url = value;
				}
			}
			
			public new bool UseDefaultCredentials
			{
				get
				{
					return base.UseDefaultCredentials;
				}
				set
				{
					base.UseDefaultCredentials = value;
					// Records an explicit choice, so later Url changes leave the credentials
					// alone.
					this.useDefaultCredentialsSetExplicitly = true;
				}
			}
			
			public event RecibeCFDCompletedEventHandler RecibeCFDCompleted;
			
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cfd-receptor.example/RecibeCFD", RequestNamespace = "http://www.cfd-receptor.example/", ResponseNamespace = "http://www.cfd-receptor.example/", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			public string RecibeCFD(string XMLCFD)
			{
				// Sends the document as the single RecibeCFD parameter and blocks until the reply;
				// the string return value is results[0].
				object[] results = this.Invoke("RecibeCFD", new object[] {
					XMLCFD});
				return ((string)(results[0]));
			}

			public void RecibeCFDAsync(string XMLCFD)
			{
				this.RecibeCFDAsync(XMLCFD, null);
			}
			

			public void RecibeCFDAsync(string XMLCFD, object userState)
			{
				// The completion callback is created once and reused by every later async call.
				if ((this.RecibeCFDOperationCompleted == null))
				{
					this.RecibeCFDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecibeCFDOperationCompleted);
				}
				this.InvokeAsync("RecibeCFD", new object[] {
					XMLCFD}, this.RecibeCFDOperationCompleted, userState);
			}
			
			/// <summary>
			/// Raised after an async call completes; without subscribers, the result is discarded.
			/// </summary>
			private void OnRecibeCFDOperationCompleted(object arg)
			{
				if ((this.RecibeCFDCompleted != null))
				{
					global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.RecibeCFDCompleted(this, new RecibeCFDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
			
			public new void CancelAsync(object userState)
			{
				base.CancelAsync(userState);
			}
			
			private bool IsLocalFileSystemWebService(string url)
			{
				if (((url == null) 
							|| (url == string.Empty)))
				{
					return false;
				}
				// new Uri throws UriFormatException for a relative or malformed URL, and the
				// exception propagates out of the constructor or the Url setter.
				System.Uri wsUri = new System.Uri(url);
				// Only localhost on port 1024 or above counts as local. For example, port 8080
				// gives true, while port 80 or any other host gives false.
				if (((wsUri.Port >= 1024) 
							&& (string.Compare(wsUri.Host, "localHost", global::System.StringComparison.OrdinalIgnoreCase) == 0)))
				{
					return true;
				}
				return false;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		[global::System.ComponentModel.DesignerCategoryAttribute("code")]
		public class RecibeCFDCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
		{
			private object[] results;

			internal RecibeCFDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
					base(exception, cancelled, userState)
			{
				this.results = results;
			}

			public string Result
			{
				get
				{
					// Throws if the call failed or was cancelled, so Result is read only after a
					// successful completion.
					this.RaiseExceptionIfNecessary();
					return ((string)(this.results[0]));
				}
			}
		}

		public delegate void RecibeCFDCompletedEventHandler(object sender, RecibeCFDCompletedEventArgs e);
	}

	namespace wsDalvolioProduccion
	{
		// The production web reference of the same wseDocRecibo service.
		public class wseDocRecibo : wsDalvolio.wseDocRecibo
		{
			public wseDocRecibo()
			{
				// The base constructor has already set the integration URL and the credentials
				// flag. This assignment goes through the Url setter and replaces the URL with the
				// production setting.
				this.Url = dalvolio.My.MySettings.Default.dalvolio_wsDalvolioProduccion_wseDocRecibo;
			}
		}
	}
}

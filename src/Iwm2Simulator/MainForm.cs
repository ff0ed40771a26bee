/*
 * Runs a simulator with one reader and one I/O module, both at index 0, shows what its clients
 * command on two on-screen controls, and sends user actions back to it. The simulator's callbacks,
 * the module control's input events and the UI timer all take one shared mutex, so those paths
 * update the controls and call the simulator one at a time. The Start and Stop buttons enable and
 * disable each other, so only one of them is active at a time. Dragging the tag control's value
 * onto the reader control sends it as a tag read by reader 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Iwm2Simulator
{
	public class MainForm : Form
	{
		/// <summary>
		/// The delegates are kept in fields so the form keeps a reference to each one for as long
		/// as it lives after handing them to the simulator.
		/// </summary>
		Iwm2TcpSimul.ReaderConnectCallback onReaderConnect;
		Iwm2TcpSimul.ReaderDisconnectCallback onReaderDisconnect;
		Iwm2TcpSimul.ReaderLedsCallback onReaderLedsCommand;
		Iwm2TcpSimul.ReaderBuzzerCallback onReaderBuzzerCommand;
		Iwm2TcpSimul.ModuleConnectCallback onModuleConnect;
		Iwm2TcpSimul.ModuleDisconnectCallback onModuleDisconnect;
		Iwm2TcpSimul.ModuleSetOutputCallback onModuleOutputSet;
		Iwm2TcpSimul.ModuleClearOutputCallback onModuleOutputClear;
		private Iwm2HandyDrummerIPControl iwm2HandyDrummerIPControl1;
		private Iwm2TagControl iwm2TagControl1;
		private System.Windows.Forms.Timer timer1;
		private Iwm2FunkyGateIPControl iwm2FunkyGateIPControl1;
		private Button btnStop;
		private Button btnStart;
		/// <summary>
		/// Shared by every simulator callback, the input-change handler and the timer tick.
		/// </summary>
		private Mutex mutex = new Mutex();
		/// <summary>
		/// Set on mouse down and cleared by the first mouse move, which then starts the drag.
		/// </summary>
		bool dragging = false;
		
		public MainForm()
		{
			VeldaNix.LibCs.SystemConsole.Show();
			
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			onReaderConnect      = new Iwm2TcpSimul.ReaderConnectCallback(OnReaderConnect);
			onReaderDisconnect   = new Iwm2TcpSimul.ReaderDisconnectCallback(OnReaderDisconnect);
			onReaderLedsCommand  = new Iwm2TcpSimul.ReaderLedsCallback(OnReaderLedsCommand);
			onReaderBuzzerCommand = new Iwm2TcpSimul.ReaderBuzzerCallback(OnReaderBuzzerCommand);
			onModuleConnect      = new Iwm2TcpSimul.ModuleConnectCallback(OnModuleConnect);
			onModuleDisconnect   = new Iwm2TcpSimul.ModuleDisconnectCallback(OnModuleDisconnect);
			onModuleOutputSet    = new Iwm2TcpSimul.ModuleSetOutputCallback(OnModuleOutputSet);
			onModuleOutputClear  = new Iwm2TcpSimul.ModuleClearOutputCallback(OnModuleOutputClear);
			
			// Callbacks are registered after Init and before Start, so they are in place before
			// any client can connect.
			Iwm2TcpSimul.Init();
			Iwm2TcpSimul.SetReaderCallbacks(
				onReaderConnect, onReaderDisconnect,
				onReaderLedsCommand, onReaderBuzzerCommand
				);
			Iwm2TcpSimul.SetModuleCallbacks(
				onModuleConnect, onModuleDisconnect,
				onModuleOutputSet, onModuleOutputClear
				);
		}
		
		void BtnStartClick(object sender, EventArgs e)
		{
			Console.WriteLine("Start...");
			// Disabling Start first means a second click cannot enable the reader and module
			// twice.
			btnStart.Enabled = false;
			// Both calls pass index 0, the only reader and module this form handles, with 3999 for
			// the reader and 4000 for the module.
			Iwm2TcpSimul.EnableReader(0, 3999);
			Iwm2TcpSimul.EnableModule(0, 4000);
			Iwm2TcpSimul.Start();
			btnStop.Enabled = true;
		}
		
		void BtnStopClick(object sender, EventArgs e)
		{
			Console.WriteLine("Stop...");
			btnStop.Enabled = false;
			Iwm2TcpSimul.Stop();
			btnStart.Enabled = true;
		}
		
		void OnReaderConnect(byte rdr_idx)
		{
			Console.WriteLine("Reader:Client connected");
			mutex.WaitOne();
			Console.WriteLine("--- Got mutex");
			iwm2FunkyGateIPControl1.OnConnect();
			Console.WriteLine("--- On Connect OK");
			mutex.ReleaseMutex();
			Console.WriteLine("--- Mutex release");
		}
		
		void OnReaderDisconnect(byte rdr_idx)
		{
			Console.WriteLine("Reader:Client disconnected");
			mutex.WaitOne();
			iwm2FunkyGateIPControl1.OnDisconnect();
			mutex.ReleaseMutex();
		}
		
		void OnReaderLedsCommand(byte rdr_idx, ushort leds_value, ushort leds_time_ms, ushort leds_next_value)
		{
			Console.WriteLine("Reader:LEDs command");
			mutex.WaitOne();
			// If the control throws here, the message is printed and the mutex is still released.
			try {
				iwm2FunkyGateIPControl1.OnLedsCommand(leds_value, leds_time_ms, leds_next_value);
			}
			catch(Exception e) {
				Console.WriteLine(e.Message);
			}
			mutex.ReleaseMutex();
		}
		
		void OnReaderBuzzerCommand(byte rdr_idx, ushort buzzer_time_ms)
		{
			Console.WriteLine("Reader:Buzzer command");
			mutex.WaitOne();
			iwm2FunkyGateIPControl1.OnBuzzerCommand(buzzer_time_ms);
			mutex.ReleaseMutex();
		}
		
		
		void OnModuleConnect(byte mio_idx)
		{
			Console.WriteLine("Module:Client connected");
			mutex.WaitOne();
			iwm2HandyDrummerIPControl1.OnConnect();
			mutex.ReleaseMutex();
		}

		void OnModuleDisconnect(byte mio_idx)
		{
			Console.WriteLine("Module:Client disconnected");
			mutex.WaitOne();
			iwm2HandyDrummerIPControl1.OnDisconnect();
			mutex.ReleaseMutex();
		}

		void OnModuleOutputSet(byte mio_idx, byte out_idx, ushort out_set_time_ms)
		{
			Console.WriteLine("Module:Set Output");
			mutex.WaitOne();
			iwm2HandyDrummerIPControl1.OnOutputSet(out_idx, out_set_time_ms);
			mutex.ReleaseMutex();
		}

		void OnModuleOutputClear(byte mio_idx, byte out_idx)
		{
			Console.WriteLine("Module:Clear Output");
			mutex.WaitOne();
			iwm2HandyDrummerIPControl1.OnOutputClear(out_idx);
			mutex.ReleaseMutex();
		}

		/// <summary>
		/// Raised by the module control's InputChanged event; the change is forwarded to module 0
		/// under the shared mutex.
		/// </summary>
		void OnModuleInputChanged(byte in_idx, bool value)
		{
			Console.WriteLine("Module:Input Changed");
			mutex.WaitOne();
			Iwm2TcpSimul.ModuleInputChange(0, in_idx, value);
			mutex.ReleaseMutex();
		}

		/// <summary>
		/// The timer is enabled in InitializeComponent, so both controls tick from form creation,
		/// even before Start is pressed.
		/// </summary>
		void Timer1Tick(object sender, EventArgs e)
		{
			mutex.WaitOne();
			iwm2FunkyGateIPControl1.Tick();
			iwm2HandyDrummerIPControl1.Tick();
			mutex.ReleaseMutex();
		}
		
		void Iwm2TagControl1MouseDown(object sender, MouseEventArgs e)
		{
			dragging = true;
		}
		
		/// <summary>
		/// DoDragDrop blocks until the drop ends, and mouse moves may still arrive meanwhile (Mono);
		/// clearing the flag first lets each mouse press start at most one drag.
		/// </summary>
		void Iwm2TagControl1MouseMove(object sender, MouseEventArgs e)
		{
			if (dragging) {
				dragging = false;
				iwm2TagControl1.DoDragDrop(iwm2TagControl1.Value, DragDropEffects.Copy);
			}
		}
		/// <summary>
		/// Only text data is accepted, so the drop handler's cast to string applies only to text
		/// drops.
		/// </summary>
		void Iwm2FunkyGateIPControl1DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Text))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		void Iwm2FunkyGateIPControl1DragDrop(object sender, DragEventArgs e)
		{
			string tag = (string) e.Data.GetData(DataFormats.Text);
			// The dropped text is sent unchanged as a tag read by reader 0.
			Iwm2TcpSimul.ReaderSendTag(0, tag);
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Stop starts disabled and the reader control accepts drops; the tag control's mouse
		/// events and the module control's InputChanged event are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.iwm2FunkyGateIPControl1 = new Iwm2FunkyGateIPControl();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.iwm2TagControl1 = new Iwm2TagControl();
			this.iwm2HandyDrummerIPControl1 = new Iwm2HandyDrummerIPControl();
			this.SuspendLayout();
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(12, 12);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(75, 23);
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Start";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.BtnStartClick);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(93, 12);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 1;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.BtnStopClick);
			// 
			// iwm2FunkyGateIPControl1
			// 
			this.iwm2FunkyGateIPControl1.AllowDrop = true;
			this.iwm2FunkyGateIPControl1.Location = new System.Drawing.Point(12, 52);
			this.iwm2FunkyGateIPControl1.Name = "iwm2FunkyGateIPControl1";
			this.iwm2FunkyGateIPControl1.Size = new System.Drawing.Size(119, 321);
			this.iwm2FunkyGateIPControl1.TabIndex = 2;
			this.iwm2FunkyGateIPControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Iwm2FunkyGateIPControl1DragDrop);
			this.iwm2FunkyGateIPControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Iwm2FunkyGateIPControl1DragEnter);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// iwm2TagControl1
			// 
			this.iwm2TagControl1.BackColor = System.Drawing.Color.White;
			this.iwm2TagControl1.Location = new System.Drawing.Point(12, 416);
			this.iwm2TagControl1.Name = "iwm2TagControl1";
			this.iwm2TagControl1.Size = new System.Drawing.Size(119, 56);
			this.iwm2TagControl1.TabIndex = 5;
			this.iwm2TagControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Iwm2TagControl1MouseDown);
			this.iwm2TagControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Iwm2TagControl1MouseMove);
			// 
			// iwm2HandyDrummerIPControl1
			// 
			this.iwm2HandyDrummerIPControl1.BackColor = System.Drawing.Color.Silver;
			this.iwm2HandyDrummerIPControl1.Location = new System.Drawing.Point(337, 85);
			this.iwm2HandyDrummerIPControl1.Name = "iwm2HandyDrummerIPControl1";
			this.iwm2HandyDrummerIPControl1.Size = new System.Drawing.Size(317, 79);
			this.iwm2HandyDrummerIPControl1.TabIndex = 6;
			this.iwm2HandyDrummerIPControl1.InputChanged += new Iwm2HandyDrummerIPControl.InputChangedHandler(this.OnModuleInputChanged);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(666, 497);
			this.Controls.Add(this.iwm2HandyDrummerIPControl1);
			this.Controls.Add(this.iwm2TagControl1);
			this.Controls.Add(this.iwm2FunkyGateIPControl1);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnStart);
			this.Name = "MainForm";
			this.Text = "Iwm2Simulator";
			this.ResumeLayout(false);
		}
		#endregion
	}
}

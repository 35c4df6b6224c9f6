/*
 * Main window that holds the hidden meter device and the shared state the other forms take by
 * reference, so their edits land in this form's mio, configuration array, new-file flag and name
 * arrays. The COM port is read from settings on load and, when one is picked from the Port menu,
 * saved, set on the device and shown in the status bar. The Date/Time, Log file, Configuration and
 * Switchpoint profile forms open modeless and receive their own menu item, while Password opens
 * modally. Toolbar buttons call the same handlers, gated by each item's Enabled state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MeterIO;

namespace WindowsApplication2
{
	/// <summary>
	/// The main window: it owns the meter device and the data the other forms take by reference.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		/// <summary>
		/// Hidden and the only device instance here; Date/Time, Password and Switchpoint profile
		/// all receive this one.
		/// </summary>
		private AxTariffComDevice.AxTariffCom axTariffCom1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//----------------------------------------------------------------------
		// What the other forms take by reference.
		private CMeterIO mio=new CMeterIO();//конфигурация и профиль точек переключения
		/// <summary>
		/// ConfigurationForm copies its own 600 strings into this array element by element, so the
		/// Switchpoint profile form opened later sees them.
		/// </summary>
		private string[] ConfigurationArray=new string[600];
		/// <summary>
		/// Element 0 is set to 1 by File -&gt; New; ConfigurationForm.CopyNewButtonClick sets it
		/// back to 0.
		/// </summary>
		private byte[] NewButtonClick=new byte[2];
		/// <summary>
		/// Five entries, all empty at start; shared with Switchpointprofile by reference.
		/// </summary>
		private string[] OldSeasonsNames=new string[5]{"","","","",""};
		private string[] OldDayTypesNames=new string[5]{"","","","",""};

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.axTariffCom1 = new AxTariffComDevice.AxTariffCom();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem4,
																					  this.menuItem8});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem2,
																					  this.menuItem3});
			this.menuItem1.Text = "File";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "New";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "Exit";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem5,
																					  this.menuItem6,
																					  this.menuItem7,
																					  this.menuItem13,
																					  this.menuItem14});
			this.menuItem4.Text = "Meter";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "Date/Time";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "Password";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			this.menuItem7.Text = "Log file";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 3;
			this.menuItem13.Text = "Configuration";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 4;
			this.menuItem14.Text = "Switchpoint profile";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 2;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem9,
																					  this.menuItem10,
																					  this.menuItem11,
																					  this.menuItem12});
			this.menuItem8.Text = "Port";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 0;
			this.menuItem9.Text = "COM1";
			this.menuItem9.Click += new System.EventHandler(this.PortMenuItem_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 1;
			this.menuItem10.Text = "COM2";
			this.menuItem10.Click += new System.EventHandler(this.PortMenuItem_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 2;
			this.menuItem11.Text = "COM3";
			this.menuItem11.Click += new System.EventHandler(this.PortMenuItem_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 3;
			this.menuItem12.Text = "COM4";
			this.menuItem12.Click += new System.EventHandler(this.PortMenuItem_Click);
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton1,
																						this.toolBarButton2,
																						this.toolBarButton3,
																						this.toolBarButton4,
																						this.toolBarButton5});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(600, 28);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Text = "Date/Time";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Text = "Password";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Text = "Log file";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Text = "Configuration";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Text = "Switchpoint profile";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 378);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(600, 22);
			this.statusBar1.TabIndex = 1;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel1.Text = "";
			// 
			// axTariffCom1
			// 
			this.axTariffCom1.Location = new System.Drawing.Point(560, 40);
			this.axTariffCom1.Name = "axTariffCom1";
			this.axTariffCom1.Size = new System.Drawing.Size(32, 32);
			this.axTariffCom1.TabIndex = 2;
			this.axTariffCom1.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.axTariffCom1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.toolBar1);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "Switchpoint configurer";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/*
		 * порт из settings.txt переходит в прибор и в строку состояния
		 */
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			UtilityFunctionClass uf=new UtilityFunctionClass();
			// Reads the saved port at startup so the device and the status bar agree with
			// settings.
			axTariffCom1.CommPort=uf.GetCurrentCOMPort();
			statusBarPanel1.Text=axTariffCom1.CommPort;
		}

		// File -> New: the forms opened next start blank.
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// This handler only raises the flag; the forms it reaches decide what to do with it.
			NewButtonClick[0]=1;
		}

		// File -> Exit
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// Meter -> Date/Time: the form disables the item while it is open.
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			DateTimeForm f=new DateTimeForm();
			f.SetTariffCommDevice(ref axTariffCom1);
			f.SetNewButtonClick(ref NewButtonClick);
			f.SetMainMenuItem(ref menuItem5);
			f.Show();
		}

		// Meter -> Password
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			PSettingsForm f=new PSettingsForm();
			f.SetTariffCommDevice(ref axTariffCom1);
			// Modal, so the main window waits until the password dialog closes. No menu item is
			// passed, so nothing here disables Password.
			f.ShowDialog();
		}

		// Meter -> Log file: the form disables the item while it is open.
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			LogFileForm f=new LogFileForm();
			f.SetMainMenuItem(ref menuItem7);
			f.Show();
		}

		// Meter -> Configuration: the form disables the item while it is open.
		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			ConfigurationForm f=new ConfigurationForm();
			// ConfigurationForm keeps this object as its main-window copy and writes its interval
			// image into it, so the Switchpoint profile form receives the same object.
			f.SetMainMio(ref mio);
			f.SetConfigurationArray(ref ConfigurationArray);
			f.SetNewButtonClick(ref NewButtonClick);
			f.SetMainMenuItem(ref menuItem13);
			f.Show();
		}

		// Meter -> Switchpoint profile: the form disables the item while it is open.
		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			Switchpointprofile f=new Switchpointprofile();
			// Gets the toolbar and both the Configuration and Switchpoint menu items, not only its
			// own.
			f.SetToolbar(ref toolBar1, ref menuItem13, ref menuItem14);
			f.SetOldSeasonsNames(ref OldSeasonsNames);
			f.SetOldDayTypesNames(ref OldDayTypesNames);
			f.SetNewButtonClick(ref NewButtonClick);
			f.SetTariffCommDevice(ref axTariffCom1);
			f.SetConfigurationArray(ref ConfigurationArray);
			f.SetMainMio(ref mio);
			// The same mio goes to both setters, so both references in that form point to one
			// object.
			f.SetMainMio2(ref mio);
			f.SetMainMenuItem(ref menuItem14);
			f.Show();
		}

		// Port -> COM1 ... COM4: settings.txt, the device and the status bar follow.
		private void PortMenuItem_Click(object sender, System.EventArgs e)
		{
			// The port name is the menu text itself, so clicking COM3 stores "COM3".
			string port=((MenuItem)sender).Text;
			UtilityFunctionClass uf=new UtilityFunctionClass();
			// Saved to settings before the device and status bar are updated.
			uf.SetCurrentCOMPort(port);
			axTariffCom1.CommPort=port;
			statusBarPanel1.Text=port;
		}

		// Each toolbar button does what its menu item does, while that item is enabled.
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button==toolBarButton1 && menuItem5.Enabled) menuItem5_Click(sender,e);
			// Password is never disabled here, so its button always opens the dialog.
			if(e.Button==toolBarButton2 && menuItem6.Enabled) menuItem6_Click(sender,e);
			if(e.Button==toolBarButton3 && menuItem7.Enabled) menuItem7_Click(sender,e);
			if(e.Button==toolBarButton4 && menuItem13.Enabled) menuItem13_Click(sender,e);
			if(e.Button==toolBarButton5 && menuItem14.Enabled) menuItem14_Click(sender,e);
		}
	}
}

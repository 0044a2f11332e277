/*
 * Builds the maximized MDI main window with its nested menu bar, wiring every non-separator leaf
 * item to a Click handler, and releases the component container on disposal.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    public partial class frmMain
    {
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Components are released only when Dispose is called explicitly, not when finalizing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Visual Studio generated methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.MainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.MenuItem2 = new System.Windows.Forms.MenuItem();
            this.MenuItem22 = new System.Windows.Forms.MenuItem();
            this.MenuItem21 = new System.Windows.Forms.MenuItem();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.MenuItem24 = new System.Windows.Forms.MenuItem();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem35 = new System.Windows.Forms.MenuItem();
            this.MenuItem15 = new System.Windows.Forms.MenuItem();
            this.MenuItem32 = new System.Windows.Forms.MenuItem();
            this.MenuItem25 = new System.Windows.Forms.MenuItem();
            this.MenuItem28 = new System.Windows.Forms.MenuItem();
            this.menuItem43 = new System.Windows.Forms.MenuItem();
            this.MenuItem27 = new System.Windows.Forms.MenuItem();
            this.menuItem45 = new System.Windows.Forms.MenuItem();
            this.menuItem41 = new System.Windows.Forms.MenuItem();
            this.menuItem42 = new System.Windows.Forms.MenuItem();
            this.menuItem37 = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.menuItem34 = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.MenuItem20 = new System.Windows.Forms.MenuItem();
            this.MenuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem38 = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.menuItem44 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.menuItem53 = new System.Windows.Forms.MenuItem();
            this.menuItem31 = new System.Windows.Forms.MenuItem();
            this.MenuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem39 = new System.Windows.Forms.MenuItem();
            this.menuItem36 = new System.Windows.Forms.MenuItem();
            this.MenuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem29 = new System.Windows.Forms.MenuItem();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new System.Windows.Forms.MenuItem();
            this.MenuItem4 = new System.Windows.Forms.MenuItem();
            this.MenuItem5 = new System.Windows.Forms.MenuItem();
            this.MenuItem19 = new System.Windows.Forms.MenuItem();
            this.MenuItem18 = new System.Windows.Forms.MenuItem();
            this.MenuItem16 = new System.Windows.Forms.MenuItem();
            this.MenuItem8 = new System.Windows.Forms.MenuItem();
            this.MenuItem12 = new System.Windows.Forms.MenuItem();
            this.MenuItem14 = new System.Windows.Forms.MenuItem();
            this.MenuItem13 = new System.Windows.Forms.MenuItem();
            this.MenuItem10 = new System.Windows.Forms.MenuItem();
            this.MenuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem54 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // MainMenu1
            // 
            this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem2,
            this.MenuItem32,
            this.menuItem47,
            this.MenuItem4});
            // 
            // MenuItem2
            // 
            this.MenuItem2.Index = 0;
            this.MenuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem22,
            this.MenuItem21,
            this.MenuItem1,
            this.MenuItem24,
            this.menuItem26,
            this.menuItem7,
            this.menuItem35,
            this.MenuItem15});
            this.MenuItem2.Text = "Instellingen";
            // 
            // MenuItem22
            // 
            this.MenuItem22.Index = 0;
            this.MenuItem22.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.MenuItem22.Text = "Systeem";
            this.MenuItem22.Click += new System.EventHandler(this.MenuItem22_Click);
            // 
            // MenuItem21
            // 
            this.MenuItem21.Index = 1;
            this.MenuItem21.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.MenuItem21.Text = "Machine";
            this.MenuItem21.Click += new System.EventHandler(this.MenuItem21_Click);
            // 
            // MenuItem1
            // 
            this.MenuItem1.Index = 2;
            this.MenuItem1.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.MenuItem1.Text = "Gebruiker";
            this.MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
            // 
            // MenuItem24
            // 
            this.MenuItem24.Index = 3;
            this.MenuItem24.Shortcut = System.Windows.Forms.Shortcut.F12;
            this.MenuItem24.Text = "Uitbreidingen";
            this.MenuItem24.Click += new System.EventHandler(this.MenuItem24_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 4;
            this.menuItem26.Text = "-";
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 5;
            this.menuItem7.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.menuItem7.Text = "Machine Selector";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem35
            // 
            this.menuItem35.Index = 6;
            this.menuItem35.Text = "-";
            // 
            // MenuItem15
            // 
            this.MenuItem15.Index = 7;
            this.MenuItem15.Text = "Afsluiten";
            this.MenuItem15.Click += new System.EventHandler(this.MenuItem15_Click);
            // 
            // MenuItem32
            // 
            this.MenuItem32.Index = 1;
            this.MenuItem32.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem25,
            this.menuItem45,
            this.menuItem41,
            this.menuItem42,
            this.menuItem37,
            this.menuItem33,
            this.menuItem34});
            this.MenuItem32.Text = "Gereedschap";
            // 
            // MenuItem25
            // 
            this.MenuItem25.Index = 0;
            this.MenuItem25.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem28,
            this.menuItem43,
            this.MenuItem27});
            this.MenuItem25.Text = "Convert";
            // 
            // MenuItem28
            // 
            this.MenuItem28.Index = 0;
            this.MenuItem28.Text = "XML to KML";
            this.MenuItem28.Click += new System.EventHandler(this.menuItem28_Click);
            // 
            // menuItem43
            // 
            this.menuItem43.Index = 1;
            this.menuItem43.Text = "Overlap to KML";
            this.menuItem43.Click += new System.EventHandler(this.menuItem43_Click);
            // 
            // MenuItem27
            // 
            this.MenuItem27.Index = 2;
            this.MenuItem27.Text = "Diagnostic data";
            this.MenuItem27.Click += new System.EventHandler(this.menuItem27_Click);
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 1;
            this.menuItem45.Text = "Tera Term";
            this.menuItem45.Click += new System.EventHandler(this.menuItem45_Click);
            // 
            // menuItem41
            // 
            this.menuItem41.Index = 2;
            this.menuItem41.Text = "File Lookup";
            this.menuItem41.Click += new System.EventHandler(this.menuItem41_Click);
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 3;
            this.menuItem42.Text = "Windows Explorer";
            this.menuItem42.Click += new System.EventHandler(this.menuItem42_Click);
            // 
            // menuItem37
            // 
            this.menuItem37.Index = 4;
            this.menuItem37.Text = "SCM Proofing Tool";
            this.menuItem37.Click += new System.EventHandler(this.menuItem37_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 5;
            this.menuItem33.Text = "ESRI Shapefile Reader";
            this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 6;
            this.menuItem34.Text = "Upgrade data structure";
            this.menuItem34.Click += new System.EventHandler(this.menuItem34_Click);
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 2;
            this.menuItem47.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem20,
            this.menuItem6,
            this.menuItem31,
            this.menuItem48,
            this.menuItem49,
            this.menuItem40});
            this.menuItem47.Text = "Interfaces";
            // 
            // MenuItem20
            // 
            this.MenuItem20.Index = 0;
            this.MenuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem3,
            this.menuItem38,
            this.menuItem54,
            this.menuItem46,
            this.menuItem23,
            this.menuItem44});
            this.MenuItem20.Text = "GPS";
            // 
            // MenuItem3
            // 
            this.MenuItem3.Index = 0;
            this.MenuItem3.Text = "Septentrio receivers";
            this.MenuItem3.Click += new System.EventHandler(this.MenuItem3_Click);
            // 
            // menuItem38
            // 
            this.menuItem38.Index = 1;
            this.menuItem38.Text = "Septentrio RxControl";
            this.menuItem38.Click += new System.EventHandler(this.menuItem38_Click);
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 3;
            this.menuItem46.Text = "-";
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 4;
            this.menuItem23.Text = "NovAtel receivers";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
            // 
            // menuItem44
            // 
            this.menuItem44.Index = 5;
            this.menuItem44.Text = "NovAtel Connect";
            this.menuItem44.Click += new System.EventHandler(this.menuItem44_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem50,
            this.menuItem51,
            this.menuItem53});
            this.menuItem6.Text = "CAN";
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 0;
            this.menuItem50.Text = "CANTool";
            this.menuItem50.Click += new System.EventHandler(this.menuItem50_Click);
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 1;
            this.menuItem51.Text = "Firmware updates...";
            this.menuItem51.Click += new System.EventHandler(this.menuItem51_Click);
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 2;
            this.menuItem53.Text = "Raven Field Service Tool";
            this.menuItem53.Click += new System.EventHandler(this.menuItem53_Click);
            // 
            // menuItem31
            // 
            this.menuItem31.Index = 2;
            this.menuItem31.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem9,
            this.menuItem39,
            this.menuItem36,
            this.MenuItem17,
            this.menuItem29,
            this.menuItem52,
            this.menuItem30});
            this.menuItem31.Text = "Modems";
            // 
            // MenuItem9
            // 
            this.MenuItem9.Index = 0;
            this.MenuItem9.Text = "Satel modem";
            this.MenuItem9.Click += new System.EventHandler(this.MenuItem9_Click);
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 1;
            this.menuItem39.Text = "Satel Configuration Manager";
            this.menuItem39.Click += new System.EventHandler(this.menuItem39_Click);
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 2;
            this.menuItem36.Text = "-";
            // 
            // MenuItem17
            // 
            this.MenuItem17.Index = 3;
            this.MenuItem17.Text = "Pacific Crest modem";
            this.MenuItem17.Click += new System.EventHandler(this.MenuItem17_Click);
            // 
            // menuItem29
            // 
            this.menuItem29.Index = 4;
            this.menuItem29.Text = "ADL Foundation modem";
            this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 5;
            this.menuItem52.Text = "-";
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 6;
            this.menuItem30.Text = "GeoConnect 3G modem";
            this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 3;
            this.menuItem48.Text = "Data Acquisition";
            this.menuItem48.Click += new System.EventHandler(this.menuItem48_Click);
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 4;
            this.menuItem49.Text = "Micro-controller";
            this.menuItem49.Click += new System.EventHandler(this.menuItem49_Click);
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 5;
            this.menuItem40.Text = "ICE Control Channel";
            this.menuItem40.Click += new System.EventHandler(this.menuItem40_Click);
            // 
            // MenuItem4
            // 
            this.MenuItem4.Index = 3;
            this.MenuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem5,
            this.MenuItem16,
            this.MenuItem8,
            this.MenuItem12,
            this.MenuItem14,
            this.MenuItem13,
            this.MenuItem10,
            this.MenuItem11});
            this.MenuItem4.Text = "Help";
            // 
            // MenuItem5
            // 
            this.MenuItem5.Index = 0;
            this.MenuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem19,
            this.MenuItem18});
            this.MenuItem5.Text = "Status venster";
            // 
            // MenuItem19
            // 
            this.MenuItem19.Index = 0;
            this.MenuItem19.Text = "Tonen";
            this.MenuItem19.Click += new System.EventHandler(this.MenuItem19_Click);
            // 
            // MenuItem18
            // 
            this.MenuItem18.Index = 1;
            this.MenuItem18.Text = "Wissen";
            this.MenuItem18.Click += new System.EventHandler(this.MenuItem18_Click);
            // 
            // MenuItem16
            // 
            this.MenuItem16.Index = 1;
            this.MenuItem16.Text = "DAC foutmeldingen";
            this.MenuItem16.Click += new System.EventHandler(this.MenuItem16_Click);
            // 
            // MenuItem8
            // 
            this.MenuItem8.Index = 2;
            this.MenuItem8.Text = "-";
            // 
            // MenuItem12
            // 
            this.MenuItem12.Index = 3;
            this.MenuItem12.Text = "Cascade";
            this.MenuItem12.Click += new System.EventHandler(this.MenuItem12_Click);
            // 
            // MenuItem14
            // 
            this.MenuItem14.Index = 4;
            this.MenuItem14.Text = "Verticaal schikken";
            this.MenuItem14.Click += new System.EventHandler(this.MenuItem14_Click);
            // 
            // MenuItem13
            // 
            this.MenuItem13.Index = 5;
            this.MenuItem13.Text = "Horizontaal schikken";
            this.MenuItem13.Click += new System.EventHandler(this.MenuItem13_Click);
            // 
            // MenuItem10
            // 
            this.MenuItem10.Index = 6;
            this.MenuItem10.Text = "-";
            // 
            // MenuItem11
            // 
            this.MenuItem11.Index = 7;
            this.MenuItem11.Text = "About...";
            this.MenuItem11.Click += new System.EventHandler(this.MenuItem11_Click);
            // 
            // menuItem54
            // 
            this.menuItem54.Index = 2;
            this.menuItem54.Text = "AsteRx Upgrade Tool";
            this.menuItem54.Click += new System.EventHandler(this.menuItem54_Click);
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(742, 433);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.MainMenu1;
            this.MinimumSize = new System.Drawing.Size(750, 460);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObroRix Configurator";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Shows a small borderless, half-transparent progress bar while a background thread flashes a
 * firmware file to a USB bootloader device. The constructor starts the tick timer, builds CyUSB
 * and HID device lists with plug-and-play callbacks, and picks a device and bootloader through
 * SetDevice. Only then does it hand the file name and path to UpdateFirmware on a worker thread.
 * SetDevice runs again on every device arrival or removal and after a failed flash, and it shares
 * the Bootloader field with that thread. When the bar reaches its maximum, the tick handler shows
 * a message and ends the process.
 */
using MG400BLL;
using PSoC1_USB_Bootloader_Host;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Common;

using CyUSB;

namespace JALLAVAN
{
    public class UpDateProgreessBar : Form
    {
        [DllImport("user32", EntryPoint = "ExitWindowsEx")]
        public static extern bool ExitWindowsEx(uint uFlags, uint dwReason);
        
        [DllImport("user32", EntryPoint = "LockWorkStation")]
        public static extern void LockWorkStation();
        
        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hWnd, int hMsg, int wParam, int lParam);
        
        /// <summary>
        /// Marked as a background thread, so it does not keep the process alive.
        /// </summary>
        private Thread updateThread;
        private UpdateThreadData data = new UpdateThreadData();
        
        /// <summary>
        /// Chosen by SetDevice and left null until a matching device is found. UpdateFirmware
        /// returns at once while it is null.
        /// </summary>
        private CUSBBootloader Bootloader;

        private UpdatingStatusHandler eventUpdateStatus;
        private UpdatingPacketsHandler eventUpdatePackets;

        /// <summary>
        /// Device lists that last as long as the form. The plug-and-play handlers add and remove
        /// entries, then choose the device again.
        /// </summary>
        private USBDeviceList _cyDevices;
        private USBDeviceList _hidDevices;

        private CyUSBDevice _cyDevice;
        private CyHidDevice _hidDevice;
        
        /// <summary>
        /// Path of the device SetDevice last picked; the worker uses the path passed in through
        /// data instead.
        /// </summary>
        private string devicePath;
        
        private string debugString;
        
        private string debString;
        private ProgressBarEx progressBarEx1;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components = null;

        public UpDateProgreessBar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both fields of data are filled before the thread starts, so UpdateFirmware sees them.
        /// </summary>
        public UpDateProgreessBar(string _filename, string _devicePath)
        {
            InitializeComponent();
            // Must run before SetDevice, which may set Value to Maximum. The bar fills
            // after 480 ticks, about 48 s at the Timer's default 100 ms interval.
            this.StartTime(480);
            this._cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(this.PnPCyUSBEventHandler));
            this._hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(this.PnPHIDEventHandler));
            this.SetDevice();
            this.data.fileName = _filename;
            this.data.Path = _devicePath;
            this.updateThread = new Thread(new ParameterizedThreadStart(this.UpdateFirmware));
            this.updateThread.IsBackground = true;
            this.updateThread.Start(this.data);
            // Overrides the TopMost value set in InitializeComponent.
            base.TopMost = false;
        }

        /// <summary>
        /// On removal the handle is dropped from the list. On arrival the list is enumerated again.
        /// In both cases SetDevice picks the device afresh.
        /// </summary>
        private void PnPCyUSBEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                this._cyDevices.Remove(hRemovedDevice);
                this.SetDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                this._cyDevices.Add();
                this.SetDevice();
            }
        }

        private void PnPHIDEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                this._hidDevices.Remove(hRemovedDevice);
                this.SetDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                this._hidDevices.Add();
                this.SetDevice();
            }
        }

        /// <summary>
        /// Each tick adds 1 to the bar. At the maximum, the timer stops and a modal message
        /// appears, using entries 116 and 146 of DeviceInfo.liCurrentLan as title and text.
        /// Environment.Exit(0) then ends the process with code 0, whatever the flash result.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.progressBarEx1.Value < this.progressBarEx1.Maximum)
            {
                this.progressBarEx1.Value += 1;
            }
            else
            {
                this.timer.Stop();
                string title = DeviceInfo.liCurrentLan[116];
                string message = DeviceInfo.liCurrentLan[146];
                new Msgtitle(message, title, false) { TopMost = true }.ShowDialog();
                Application.ExitThread();
                Application.Exit();
                Environment.Exit(0);
                this.Dispose(true);
                base.Close();
            }
        }

        private void ProgreessBarFormEx_Load(object sender, EventArgs e)
        {
            // Resets the form to the bar's 344×24 size.
            base.Size = new Size(344, 24);
        }

        /// <summary>
        /// Runs on the worker thread.
        /// </summary>
        private void UpdateFirmware(object data)
        {
            UpdateThreadData threadData = (UpdateThreadData)data;
            string fileName = threadData.fileName;
            string path = threadData.Path;
            // Without a bootloader device there is nothing to flash: SetDevice has already moved
            // the bar to its end.
            if (this.Bootloader == null)
            {
                return;
            }
            // A negative hr counts as failure, as SUCCEEDED shows.
            int hr = this.Bootloader.UpdateFirmware(fileName, path);
            if (!SUCCEEDED(hr))
            {
                // Runs SetDevice from the worker thread. If no device is left, the bar jumps to
                // its maximum, so the next tick ends the app.
                this.SetDevice();
            }
        }

        /// <summary>
        /// Follows the HRESULT rule: 0 and positive values succeed, and -1 fails.
        /// </summary>
        private bool SUCCEEDED(int hr)
        {
            return (hr >= 0);
        }

        /// <summary>
        /// TK500 IDs are tried first, and NEW IDs only when that lookup left the field null. The
        /// CyUSB check runs last, so when both devices are present the CyUSB bootloader and path
        /// win. A device that is gone is forgotten.
        /// </summary>
        private void SetDevice()
        {
            try
            {
                this._cyDevice = null;
                this._hidDevice = null;
                if (this._cyDevices.Count > 0)
                {
                    // IDs are read from app settings as hex text. For example, "1A2B" parses to
                    // 6699.
                    this._cyDevice = this._cyDevices[Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16), Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16)] as CyUSBDevice;
                }
                if (this._hidDevices.Count > 0)
                {
                    this._hidDevice = this._hidDevices[Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16), Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16)] as CyHidDevice;
                }
                if (this._cyDevice == null)
                {

                    this._cyDevice = this._cyDevices[Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEVID"].ToString(), 16), Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEPID"].ToString(), 16)] as CyUSBDevice;
                }
                if (this._hidDevice == null)
                {
                    this._hidDevice = this._hidDevices[Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEVID"].ToString(), 16), Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEPID"].ToString(), 16)] as CyHidDevice;
                }
                if (this._hidDevice != null)
                {
                    this.Bootloader = new CUSB_HID_Bootloader();
                    this.devicePath = this._hidDevice.Path;
                }
                if (this._cyDevice != null)
                {
                    this.Bootloader = new CUSB_CyUSB_Bootloader();
                    this.devicePath = this._cyDevice.Path;
                }
            }
            catch
            {
                // Any exception lands here. A missing setting is one cause, since its null value
                // throws on ToString. The fallback is whatever entry the list returns for VID 0
                // and PID 0.
                this._cyDevice = this._cyDevices[0, 0] as CyUSBDevice;
            }
            // Only when neither device was found is the bar forced to its maximum, which starts
            // the exit path.
            if (this._cyDevice == null)
            {
                if (this._hidDevice == null)
                {
                    this.progressBarEx1.Value = this.progressBarEx1.Maximum;
                }
            }
            
        }

        /// <summary>
        /// Value is the number of ticks the bar needs to fill. The current Value is not reset.
        /// </summary>
        public void StartTime(int value)
        {
            this.progressBarEx1.Maximum = value;
            this.timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The designer's Maximum of 103 is replaced by StartTime. The timer keeps its default
        /// interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDateProgreessBar));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.progressBarEx1 = new Common.ProgressBarEx();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.BackColor = System.Drawing.Color.White;
            this.progressBarEx1.BarColor = System.Drawing.Color.Red;
            this.progressBarEx1.LineBackColor = System.Drawing.Color.Silver;
            this.progressBarEx1.Location = new System.Drawing.Point(0, 0);
            this.progressBarEx1.Maximum = 103;
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(344, 24);
            this.progressBarEx1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarEx1.TabIndex = 0;
            // 
            // UpDateProgreessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(344, 24);
            this.Controls.Add(this.progressBarEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpDateProgreessBar";
            this.Opacity = 0.5D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgreessBarFormEx";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ProgreessBarFormEx_Load);
            this.ResumeLayout(false);

        }

    }
    
}

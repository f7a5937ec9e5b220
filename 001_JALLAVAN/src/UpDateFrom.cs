/*
 * Drives a keyboard firmware update from a borderless window. A firmware file is either chosen by
 * the user or taken from the stored settings. Two CyUSB device lists are then opened with
 * plug-and-play callbacks, and a fixed 64-byte report asks the keyboard to switch into its update
 * mode. A one-second timer polls those lists for a bootloader device that matches either of two
 * vendor/product ID pairs from the app settings. Once one appears, a second timer waits five
 * seconds, picks the matching bootloader host class and device path, and opens a modal progress
 * dialog with the file name and path. The lists, chosen device, path and file name are fields
 * shared by these steps, so the lists must exist before update mode is requested.
 */
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms; 
using CyUSB;
using System.Configuration;

namespace JALLAVAN
{
    /// <summary>
    /// The update flow keeps its whole state in fields of this form. Once update mode is requested,
    /// btnClose is hidden, so the form's own close button can no longer end a running update.
    /// </summary>
    public class UpDateFrom : Form
    {
        #region 变量定义
        /// <summary>
        /// 标题
        /// </summary>
        public string Title = string.Empty;

        /// <summary>
        /// 文本
        /// </summary>
        public string TxtValue = string.Empty;

        /// <summary>
        /// 边框色
        /// </summary>
        private Color _BorderColor = Color.FromArgb(224, 224, 224);

        private Bitmap bmp;
        private Graphics g;
        /// <summary>
        /// 提示信息
        /// </summary>
        string Mytiptext = string.Empty;

        /// <summary>
        /// Written by ReadUpdateDevice on every poll: true once either kind of bootloader device
        /// has been found, false otherwise.
        /// </summary>
        public bool IsUpdate = false;
        #endregion

        /// <summary>
        /// 构造信息
        /// </summary>
        public UpDateFrom()
        {

            InitializeComponent();

        }

        public UpDateFrom(string tiptxt)
        {
            InitializeComponent();



        }

        ~UpDateFrom()
        {

        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Other_Load(object sender, EventArgs e)
        {
            // The busy image stays hidden until ReadTimer starts polling for the bootloader
            // device.
            picturePro.Visible = false;
            setlan();
           
        }

        /// <summary>
        /// 拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button triggers this. Mouse capture is released first, and then a
            // fixed system message is sent to the form's own window handle.
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                //发送消息
                CommonClass.SendMessage(this.Handle, 0x0112, 0xF011, 0);
            }
        }

        /// <summary>
        /// 判断窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
           
        }
        /// <summary>
        /// 选择固件文件并进入更新模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog _FOpenDlg = new OpenFileDialog();//查找更新文件名
            _FOpenDlg.Title = DeviceInfo.liCurrentLan[9];
            _FOpenDlg.Filter = "(*.dld)|*.dld";
            string startFolder;
            // Any device type other than Wired starts the dialog in the second firmware folder.
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.Wired)
            {
                startFolder = Application.StartupPath.ToString() + "\\GK1050FW";
            }
            else
            {
                startFolder = Application.StartupPath.ToString() + "\\GK1100FW";
            }

            _FOpenDlg.InitialDirectory = startFolder;
            if (_FOpenDlg.ShowDialog() == DialogResult.OK)
            {
                // The button is disabled before validation so it cannot be pressed again, and it
                // is re-enabled only when the chosen name is rejected.
                BtnUPdate.Enabled = false;
                // fName is stored before the name check, so a rejected file stays in fName until
                // another file is chosen or AutoUpdate overwrites it.
                fName = _FOpenDlg.FileName;
                string fileName = System.IO.Path.GetFileNameWithoutExtension(fName);
                if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.Wired)
                {
                    // The file name without its extension must contain the wired model tag.
                    // Contains compares case-sensitively, so a tag written in other letter case is
                    // rejected.
                    if (!fileName.Contains("KG610"))
                    {
                        Msgtitle msgtitle = new Msgtitle(DeviceInfo.liCurrentLan[182], DeviceInfo.liCurrentLan[116],false);
                        msgtitle.ShowDialog();
                        BtnUPdate.Enabled = true;
                        return;
                    }
                }
                else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.Wireless)
                {
                    // A device type that is neither Wired nor Wireless skips both name checks and
                    // goes straight on to update mode.
                    if (!fileName.Contains("KG611"))
                    {
                        Msgtitle msgtitle = new Msgtitle(DeviceInfo.liCurrentLan[182], DeviceInfo.liCurrentLan[116], false);
                        msgtitle.ShowDialog();
                        BtnUPdate.Enabled = true;
                        return;
                    }

                }

            // Both lists are created before SetUpDateMode starts ReadTimer, because
            // ReadUpdateDevice and SetDevice index them on every tick. The callbacks keep the
            // lists in step with devices arriving and leaving.
            _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(PnPCyUSBEventHandler));
            _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));
            DeviceInfo.IsInupdateMode = true;
            SetUpDateMode();
            btnClose.Visible = false;//当正常模式下更新时保证界面不能被关闭
            label3.Visible = false;
            label1.Visible = true;
            label1.Text = DeviceInfo.liCurrentLan[112];
            label1.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Follows the same path as a chosen file, but with no dialog and no name check. The file
        /// name comes from the stored settings for the device type, with ".dld" appended, inside
        /// the matching firmware folder.
        /// </summary>
        public void AutoUpdate()
        {
            BtnUPdate.Enabled = false;
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.Wired)
            {
                fName = Application.StartupPath.ToString() + "\\GK1050FW\\" + MyXML.GK1050LoadUpdateFileName()+".dld";
            }
            else
            {
                fName = Application.StartupPath.ToString() + "\\GK1100FW\\" + MyXML.GK1100LoadUpdateFileName() + ".dld";
            }
            _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(PnPCyUSBEventHandler));
            _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));
            DeviceInfo.IsInupdateMode = true;
            SetUpDateMode();
            btnClose.Visible = false;//当正常模式下更新时保证界面不能被关闭
            label3.Visible = false;
            label1.Visible = true;
            label1.Text = DeviceInfo.liCurrentLan[112];
            label1.ForeColor = Color.Red;
        }
        /// <summary>
        /// Runs the selected bootloader host over the file and path. A failing result re-runs
        /// SetDevice so that Bootloader and devicePath match whatever is attached at that moment,
        /// and the result is returned unchanged.
        /// </summary>
        private int UpdateFirmware(String fName, String devicePath)
        {
            int hr = Bootloader.UpdateFirmware(fName, devicePath);
            if (!SUCCEEDED(hr)) SetDevice();
            return hr;
        }

        /// <summary>
        /// Zero and positive results count as success and negative ones as failure; for example, 0
        /// and 1 pass while -1 fails.
        /// </summary>
        private bool SUCCEEDED(int hr)
        {
            return hr >= 0;
        }

        private void PnPCyUSBEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            // On removal, the handle is dropped from the list before SetDevice re-selects, so a
            // bootloader device that has just been unplugged cannot be picked again.
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _cyDevices.Remove(hRemovedDevice);
                SetDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                // On arrival, Add refreshes the list so that SetDevice can find the device that
                // just appeared.
                _cyDevices.Add();
                SetDevice();
            }
           
        }

        /// <summary>
        /// Does the same work as the CyUSB handler, but for the HID list.
        /// </summary>
        private void PnPHIDEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _hidDevices.Remove(hRemovedDevice);
                SetDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                _hidDevices.Add();
                SetDevice();
            }
        }

        /// <summary>
        /// Chooses the bootloader host class and device path from whatever bootloader device is
        /// attached. The TK500 VID/PID pair from app settings is tried first, then the NEW pair as
        /// a fallback. A device that is gone is forgotten.
        /// </summary>
        private void SetDevice()
        {

            // Convert.ToInt32 with base 16 parses the hex text of each setting; for example,
            // "1A2B" gives 6699. A missing setting makes ToString throw, which lands in the catch.
            try
            {
                _cyDevice = null;
                _hidDevice = null;
                if (_cyDevices.Count > 0) _cyDevice = _cyDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16))] as CyUSBDevice;
                if (_hidDevices.Count > 0) _hidDevice = _hidDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16))] as CyHidDevice;


                // The NEW pair is looked up only when the TK500 pair found nothing in that same
                // list.
                if (_cyDevice == null)
                {
                    _cyDevice = _cyDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEPID"].ToString(), 16))] as CyUSBDevice;
                }
                if (_hidDevice == null)
                {
                    _hidDevice = _hidDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEPID"].ToString(), 16))] as CyHidDevice;
                }

                if (_hidDevice != null)  //If this is the PSoC1 with HID OTA Type device
                {
                    Bootloader = new PSoC1_USB_Bootloader_Host.CUSB_HID_Bootloader();
                    devicePath = _hidDevice.Path;
                }
                // This check runs after the HID check, so when both lists hold a bootloader
                // device, the CyUSB host class and its path are the ones kept.
                if (_cyDevice != null)  //If this is the PSoC1 with CyUSB Type device
                {
                    Bootloader = new PSoC1_USB_Bootloader_Host.CUSB_CyUSB_Bootloader();
                    devicePath = _cyDevice.Path;
                }
            }
            catch
            {
                _cyDevice = _cyDevices[0, 0] as CyUSBDevice;
            }
        }

        /// <summary>
        /// Makes the same selection as SetDevice and is called from ReadTimer. It does not clear
        /// _cyDevice and _hidDevice first, so a device found on an earlier call stays set. It
        /// reports whether either device is now known and mirrors that result into IsUpdate.
        /// </summary>
        private bool ReadUpdateDevice()
        {
            try
            {
                if (_cyDevices.Count > 0) _cyDevice = _cyDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16))] as CyUSBDevice;
                if (_hidDevices.Count > 0) _hidDevice = _hidDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16))] as CyHidDevice;


                if (_cyDevice == null)
                {
                    _cyDevice = _cyDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEPID"].ToString(), 16))] as CyUSBDevice;
                }
                if (_hidDevice == null)
                {
                    _hidDevice = _hidDevices[(Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEVID"].ToString(), 16)), (Convert.ToInt32(ConfigurationManager.AppSettings["NEWUPDATEPID"].ToString(), 16))] as CyHidDevice;
                }

                if (_hidDevice != null)  //If this is the PSoC1 with HID OTA Type device
                {
                    Bootloader = new PSoC1_USB_Bootloader_Host.CUSB_HID_Bootloader();
                    devicePath = _hidDevice.Path;
                }
                if (_cyDevice != null)  //If this is the PSoC1 with CyUSB Type device
                {
                    Bootloader = new PSoC1_USB_Bootloader_Host.CUSB_CyUSB_Bootloader();
                    devicePath = _cyDevice.Path;
                }
            }
            catch
            {
                _cyDevice = _cyDevices[0, 0] as CyUSBDevice;
            }
            // Either device is enough to report true; the CyUSB device is tested first only
            // because the branches are ordered that way.
            if (_cyDevice != null)
            {
                IsUpdate = true;
                return true;
            }
            else if (_hidDevice != null)
            {
                IsUpdate = true;
                return true;
            }
            else
            {
                IsUpdate = false;
                return false;
            }
        }
        /// <summary>
        /// 设置键盘进入更新模式
        /// </summary>
        public void SetUpDateMode()
        {

            // The report is 64 bytes long. Only its first four bytes are set, and the rest stay
            // zero.
            byte[] buffer = new byte[64];
            buffer[0] = 0x06;
            buffer[1] = 0x0A;
            buffer[2] = 0x0A;
            buffer[3] = 0x14;
            //设置软体板进入更新模式
            DeviceInfo._findHidBll._myHid.SendToDevice64(buffer, true, 0);
            // Polling starts at one tick per second (Interval 1000). The button swap that follows
            // hides BtnSetMode so update mode is not requested twice from it.
            ReadTimer.Start();
            BtnUPdate.Visible = true;
            BtnSetMode.Visible = false;
        
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Requests update mode like a file choice does, but without choosing a file, without
        /// setting DeviceInfo.IsInupdateMode and without hiding label3. fName keeps whatever value
        /// it already had.
        /// </summary>
        private void BtnSetMode_Click(object sender, EventArgs e)
        {
            _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(PnPCyUSBEventHandler));
            _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));

            SetUpDateMode();//设置更新模式
            btnClose.Visible = false;
            label1.Visible = true;
            label1.Text = DeviceInfo.liCurrentLan[112];
            label1.ForeColor = Color.Red;

        }

        private void ReadTimer_Tick(object sender, EventArgs e)
        {
            // Once IsInUpDateMode has latched true, later ticks do nothing; the timer is stopped
            // in that case anyway.
            if (!IsInUpDateMode)
            {
                picturePro.Visible = true;
                IsInUpDateMode = ReadUpdateDevice();
               
                // The counter rises on every tick before a device is found, including the tick
                // that finds one. On tick 121 it reaches 121, which exceeds 120, so polling stops,
                // a message box shows text 115 as both message and caption, and the application
                // exits after roughly 121 seconds.
                TimerCount++;
                if (TimerCount > 120)
                {
                    ReadTimer.Stop();
                    System.Windows.Forms.MessageBox.Show(DeviceInfo.liCurrentLan[115], DeviceInfo.liCurrentLan[115]);
                    System.Windows.Forms.Application.Exit();
                }
                // Handover: timerUpdate waits 5000 ms before starting the download, and polling
                // stops so that no second handover can happen.
                if (IsInUpDateMode)
                {
                    timerUpdate.Start();
                    ReadTimer.Stop();
                }
            }
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so this handler runs once per handover rather than every
            // five seconds.
            timerUpdate.Stop();
            // SetDevice clears and re-selects the devices, so Bootloader and devicePath reflect
            // what is attached after the five-second wait.
            SetDevice();

            picturePro.Visible = false;
            label2.Visible = true;
            label2.Text = DeviceInfo.liCurrentLan[113];
            label1.Text = DeviceInfo.liCurrentLan[114];
            // The progress dialog receives the chosen file and the selected device path.
            // ShowDialog blocks until that dialog closes, and the dialog is disposed right after.
            UpDateBar = new UpDateProgreessBar(fName, devicePath);
            UpDateBar.Owner = this;
            UpDateBar.StartPosition = FormStartPosition.CenterParent;

            UpDateBar.ShowDialog();
            UpDateBar.Dispose();
        }
        #region 更新窗体语言
        /// <summary>
        /// 更新窗体语言
        /// </summary>
        public void setlan()
        {
            // The texts come from the current language list by fixed index; the form caption
            // copies the title button's text.
            BtnUPdate.Text = DeviceInfo.liCurrentLan[143];
            label3.Text = DeviceInfo.liCurrentLan[110];
            imageButton2.Text = DeviceInfo.liCurrentLan[9];
            this.Text = imageButton2.Text;
            SetFont();
        }
        private void SetFont()
        {
            // All languages use bold 9pt labels. English, Russian, German and the fallback shrink
            // the title button to 8pt, and German and the fallback also shrink the update button
            // to 8pt.
            if (MyXML.Mylanguage == "Chinese")
            {
                label1.Font= new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label2.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label3.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                imageButton2.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                BtnUPdate.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            else if (MyXML.Mylanguage == "English")
            {
                label1.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label2.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label3.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8f, FontStyle.Bold, GraphicsUnit.Point, 134);
                BtnUPdate.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
            else if (MyXML.Mylanguage == "Russian")
            {
                // Russian and German also set the title button's normal image to the long frame,
                // even though the designer already assigns it.
                imageButton2.NormalImage = Properties.Resources.长共用主题框;
                label1.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label2.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label3.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8f, FontStyle.Bold, GraphicsUnit.Point, 134);
                BtnUPdate.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);

            }
            else if (MyXML.Mylanguage == "German")
            {
                imageButton2.NormalImage = Properties.Resources.长共用主题框;
                label1.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label2.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label3.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8f, FontStyle.Bold, GraphicsUnit.Point, 134);
                BtnUPdate.Font = new Font(DeviceInfo._fontname, 8f, FontStyle.Bold, GraphicsUnit.Point, 134); 
            }
            else
            {
                label1.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label2.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                label3.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8f, FontStyle.Bold, GraphicsUnit.Point, 134);
                BtnUPdate.Font = new Font(DeviceInfo._fontname, 8f, FontStyle.Bold, GraphicsUnit.Point, 134);
            }
        }
        #endregion
        #region 清理资源
        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The device lists end their plug and play notifications with the window.
            if (disposing && _cyDevices != null)
            {
                // Testing only _cyDevices is enough here, because every path that creates the
                // lists assigns both of them together.
                _cyDevices.Dispose();
                _hidDevices.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDateFrom));
            this.FOpenDlg = new System.Windows.Forms.OpenFileDialog();
            this.ReadTimer = new System.Windows.Forms.Timer(this.components);
            this.picturePro = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.imageButton2 = new Common.ImageButton();
            this.BtnSetMode = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            this.BtnUPdate = new Common.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSetMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnUPdate)).BeginInit();
            this.SuspendLayout();
            // 
            // FOpenDlg
            // 
            this.FOpenDlg.DefaultExt = "hex";
            this.FOpenDlg.Filter = "Download files (*.dld)|*.dld|Intel HEX files (*.hex)|*.hex";
            this.FOpenDlg.Title = "Select configuration file.";
            // 
            // ReadTimer
            // 
            this.ReadTimer.Interval = 1000;
            this.ReadTimer.Tick += new System.EventHandler(this.ReadTimer_Tick);
            // 
            // picturePro
            // 
            this.picturePro.BackColor = System.Drawing.Color.Transparent;
            this.picturePro.Image = global::JALLAVAN.Properties.Resources.Process;
            this.picturePro.Location = new System.Drawing.Point(181, 121);
            this.picturePro.Name = "picturePro";
            this.picturePro.Size = new System.Drawing.Size(37, 37);
            this.picturePro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picturePro.TabIndex = 95;
            this.picturePro.TabStop = false;
            this.picturePro.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(377, 46);
            this.label1.TabIndex = 96;
            this.label1.Text = "键盘正在进入更新模式，请稍候！";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(28, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 19);
            this.label2.TabIndex = 97;
            this.label2.Text = "下载中！！！";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 5000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(391, 61);
            this.label3.TabIndex = 148;
            this.label3.Text = "请点击FW更新选择文件，更新过程中请勿断电或插拔键盘！";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageButton2
            // 
            this.imageButton2.action = Common.ButtonAction.New;
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DownImage = null;
            this.imageButton2.flag = Common.ButtonAction.New;
            this.imageButton2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.imageButton2.ForeColor = System.Drawing.Color.White;
            this.imageButton2.HoverImage = null;
            this.imageButton2.id = 0;
            this.imageButton2.IsSmall = false;
            this.imageButton2.Location = new System.Drawing.Point(8, 8);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = global::JALLAVAN.Properties.Resources.长共用主题框;
            this.imageButton2.Size = new System.Drawing.Size(150, 27);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 147;
            this.imageButton2.TabStop = false;
            this.imageButton2.temptag = ((byte)(0));
            this.imageButton2.ToolTipText = null;
            this.imageButton2.value = Common.ButtonAction.New;
            // 
            // BtnSetMode
            // 
            this.BtnSetMode.action = Common.ButtonAction.New;
            this.BtnSetMode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSetMode.DownImage = null;
            this.BtnSetMode.flag = Common.ButtonAction.New;
            this.BtnSetMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSetMode.ForeColor = System.Drawing.Color.White;
            this.BtnSetMode.HoverImage = global::JALLAVAN.Properties.Resources.按键设置用按钮_红;
            this.BtnSetMode.id = 0;
            this.BtnSetMode.IsSmall = false;
            this.BtnSetMode.Location = new System.Drawing.Point(5, 41);
            this.BtnSetMode.Name = "BtnSetMode";
            this.BtnSetMode.NormalImage = global::JALLAVAN.Properties.Resources.按键设置用按钮_原;
            this.BtnSetMode.Size = new System.Drawing.Size(89, 31);
            this.BtnSetMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnSetMode.TabIndex = 72;
            this.BtnSetMode.TabStop = false;
            this.BtnSetMode.temptag = ((byte)(0));
            this.BtnSetMode.Text = "进入升级模式";
            this.BtnSetMode.ToolTipText = null;
            this.BtnSetMode.value = Common.ButtonAction.New;
            this.BtnSetMode.Visible = false;
            this.BtnSetMode.Click += new System.EventHandler(this.BtnSetMode_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownImage = null;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::JALLAVAN.Properties.Resources.KG610CloseHover;
            this.btnClose.Image = global::JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.btnClose.IsSmall = false;
            this.btnClose.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnClose.Location = new System.Drawing.Point(377, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.btnClose.Size = new System.Drawing.Size(19, 19);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 70;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BtnUPdate
            // 
            this.BtnUPdate.action = Common.ButtonAction.New;
            this.BtnUPdate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnUPdate.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮_100;
            this.BtnUPdate.flag = Common.ButtonAction.New;
            this.BtnUPdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnUPdate.ForeColor = System.Drawing.Color.White;
            this.BtnUPdate.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮_100;
            this.BtnUPdate.id = 0;
            this.BtnUPdate.IsSmall = false;
            this.BtnUPdate.Location = new System.Drawing.Point(150, 227);
            this.BtnUPdate.Name = "BtnUPdate";
            this.BtnUPdate.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮_100;
            this.BtnUPdate.Size = new System.Drawing.Size(100, 28);
            this.BtnUPdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnUPdate.TabIndex = 69;
            this.BtnUPdate.TabStop = false;
            this.BtnUPdate.temptag = ((byte)(0));
            this.BtnUPdate.Text = "FW更新";
            this.BtnUPdate.ToolTipText = null;
            this.BtnUPdate.value = Common.ButtonAction.New;
            this.BtnUPdate.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // UpDateFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::JALLAVAN.Properties.Resources.GK1050_升级底框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(401, 287);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picturePro);
            this.Controls.Add(this.BtnSetMode);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.BtnUPdate);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpDateFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxnoFen";
            this.Load += new System.EventHandler(this.Other_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Other_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSetMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnUPdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #endregion
        #region 变量定义
        /// <summary>
        /// The Bootloader object.
        /// </summary>
        /// 
        public openFormType _ot;
        /// <summary>
        /// The host class is picked by SetDevice or ReadUpdateDevice: the HID variant for an HID
        /// bootloader device and the CyUSB variant otherwise. It stays null until one of them is
        /// found.
        /// </summary>
        private PSoC1_USB_Bootloader_Host.CUSBBootloader Bootloader;

        /// <summary>
        /// Update Status Stage.
        /// </summary>
        private PSoC1_USB_Bootloader_Host.UpdatingStatusHandler eventUpdateStatus = null;
        /// <summary>
        /// Update Status Packet.
        /// </summary>
        private PSoC1_USB_Bootloader_Host.UpdatingPacketsHandler eventUpdatePackets = null;

        /// <summary>
        /// The CyUSB and HID device lists are both created in the same three places and disposed
        /// together in Dispose.
        /// </summary>
        private USBDeviceList _cyDevices;
        private USBDeviceList _hidDevices;
        /// <summary>
        /// These hold the bootloader devices last matched by the configured ID pairs; either one
        /// may be null.
        /// </summary>
        private CyUSBDevice _cyDevice;
        private CyHidDevice _hidDevice;
        /// <summary>
        /// The path of the chosen bootloader device, handed to the progress dialog.
        /// </summary>
        private String devicePath;

        private String debugString;
        private String debString;

        /// <summary>
        /// Latched true by ReadTimer_Tick once ReadUpdateDevice finds a device; nothing in this
        /// form sets it back to false.
        /// </summary>
        private bool IsInUpDateMode = false;
        /// <summary>
        /// The full path of the firmware file, set by the file dialog or by AutoUpdate and read
        /// when the download starts.
        /// </summary>
        private string fName = string.Empty;
        /// <summary>
        /// Counts ReadTimer ticks spent waiting for the bootloader; more than 120 ends the
        /// application.
        /// </summary>
        private int TimerCount = 0;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.OpenFileDialog FOpenDlg;
        private UpDateProgreessBar UpDateBar;
        private Thread MyBarThread;
        private System.Windows.Forms.Timer ReadTimer;
        private PictureBox picturePro;
        private Label label1;
        private Label label2;
        private System.Windows.Forms.Timer timerUpdate;
        private Label label3;
        private ImageButton imageButton2;
        private ImageButton BtnSetMode;
        private PictureBoxEx btnClose;
        private ImageButton BtnUPdate;

        #endregion
    }
}

/*
 * Handles the clicks of the 105-key keyboard main panel. It opens the light, profile and
 * key-function side forms at one shared spot left of the main window, and it can reset the device
 * to factory state, open help files, and apply captions, fonts, images and key labels for each
 * language. Each side form is kept in a field, created on first use and then reused, and each
 * opener hides the other two so only one is shown. The openers run ShowTip first, which may ask
 * the user to confirm and then sets DeviceInfo.IsApply. Device access goes through
 * DeviceInfo._findHidBll._myHid. setlan applies texts and then calls SetFont, and SetKeyTest picks
 * one of the Set...UI methods by MyXML.Mylanguage.
 */
#region using

using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using CyUSB;
using Common;

#endregion

namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        #region 光效设置界面
        /// <summary>
        /// Shows the light-effect form only if ShowTip lets the user go on; the profile and
        /// key-function forms are hidden first so only one side form is visible.
        /// </summary>
        public void ShowOldLightFrom()
        {
            if (ShowTip())
            {
                if (_ProFileFrom != null)
                {
                    _ProFileFrom.Hide();
                }

                if (_KeyFunForm != null)
                {
                    _KeyFunForm.Hide();
                }

                // The side form's top-left is 293 pixels left of the main position, at the same
                // height; MainX 700 and MainY 120 give (407, 120). The profile and key-function
                // openers use the same offset, so all three forms open at one spot.
                MainPoint = new Point(DeviceInfo.MainX, DeviceInfo.MainY);
                int left = MainPoint.X - 293;
                int top = MainPoint.Y;


                // Created once and then reused, so the same instance is shown on every later
                // opening.
                if (_LightForm == null)
                {
                    _LightForm = new LightFrom();
                }
                // Manual start position is needed, or the Location set next would be ignored when
                // the form is first shown.
                _LightForm.StartPosition = FormStartPosition.Manual;
                _LightForm.Location = new Point(left, top);
                _LightForm.ShowInTaskbar = false;
                // Hands the keyboard's current light type, speed and level from the HID object to
                // the form before it is shown.
                _LightForm.GetLightType(DeviceInfo._findHidBll._myHid.KeyboardlightType, DeviceInfo._findHidBll._myHid.KeyboardlightSpeed, DeviceInfo._findHidBll._myHid.KeyboardlightLV);

                _LightForm.Show();
                _LightForm.BringToFront();
            }
        }
        /// <summary>
        /// On a GK1050 with MouseVersion under 120 the light form opens directly. On higher
        /// versions, and on every GK1100, a left click drops LightMenuStrip instead, whose two
        /// items lead to the normal light form or the lock-key light settings. Other device types
        /// do nothing.
        /// </summary>
        private void BtnLight_MouseUp(object sender, MouseEventArgs e)
        {
            ImageButton btn;
            if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.GK1050)
            {
                if (DeviceInfo._findHidBll._myHid.MouseVersion == 103 || DeviceInfo._findHidBll._myHid.MouseVersion == 110 || DeviceInfo._findHidBll._myHid.MouseVersion < 120)
                {
                    ShowOldLightFrom();
                }
                else if (DeviceInfo._findHidBll._myHid.MouseVersion == 100)
                {
                    ShowOldLightFrom();
                }
                else
                {
                    btn = (ImageButton)sender;

                    if (e.Button == MouseButtons.Left)
                    {
                        // (Width, Height) is the button's bottom-right corner, so with BelowLeft
                        // the menu hangs down from there toward the left.
                        LightMenuStrip.Show(btn, new Point(btn.Width, btn.Height), ToolStripDropDownDirection.BelowLeft);
                    }
                }
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.GK1100)
            {
                btn = (ImageButton)sender;

                if (e.Button == MouseButtons.Left)
                {
                    LightMenuStrip.Show(btn, new Point(btn.Width, btn.Height), ToolStripDropDownDirection.BelowLeft);
                }
            }
        }
        #endregion

        #region config切换界面
        /// <summary>
        /// Opens the profile form after ShowTip agrees. If the light form exists, it is hidden and
        /// SendUsingColor is called on it, as in the key-setting opener; the key-function form is
        /// only hidden.
        /// </summary>
        private void BtnProfile_MouseDown(object sender, MouseEventArgs e)
        {
            if (ShowTip())
            {
                if (_LightForm != null)
                {
                    _LightForm.Hide();
                    _LightForm.SendUsingColor();
                }

                if (_KeyFunForm != null)
                {
                    _KeyFunForm.Hide();
                }

                if (_ProFileFrom == null)
                {
                    _ProFileFrom = new ProfileFrom();
                }

                MainPoint = new Point(DeviceInfo.MainX, DeviceInfo.MainY);
                int left = MainPoint.X - 293;
                int top = MainPoint.Y;



                _ProFileFrom.StartPosition = FormStartPosition.Manual;
                _ProFileFrom.Location = new Point(left, top);
                _ProFileFrom.ShowInTaskbar = false;
                // Runs on every opening, not only when the form is created.
                _ProFileFrom.SetListBoxSelectindex();
                _ProFileFrom.Show();
                _ProFileFrom.BringToFront();
            }
        }
        #endregion

        #region 键位设置
        /// <summary>
        /// Returns true at once when DeviceInfo.IsApply is already set. Otherwise it shows a
        /// Msgtitle dialog with title and text from language entries 116 and 129. Cancel returns
        /// false and changes nothing; any other result returns true and sets IsApply and
        /// IsSelectFromMain, so later calls pass without asking while IsApply stays true.
        /// </summary>
        public bool ShowTip()
        {
            bool proceed = true;
            if (!DeviceInfo.IsApply)
            {
                string msg, title;
                title = DeviceInfo.liCurrentLan[116];
                msg = DeviceInfo.liCurrentLan[129];
                Msgtitle from = new Msgtitle(msg, title);
                if (from.ShowDialog() == DialogResult.Cancel)
                {
                    proceed = false;
                }
                else
                {
                    proceed = true;
                    DeviceInfo.IsSelectFromMain = true;
                    DeviceInfo.IsApply = true;
                }
                // The dialog is built on each call and disposed once its result has been read.
                from.Dispose();
            }
            return proceed;
        }
        /// <summary>
        /// Opens the key-function form after ShowTip agrees. It hides the light form, calling
        /// SendUsingColor on it, and hides the profile form.
        /// </summary>
        private void BtnKeySetting_MouseDown(object sender, MouseEventArgs e)
        {
            if (ShowTip())
            {
                if (_LightForm != null)
                {
                    _LightForm.Hide();
                    _LightForm.SendUsingColor();
                }

                if (_ProFileFrom != null)
                {
                    _ProFileFrom.Hide();
                }
                // Picks the current key's entity from the array matching KeyBoardMode 1 to 5; any
                // other mode keeps the new empty entity. Index must lie within the chosen array or
                // the lookup throws.
                CommonEntity ComEnty = new CommonEntity();
                switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
                {
                    case 1:
                        ComEnty = _CommEntitys1[Index];
                        break;
                    case 2:
                        ComEnty = _CommEntitys2[Index];
                        break;
                    case 3:
                        ComEnty = _CommEntitys3[Index];
                        break;
                    case 4:
                        ComEnty = _CommEntitys4[Index];
                        break;
                    case 5:
                        ComEnty = _CommEntitys5[Index];
                        break;
                }
                MainPoint = new Point(DeviceInfo.MainX, DeviceInfo.MainY);
                int left = MainPoint.X - 293;
                int top = MainPoint.Y;



                // The message filter and both event handlers are attached only when the form is
                // created. Attaching them on every click would add the filter again, and MSG and
                // GetKeyboardData would run once per extra subscription.
                if (_KeyFunForm == null)
                {
                    _KeyFunForm = new FunctionFrom(com);
                    Application.AddMessageFilter(_KeyFunForm);
                    _KeyFunForm.Function_Event += new FunctionFrom.FunctionFlag(MSG);
                    _KeyFunForm.ReadMacro_event += new FunctionFrom.GetMacroDate(GetKeyboardData);
                }

                if (_KeyFunForm != null)
                {
                    _KeyFunForm.StartPosition = FormStartPosition.Manual;
                    _KeyFunForm.Location = new Point(left, top);
                    _KeyFunForm.ShowInTaskbar = false;
                    _KeyFunForm.Show();
                    _KeyFunForm.BringToFront();
                    _KeyFunForm.Focus();
                    // ShowCominformation runs after Show and Focus, on every opening.
                    _KeyFunForm.ShowCominformation();
                }
            }
        }
        #endregion

        #region 确定按钮
        /// <summary>
        /// Finds the Form that owns _handle, minimizes and hides it, then hides whichever side
        /// forms exist. Unlike the profile and key-setting openers, it does not call SendUsingColor
        /// on the light form.
        /// </summary>
        private void BTNOK_Click(object sender, EventArgs e)
        {
            Form tempForm = (Control.FromHandle(_handle) as Form);
            tempForm.WindowState = FormWindowState.Minimized;
            tempForm.Hide();
            if (_KeyFunForm != null)
            {
                _KeyFunForm.Hide();
            }

            if (_LightForm != null)
            {
                _LightForm.Hide();
            }

            if (_ProFileFrom != null)
            {
                _ProFileFrom.Hide();
            }
        }
        #endregion

        #region 复位按钮
        /// <summary>
        /// Asks for confirmation with language entries 10 and 117; only OK goes on to the reset.
        /// </summary>
        private void ReSet_Click(object sender, EventArgs e)
        {
            string msg, title;
            title = DeviceInfo.liCurrentLan[10];
            msg = DeviceInfo.liCurrentLan[117];
            Msgtitle from = new Msgtitle(msg,title);
            if (from.ShowDialog() == DialogResult.OK)
            {
              
                // One 64-byte buffer serves both reports. Bytes that are not set stay zero, and
                // byte 0 keeps 6 for the second send.
                byte[] btArry = new byte[64];
                btArry[0] = 6;
                btArry[1] = 8;
                // There is a 100 ms pause before the first send and 200 ms between the two sends,
                // so the UI thread blocks for about 300 ms in all.
                Thread.Sleep(100);
                btArry[2] = 1;//恢复出厂设置
                DeviceInfo._findHidBll._myHid.SendToDevice64(btArry, false, 0);
                Thread.Sleep(200);

                // The second report changes only bytes 1 and 2 of the same buffer.
                btArry[1] = 7;
                btArry[2] = 3;
                // Local state is cleared to match: the macro name list, then a fresh 128-entry
                // program list of nulls. isKeyboardManage is set before GetKeyboardData reads the
                // keyboard data again.
                MacroNameList.myInfoData.Clear();
                DeviceInfo._findHidBll._myHid.SendToDevice64(btArry, false, 0);
                DeviceInfo._findHidBll._myHid.isKeyboardManage = true;
                DeviceInfo.myprogramList = new string[128];
                GetKeyboardData();

                // 恢复出厂设置，所有灯的设置和键盘的设置清除

                for (int i = 0; i < DeviceInfo.KeyboardReatonDateList.Count; i++)
                {
                    DeviceInfo.KeyboardReatonDateList[i] = 0;
                }

                // Writes the zeroed list into the profile file named by UsingProFlie inside
                // ProfilePath, joined with a backslash.
                MyXML.ResetKeyborad(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, DeviceInfo.KeyboardReatonDateList);
            }

        }
        #endregion

        #region 拖动窗体
        /// <summary>
        /// Only the left button starts a move. ReleaseCapture drops the mouse capture the picture
        /// box took on mouse down. SendMessage then sends WM_SYSCOMMAND (0x0112) to the window at
        /// _handle, so the window system moves that window while the button is held.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this._handle, 0x0112, 0xF011, 0);
            }
        }
        #endregion

        #region 多语言
        /// <summary>
        /// Sets button texts and tooltips from fixed indexes of DeviceInfo.liCurrentLan. The
        /// highest index used is 181, so the list must hold at least 182 entries.
        /// </summary>
        public void setlan()
        {
            this.BtnKeySetting.Text = DeviceInfo.liCurrentLan[3];
            this.BtnProfile.Text = DeviceInfo.liCurrentLan[4];
            this.BtnLight.Text = DeviceInfo.liCurrentLan[5];
            this.btnKeyboardHook.Text = DeviceInfo.liCurrentLan[6];
            this.ReSet.Text = DeviceInfo.liCurrentLan[7];
            this.BTNOK.Text = DeviceInfo.liCurrentLan[8];
            this.BtnVison.ToolTipText = DeviceInfo.liCurrentLan[9];

            this.btnClose.ToolTipText = DeviceInfo.liCurrentLan[144];
            this.btnMin.ToolTipText = DeviceInfo.liCurrentLan[145];
            this.btnDisable.Text = DeviceInfo.liCurrentLan[151];

            this.BtnTipsLED.Text = DeviceInfo.liCurrentLan[175];
            this.toolStripMenuItemNormal.Text = DeviceInfo.liCurrentLan[176];
            this.toolStripMenuItemTipsKey.Text = DeviceInfo.liCurrentLan[177];
            this.pictureBoxEx1.ToolTipText = DeviceInfo.liCurrentLan[181];
            // Texts longer than 18 characters are cut to 18 and given "..."; a 25-character text
            // ends up 21 characters long.
            if (this.btnDisable.Text.Length > 18)
            {
                this.btnDisable.Text = this.btnDisable.Text.Substring(0, 18) + "...";
            }
            // Fonts are set after the texts, so the truncation above uses the character count, not
            // the rendered width.
            SetFont();
        }

        /// <summary>
        /// Picks a point size by language name, then gives the seven main buttons a bold font of
        /// that size with DeviceInfo._fontname and charset byte 134. Names not listed, UKEnglish
        /// among them, get 8.5.
        /// </summary>
        private void SetFont()
        {
            float fontSize = 8.5f;
            switch (MyXML.Mylanguage)
            {
                case "Chinese":
                    fontSize = 9;
                    break;
                case "English":
                    fontSize = 9;
                    break;
                case "Russian":
                    fontSize = 8;
                    break;
                case "ChineseTrad":
                    fontSize = 9;
                    break;
                case "German":
                    fontSize = 8;
                    break;
                case "Spanish":
                    fontSize = 7.8f;
                    break;
                case "French":
                    fontSize = 8.5f;
                    break;
                case "Italian":
                    fontSize = 8.5f;
                    break;
                default:
                    fontSize = 8.5f;
                    break;
            }
            // Each button gets its own new Font object, built from the same arguments.
            this.BtnKeySetting.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BtnProfile.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BtnLight.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboardHook.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.ReSet.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BTNOK.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnDisable.Font = new Font(DeviceInfo._fontname, fontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            // Chinese, English and ChineseTrad leave LightMenuStrip as designed. Every other name,
            // including French, Italian, UKEnglish and unknown ones, sets the strip to 160 by 64
            // with 160 by 30 items and a bold 7.5-point font.
            if (MyXML.Mylanguage == "Chinese")
            {
            }
            else if (MyXML.Mylanguage == "English")
            {
            }
            else if (MyXML.Mylanguage == "Russian")
            {
                this.LightMenuStrip.Size = new Size(160, 64);
                this.toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                this.toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                this.LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.LightMenuStrip.Update();
            }
            else if (MyXML.Mylanguage == "ChineseTrad")
            {
            }
            else if (MyXML.Mylanguage == "German")
            {
                this.LightMenuStrip.Size = new Size(160, 64);
                this.toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                this.toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                this.LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.LightMenuStrip.Update();
            }
            else if (MyXML.Mylanguage == "Spanish")
            {
                this.LightMenuStrip.Size = new Size(160, 64);
                this.toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                this.toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                this.LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.LightMenuStrip.Update();
            }
            else
            {
                this.LightMenuStrip.Size = new Size(160, 64);
                this.toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                this.toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                this.LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.LightMenuStrip.Update();
            }
        }
        #endregion

        #region 禁用
        /// <summary>
        /// Shows DisableFrom modally and disposes it once it closes; nothing is read back from it
        /// here.
        /// </summary>
        private void btnDisable_MouseClick(object sender, MouseEventArgs e)
        {
            DisableFrom DF = new DisableFrom();
            DF.ShowDialog();
            DF.Dispose();
        }
        #endregion

        #region 鼠标版本转为字符串
        /// <summary>
        /// Pads the number to three digits with leading zeros, then puts a dot between the digits:
        /// 5 gives "005" and "0.0.5", 42 gives "0.4.2", 110 gives "1.1.0". A negative value such as
        /// -5 pads to "0-5" and gives "0.-.5". A value of four or more digits leaves temp empty,
        /// and Substring then throws ArgumentOutOfRangeException.
        /// </summary>
        public string ChangeMouseVersion(int Version)
        {

            string temp = string.Empty;
            if (Version.ToString().Length == 1)
            {
                temp = "00" + Version.ToString();
            }
            else if (Version.ToString().Length == 2)
            {
                temp = "0" + Version.ToString();
            }
            else if (Version.ToString().Length == 3)
            {
                temp = Version.ToString();
            }
            return temp.Substring(0, 1) + "." + temp.Substring(1, 1) + "." + temp.Substring(2, 1);
        }
        #endregion

        /// <summary>
        /// Same action as the lock-key menu item.
        /// </summary>
        private void imageButton5_Click(object sender, EventArgs e)
        {
            TipsKeySetting();
        }

        #region 光效键设置
        /// <summary>
        /// The four lock-indicator pictures are visible only while the modal ShowLockKeyColorFrom
        /// is open. ShowDialog blocks until it closes, and then they are hidden again and the form
        /// is disposed.
        /// </summary>
        public void TipsKeySetting()
        {
            ShowLockKeyColorFrom showLockKeyColorFrom = new ShowLockKeyColorFrom();
            this.pictureBoxNum.Visible = true;
            this.pictureWinlock.Visible = true;
            this.pictureBoxScoll.Visible = true;
            this.pictureCaps.Visible = true;
            showLockKeyColorFrom.ShowDialog();
            showLockKeyColorFrom.Dispose();
            this.pictureBoxNum.Visible = false;
            this.pictureWinlock.Visible = false;
            this.pictureBoxScoll.Visible = false;
            this.pictureCaps.Visible = false;
        }
        #endregion

        /// <summary>
        /// Menu item for the normal light form; it goes through ShowOldLightFrom and its ShowTip
        /// check.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ShowOldLightFrom();
        }

        /// <summary>
        /// Menu item for the lock-key light settings. It does not call ShowTip.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            TipsKeySetting();
        }

        /// <summary>
        /// Opens a help PDF from the application folder through the shell. A GK1050 gets the same
        /// file in every language. A GK1100 gets a file chosen by MyXML.Mylanguage, and UKEnglish
        /// and unknown names use the English one. Other device types open nothing.
        /// </summary>
        private void pictureBoxEx1_Click(object sender, EventArgs e)
        {
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
                System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1050 Help1.1CH.pdf");
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                switch (MyXML.Mylanguage)
                {
                    case "Chinese":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 Help1.0CH.pdf");
                        break;
                    case "ChineseTrad":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 TC.pdf");
                        break;
                    case "English":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 English.pdf");
                        break;
                    case "UKEnglish":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 English.pdf");
                        break;
                    case "French":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\F12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "German":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\G12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "Italian":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\I12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "Russian":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\R12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "Spanish":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\S12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    default:
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 English.pdf");
                        break;
                }
            }
        }

        #region 键盘语言界面
        /// <summary>
        /// Chooses the keyboard picture and key labels by MyXML.Mylanguage; UKEnglish uses the
        /// English setup, and an unknown name changes nothing. Each setter assigns only some
        /// controls, so anything it skips keeps what an earlier setter or the designer gave it.
        /// </summary>
        public void SetKeyTest()
        {
            switch (MyXML.Mylanguage)
            {
                case "Chinese":
                    SetChineseUI();
                    break;
                case "ChineseTrad":
                    SetChineseTradUI();
                    break;
                case "English":
                    SetEnglishUI();
                    break;
                case "UKEnglish":
                    SetEnglishUI();
                    break;
                case "French":
                    SetFrenchUI();
                    break;
                case "German":
                    SetGermanUI();
                    break;
                case "Italian":
                    SetItalianUI();
                    break;
                case "Russian":
                    SetRussianUI();
                    break;
                case "Spanish":
                    SetSpanishUI();
                    break;
            }
        }

        /// <summary>
        /// Sets only the background and the four lock images and their positions; key texts are
        /// left as they are.
        /// </summary>
        public void SetChineseUI()
        {
            this.BackgroundImage = Properties.Resources.GK1050Main;
            this.pictureCaps.Image = Properties.Resources.CAPS_Nor;
            this.pictureBoxScoll.Image = Properties.Resources.SLOCK_Nor;
            this.pictureWinlock.Image = Properties.Resources.WIN_Nor;
            this.pictureBoxNum.Image = Properties.Resources.NUM_Nor;
            this.pictureCaps.Location = new Point(51, 355);
            this.pictureBoxScoll.Location = new Point(697, 228);
            this.pictureWinlock.Location = new Point(785, 227);
            this.pictureBoxNum.Location = new Point(786, 274);
        }

        /// <summary>
        /// Changes the background and the navigation-key texts only; the lock images and their
        /// positions stay as they were.
        /// </summary>
        public void SetChineseTradUI()
        {
            this.BackgroundImage = Properties.Resources.GK1100_ChineseTrad;
            this.btnPsc.Text = "Prt Scr";
            this.btnScroll.Text = "Scroll";
            this.btnPause.Text = "Pause";
            this.btnIns.Text = "Insert";
            this.btnHome.Text = "Home";
            this.btnDelete.Text = "Delete";
            this.btnEnd.Text = "End";
            this.btnUp.Text = "PageUP";
            this.btnPgDn.Text = "PageDown";
        }

        /// <summary>
        /// Used for both English and UKEnglish. It sets the lock images and positions, the
        /// navigation labels with short page-key names, and the Alt keys; btnSlashR shows "#".
        /// </summary>
        public void SetEnglishUI()
        {
            this.BackgroundImage = Properties.Resources.GK1100_105_UI;
            this.pictureCaps.Image = Properties.Resources.CAPS_ENG_UK;
            this.pictureBoxScoll.Image = Properties.Resources.SLOCK_ENG;
            this.pictureWinlock.Image = Properties.Resources.WIN_ENG_UK;
            this.pictureBoxNum.Image = Properties.Resources.NUM_ENG_UK;
            this.pictureCaps.Location = new Point(51, 355);
            this.pictureBoxScoll.Location = new Point(696, 227);
            this.pictureWinlock.Location = new Point(784, 227);
            this.pictureBoxNum.Location = new Point(784, 274);
            this.btnPsc.Text = "Prt Scr";
            this.btnScroll.Text = "Scroll";
            this.btnPause.Text = "Pause";
            this.btnIns.Text = "Insert";
            this.btnHome.Text = "Home";
            this.btnDelete.Text = "Delete";
            this.btnEnd.Text = "End";
            this.btnUp.Text = "PgUP";
            this.btnPgDn.Text = "PgDn";
            this.btnSlashR.Text = "#";
            this.btnLAlt.Text = "Alt";
            this.btnAltR.Text = "Alt Gr";
        }

        /// <summary>
        /// The A/Q and Z/W label swaps and the moved punctuation follow the French AZERTY layout;
        /// the navigation keys get French short names and arrow signs.
        /// </summary>
        public void SetFrenchUI()
        {
            this.BackgroundImage = Properties.Resources.GK1100_French;
            this.pictureCaps.Image = Properties.Resources.CAPS_FR;
            this.pictureBoxScoll.Image = Properties.Resources.SLOCK_FR;
            this.pictureWinlock.Image = Properties.Resources.WIN_FR;
            this.pictureBoxNum.Image = Properties.Resources.NUM_FR;
            this.pictureCaps.Location = new Point(50, 355);
            this.pictureBoxScoll.Location = new Point(696, 227);
            this.pictureWinlock.Location = new Point(784, 227);
            this.pictureBoxNum.Location = new Point(784, 274);
            this.btnESC.Text = "Echap";
            this.btnUpdot.Text = "²";
            this.btnQ.Text = "A";
            this.btnW.Text = "Z";
            this.btnA.Text = "Q";
            this.btnZ.Text = "W";
            this.btnAn.Text = "^";
            this.btnBracketL.Text = "$";
            this.btnSemicolon.Text = "M";
            this.btntopdot.Text = "ù";
            this.btnSlashR.Text = "*";
            this.btn105.Text = "<";
            this.btnM.Text = ",";
            this.btnComma.Text = ";";
            this.btndowndot.Text = ":";
            this.btnQI.Text = "!";
            this.btnLAlt.Text = "Alt";
            this.btnAltR.Text = "Alt Gr";
            this.btnNum.Text = "VerrNum";
            this.btnPsc.Text = "Impécr";
            this.btnScroll.Text = "Arrêt";
            this.btnPause.Text = "Pause";
            this.btnIns.Text = "Inser";
            this.btnDelete.Text = "Suppr";
            this.btnEnd.Text = "Fin";
            this.btnHome.Text = "↖";
            this.btnUp.Text = "↑";
            this.btnPgDn.Text = "↓";
        }

        /// <summary>
        /// Y and Z are swapped for the German QWERTZ layout, and Ctrl keys read "Strg". German and
        /// Italian also size three lock pictures to 45 by 45. No other setter sets sizes, so those
        /// sizes remain after a later switch to another language.
        /// </summary>
        public void SetGermanUI()
        {
            this.BackgroundImage = Properties.Resources.GK1100_German;
            this.pictureCaps.Image = Properties.Resources.CAPS_Ger;
            this.pictureBoxScoll.Image = Properties.Resources.SLOCK_Ger;
            this.pictureWinlock.Image = Properties.Resources.WIN_Ger;
            this.pictureBoxNum.Image = Properties.Resources.NUM_Ger;
            this.pictureCaps.Location = new Point(51, 355);
            this.pictureBoxScoll.Location = new Point(697, 227);
            this.pictureWinlock.Location = new Point(785, 227);
            this.pictureBoxNum.Location = new Point(785, 274);
            this.pictureBoxNum.Size = new Size(45, 45);
            this.pictureWinlock.Size = new Size(45, 45);
            this.pictureBoxScoll.Size = new Size(45, 45);
            this.btn105.Text = "<";
            this.btnUpdot.Text = "^";
            this.btnZ.Text = "Y";
            this.btnY.Text = "Z";
            this.btnAn.Text = "ü";
            this.btnBracketL.Text = "+";
            this.btn11.Text = "ß";
            this.btn12.Text = "´";
            this.btnSemicolon.Text = "ö";
            this.btntopdot.Text = "ä";
            this.btnSlashR.Text = "#";
            this.btnPsc.Text = "Druck";
            this.btnScroll.Text = "Rollen";
            this.btnPause.Text = "Pause";
            this.btnIns.Text = "Einfg";
            this.btnHome.Text = "Pos1";
            this.btnDelete.Text = "Entf";
            this.btnEnd.Text = "Ende";
            this.btnUp.Text = "Bild↑";
            this.btnPgDn.Text = "Bild↓";
            this.btnLAlt.Text = "Alt";
            this.btnAltR.Text = "Alt Gr";
            this.btnChu.Text = "÷";
            this.btnChe.Text = "×";
            this.btnComma.Text = ",";
            this.btndowndot.Text = ".";
            this.btnQI.Text = "-";
            this.btnCtrlL.Text = "Strg";
            this.btnCtrlR.Text = "Strg";
        }

        /// <summary>
        /// Like the German setter, it sizes three lock pictures to 45 by 45 and sets Italian labels
        /// for the punctuation, Control and navigation keys, leaving the letter keys as they were.
        /// </summary>
        public void SetItalianUI()
        {
            this.BackgroundImage = Properties.Resources.GK1100_Italian;
            this.pictureCaps.Image = Properties.Resources.CAPS_Ita;
            this.pictureBoxScoll.Image = Properties.Resources.SLOCK_Ita;
            this.pictureWinlock.Image = Properties.Resources.WIN_Ita;
            this.pictureBoxNum.Image = Properties.Resources.NUM_Ita;
            this.pictureCaps.Location = new Point(51, 355);
            this.pictureBoxScoll.Location = new Point(697, 227);
            this.pictureWinlock.Location = new Point(785, 227);
            this.pictureBoxNum.Location = new Point(785, 274);
            this.pictureBoxNum.Size = new Size(45, 45);
            this.pictureWinlock.Size = new Size(45, 45);
            this.pictureBoxScoll.Size = new Size(45, 45);
            this.btnUpdot.Text = "＼";
            this.btnCtrlL.Text = "Control";
            this.btnCtrlR.Text = "Control";
            this.btn11.Text = "'";
            this.btn12.Text = "ì";
            this.btnAn.Text = "è";
            this.btnBracketL.Text = "+";
            this.btnSemicolon.Text = "ò";
            this.btntopdot.Text = "à";
            this.btnSlashR.Text = "ù";
            this.btnComma.Text = ",";
            this.btndowndot.Text = ".";
            this.btnQI.Text = "-";
            this.btnLAlt.Text = "Alt";
            this.btnAltR.Text = "Alt Gr";
            this.btnPsc.Text = "Stamp";
            this.btnScroll.Text = "Scorr";
            this.btnPause.Text = "Pausa";
            this.btnIns.Text = "Ins";
            this.btnHome.Text = "↖";
            this.btnDelete.Text = "Canc";
            this.btnEnd.Text = "Fin";
            this.btnUp.Text = "Pag↑";
            this.btnPgDn.Text = "Pag↓";
            this.btnChu.Text = "÷";
            this.btnChe.Text = "×";
        }
        #endregion
    }
}

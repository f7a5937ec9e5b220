/*
 * Shows a keyboard drawn as image buttons and keeps the key assignments of five keyboard modes
 * read from the HID device held in DeviceInfo._findHidBll. KeyBoardData clears the shared macro
 * lists and sends a request. The reply ends up in MacroNameList.myInfoData, which GetInfoLoadKey
 * walks in byte pairs. It hands each pair to SetEntity, which files it into one of five lists of
 * 128 entries each by its position. GetMode subscribes Mode to the device's mode event; Mode
 * repaints the key markers from the current mode's list through SetModeData and refreshes the text
 * of lastBtn through USBGetoneKeyText. GetKeyboardData packs all five lists back into one
 * ArrayList, mode 1 first.
 */
#region 引用

#region C#

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using JALLAVAN.Properties;
using MG400BLL;
using File = System.IO.File;
using JALLAVAN;

#endregion
#endregion

namespace JALLAVAN
{
	public partial class KeyBoardMain105 : UserControl
	{
		public CommonEntity com = new CommonEntity();
		public int CmdType = 0;
		public bool isKeyDown;
		/// <summary>
		/// Set by Mode from lastBtn.Tag and used as a position in the current mode's list, so it
		/// must stay below that list's count.
		/// </summary>
		public int Index = 0;
		/// <summary>
		/// Mode refreshes this button's entry only when its value is nonzero.
		/// </summary>
		public ImageButton lastBtn = new ImageButton();
		public string DrverVer = string.Empty;
		public string KeyBoardVer = string.Empty;
		public IntPtr _handle;
		/// <summary>
		/// Lists for modes 1 to 5, filled by SetEntity in arrival order after GetInfoLoadKey clears
		/// them. Entries arrive with positions 0, 1, 2 and so on, so each entry's position equals
		/// its KeyBoradIndex. Mode relies on this when it indexes a list by a button's Tag.
		/// </summary>
		public List<CommonEntity> _CommEntitys1 = new List<CommonEntity>();
		public List<CommonEntity> _CommEntitys2 = new List<CommonEntity>();
		public List<CommonEntity> _CommEntitys3 = new List<CommonEntity>();
		public List<CommonEntity> _CommEntitys4 = new List<CommonEntity>();
		public List<CommonEntity> _CommEntitys5 = new List<CommonEntity>();
		public FunctionFrom _KeyFunForm;
		public LightFrom _LightForm;
		public ProfileFrom _ProFileFrom;
		public TabControlEx _myKeyPage;
		private Point MainPoint;
		private PictureBoxEx btnClose;
		private PictureBoxEx btnMin;
		private ImageButton btnKeyboardHook;
		private ImageButton btnESC;
		private ImageButton btnF1;
		private ImageButton btnF2;
		private ImageButton btnF3;
		private ImageButton btnF4;
		private ImageButton btnF5;
		private ImageButton btnF6;
		private ImageButton btnF7;
		private ImageButton btnF8;
		private ImageButton btnF9;
		private ImageButton btnF10;
		private ImageButton btnF11;
		private ImageButton btnF12;
		private ImageButton btnPsc;
		private ImageButton btnScroll;
		private ImageButton btnPause;
		private ImageButton btnUpdot;
		private ImageButton btn1;
		private ImageButton btn2;
		private ImageButton btn3;
		private ImageButton btn4;
		private ImageButton btn5;
		private ImageButton btn6;
		private ImageButton btn7;
		private ImageButton btn8;
		private ImageButton btn9;
		private ImageButton btn0;
		private ImageButton btn11;
		private ImageButton btn12;
		private ImageButton btnBack;
		private ImageButton btnIns;
		private ImageButton btnHome;
		private ImageButton btnUp;
		private ImageButton btnNum;
		private ImageButton btnChu;
		private ImageButton btnChe;
		private ImageButton btnJian;
		private ImageButton btnW;
		private ImageButton btnE;
		private ImageButton btnR;
		private ImageButton btnQ;
		private ImageButton btnT;
		private ImageButton btnY;
		private ImageButton btnU;
		private ImageButton btnI;
		private ImageButton btnO;
		private ImageButton btnP;
		private ImageButton btnAn;
		private ImageButton btnBracketL;
		private ImageButton btnDelete;
		private ImageButton btnEnd;
		private ImageButton btnPgDn;
		private ImageButton btnPad7;
		private ImageButton btnPad8;
		private ImageButton btnPad9;
		private ImageButton btnA;
		private ImageButton btnS;
		private ImageButton btnD;
		private ImageButton btnF;
		private ImageButton btnG;
		private ImageButton btnH;
		private ImageButton btnJ;
		private ImageButton btnK;
		private ImageButton btnL;
		private ImageButton btnSemicolon;
		private ImageButton btntopdot;
		private ImageButton btnSlashR;
		private ImageButton btnPad4;
		private ImageButton btnPad5;
		private ImageButton btnPad6;
		private ImageButton btnZ;
		private ImageButton btnX;
		private ImageButton btnC;
		private ImageButton btnV;
		private ImageButton btnB;
		private ImageButton btnN;
		private ImageButton btnM;
		private ImageButton btnComma;
		private ImageButton btndowndot;
		private ImageButton btnQI;
		private ImageButton btnPad1;
		private ImageButton btnPad2;
		private ImageButton btnPad3;
		private ImageButton btnWinL;
		private ImageButton btnLAlt;
		private ImageButton btnAltR;
		private ImageButton btnApp;
		private ImageButton btndadUp;
		private ImageButton btnLeft;
		private ImageButton btnDown;
		private ImageButton btnRight;
		private ImageButton btnPaddot;
		private ImageButton btnTab;
		private ImageButton btnCaps;
		private ImageButton btnShiftL;
		private ImageButton btnCtrlL;
		private ImageButton btnShiftR;
		private ImageButton btnCtrlR;
		private ImageButton btnReturn;
		private ImageButton btnSpace;
		private ImageButton btnPad0;
		private ImageButton btnPadAdd;
		private ImageButton btnPadEnter;
		private PictureBox picMain;
		private Label labVer;
		private PictureBoxEx BtnVison;
		private ImageButton BtnLight;
		private ImageButton BtnProfile;
		private ImageButton BtnKeySetting;
		private ImageButton imageButton1;
		private ImageButton imageButton2;
		private ImageButton imageButton3;
		private ImageButton imageButton4;
		private ImageButton ReSet;
		private ImageButton BTNOK;
		private Label labFW;
		private PictureBox pictureDecive;
		private ImageButton btnDisable;
		private ImageButton BtnTipsLED;
		private PictureBox pictureBoxNum;
		private PictureBox pictureWinlock;
		private PictureBox pictureBoxScoll;
		private PictureBox pictureCaps;
		private ToolStripMenuItem 灯光设置ToolStripMenuItem;
		private ToolStripMenuItem 提示能设置ToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemNormal;
		private ToolStripMenuItem toolStripMenuItemTipsKey;
		private Common.ContextMenuStrip LightMenuStrip;
		private Common.ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private PictureBoxEx pictureBoxEx1;
		private ImageButton btn105;
		private IContainer components = null;
		/// <summary>
		/// Auto-size settings are applied before InitializeComponent, and the fixed 1001 x 661 size
		/// after it, so the fixed size replaces whatever size the designer code set. The style
		/// flags make the control paint everything itself with double buffering, which keeps the
		/// many image buttons from flickering on repaint.
		/// </summary>
		public KeyBoardMain105()
		{
			AutoScaleMode = AutoScaleMode.None;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowOnly;
			AutoValidate = AutoValidate.Disable;
			this.InitializeComponent();
			Width = 1001;
			Height = 661;
			base.SetStyle(ControlStyles.UserPaint, true);
			base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.UpdateStyles();
			Refresh();
		}
		~KeyBoardMain105()
		{
		}
		/// <summary>
		/// Profile state is loaded through MyXML first, then language texts and key test setup are
		/// applied.
		/// </summary>
		private void KeyBoardMain_Load(object sender, EventArgs e)
		{
			MyXML.loadTheUsingProFileName();
			MyXML.getProfilePath();
			MyXML.GetDefaultProfile();
			this.setlan();
			this.SetKeyTest();
		}
		/// <summary>
		/// Any language value other than "Chinese" gets the English picture. Device types other
		/// than GK1050 and GK1100 leave the picture and the version label unchanged.
		/// </summary>
		public void GetLanToChangePic()
		{
			if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
			{
				switch (MyXML.Mylanguage)
				{
					case "Chinese":
						this.pictureDecive.Image = Resources.GK1050_UI_中文界面;
						break;
					default:
						this.pictureDecive.Image = Resources.GK1050_UI_英文界面;
						break;
				}
				this.labVer.Text = "V2.0";
			}
			else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
			{
				switch (MyXML.Mylanguage)
				{
					case "Chinese":
						this.pictureDecive.Image = Resources.GK1100_UI_中文界面;
						break;
					default:
						this.pictureDecive.Image = Resources.GK1100_UI_英文界面;
						break;
				}
				this.labVer.Text = "V1.0";
			}
		}
		public void IsKeyboardIsNew()
		{
		}
		/// <summary>
		/// Removing the handler before adding it keeps a single LoadKey subscription, however often
		/// this is called.
		/// </summary>
		public void InitKeyBoard()
		{
			DeviceInfo._findHidBll._myHid.KeyRead_event -= this.LoadKey;
			DeviceInfo._findHidBll._myHid.KeyRead_event += this.LoadKey;
		}
		/// <summary>
		/// Subscribes Mode to the device's mode event, asks the device for information with
		/// KeyMacroGetInfo(2), and then updates labels and buttons on the UI thread through Invoke.
		/// </summary>
		public void GetMode()
		{
			DeviceInfo._findHidBll._myHid.Mode_event += this.Mode;
			DeviceInfo._findHidBll.KeyMacroGetInfo(2);
			Invoke((EventHandler) delegate
			{
				// Substring(0, 3) requires the converted version text to have at least three
				// characters; a shorter one throws out of the delegate.
				this.labFW.Text = "F/W " + this.ChangeMouseVersion(DeviceInfo._findHidBll._myHid.MouseVersion).Substring(
					0,
					3);
				// On GK1050, btnDisable is shown only from firmware value 115 upward, and BtnVison
				// is hidden only when the value is exactly 100. GK1100 always shows both.
				if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
				{
					if (DeviceInfo._findHidBll._myHid.MouseVersion < 115)
					{
						this.btnDisable.Visible = false;
					}
					else
					{
						this.btnDisable.Visible = true;
					}
					if (DeviceInfo._findHidBll._myHid.MouseVersion == 100)
					{
						this.BtnVison.Visible = false;
					}
					else
					{
						this.BtnVison.Visible = true;
					}
				}
				else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
				{
					this.BtnVison.Visible = true;
					this.btnDisable.Visible = true;
				}
			});
		}
		/// <summary>
		/// The macro name and info lists are emptied before the request goes out, so the reply
		/// builds them from scratch rather than appending to old data.
		/// </summary>
		public void KeyBoardData()
		{
			MacroNameList.myMacroName.Clear();
			MacroNameList.myInfoData.Clear();
			// Only the first three bytes carry the request; the other 61 bytes of the 64-byte
			// report stay zero.
			byte[] obuff = new byte[64];
			obuff[0] = 6;
			obuff[1] = 7;
			obuff[2] = 2;
			DeviceInfo._findHidBll._myHid.SendToDevice64(obuff, false, 0);
		}
		/// <summary>
		/// Turns the flat reply data into per-mode entries, two items per entry. For example, 1280
		/// items give entries 0 to 639, which are 128 for each of the five modes. If the data is
		/// empty, nothing is cleared and the lists keep their previous contents.
		/// </summary>
		public void GetInfoLoadKey()
		{
			if (MacroNameList.myInfoData.Count > 0)
			{
				int i = 0;
				int entry = 0;
				try
				{
					this._CommEntitys1.Clear();
					this._CommEntitys2.Clear();
					this._CommEntitys3.Clear();
					this._CommEntitys4.Clear();
					this._CommEntitys5.Clear();
					// With an odd item count, reading i + 1 on the last pair throws. The catch
					// then ends the loop and leaves the lists holding only the entries read so
					// far; conversion errors end it the same way.
					while (i < MacroNameList.myInfoData.Count)
					{
						ReadData readData = new ReadData(
							);
						readData.buff1 = Convert.ToByte(MacroNameList.myInfoData[i]);
						readData.buff2 = Convert.ToByte(MacroNameList.myInfoData[i + 1]);
						this.SetEntity(entry, readData);
						entry++;
						i += 2;
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Index decides the list, in blocks of 128, and the list-local KeyBoradIndex is Index
		/// minus the block start. For example, Index 300 goes to list 3 with KeyBoradIndex 44.
		/// Indexes of 640 and above are dropped. Only mode 1 entries get a ComType; the other modes
		/// copy just the ID and its data.
		/// </summary>
		public void SetEntity(int Index, ReadData Data)
		{
			if (Index < 128)
			{
				CommonEntity entity = new CommonEntity(
					);
				entity.UsingID = Data.buff1;
				// The checks run in order and a later match overwrites ComType. Ranges: 176-185
				// are MultiMedia, 144-160 are Media, and 250 is a keyboard key that keeps its data
				// byte.
				if (entity.UsingID >= 176 && entity.UsingID <= 185)
				{
					entity.ComType = CommonType.MultiMedia;
				}
				if (entity.UsingID >= 144 && entity.UsingID <= 160)
				{
					entity.ComType = CommonType.Media;
				}
				if (entity.UsingID == 250)
				{
					entity.ComType = CommonType.KeyBoard;
					entity.UsingData = Data.buff2;
				}
				if (entity.UsingID == 163 || entity.UsingID == 170 || (entity.UsingID == 166
					|| entity.UsingID == 167))
				{
					entity.ComType = CommonType.Windows;
				}
				if (entity.UsingID == 161 || entity.UsingID == 164 || entity.UsingID == 162)
				{
					entity.ComType = CommonType.KeyBoard;
				}
				// IDs below 129 are plain keys with their data byte, except that ID 22 with data 1
				// is classed as Windows.
				if (entity.UsingID < 129)
				{
					entity.UsingData = Data.buff2;
					entity.ComType = CommonType.KeyBoard;
					if (entity.UsingID == 22 && Data.buff2 == 1)
					{
						entity.ComType = CommonType.Windows;
					}
				}
				// In mode 1, IDs 255, 251 and 252 are macros whose data byte is the macro ID. The
				// other modes treat only 255 this way.
				if (entity.UsingID == 255 || entity.UsingID == 251 || entity.UsingID == 252)
				{
					entity._myKeyBoardCmd.MacroID = Data.buff2;
					entity.UsingData = Data.buff2;
					entity.ComType = CommonType.Macro;
				}
				if (entity.UsingID == 254)
				{
					entity.NormalKey = Data.buff2;
					entity.UsingData = Data.buff2;
					entity.ComType = CommonType.KeyBoard;
				}
				if (entity.UsingID == 253)
				{
					entity.SpecialKey = Data.buff2;
					entity.UsingData = Data.buff2;
					entity.ComType = CommonType.KeyBoard;
				}
				if (entity.UsingID == 192)
				{
					entity.UsingData = Data.buff2;
					entity.ComType = CommonType.KeyBoard;
				}
				// Checked last, so an empty slot (ID 0) always ends up as None, even though the "<
				// 129" branch above set it to KeyBoard first.
				if (entity.UsingID == 0)
				{
					entity.ComType = CommonType.None;
				}
				entity.KeyBoradIndex = (byte) Index;
				this._CommEntitys1.Add(entity);
			}
			if (Index >= 128 && Index < 256)
			{
				CommonEntity entity2 = new CommonEntity(
					);
				entity2.UsingID = Data.buff1;
				if (entity2.UsingID < 129)
				{
					entity2.UsingData = Data.buff2;
				}
				if (entity2.UsingID == 255)
				{
					entity2._myKeyBoardCmd.MacroID = Data.buff2;
					entity2.UsingData = Data.buff2;
				}
				if (entity2.UsingID == 254)
				{
					entity2.NormalKey = Data.buff2;
					entity2.UsingData = Data.buff2;
				}
				if (entity2.UsingID == 253)
				{
					entity2.SpecialKey = Data.buff2;
					entity2.UsingData = Data.buff2;
				}
				entity2.KeyBoradIndex = (byte) (Index - 128);
				this._CommEntitys2.Add(entity2);
			}
			if (Index >= 256 && Index < 384)
			{
				CommonEntity entity3 = new CommonEntity(
					);
				// Only mode 3 also copies the ID into _myKeyBoardCmd.ID; its macro test reads that
				// copy, which holds the same value.
				entity3._myKeyBoardCmd.ID = entity3.UsingID = Data.buff1;
				if (entity3.UsingID < 129)
				{
					entity3.UsingData = Data.buff2;
				}
				if (entity3._myKeyBoardCmd.ID == 255)
				{
					entity3._myKeyBoardCmd.MacroID = Data.buff2;
					entity3.UsingData = Data.buff2;
				}
				if (entity3.UsingID == 254)
				{
					entity3.NormalKey = Data.buff2;
					entity3.UsingData = Data.buff2;
				}
				if (entity3.UsingID == 253)
				{
					entity3.SpecialKey = Data.buff2;
					entity3.UsingData = Data.buff2;
				}
				entity3.KeyBoradIndex = (byte) (Index - 256);
				this._CommEntitys3.Add(entity3);
			}
			if (Index >= 384 && Index < 512)
			{
				CommonEntity entity4 = new CommonEntity(
					);
				entity4.UsingID = Data.buff1;
				if (entity4.UsingID < 129)
				{
					entity4.UsingData = Data.buff2;
				}
				if (entity4.UsingID == 255)
				{
					entity4._myKeyBoardCmd.MacroID = Data.buff2;
					entity4.UsingData = Data.buff2;
				}
				if (entity4.UsingID == 254)
				{
					entity4.NormalKey = Data.buff2;
					entity4.UsingData = Data.buff2;
				}
				if (entity4.UsingID == 253)
				{
					entity4.SpecialKey = Data.buff2;
					entity4.UsingData = Data.buff2;
				}
				entity4.KeyBoradIndex = (byte) (Index - 384);
				this._CommEntitys4.Add(entity4);
			}
			if (Index >= 512 && Index < 640)
			{
				CommonEntity entity5 = new CommonEntity(
					);
				entity5.UsingID = Data.buff1;
				if (entity5.UsingID < 129)
				{
					entity5.UsingData = Data.buff2;
				}
				if (entity5.UsingID == 255)
				{
					entity5.UsingData = Data.buff2;
					entity5._myKeyBoardCmd.MacroID = Data.buff2;
				}
				if (entity5.UsingID == 254)
				{
					entity5.NormalKey = Data.buff2;
					entity5.UsingData = Data.buff2;
				}
				if (entity5.UsingID == 253)
				{
					entity5.SpecialKey = Data.buff2;
					entity5.UsingData = Data.buff2;
				}
				entity5.KeyBoradIndex = (byte) (Index - 512);
				this._CommEntitys5.Add(entity5);
			}
		}
		/// <summary>
		/// Maps an assignment ID to display text. Most IDs pick an entry from
		/// DeviceInfo.liCurrentLan by a fixed position, and 165 to 170 use fixed English words. IDs
		/// with no case, such as 128, 142, 185 or 250, return an empty string.
		/// </summary>
		public string USBGetoneKeyText(int KeyID, CommonEntity entity)
		{
			string keyText = string.Empty;
			bool isFind = false;
			switch (KeyID)
			{
				// ID 0 shows the button's own key name, looked up by KeyBoardCode, or nothing when
				// the code is 0.
				case 0:
					if (entity.KeyBoardCode == 0)
					{
						keyText = "";
					}
					else
					{
						keyText = KeyCodeIndex.myDictionary[entity.KeyBoardCode];
					}
					break;
				case 129:
					keyText = DeviceInfo.liCurrentLan[19];
					break;
				case 130:
					keyText = DeviceInfo.liCurrentLan[20];
					break;
				case 131:
					keyText = DeviceInfo.liCurrentLan[21];
					break;
				case 132:
					keyText = DeviceInfo.liCurrentLan[22];
					break;
				case 133:
					keyText = DeviceInfo.liCurrentLan[23];
					break;
				case 134:
					keyText = DeviceInfo.liCurrentLan[24];
					break;
				case 135:
					keyText = DeviceInfo.liCurrentLan[37];
					break;
				case 136:
					keyText = DeviceInfo.liCurrentLan[38];
					break;
				case 137:
					keyText = DeviceInfo.liCurrentLan[37];
					break;
				case 138:
					keyText = DeviceInfo.liCurrentLan[38];
					break;
				case 139:
					keyText = DeviceInfo.liCurrentLan[83];
					break;
				case 140:
					keyText = DeviceInfo.liCurrentLan[99];
					break;
				case 141:
					keyText = DeviceInfo.liCurrentLan[83];
					break;
				case 144:
					keyText = DeviceInfo.liCurrentLan[25];
					break;
				case 145:
					keyText = DeviceInfo.liCurrentLan[26];
					break;
				case 146:
					keyText = DeviceInfo.liCurrentLan[27];
					break;
				case 147:
					keyText = DeviceInfo.liCurrentLan[28];
					break;
				case 148:
					keyText = DeviceInfo.liCurrentLan[29];
					break;
				case 149:
					keyText = DeviceInfo.liCurrentLan[30];
					break;
				case 150:
					keyText = DeviceInfo.liCurrentLan[31];
					break;
				case 160:
					keyText = DeviceInfo.liCurrentLan[36];
					break;
				case 161:
					keyText = DeviceInfo.liCurrentLan[34];
					break;
				case 162:
					keyText = DeviceInfo.liCurrentLan[37];
					break;
				case 163:
					keyText = DeviceInfo.liCurrentLan[33];
					break;
				case 164:
					keyText = DeviceInfo.liCurrentLan[35];
					break;
				case 165:
					keyText = "Search";
					break;
				case 166:
					keyText = "Back";
					break;
				case 167:
					keyText = "Forward";
					break;
				case 168:
					keyText = "Stop";
					break;
				case 169:
					keyText = "Refresh";
					break;
				case 170:
					keyText = "Favorites";
					break;
				case 176:
					keyText = DeviceInfo.liCurrentLan[1];
					break;
				case 177:
					keyText = DeviceInfo.liCurrentLan[2];
					break;
				case 178:
					keyText = DeviceInfo.liCurrentLan[3];
					break;
				case 179:
					keyText = DeviceInfo.liCurrentLan[4];
					break;
				case 180:
					keyText = DeviceInfo.liCurrentLan[5];
					break;
				case 181:
					keyText = DeviceInfo.liCurrentLan[6];
					break;
				case 182:
					keyText = DeviceInfo.liCurrentLan[7];
					break;
				case 183:
					keyText = DeviceInfo.liCurrentLan[8];
					break;
				case 184:
					keyText = DeviceInfo.liCurrentLan[9];
					break;
				// Scans the whole of LinkList for the entry whose ID matches UsingData; the last
				// match wins. If none matches, a fixed placeholder text is used.
				case 192:
					isFind = false;
					for (int i = 0; i < DeviceInfo.LinkList.Count; i++)
					{
						if (DeviceInfo.LinkList[i].ID == entity.UsingData)
						{
							keyText = DeviceInfo.LinkList[i].Name;
							isFind = true;
						}
					}
					if (!isFind)
					{
						keyText = "无功能";
					}
					break;
				// Takes the name of the macro entry whose AddandDelete is 3, not a lookup by this
				// entity's macro ID.
				case 255:
					MacroNameStruct MacroddStruct =
						MacroNameList.myMacroName.Find((MacroNameStruct s) => s.AddandDelete == 3);
					keyText = MacroddStruct.Name;
					break;
				// Both cases copy UsingData into the entity before calling CombinedkeyToText, so
				// the call changes the entity that was passed in.
				case 254:
					entity.NormalKey = (byte) entity.UsingData;
					keyText = DeviceInfo._findHidBll.CombinedkeyToText(entity, 0);
					break;
				case 253:
					entity.SpecialKey = (byte) entity.UsingData;
					keyText = DeviceInfo._findHidBll.CombinedkeyToText(entity, 0);
					break;
				default:
					// IDs 1 to 127 are also rendered as combined keys, with the data byte as the
					// special key.
					if (KeyID > 0 && KeyID < 128)
					{
						entity.SpecialKey = (byte)entity.UsingData;
						keyText = DeviceInfo._findHidBll.CombinedkeyToText(entity, 0);
					}
					break;
			}
			return keyText;
		}
		/// <summary>
		/// Runs on the UI thread through Invoke. Exceptions thrown inside the delegate come back
		/// out of Invoke and are swallowed here, including an out-of-range Index.
		/// </summary>
		public void Mode()
		{
			try
			{
				Invoke((EventHandler) delegate(object sender, EventArgs e)
				{
					// Each of the modes 1 to 5 repaints the key markers from its own list.
					switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
					{
						case 1:
						{
							foreach (CommonEntity commonEntity in this._CommEntitys1)
							{
								this.SetModeData(commonEntity);
							}
							break;
						}
						case 2:
						{
							foreach (CommonEntity commonEntity2 in this._CommEntitys2)
							{
								this.SetModeData(commonEntity2);
							}
							break;
						}
						case 3:
						{
							foreach (CommonEntity commonEntity3 in this._CommEntitys3)
							{
								this.SetModeData(commonEntity3);
							}
							break;
						}
						case 4:
						{
							foreach (CommonEntity commonEntity4 in this._CommEntitys4)
							{
								this.SetModeData(commonEntity4);
							}
							break;
						}
						case 5:
						{
							foreach (CommonEntity commonEntity5 in this._CommEntitys5)
							{
								this.SetModeData(commonEntity5);
							}
							break;
						}
					}
					if (this.lastBtn.value != 0)
					{
						// Tag holds the boxed byte that SetModeData stored, which Convert.ToInt32
						// reads as the list position.
						this.Index = Convert.ToInt32(this.lastBtn.Tag);
						CommonEntity CommEntity = new CommonEntity();
						// If the mode is outside 1 to 5, CommEntity stays a fresh entity that
						// belongs to no list, so the updates below are not stored anywhere.
						switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
						{
							case 1:
								CommEntity = this._CommEntitys1[this.Index];
								break;
							case 2:
								CommEntity = this._CommEntitys2[this.Index];
								break;
							case 3:
								CommEntity = this._CommEntitys3[this.Index];
								break;
							case 4:
								CommEntity = this._CommEntitys4[this.Index];
								break;
							case 5:
								CommEntity = this._CommEntitys5[this.Index];
								break;
						}
						// The entry is rebound to the last pressed button's key code and
						// list-local index, and its text is rebuilt from its assignment ID. The
						// button's normal image is then cleared so that Invalidate redraws it.
						CommEntity.KeyBoardCode = this.lastBtn.value;
						CommEntity.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte) this.lastBtn.value);
						CommEntity.UsingText = this.USBGetoneKeyText(CommEntity.UsingID, CommEntity);
						this.lastBtn.NormalImage = null;
					}
					Invalidate();
				});
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Packs the five mode lists, mode 1 first, into one ArrayList through PackRelatonData. The
		/// same instance is also stored in DeviceInfo.KeyboardReatonDateList. The loop with a
		/// switch amounts to five calls in a fixed order.
		/// </summary>
		public ArrayList GetKeyboardData()
		{
			ArrayList arrayList = new ArrayList();
			for (int i = 1; i <= 5; i++)
			{
				switch (i)
				{
					case 1:
						this.PackRelatonData(arrayList, this._CommEntitys1);
						break;
					case 2:
						this.PackRelatonData(arrayList, this._CommEntitys2);
						break;
					case 3:
						this.PackRelatonData(arrayList, this._CommEntitys3);
						break;
					case 4:
						this.PackRelatonData(arrayList, this._CommEntitys4);
						break;
					case 5:
						this.PackRelatonData(arrayList, this._CommEntitys5);
						break;
				}
			}
			DeviceInfo.KeyboardReatonDateList = arrayList;

			return arrayList;
		}
		/// <summary>
		/// Looks only at direct child controls. Each ImageButton whose key code maps to the entry's
		/// index gets that index as its Tag. It also gets the DrawUsing paint handler when the slot
		/// is assigned (UsingID not 0), and loses the handler otherwise.
		/// </summary>
		public void SetModeData(CommonEntity entity)
		{
			foreach (Control control in base.Controls)
			{
				if (control is ImageButton)
				{
					ImageButton Btn = control as ImageButton;
					int KeyIndex = KeyCodeIndex.CodeToIndex((byte) Btn.value);
					if (KeyIndex == entity.KeyBoradIndex)
					{
						Btn.Tag = entity.KeyBoradIndex;
						if (entity.UsingID != 0)
						{
							// Removing before adding keeps at most one DrawUsing handler, so
							// repeated mode switches do not stack paint handlers.
							Btn.Paint -= this.DrawUsing;
							Btn.Paint += this.DrawUsing;
						}
						else
						{
							Btn.Paint -= this.DrawUsing;
						}
					}
				}
			}
		}
	}
}

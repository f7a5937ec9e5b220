using System;
using System.Collections;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One key's assignment: UsingID is the function code, UsingData its data byte (as in the
    /// keyboard's key table), KeyBoradIndex the key's index on the keyboard.
    /// </summary>
    public class CommonEntity
    {
        public byte UsingID;
        public int UsingData;
        public string UsingText = string.Empty;
        public string originalText = string.Empty;
        public CommonType ComType = CommonType.None;
        public byte NormalKey;
        public byte SpecialKey;
        public byte KeyBoradIndex;
        public int KeyBoardCode;
        public KeyBoardCmd _myKeyBoardCmd = new KeyBoardCmd();
    }

    /// <summary>assignment code and macro id of a key</summary>
    public class KeyBoardCmd
    {
        public int ID;
        public int MacroID;
    }

    /// <summary>
    /// function type of a key assignment. The key pages name the types they read back from the
    /// keyboard otherwise than the function form: each such name is the same type.
    /// </summary>
    public enum CommonType
    {
        None, Mouse, HotKEY, WWW, Media, Macro, KeyboardCom = None,
        News = Mouse, MediaKey = Media, MouseKey = HotKEY, KeyLetter = WWW,
        MultiMedia = Mouse, KeyBoard = HotKEY, Windows = WWW
    }

    /// <summary>one macro step: action code and key index</summary>
    public class CommonListEntity
    {
        public int Action;
        public int KeyIndex;
    }

    /// <summary>one (id, data) pair of the key table</summary>
    public class ReadData
    {
        public byte buff1;
        public byte buff2;
    }

    /// <summary>a macro as FindHIDBLL's macro commands take it</summary>
    public class MacroList
    {
        public int KeyIndex;
        public int Mode;
        public int AccessLen;
        public ArrayList CmdList = new ArrayList();
    }

    /// <summary>name entry of a macro stored on the keyboard</summary>
    public struct MacroNameStruct
    {
        public int MacroID;
        public string Name;
        public int PowerType;
        public int Size;
        public int AddandDelete;
        /// <summary>the macro id, as the key texts look it up</summary>
        public int ID { get { return MacroID; } }
    }

    /// <summary>
    /// What was read from the keyboard: macro names, the steps of one macro, the key table
    /// (two bytes per key, 128 keys per mode, modes 1..5), and the ids behind the macro list.
    /// </summary>
    public static class MacroNameList
    {
        public static List<MacroNameStruct> myMacroName = new List<MacroNameStruct>();
        public static ArrayList myMacroData = new ArrayList();
        public static ArrayList myInfoData = new ArrayList();
        public static ArrayList IDList = new ArrayList();
    }

    /// <summary>key of a mouse (USB and wireless assignments)</summary>
    public class NewMouseEntity
    {
        public byte USBID, USBNormal_key, USBSpecial_key;
        public byte RFID, RFNormal_key, RFSpecial_key;
    }

    /// <summary>how macros are exported</summary>
    public enum OpenType
    {
        AUTO_EXPORT
    }

    /// <summary>a point: X and Y</summary>
    public class PointEntity
    {
        public int X;
        public int Y;
    }

    /// <summary>one mouse command: type and index</summary>
    public class MouseCmdType
    {
        public byte CmdType;
        public byte MouseIndex;
    }

    /// <summary>value the designers give ImageButton.action, flag and value</summary>
    public static class ButtonAction
    {
        public const int New = 0;
    }

    /// <summary>
    /// Builds the keyboard packets FindHIDBLL.SendOut sends by name (65 bytes: report id 0, 6,
    /// command, data; see keyboard.c).
    /// </summary>
    public class protocol
    {
        public int SetType = 1;     //1 set, 2 get
        public int Mode = 1;
        public byte R_UNUSED = 0x30;
        public byte R_Select = 0x30;
        public int G_Number = 0;

        public void GetProtocl(string name, byte[] data)
        {
            data[0] = 0;
            data[1] = 6;
            switch (name)
            {
                case "ClearAll":        //key assignments back to default
                    data[2] = 0x08; data[3] = 0x01;
                    break;
                case "ClearGKey":       //delete the macros
                    data[2] = 0x08; data[3] = 0x02;
                    break;
                case "SetMode":         //set the mode, or ask for it
                    data[2] = 0x06; data[3] = (byte)(SetType == 2 ? 0 : Mode);
                    break;
                case "AutoCheck":       //read the key table and macro names
                    data[2] = 0x07; data[3] = 0x02;
                    break;
                case "FLASHSelect":     //store; the keyboard sends its key table back
                    data[2] = 0x07; data[3] = 0x03; data[4] = R_Select; data[5] = (byte)G_Number;
                    break;
            }
        }
    }

    /// <summary>
    /// Builds the packets of the mouse interface (FindHIDBLL.SendOut with tag 1).
    /// </summary>
    public class mouseprotocl
    {
        public int ByteSum;
        public int Direction;
        public int Mouse_mode;

        public void MouseGetProtocl(string name, byte[] data)
        {
            data[0] = 0;
            switch (name)
            {
                case "Default":
                    data[1] = 0x01;
                    break;
                case "SentMouseCommand":
                    data[1] = 0x02;
                    break;
                case "AskSpace":
                    data[1] = 0x05;
                    break;
            }
        }
    }
}

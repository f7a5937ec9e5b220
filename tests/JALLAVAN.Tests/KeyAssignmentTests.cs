/*
 * Drives the key assignment forms against the keyboard reached through the shared HID object,
 * sending raw 64-byte reports and reading the key table back. Before every test the constructor
 * loads the language list and copies the shipped Profile0.xml to a temp P.xml as the active
 * profile, so profile writes stay out of the data folder. It then opens the test keyboard. The
 * helpers reach private fields and handlers by reflection. OnPage builds the standard or 105 key
 * page the way the main window does and restores device type and language afterwards. Mode and Key
 * write straight to the keyboard, so tests that change either of them put it back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

namespace JALLAVAN.Tests
{
    // Key assignment, disable keys and keys that start a program or a web address, through the
    // function form and the disable dialog against the emulated keyboard.
    public class KeyAssignmentTests
    {
        static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");
        static readonly HIDCommonClass Hid = DeviceInfo._findHidBll._myHid;

        public KeyAssignmentTests()
        {
            DeviceInfo.liCurrentLan = new MyXML().GetLanguageList(Path.Combine(Data, "LanguageFile"));
            DeviceInfo._fontname = "Segoe UI";
            DeviceInfo.ProfilePath = Path.Combine(Path.GetTempPath(), "keytests");
            DeviceInfo.UsingProFlie = "P.xml";
            Directory.CreateDirectory(DeviceInfo.ProfilePath);
            File.Copy(Path.Combine(Data, "ProfileFile", "Profile0.xml"), Path.Combine(DeviceInfo.ProfilePath, "P.xml"), true);
            TestKeyboard.Open();
        }

        static void Wait(Func<bool> done)
        {
            for (int t = 0; t < 4000 && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // id and data of a key in the current mode, as the keyboard reports its key table
        static int[] KeyOnKeyboard(int key)
        {
            // Every report is padded with zeros to 64 bytes. The first report is the same one Mode
            // sends, with mode byte 0. myInfoData is cleared before the read request, so a count
            // of 1280 means the whole table has come back.
            Hid.SendToDevice64(new byte[] { 6, 6, 0 }.Concat(new byte[61]).ToArray(), true, 0);
            MacroNameList.myInfoData.Clear();
            Hid.SendToDevice64(new byte[] { 6, 7, 3 }.Concat(new byte[61]).ToArray(), false, 0);
            Wait(() => MacroNameList.myInfoData.Count >= 1280);
            // The table holds 256 bytes per mode and two per key. For example, key 44 in mode 1 is
            // at 0 + 88, and in mode 2 at 256 + 88.
            int at = (Hid.KeyBoardMode - 1) * 256 + key * 2;
            return new[] { Convert.ToInt32(MacroNameList.myInfoData[at]), Convert.ToInt32(MacroNameList.myInfoData[at + 1]) };
        }

        static FunctionFrom Page(byte key)
        {
            FunctionFrom page = new FunctionFrom();
            // The page reads its key data through ReadMacro_event, here a fresh list of 1280
            // zeros.
            DeviceInfo.KeyboardReatonDateList = new ArrayList(new int[1280]);
            page.ReadMacro_event += () => DeviceInfo.KeyboardReatonDateList;
            page.Show();
            // KeyCom names the key that the panel edits. ShowCominformation fills the combo boxes
            // from it, so it must run after KeyCom is set.
            DeviceInfo.KeyCom = new CommonEntity { KeyBoradIndex = key, originalText = "K" };
            page.ShowCominformation();
            return page;
        }

        [Fact]
        public void MouseFunction_IsSentReadBackAndReset()
        {
            FunctionFrom page = Page(44);
            ComboBox type = Field<ComboBox>(page, "myComTypeBox"), function = Field<ComboBox>(page, "myFunctoinBox");
            // Type 1 with function 2 is stored by the keyboard as id 178 with data 0. Reopening
            // the panel with type 0 must then show the function by its name.
            type.SelectedIndex = 1;
            function.SelectedIndex = 2;
            Call(page, "BtnSend_Click");
            Assert.Equal(new[] { 178, 0 }, KeyOnKeyboard(44));
            type.SelectedIndex = 0;
            page.ShowCominformation();
            Assert.Equal("Middle Click", function.Text);
            // imageButton4_Click clears the key: both bytes become 0 and KeyCom's type returns to
            // None.
            Call(page, "imageButton4_Click");
            Assert.Equal(new[] { 0, 0 }, KeyOnKeyboard(44));
            Assert.Equal(CommonType.None, DeviceInfo.KeyCom.ComType);
            page.Close();
        }

        static void Key(byte key, byte id, byte data)
        {
            // Writes id and data for one key directly, bypassing the forms. The tests use it to
            // prepare keys and to undo them.
            Hid.SendToDevice64(new byte[] { 6, 4, 1, key, id, data }.Concat(new byte[58]).ToArray(), true, 0);
        }

        static void Mode(byte mode)
        {
            // Sends the mode report with the given mode byte. Tests that leave mode 1 return to it
            // in finally.
            Hid.SendToDevice64(new byte[] { 6, 6, mode }.Concat(new byte[61]).ToArray(), true, 0);
        }

        static object Invoke(object o, string name, params object[] args)
        {
            // The args count must match the method's parameters, otherwise reflection's Invoke
            // throws.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        // The standard or the 105 page in a window as Main hosts it, with the key table read from the
        // keyboard; run(page, panel of a key) clicks a key and opens its panel as a user does.
        static void OnPage(bool is105, Action<UserControl, Func<string, FunctionFrom>> run)
        {
            // the 105 page is the GK1100's in a language other than Chinese or English
            HIDCommonClass.DeviceType oldType = Hid._deviceType;
            string oldLan = MyXML.Mylanguage;
            if (is105)
            {
                Hid._deviceType = HIDCommonClass.DeviceType.GK1100;
                MyXML.Mylanguage = "German";
            }
            // the key tables of the page, as Main chooses them
            Main main = TestKeyboard.MainWithPages();
            main.GetJuZhen();
            main.SelectShowFrom();
            DeviceInfo.IsApply = true;
            using (Form host = new Form())
            {
                UserControl page = is105 ? (UserControl)new KeyBoardMain105() : new KeyBoardMain();
                host.Controls.Add(page);
                host.Show();
                // InitKeyBoard builds the key buttons before KeyBoardData asks the keyboard for
                // its table. The wait ends when _CommEntitys5 holds 128 entries.
                Invoke(page, "InitKeyBoard");
                try
                {
                    Invoke(page, "KeyBoardData");
                    Wait(() => Field<List<CommonEntity>>(page, "_CommEntitys5").Count == 128);
                    // The panel callback clicks the named key button, presses the key setting
                    // button and returns the function form that the page keeps in _KeyFunForm.
                    run(page, name =>
                    {
                        Invoke(page, "Function_MouseClick", Field<ImageButton>(page, name), null);
                        Invoke(page, "BtnKeySetting_MouseDown", null, null);
                        return Field<FunctionFrom>(page, "_KeyFunForm");
                    });
                    // Closes the last panel that run opened.
                    Field<FunctionFrom>(page, "_KeyFunForm").Close();
                }
                finally
                {
                    // The page's LoadKey and Mode handlers are removed from both shared HID
                    // events, so the page stops receiving HID events once its host is gone.
                    // Removing a delegate that was never added has no effect.
                    foreach (string handler in new[] { "LoadKey", "Mode" })
                    {
                        HIDCommonClass.MacroNameRead d = (HIDCommonClass.MacroNameRead)Delegate.CreateDelegate(typeof(HIDCommonClass.MacroNameRead), page, handler);
                        Hid.KeyRead_event -= d;
                        Hid.Mode_event -= d;
                    }
                    Hid._deviceType = oldType;
                    MyXML.Mylanguage = oldLan;
                    // Rebuilding with the old values gives later tests the default tables.
                    main.GetJuZhen();
                    main.SelectShowFrom();
                }
            }
        }

        static byte IndexOf(UserControl page, string name)
        {
            // A button's value is its key code. CodeToIndex turns that code into the key's index
            // in the current table, and the index differs between the standard and 105 tables.
            return MG400BLL.KeyCodeIndex.CodeToIndex((byte)Field<ImageButton>(page, name).value);
        }

        // mouse button, hotkey, web, media and program keys read back: type and function in the panel
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void KeysReadBackFromTheKeyboard_ShowTheirFunctionInThePanel(bool is105)
        {
            string[] keys = { "btnA", "btnB", "btnC", "btnD", "btnE" };
            // Each pair in set is the id and data written to a key. The matching pair in shown is
            // the type and function index the panel must select, for example 0xFA with data 2
            // shows type 2, function 11.
            byte[][] set = { new byte[] { 0xB1, 0 }, new byte[] { 0xFA, 2 }, new byte[] { 0xAA, 0 }, new byte[] { 0x91, 0 }, new byte[] { 0xC0, 0 } };
            int[][] shown = { new[] { 1, 1 }, new[] { 2, 11 }, new[] { 3, 1 }, new[] { 4, 1 }, new[] { 2, 17 } };
            Mode(1);
            OnPage(is105, (page, panel) =>
            {
                for (int i = 0; i < keys.Length; i++)
                    Key(IndexOf(page, keys[i]), set[i][0], set[i][1]);
                Invoke(page, "KeyBoardData");
                // The keys are written in mode 1. The wait ends once btnA's entry in _CommEntitys1
                // carries 0xB1.
                Wait(() => Field<List<CommonEntity>>(page, "_CommEntitys1")[IndexOf(page, "btnA")].UsingID == 0xB1);
                try
                {
                    for (int i = 0; i < keys.Length; i++)
                    {
                        FunctionFrom f = panel(keys[i]);
                        Assert.Equal(shown[i], new[] { Field<ComboBox>(f, "myComTypeBox").SelectedIndex, Field<ComboBox>(f, "myFunctoinBox").SelectedIndex });
                    }
                }
                finally
                {
                    // Every key is reset to 0, 0 even when an assert fails.
                    foreach (string k in keys) Key(IndexOf(page, k), 0, 0);
                }
            });
        }

        // a key set in mode 2 or 4 is kept, on the page and in the profile, in that mode only
        [Theory]
        [InlineData(false, 2)]
        [InlineData(true, 4)]
        public void KeySetInAnotherMode_IsKeptInThatModeOnly(bool is105, byte mode)
        {
            // The keyboard is switched to the mode first, so the panel's send goes to that mode.
            // Mode 1 is restored in finally.
            Mode(mode);
            try
            {
                OnPage(is105, (page, panel) =>
                {
                    int j = IndexOf(page, "btnJ");
                    // The mode-1 id is kept to show that the send left it alone.
                    byte inMode1 = Field<List<CommonEntity>>(page, "_CommEntitys1")[j].UsingID;
                    FunctionFrom f = panel("btnJ");
                    Field<ComboBox>(f, "myComTypeBox").SelectedIndex = 1;
                    Field<ComboBox>(f, "myFunctoinBox").SelectedIndex = 0;
                    Invoke(f, "BtnSend_Click", null, EventArgs.Empty);
                    // The key is cleared on the keyboard before the checks, which then read only
                    // the page's list and the profile.
                    Key((byte)j, 0, 0);
                    Assert.Equal(0xB0, Field<List<CommonEntity>>(page, "_CommEntitys" + mode)[j].UsingID);
                    Assert.Equal(inMode1, Field<List<CommonEntity>>(page, "_CommEntitys1")[j].UsingID);
                    ArrayList saved = new ArrayList();
                    List<ArrayList> macros = null;
                    string type = null;
                    int light = 0;
                    MyXML.ReadMouseConfigure(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie, ref saved, ref macros, ref type, ref light);
                    // The profile keeps the same layout of 256 per mode as strings. For mode 2,
                    // the new id 176 (0xB0) is at 256 + 2j, and mode 1's id stays at 2j.
                    Assert.Equal(new[] { "176", inMode1.ToString() }, new[] { saved[(mode - 1) * 256 + j * 2], saved[j * 2] });
                });
            }
            finally
            {
                Mode(1);
            }
        }

        // a wireless combination names the modifiers of its modifier byte, then its key
        [Fact]
        public void WirelessCombination_NamesItsModifiersAndKey()
        {
            // FindCode runs only when the key code dictionary is still empty, because an earlier
            // test may already have filled it.
            if (MG400BLL.KeyCodeIndex.myDictionary.Count == 0) MG400BLL.KeyCodeIndex.FindCode();
            // RFSpecial_key is read bit by bit: 5 sets bits 0 and 2 and names two modifiers, while
            // 2 names one. The key from RFNormal_key follows when it is set.
            Assert.Equal("左Ctrl+左Alt", DeviceInfo._findHidBll.CombinedkeyToText(new NewMouseEntity { RFID = 0xFD, RFSpecial_key = 5 }, 1));
            Assert.Equal("左Shift+A", DeviceInfo._findHidBll.CombinedkeyToText(new NewMouseEntity { RFID = 0xFD, RFSpecial_key = 2, RFNormal_key = 4 }, 1));
        }

        [Fact]
        public void DisableKeys_StateIsSentAndReadBack()
        {
            // Each state is chosen in the dialog and sent. IsFKNPable is then set to the opposite,
            // so only the read report (6, 13, 1) can bring it back to the sent state.
            foreach (bool on in new[] { true, false })
            {
                DisableFrom form = new DisableFrom();
                form.Show();
                Field<RadioButton>(form, on ? "RadioBtnON" : "RadioBtnOff").Checked = true;
                Call(form, "btnOK_Click");
                Hid.IsFKNPable = !on;
                Hid.SendToDevice64(new byte[] { 6, 13, 1 }.Concat(new byte[61]).ToArray(), true, 0);
                Assert.Equal(on, Hid.IsFKNPable);
            }
        }

        [Fact]
        public void KeyBoundToProgram_IsStoredInTheProfileAndStartsIt()
        {
            // A shell script that touches a mark file is the program being started. chmod makes it
            // executable.
            string mark = Path.Combine(DeviceInfo.ProfilePath, "ran"), script = Path.Combine(DeviceInfo.ProfilePath, "prog.sh");
            File.Delete(mark);
            File.WriteAllText(script, "#!/bin/sh\ntouch " + mark + "\n");
            System.Diagnostics.Process.Start("chmod", "755 " + script).WaitForExit();
            FunctionFrom page = Page(13);
            DeviceInfo.IsKeydownOnMain = true;
            Field<ComboBox>(page, "myComTypeBox").SelectedIndex = 2;
            // Type 2 with function 17 binds the key to the path in myprogramList at the key's
            // index. The keyboard stores this as 0xC0, with the key index 13 as data.
            Field<ComboBox>(page, "myFunctoinBox").SelectedIndex = 17;
            DeviceInfo.myprogramList[13] = script;
            Call(page, "BtnSend_Click");
            Assert.Equal(new[] { 0xC0, 13 }, KeyOnKeyboard(13));
            string path = MyXML.LoadTheProgram(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie, 13);
            Assert.Equal(script, path);
            // RunProgram runs on a Main whose constructor never ran. Finalization is suppressed
            // for that uninitialised object.
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(main);
            main.RunProgram(path);
            Wait(() => File.Exists(mark));
            Assert.True(File.Exists(mark));
            main.RunProgram("");
            page.Close();
        }

        [Fact]
        public void WebLink_WrittenByWriteAddress_IsReadByIdAndDeleted()
        {
            // The link file's location depends on the system version check. Its old content is
            // kept and restored in finally.
            string file = MyXML.StIsHighSystemVersion() ? MyXML.UserHTTPDir : MyXML.HTTPDir;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            File.Copy(Path.Combine(Data, "MyHTTP.xml"), file, true);
            try
            {
                // With the shipped MyHTTP.xml the next free id is 1, and after one address is
                // written it becomes 2. An unknown id and a deleted one both read as an empty
                // string.
                Assert.Equal(1, MyXML.LinkIDcalc());
                MyXML.WriteAddress(1, "Home", "http://example.com");
                Assert.Equal(2, MyXML.LinkIDcalc());
                Assert.Equal("http://example.com", MyXML.ReadAdress(1));
                Assert.Equal("", MyXML.ReadAdress(7));
                MyXML.DeleAddress(1);
                Assert.Equal("", MyXML.ReadAdress(1));
            }
            finally
            {
                if (kept != null) File.WriteAllText(file, kept); else File.Delete(file);
            }
        }
    }
}

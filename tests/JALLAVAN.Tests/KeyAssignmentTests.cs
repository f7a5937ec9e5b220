using System;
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
            Hid.SendToDevice64(new byte[] { 6, 6, 0 }.Concat(new byte[61]).ToArray(), true, 0);
            MacroNameList.myInfoData.Clear();
            Hid.SendToDevice64(new byte[] { 6, 7, 3 }.Concat(new byte[61]).ToArray(), false, 0);
            Wait(() => MacroNameList.myInfoData.Count >= 1280);
            int at = (Hid.KeyBoardMode - 1) * 256 + key * 2;
            return new[] { Convert.ToInt32(MacroNameList.myInfoData[at]), Convert.ToInt32(MacroNameList.myInfoData[at + 1]) };
        }

        static FunctionFrom Page(byte key)
        {
            FunctionFrom page = new FunctionFrom();
            DeviceInfo.KeyboardReatonDateList = new System.Collections.ArrayList(new int[1280]);
            page.ReadMacro_event += () => DeviceInfo.KeyboardReatonDateList;
            page.Show();
            DeviceInfo.KeyCom = new CommonEntity { KeyBoradIndex = key, originalText = "K" };
            page.ShowCominformation();
            return page;
        }

        [Fact]
        public void MouseFunction_IsSentReadBackAndReset()
        {
            FunctionFrom page = Page(44);
            ComboBox type = Field<ComboBox>(page, "myComTypeBox"), function = Field<ComboBox>(page, "myFunctoinBox");
            type.SelectedIndex = 1;
            function.SelectedIndex = 2;
            Call(page, "BtnSend_Click");
            Assert.Equal(new[] { 178, 0 }, KeyOnKeyboard(44));
            type.SelectedIndex = 0;
            page.ShowCominformation();
            Assert.Equal("Middle Click", function.Text);
            Call(page, "imageButton4_Click");
            Assert.Equal(new[] { 0, 0 }, KeyOnKeyboard(44));
            Assert.Equal(CommonType.None, DeviceInfo.KeyCom.ComType);
            page.Close();
        }

        [Fact]
        public void DisableKeys_StateIsSentAndReadBack()
        {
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
            string mark = Path.Combine(DeviceInfo.ProfilePath, "ran"), script = Path.Combine(DeviceInfo.ProfilePath, "prog.sh");
            File.Delete(mark);
            File.WriteAllText(script, "#!/bin/sh\ntouch " + mark + "\n");
            System.Diagnostics.Process.Start("chmod", "755 " + script).WaitForExit();
            FunctionFrom page = Page(13);
            DeviceInfo.IsKeydownOnMain = true;
            Field<ComboBox>(page, "myComTypeBox").SelectedIndex = 2;
            Field<ComboBox>(page, "myFunctoinBox").SelectedIndex = 17;
            DeviceInfo.myprogramList[13] = script;
            Call(page, "BtnSend_Click");
            Assert.Equal(new[] { 0xC0, 13 }, KeyOnKeyboard(13));
            string path = MyXML.LoadTheProgram(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie, 13);
            Assert.Equal(script, path);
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
            string file = MyXML.StIsHighSystemVersion() ? MyXML.UserHTTPDir : MyXML.HTTPDir;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            File.Copy(Path.Combine(Data, "MyHTTP.xml"), file, true);
            try
            {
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

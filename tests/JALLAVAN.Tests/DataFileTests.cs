/*
 * Checks the XML data layer in MyXML, both against the data files copied beside the program and
 * against scratch files in the temp directory. Temp writes each file into one shared temp folder
 * and returns its path, so two tests that use the same name overwrite each other's file. The tests
 * read the default language list, round-trip a profile through its writers and readers, and read
 * and write the keyboard index in Key.xml with the static paths swapped in and then restored. They
 * also check what broken or absent files produce.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace JALLAVAN.Tests
{
    public class DataFileTests
    {
        // DataFile\** of the program is copied beside JALLAVAN.exe in the test output
        static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");

        static string Temp(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "jallavan_data");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void DefaultLanguage_LoadsEveryIndexedString()
        {
            MyXML myxml = new MyXML();
            // With no language chosen, the list is read as English. The count of 184 and fixed
            // positions such as index 3 pin the file's layout, so adding or moving strings breaks
            // these asserts.
            List<string> lan = myxml.GetLanguageList(Path.Combine(Data, "LanguageFile"));
            Assert.Equal("English", myxml.CurrentLan);
            Assert.Equal(184, lan.Count);
            Assert.Equal("Key Settings", lan[3]);
            Assert.Contains("#", lan[178]);
        }

        [Fact]
        public void Profile_WrittenByTheProgram_ReadsBack()
        {
            // The test works on a copy of the shipped default profile, so the writers never change
            // the data folder.
            string path = Temp("Profile1.xml", File.ReadAllText(Path.Combine(Data, "defaultProfile.xml")));
            string[] programs = MyXML.LoadProgramInXMl(path);
            programs[5] = "/usr/bin/xterm";
            ArrayList relation = new ArrayList();
            // The 1280 relation entries are all 0 except entry 10, which is 254. The readers
            // return values as strings, which is why "254" is expected below.
            for (int i = 0; i < 1280; i++) relation.Add(i == 10 ? 254 : 0);
            MyXML.ResetKeyborad(path, relation, programs);
            // The single macro written here must come back as the first macro list, again as
            // strings.
            MyXML.SaveSingleMacro(path, new ArrayList { 3, 1, 2, 4, 5 });

            ArrayList rel = new ArrayList();
            List<ArrayList> macros = new List<ArrayList>();
            string device = string.Empty;
            // The light value starts at -1, so reading 0 shows that the reader set it.
            int light = -1;
            MyXML.ReadMouseConfigure(path, ref rel, ref macros, ref device, ref light);
            Assert.True(MyXML.ReadIsKeyboardProflie(path));
            Assert.Equal(1280, rel.Count);
            Assert.Equal("254", rel[10]);
            Assert.Equal(new object[] { "3", "1", "2", "4", "5" }, macros[0].ToArray());
            Assert.Equal(0, light);
            Assert.Equal("/usr/bin/xterm", MyXML.LoadTheProgram(path, 5));
        }

        // Key.xml: the empty Index that CreatHotkey adds reads as 0 until one is written
        [Fact]
        public void KeyboardIndex_ReadsZeroUntilWritten()
        {
            // Both Key.xml paths are static and shared, so they are saved here and restored in
            // finally. The file is written and then deleted, so CreatHotkey starts with no file at
            // that path.
            string kept = MyXML.LanFolderDirKey, keptUser = MyXML.UserLanFolderDirKey;
            string path = Temp("Key.xml", "");
            File.Delete(path);
            MyXML.LanFolderDirKey = MyXML.UserLanFolderDirKey = path;
            try
            {
                MyXML.CreatHotkey();
                Assert.Equal(0, MyXML.ReadKeyBoardIndex());
                MyXML.WriteHotkey(5);
                Assert.Equal(5, MyXML.ReadKeyBoardIndex());
            }
            finally
            {
                MyXML.LanFolderDirKey = kept;
                MyXML.UserLanFolderDirKey = keptUser;
            }
        }

        [Fact]
        public void MissingOrBrokenFiles_TakeTheCodesErrorPaths()
        {
            // An unclosed root element and a path that does not exist both make
            // ReadIsKeyboardProflie return false instead of throwing.
            Assert.False(MyXML.ReadIsKeyboardProflie(Temp("broken.xml", "<MouseDataFile>")));
            Assert.False(MyXML.ReadIsKeyboardProflie(Path.Combine(Path.GetTempPath(), "no_such_profile.xml")));
            // A folder whose English.xml has a different root element makes GetLanguageList throw
            // NullReferenceException. A folder that does not exist gives some IOException.
            string dir = Path.GetDirectoryName(Temp("English.xml", "<Other><s>x</s></Other>"));
            Assert.Throws<System.NullReferenceException>(() => new MyXML().GetLanguageList(dir));
            Assert.ThrowsAny<IOException>(() => new MyXML().GetLanguageList(Path.Combine(dir, "missing")));
        }
    }
}

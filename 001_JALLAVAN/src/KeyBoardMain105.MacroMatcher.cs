/*
 * Holds a CommonEntity and reports a macro as in use when its MacroID equals that entity's
 * UsingData.
 */
using System;
using System.Windows.Forms;
using Common;
using System.Drawing.Imaging;
using JALLAVAN.主界面;


namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        private sealed class MacroMatcher
        {
            public CommonEntity entity;
            public MacroMatcher()
            { }
            /// <summary>
            /// Plain equality, so every macro with the same ID matches.
            /// </summary>
            public bool IsUsingMacro(MacroNameStruct macro)
            {
                return macro.MacroID == entity.UsingData;
            }
        }
    }
}

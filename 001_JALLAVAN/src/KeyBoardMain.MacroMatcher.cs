/*
 * Checks whether a macro is the one in use by comparing its MacroID with the entity's UsingData.
 */
using Common;
using KangCtrl;
using MG400BLL;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JALLAVAN
{
    public partial class KeyBoardMain : UserControl
    {
        private sealed class MacroMatcher
        {
            /// <summary>
            /// The constructor leaves this unset, so assign it before calling IsUsingMacro.
            /// </summary>
            public CommonEntity entity;

            public MacroMatcher()
            {
            }

            public bool IsUsingMacro(MacroNameStruct macro)
            {
                return macro.MacroID == entity.UsingData;
            }
        }
    }
}

using System;
using System.Windows.Forms;
using Common;
using System.Drawing.Imaging;
using JALLAVAN.主界面;


namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        /// <summary>
        /// Holds the entity whose UsingData is compared with each stored macro's MacroID.
        /// </summary>
        private  sealed class DoComputeCompare
        {
            public CommonEntity entity;
            public DoComputeCompare()
            { }
            /// <summary>
            /// True only when the macro's id equals entity.UsingData.
            /// </summary>
            public Boolean _Equals(MacroNameStruct var1)
            {
                return var1.MacroID == entity.UsingData;
            }
        }
    }
}

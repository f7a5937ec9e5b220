/*
 * Drives the key-mapping keyboard screen. Paint handlers draw a background on keys that have a
 * function assigned, and a two-piece red frame around the selected key. Each selection handler
 * takes the key's entry from one of five per-mode lists (_CommEntitys1 to _CommEntitys5), picked
 * by the device's KeyBoardMode. It refreshes that entry from the clicked ImageButton, moves the
 * DrawRed subscription from lastBtn to the new button, and passes the entry on through
 * DeviceInfo.KeyCom. MSG writes an edited entity back, while ResDrawRed and DeleMacroInEnity clear
 * keys bound to a deleted macro and save the result. lastBtn is the selection state that the
 * handlers and MSG all read and replace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

using JALLAVAN.Mouse;

namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        /// <summary>
        /// 绘制使用后按键的背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawUsing(object sender, PaintEventArgs e)
        {
            // Paint handler for a key that has a function assigned (MSG attaches it). It picks an
            // image and a rectangle from the key code in btn.value. Each rectangle is inset from
            // the button's own size, so the cases follow button resizing, unlike DrawRed. For Tab
            // (43) on a 90 x 30 button the rectangle is at (2,1) with size 84 x 26, leaving 4 px
            // free at the right and 3 at the bottom.
            ImageButton btn = sender as ImageButton;
            Graphics g = e.Graphics;
            // Codes handled by DrawRed but not listed here, such as 42 and 182, fall to the
            // default case.
            switch (btn.value)
            {
                case 40://Enter
                    {
                        // Enter starts at x = -2, so the image is shifted two pixels left and its
                        // left edge falls outside the button.
                        Rectangle r = new Rectangle(new Point(-2, 0), new Size(btn.Size.Width, btn.Height));
                        g.DrawImage(JALLAVAN.Properties.Resources.欧文版_Enter, r);
                    }
                    break;
                case 57://Aciv1
                    {
                        Rectangle r = new Rectangle(new Point(1, 1), new Size(btn.Size.Width - 2, btn.Height - 4));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_3, r);
                        break;
                    }
                case 43://Tab
                    {
                        Rectangle r = new Rectangle(new Point(2, 1), new Size(btn.Size.Width - 6, btn.Height - 4));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_3, r);
                        break;
                    }
                case 44://CapsLock
                    {
                        // CapsLock fills the whole button with no inset.
                        Rectangle r = new Rectangle(new Point(0, 0), new Size(btn.Size.Width, btn.Height));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_6, r);
                        break;
                    }
                case 87://Right Shift
                    {
                        Rectangle r = new Rectangle(new Point(2, 2), new Size(btn.Size.Width - 2, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_9, r);
                        break;
                    }
                case 88://Left Shift
                    {
                        Rectangle r = new Rectangle(new Point(0, 2), new Size(btn.Size.Width - 1, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_9, r);
                        break;
                    }
                case 135://alt
                    {
                        Rectangle r = new Rectangle(new Point(3, 3), new Size(btn.Size.Width - 10, btn.Height - 8));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_1, r);
                        break;
                    }
                // Left Ctrl, Left Win and Left alt share one image and differ only in how much
                // width is trimmed: 3, 4 and 6 px.
                case 176://Left Ctrl
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(btn.Size.Width - 3, btn.Height - 4));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_4, r);
                        break;
                    }


                case 177://Left Win
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(btn.Size.Width - 4, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_4, r);
                        break;
                    }
                case 178://Left alt
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(btn.Size.Width -6, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_4, r);
                        break;
                    }
                // Right alt and Right Ctrl use a different image from the left-hand modifiers,
                // with Right Ctrl also shifted 2 px right.
                case 179://Right alt
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(btn.Size.Width - 6, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_2, r);
                        break;
                    }
                case 180://Right Ctrl
                    {
                        Rectangle r = new Rectangle(new Point(2, 1), new Size(btn.Size.Width - 3, btn.Height - 4));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_2, r);
                        break;
                    }
                // Fn and Home draw the same image with the same one-pixel inset.
                case 181://Fn
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(btn.Size.Width - 1, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_8, r);
                        break;
                    }
                case 98://Home
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(btn.Size.Width - 1, btn.Height - 2));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_8, r);
                        break;
                    }
                // Any code not listed, including ordinary character keys, lands here: offset (2,0)
                // with the button's size minus one in each direction.
                default:
                    {
                        Rectangle r = new Rectangle(new Point(2, 0), new Size(btn.Width-1, btn.Height-1));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_1, r);
                        break;
                    }

            }
        }

        /// <summary>
        /// 绘制红色选中框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawRed(object sender, PaintEventArgs e)
        {
            // Paint handler for the selected key; the selection handlers attach it and detach it
            // when another key is chosen. It draws a left piece and a right piece of a frame at
            // fixed pixel coordinates. Pieces are 28 x 30 for normal keys, or 27 x 67 for the tall
            // images. The right piece's x depends on the key, so resizing a button means changing
            // these constants. For code 42 the pieces cover x 2 to 30 and 40 to 68.
            ImageButton btn = sender as ImageButton;
            Graphics g = e.Graphics;
            switch (btn.value)
            {
                case 42:
                    {
                        Rectangle r = new Rectangle(new Point(2, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        Rectangle R = new Rectangle(new Point(40, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }
                case 57:
                    {
                        Rectangle r = new Rectangle(new Point(1, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        Rectangle R = new Rectangle(new Point(28, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }
                case 40:
                    {
                        Rectangle r = new Rectangle(new Point(1, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        // Enter pairs a short left piece with the tall right piece (27 x 67),
                        // which starts at x = 20.
                        Rectangle R = new Rectangle(new Point(20, 0), new Size(27, 67));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_长右, R);
                        break;
                    }
                case 43:
                    {
                        Rectangle r = new Rectangle(new Point(1, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        Rectangle R = new Rectangle(new Point(24, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }
                case 44:
                    {
                        Rectangle r = new Rectangle(new Point(0, 1), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        // CapsLock's right piece sits at x = 210, the largest offset in this
                        // switch.
                        Rectangle R = new Rectangle(new Point(210, 1), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }
                case 87:
                    {
                        // Both Shift keys use the tall pieces, and here the right piece starts at
                        // x = 5, so the two overlap from x 5 to 29.
                        Rectangle r = new Rectangle(new Point(2, 0), new Size(27, 67));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_长左, r);
                        Rectangle R = new Rectangle(new Point(5, 0), new Size(27, 67));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_长右, R);
                        break;
                    }
                case 88:
                    {
                        Rectangle r = new Rectangle(new Point(2, 0), new Size(27, 67));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_长左, r);
                        Rectangle R = new Rectangle(new Point(5, 0), new Size(27, 67));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_长右, R);
                        break;
                    }
                // Left Ctrl, Left Win, Left alt, Right alt, Right Ctrl, Right Win (182) and Menu
                // (101) all go through DrawSpicleKey, so their frame positions are set in one
                // place.
                case 176://左Ctrl
                    {
                        DrawSpicleKey(e);
                        break;
                    }
                case 177:
                    {
                        DrawSpicleKey(e);
                        break;
                    }
                case 178:
                    {
                        DrawSpicleKey(e);
                        break;
                    }
                case 179://右 alt
                    {
                        DrawSpicleKey(e);
                        break;
                    }
                case 180://右Ctrl
                    {
                        DrawSpicleKey(e);
                        break;
                    }
                case 181://Fn
                    {
                        // Fn's right piece starts at x = 67, giving a frame from x 0 to 95.
                        Rectangle r = new Rectangle(new Point(0, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        Rectangle R = new Rectangle(new Point(67, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }
                case 182://右Win
                    {
                        DrawSpicleKey(e);
                        break;
                    }
                case 98://Home
                    {
                        // Home's pieces are at x 2 and 39, one pixel short of code 42's layout.
                        Rectangle r = new Rectangle(new Point(2, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        Rectangle R = new Rectangle(new Point(39, 0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }
                case 101://Menu
                    {
                        DrawSpicleKey(e);
                        break;
                    }

                default:
                    {
                        // Default for all other codes: left piece at x = 1 and right piece at x =
                        // 5, both 28 x 30, so they overlap from x 5 to 29.
                        Rectangle r = new Rectangle(new Point(1,0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
                        Rectangle R = new Rectangle(new Point(5,0), new Size(28, 30));
                        g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
                        break;
                    }



            }
        }

        public void DrawSpicleKey(PaintEventArgs e)
        {
            // Draws the shared modifier-key frame: left piece at x = 0 and right piece at x = 11,
            // each 28 x 30. It receives only the PaintEventArgs, so it draws the same way
            // whichever button is being painted.
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(new Point(0, 0), new Size(28, 30));
            g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小左, r);
            Rectangle R = new Rectangle(new Point(11, 0), new Size(28, 30));
            g.DrawImage(JALLAVAN.Properties.Resources.TK500_选择框_小右, R);
        }

        /// <summary>
        /// 最小化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMin_Click(object sender, EventArgs e)
        {
            // The form is found from _handle through Control.FromHandle; _handle must belong to a
            // Form for the cast to yield a non-null value.
            Form myForm = Control.FromHandle(this._handle) as Form;
            myForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 加载键盘上的按键的事件
        /// </summary>
        public void LoadKey()
        {
            // Loading happens only for the 87-key USB type; the 105-key branch and any other type
            // do nothing.
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.Type_105USB)
            {
            }
            else
                if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.Type_87USB)
                {
                    // For the 87-key type, GetInfoLoadKey and then GetMode run only when the
                    // language setting is none of Chinese, ChineseTrad or English.
                    if (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "ChineseTrad" || MyXML.Mylanguage == "English")
                    {
                    }
                    else
                    {
                        GetInfoLoadKey();
                        GetMode();
                    }
                }
        }

        /// <summary>
        /// 响应鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press on the background first releases mouse capture, then sends message 274
            // with parameter 61457 to the window at _handle.
            if (e.Button == MouseButtons.Left)
            {

                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(_handle, 274, 61457, 0);
            }
            // Any press, left or not, then raises each helper form that is not null, in this
            // order: _KeyFunForm (which also gets SetbtnFocus), _LightForm, _ProFileFrom.
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.BringToFront();
                _KeyFunForm.SetbtnFocus();
            }
            if (this._LightForm != null)
            {
                this._LightForm.BringToFront();
            }
            if (this._ProFileFrom != null)
            {
                this._ProFileFrom.BringToFront();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The host form and the three helper forms are only hidden, not closed or disposed, so
            // the same instances can be shown again.
            Form myForm = Control.FromHandle(this._handle) as Form;
            myForm.Hide();
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.Hide();
            }
            if (this._LightForm != null)
            {
                this._LightForm.Hide();
            }
            if (this._ProFileFrom != null)
            {
                _ProFileFrom.Hide();
            }
        }

        /// <summary>
        /// 处理点击恢复出场设置事件
        /// </summary>
        /// <param name="Com"></param>
        public void MSG(CommonEntity Com)
        {
            // Applies an edited entity for the selected key; lastBtn must be set before MSG is
            // called. UsingID 0 means no function: only the DrawUsing background is removed, and
            // nothing is written to the mode lists.
            if (Com.UsingID == 0)//设置为无效功能的时候
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawUsing);
            }
            else
            {
                // DrawUsing is removed before it is added again, so repeated MSG calls on the same
                // key do not stack extra copies. Removing a handler that is not attached has no
                // effect.
                this.lastBtn.id = 0;
                this.lastBtn.Paint -= new PaintEventHandler(DrawUsing);
                this.lastBtn.Paint += new PaintEventHandler(DrawUsing);
                // The entity is stored in the current mode's list, at the slot given by
                // KeyBoradIndex.
                switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
                {
                    // When KeyBoardMode is outside 1 to 5, nothing is stored. KeyBoradIndex must
                    // convert to an index inside the chosen list.
                    case 1:
                        this._CommEntitys1[Convert.ToInt32(Com.KeyBoradIndex)] = Com;
                        break;
                    case 2:
                        this._CommEntitys2[Convert.ToInt32(Com.KeyBoradIndex)] = Com;
                        break;
                    case 3:
                        this._CommEntitys3[Convert.ToInt32(Com.KeyBoradIndex)] = Com;
                        break;
                    case 4:
                        this._CommEntitys4[Convert.ToInt32(Com.KeyBoradIndex)] = Com;
                        break;
                    case 5:
                        this._CommEntitys5[Convert.ToInt32(Com.KeyBoradIndex)] = Com;
                        break;
                }
            }
            // Requests a repaint of the control so the changed background shows.
            this.Invalidate();
        }
        private void Function_MouseClick(object sender, MouseEventArgs e)
        {
            // Selection handler for ordinary keys. When ShowTip returns false, the handler exits
            // at once and the current selection stays as it was. Otherwise DrawRed is detached
            // from the previous key, and that key is invalidated so its frame is erased on the
            // next paint.
            if (this.ShowTip() == false)
                return;
            if ((this.lastBtn != null))
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
                this.lastBtn.Invalidate();

            }
            ImageButton btn = sender as ImageButton;
            // The button's Tag holds its entity's position in the per-mode lists, kept in the
            // Index field. The new CommonEntity is a placeholder that the switch replaces when
            // KeyBoardMode is 1 to 5.
            Index = Convert.ToInt32(btn.Tag);
            CommonEntity Com = new CommonEntity();
            switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
            {
                case 1:
                    {
                        Com = this._CommEntitys1[Index];
                        break;
                    }
                case 2:
                    {
                        Com = this._CommEntitys2[Index];
                        break;
                    }
                case 3:
                    {
                        Com = this._CommEntitys3[Index];
                        break;
                    }
                case 4:
                    {
                        Com = this._CommEntitys4[Index];
                        break;
                    }
                case 5:
                    {
                        Com = this._CommEntitys5[Index];
                        break;
                    }
            }
            isKeyDown = true;
            DeviceInfo.IsKeydownOnMain = true;
            // The entity is refreshed from the button in three steps: its key code, then the list
            // index that CodeToIndex derives from that code, then display text from
            // USBGetoneKeyText for its current UsingID. The cast to byte keeps only the low 8 bits
            // of btn.value; the codes used in the paint handlers go up to 182 and fit.
            Com.KeyBoardCode = btn.value;
            Com.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
            Com.UsingText = USBGetoneKeyText(Com.UsingID, Com);
            // NormalImage is cleared on the previously selected button before lastBtn is replaced.
            // Of the handlers in this file, only this one also sets StretchImage on the newly
            // selected button.
            this.lastBtn.NormalImage = null;
            btn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.lastBtn = btn;
            // DrawRed is attached after lastBtn is reassigned, so the next selection detaches it
            // from this button.
            this.lastBtn.Paint += new PaintEventHandler(DrawRed);

            // DeviceInfo.KeyCom, its originalText and IsSelectFromMain are all set before
            // ShowCominformation is called. ShowCominformation is called only when _KeyFunForm is
            // not null.
            DeviceInfo.KeyCom = Com;
            DeviceInfo.KeyCom.originalText=btn.Text;
            DeviceInfo.IsSelectFromMain = true;

            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.ShowCominformation();
            }
        }

        private void btnPadAdd_MouseDown(object sender, MouseEventArgs e)
        {
            // Same selection sequence as Function_MouseClick, but the entity goes into the com
            // field instead of a local. When KeyBoardMode is outside 1 to 5, com keeps whatever
            // entity it held from an earlier selection.
            if (this.ShowTip() == false)
                return;
            if ((this.lastBtn != null))
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
                this.lastBtn.Invalidate();
            }
            isKeyDown = true;
            DeviceInfo.IsKeydownOnMain = true;
            ImageButton btn = sender as ImageButton;
            Index = Convert.ToInt32(btn.Tag);
            switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
            {
                case 1:
                    {
                        com = this._CommEntitys1[Index];
                        break;
                    }
                case 2:
                    {
                        com = this._CommEntitys2[Index];
                        break;
                    }
                case 3:
                    {
                        com = this._CommEntitys3[Index];
                        break;
                    }
                case 4:
                    {
                        com = this._CommEntitys4[Index];
                        break;
                    }
                case 5:
                    {
                        com = this._CommEntitys5[Index];
                        break;
                    }
            }

            com.KeyBoardCode = btn.value;
            com.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
            com.UsingText = USBGetoneKeyText(com.UsingID, com);
            // The old button's NormalImage is cleared and originalText set; only then is lastBtn
            // replaced and given DrawRed.
            this.lastBtn.NormalImage = null;
            com.originalText=btn.Text;
            this.lastBtn = btn;
            this.lastBtn.Paint += new PaintEventHandler(DrawRed);

            DeviceInfo.KeyCom = com;
            DeviceInfo.IsSelectFromMain = true;
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.ShowCominformation();
            }
        }

        private void btnSpace_MouseDown(object sender, MouseEventArgs e)
        {
            // Same steps as btnPadAdd_MouseDown, also storing the entity in the com field.
            if (this.ShowTip() == false)
                return;
            if ((this.lastBtn != null))
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
                this.lastBtn.Invalidate();
            }
            isKeyDown = true;
            DeviceInfo.IsKeydownOnMain = true;
            ImageButton btn = sender as ImageButton;
            Index = Convert.ToInt32(btn.Tag);
            switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
            {
                case 1:
                    {
                        com = this._CommEntitys1[Index];
                        break;
                    }
                case 2:
                    {
                        com = this._CommEntitys2[Index];
                        break;
                    }
                case 3:
                    {
                        com = this._CommEntitys3[Index];
                        break;
                    }
                case 4:
                    {
                        com = this._CommEntitys4[Index];
                        break;
                    }
                case 5:
                    {
                        com = this._CommEntitys5[Index];
                        break;
                    }
            }

            com.KeyBoardCode = btn.value;
            com.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
            com.UsingText = USBGetoneKeyText(com.UsingID, com);
            this.lastBtn.NormalImage = null;
            com.originalText = btn.Text;
            this.lastBtn = btn;
            this.lastBtn.Paint += new PaintEventHandler(DrawRed);

            DeviceInfo.KeyCom = com;
            DeviceInfo.IsSelectFromMain = true;
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.ShowCominformation();
            }
        }

        private void btnReturn_MouseDown(object sender, MouseEventArgs e)
        {
            // Selection for the Return key. Unlike the other selection handlers here, it leaves
            // isKeyDown and DeviceInfo.IsKeydownOnMain unchanged.
            if (this.ShowTip() == false)
                return;
            if ((this.lastBtn != null))
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
                this.lastBtn.Invalidate();
            }
            ImageButton btn = sender as ImageButton;
            Index = Convert.ToInt32(btn.Tag);
            switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
            {
                case 1:
                    {
                        com = this._CommEntitys1[Index];
                        break;
                    }
                case 2:
                    {
                        com = this._CommEntitys2[Index];
                        break;
                    }
                case 3:
                    {
                        com = this._CommEntitys3[Index];
                        break;
                    }
                case 4:
                    {
                        com = this._CommEntitys4[Index];
                        break;
                    }
                case 5:
                    {
                        com = this._CommEntitys5[Index];
                        break;
                    }
            }

            com.KeyBoardCode = btn.value;
            com.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
            com.UsingText = USBGetoneKeyText(com.UsingID, com);
            this.lastBtn.NormalImage = null;
            // Here DrawRed is attached to btn before lastBtn is reassigned. The end state matches
            // the other handlers: the frame is on btn, and lastBtn points to it.
            this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
            btn.Paint += new PaintEventHandler(DrawRed);
            com.originalText = btn.Text;
            this.lastBtn = btn;

            DeviceInfo.KeyCom = com;
            DeviceInfo.IsSelectFromMain = true;
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.ShowCominformation();
            }
        }

        private void btnTab_MouseDown(object sender, MouseEventArgs e)
        {
            // Tab selection uses the same steps as Function_MouseClick, without the StretchImage
            // change. It also sets originalText on the local entity before publishing it.
            if (this.ShowTip() == false)
                return;
            if ((this.lastBtn != null))
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
                this.lastBtn.Invalidate();

            }
            ImageButton btn = sender as ImageButton;
            Index = Convert.ToInt32(btn.Tag);
            CommonEntity Com = new CommonEntity();
            switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
            {
                case 1:
                    {
                        Com = this._CommEntitys1[Index];
                        break;
                    }
                case 2:
                    {
                        Com = this._CommEntitys2[Index];
                        break;
                    }
                case 3:
                    {
                        Com = this._CommEntitys3[Index];
                        break;
                    }
                case 4:
                    {
                        Com = this._CommEntitys4[Index];
                        break;
                    }
                case 5:
                    {
                        Com = this._CommEntitys5[Index];
                        break;
                    }
            }
            isKeyDown = true;
            DeviceInfo.IsKeydownOnMain = true;
            Com.KeyBoardCode = btn.value;
            Com.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
            Com.UsingText = USBGetoneKeyText(Com.UsingID, Com);
            Com.originalText = btn.Text;
            this.lastBtn.NormalImage = null;
            this.lastBtn = btn;
            this.lastBtn.Paint += new PaintEventHandler(DrawRed);

            DeviceInfo.KeyCom = Com;
            DeviceInfo.IsSelectFromMain = true;
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.ShowCominformation();
            }
        }

        private void btnShiftL_MouseDown(object sender, MouseEventArgs e)
        {
            // Shift selection matches btnPadAdd_MouseDown except that it also sets
            // DeviceInfo.IsApply to true, which no other handler in this file does.
            if (this.ShowTip() == false)
                return;
            if ((this.lastBtn != null))
            {
                this.lastBtn.Paint -= new PaintEventHandler(DrawRed);
                this.lastBtn.Invalidate();

            }
            ImageButton btn = sender as ImageButton;
            Index = Convert.ToInt32(btn.Tag);
            switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
            {
                case 1:
                    {
                        com = this._CommEntitys1[Index];
                        break;
                    }
                case 2:
                    {
                        com = this._CommEntitys2[Index];
                        break;
                    }
                case 3:
                    {
                        com = this._CommEntitys3[Index];
                        break;
                    }
                case 4:
                    {
                        com = this._CommEntitys4[Index];
                        break;
                    }
                case 5:
                    {
                        com = this._CommEntitys5[Index];
                        break;
                    }
            }
            isKeyDown = true;
            DeviceInfo.IsKeydownOnMain = true;
            com.KeyBoardCode = btn.value;
            com.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
            com.UsingText = USBGetoneKeyText(com.UsingID, com);
            this.lastBtn.NormalImage = null;
            this.lastBtn = btn;
            com.originalText = btn.Text;
            this.lastBtn.Paint += new PaintEventHandler(DrawRed);

            DeviceInfo.KeyCom = com;
            DeviceInfo.IsSelectFromMain = true;
            DeviceInfo.IsApply = true;
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.ShowCominformation();
            }
        }

        private void btnKeyboardHook_MouseClick(object sender, MouseEventArgs e)
        {
            // A new macro form is created for each click and shown modally, with ResDrawRed
            // subscribed to its DrawRed_Event. Because each instance is fresh and disposed after
            // it closes, subscriptions never pile up on one form.
            MacroFrom Mac = new MacroFrom();
            Mac.DrawRed_Event += new MacroFrom.DrawRed(ResDrawRed);
            Mac.ShowDialog();
            Mac.Dispose();
        }

        /// <summary>
        /// 点击宏的对话框的确定按钮执行的操作
        /// 1.将删除掉的宏的按键的数据赋为0（无功能按键）
        /// 2.调用deletamacroid函数、对设备上的每个按钮进行检测、如果是宏，且宏编号为被删除的编号，则设置该按键为无功能
        /// </summary>
        /// <param name="MacroID"></param>
        public void ResDrawRed(int MacroID)
        {
            // Checks only direct child controls that are ImageButtons, each looked up by its Tag
            // in the current mode's list.
            foreach (Control control in this.Controls)
            {
                if (control is ImageButton)
                {
                    ImageButton btn = control as ImageButton;
                    // A button whose Tag is null maps to index 0, since Convert.ToInt32 returns 0
                    // for null.
                    int keyIndex = Convert.ToInt32(btn.Tag);
                    CommonEntity Com = new CommonEntity();
                    switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
                    {
                        case 1:
                            {
                                Com = this._CommEntitys1[keyIndex];
                                break;
                            }
                        case 2:
                            {
                                Com = this._CommEntitys2[keyIndex];
                                break;
                            }
                        case 3:
                            {
                                Com = this._CommEntitys3[keyIndex];
                                break;
                            }
                        case 4:
                            {
                                Com = this._CommEntitys4[keyIndex];
                                break;
                            }
                        case 5:
                            {
                                Com = this._CommEntitys5[keyIndex];
                                break;
                            }
                    }

                    // A key is cleared when its UsingData equals MacroID and its UsingID is 255,
                    // 251 or 252. Clearing detaches DrawUsing, sets function and data to 0 and
                    // ComType to None, and recomputes the text. For MacroID 3, a key with UsingID
                    // 251 and UsingData 3 is cleared; one with UsingID 1 and UsingData 3 is not.
                    if (Com.UsingData == MacroID && (Com.UsingID == 255 || Com.UsingID == 251 || Com.UsingID == 252))
                    {
                        btn.Paint -= new PaintEventHandler(DrawUsing);
                        Com.UsingID = 0;
                        Com.UsingData = 0;
                        Com.ComType = CommonType.None;
                        Com.UsingText = USBGetoneKeyText(Com.UsingID, Com);
                    }
                }
                else
                {
                }
            }
            //删除对应宏的功能
            GetKeyboardData();
            // DeleMacroInEnity walks all five mode lists, not only the current one, but matches
            // UsingID 255 only. Entries there with 251 or 252 keep their data.
            DeleMacroInEnity(MacroID);

            //批量保存修改后的键值配置
            MyXML.ResetKeyborad(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, DeviceInfo.KeyboardReatonDateList);

            // Repaints so that cleared keys are drawn without their background.
            this.Invalidate();
        }

        /// <summary>
        /// 批量删除实体类中对应编号的宏
        /// </summary>
        /// <param name="MacroID"></param>
        public void DeleMacroInEnity(int MacroID)
        {
            // The outer loop runs i from 1 to 5, and each if picks the list for that i, so every
            // list is scanned once, in order. A match needs UsingID 255 and UsingData equal to
            // MacroID; both are reset to 0. ComType and UsingText are left as they were, unlike in
            // ResDrawRed. An empty list is simply passed over.
            for (int i = 1; i < 6; i++)
            {
                if (i == 1)
                {
                    for (int j = 0; j < _CommEntitys1.Count; j++)
                    {
                        if (_CommEntitys1[j].UsingID == 255 && _CommEntitys1[j].UsingData == MacroID)
                        {
                            _CommEntitys1[j].UsingID = 0;
                            _CommEntitys1[j].UsingData = 0;
                        }
                    }
                }
                if (i == 2)
                {
                    for (int j = 0; j < _CommEntitys2.Count; j++)
                    {
                        if (_CommEntitys2[j].UsingID == 255 && _CommEntitys2[j].UsingData == MacroID)
                        {
                            _CommEntitys2[j].UsingID = 0;
                            _CommEntitys2[j].UsingData = 0;
                        }
                    }
                }
                if (i == 3)
                {
                    for (int j = 0; j < _CommEntitys3.Count; j++)
                    {
                        if (_CommEntitys3[j].UsingID == 255 && _CommEntitys3[j].UsingData == MacroID)
                        {
                            _CommEntitys3[j].UsingID = 0;
                            _CommEntitys3[j].UsingData = 0;
                        }
                    }
                }
                if (i == 4)
                {
                    for (int j = 0; j < _CommEntitys4.Count; j++)
                    {
                        if (_CommEntitys4[j].UsingID == 255 && _CommEntitys4[j].UsingData == MacroID)
                        {
                            _CommEntitys4[j].UsingID = 0;
                            _CommEntitys4[j].UsingData = 0;
                        }
                    }
                }
                if (i == 5)
                {
                    for (int j = 0; j < _CommEntitys5.Count; j++)
                    {
                        if (_CommEntitys5[j].UsingID == 255 && _CommEntitys5[j].UsingData == MacroID)
                        {
                            _CommEntitys5[j].UsingID = 0;
                            _CommEntitys5[j].UsingData = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除键位设置入口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyBoardSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 将传递过来的数据放到总的列表中
        /// </summary>
        /// <param name="alldatalist"></param>
        /// <param name="_keyboadentity"></param>
        /// <returns></returns>
        public ArrayList PackRelatonData(ArrayList alldatalist, List<CommonEntity> _keyboadentity)
        {
            // Appends two values per entity, UsingID then UsingData, in list order, to the given
            // ArrayList, then returns that same list. For three entities, six items are added
            // after whatever it already holds. An empty entity list leaves alldatalist unchanged.
            for (int i = 0; i < _keyboadentity.Count; i++)
            {
                alldatalist.Add(_keyboadentity[i].UsingID);
                alldatalist.Add(_keyboadentity[i].UsingData);
            }

            return alldatalist;
        }

        /// <summary>
        /// 执行恢复按键映射
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton2_MouseDown(object sender, MouseEventArgs e)
        {
            // Switches to the second tab (index 1) only when the tab control has more than one
            // page; a single-page control is left as it is.
            if (_myKeyPage.TabPages.Count > 1)
            {
                    _myKeyPage.SelectedTab = _myKeyPage.TabPages[1];
            }
        }

        private void BtnVison_Click(object sender, EventArgs e)
        {//新版本更新提示界面
            // The update dialog is modal and is disposed once ShowDialog returns.
            UpDateFrom UpdateFROM = new UpDateFrom();
            UpdateFROM.ShowDialog();
            UpdateFROM.Dispose();
        }

        private void BtnLight_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}

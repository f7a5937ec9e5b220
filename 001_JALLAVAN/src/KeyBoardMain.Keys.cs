/*
 * Drives the key-assignment page of this control: it paints the selection and assignment frames on
 * key buttons, tracks which key is selected, and keeps the per-mode key entity lists in step with
 * edits and macro deletions. Each key's MouseDown or MouseClick handler looks up the entity for
 * that key in the list for the current KeyBoardMode (1 to 5), stamps it with the button's code and
 * text, and publishes it through DeviceInfo.KeyCom and _KeyFunForm.ShowCominformation. MSG takes
 * the edited entity back, stores it in the active mode's list and hooks DrawUsing so the key shows
 * its new assignment. lastBtn is shared state: it must already refer to a button before any key
 * handler runs, because each handler clears its NormalImage and moves the DrawRed hook from it to
 * the new button. When a macro is deleted, ResDrawRed unbinds the keys that used it, clears
 * matching entries in all five lists and rewrites the profile file.
 */
using Common;
using CyUSB;
using KangCtrl;
using JALLAVAN.Mouse;
using JALLAVAN.Properties;
using MG400BLL;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace JALLAVAN
{
	public partial class KeyBoardMain : UserControl
	{
		/// <summary>
		/// Paint handler for keys that carry an assignment; MSG attaches it when the entity's
		/// UsingID is non-zero. It picks a frame image and an inset rectangle by the button's value
		/// and scales the image to fit. For example, a 60x30 button with value 135 draws at (3,3)
		/// with size 50x22. Keys whose value has no case of their own fall through to the inner
		/// switch, whose default draws frame 1 one pixel smaller than the button at (2,0).
		/// </summary>
		private void DrawUsing(object sender, PaintEventArgs e)
		{
			ImageButton imageButton = sender as ImageButton;
			Graphics graphics = e.Graphics;
			int value = imageButton.value;
			switch (value)
			{
			case 135:
			{
				Rectangle dstRect9 = new Rectangle(new Point(3, 3), new System.Drawing.Size(imageButton.Size.Width - 10, imageButton.Height - 8));
				graphics.DrawImage(Resources.TK500_选择框_1, dstRect9);
				break;
			}
			case 176:
			{
				Rectangle dstRect8 = new Rectangle(new Point(0, 1), new System.Drawing.Size(imageButton.Size.Width - 3, imageButton.Height - 4));
				graphics.DrawImage(Resources.TK500_选择框_4, dstRect8);
				break;
			}
			case 177:
			{
				Rectangle dstRect7 = new Rectangle(new Point(0, 1), new System.Drawing.Size(imageButton.Size.Width - 4, imageButton.Height - 2));
				graphics.DrawImage(Resources.TK500_选择框_4, dstRect7);
				break;
			}
			case 178:
			{
				Rectangle dstRect6 = new Rectangle(new Point(0, 1), new System.Drawing.Size(imageButton.Size.Width - 6, imageButton.Height - 2));
				graphics.DrawImage(Resources.TK500_选择框_4, dstRect6);
				break;
			}
			case 179:
			{
				Rectangle dstRect5 = new Rectangle(new Point(0, 1), new System.Drawing.Size(imageButton.Size.Width - 6, imageButton.Height - 2));
				graphics.DrawImage(Resources.TK500_选择框_2, dstRect5);
				break;
			}
			case 98:
			{
				Rectangle dstRect = new Rectangle(new Point(0, 1), new System.Drawing.Size(imageButton.Size.Width - 1, imageButton.Height - 2));
				graphics.DrawImage(Resources.TK500_选择框_8, dstRect);
				break;
			}
			case 180:
			{
				Rectangle dstRect4 = new Rectangle(new Point(2, 1), new System.Drawing.Size(imageButton.Size.Width - 3, imageButton.Height - 4));
				graphics.DrawImage(Resources.TK500_选择框_2, dstRect4);
				break;
			}
			case 181:
			{
				Rectangle dstRect3 = new Rectangle(new Point(0, 1), new System.Drawing.Size(imageButton.Size.Width - 1, imageButton.Height - 2));
				graphics.DrawImage(Resources.TK500_选择框_8, dstRect3);
				break;
			}
			// The nested switch handles a second group of key values; any value not listed in
			// either switch reaches its default.
			default:
				switch (value)
				{
				case 40:
				{
					Rectangle dstRect12 = new Rectangle(new Point(2, 1), new System.Drawing.Size(imageButton.Size.Width - 3, imageButton.Height));
					graphics.DrawImage(Resources.TK500_选择框_1, dstRect12);
					break;
				}
				case 57:
				{
					Rectangle dstRect11 = new Rectangle(new Point(1, 1), new System.Drawing.Size(imageButton.Size.Width - 2, imageButton.Height - 4));
					graphics.DrawImage(Resources.TK500_选择框_3, dstRect11);
					break;
				}
				case 43:
				{
					Rectangle dstRect10 = new Rectangle(new Point(2, 1), new System.Drawing.Size(imageButton.Size.Width - 6, imageButton.Height - 4));
					graphics.DrawImage(Resources.TK500_选择框_3, dstRect10);
					break;
				}
				case 44:
				{
					Rectangle dstRect13 = new Rectangle(new Point(0, 0), new System.Drawing.Size(imageButton.Size.Width, imageButton.Height));
					graphics.DrawImage(Resources.TK500_选择框_6, dstRect13);
					break;
				}
				case 87:
				{
					Rectangle dstRect14 = new Rectangle(new Point(2, 2), new System.Drawing.Size(imageButton.Size.Width - 2, imageButton.Height - 2));
					graphics.DrawImage(Resources.TK500_选择框_9, dstRect14);
					break;
				}
				case 88:
				{
					Rectangle dstRect15 = new Rectangle(new Point(0, 2), new System.Drawing.Size(imageButton.Size.Width - 1, imageButton.Height - 2));
					graphics.DrawImage(Resources.TK500_选择框_9, dstRect15);
					break;
				}
				default:
				{
					Rectangle dstRect16 = new Rectangle(new Point(2, 0), new System.Drawing.Size(imageButton.Width - 1, imageButton.Height - 1));
					graphics.DrawImage(Resources.TK500_选择框_1, dstRect16);
					break;
				}
				}
				break;
			}
		}

		/// <summary>
		/// Paint handler for the selected key (lastBtn). Instead of stretching one frame, it draws
		/// a fixed 28x30 left piece and a 28x30 right piece. The right piece's x offset is set per
		/// key value to fit that key's width, for example 50 for value 40 and 210 for value 44.
		/// Values 87 and 88 use the long left and right pieces at 27x67.
		/// </summary>
		private void DrawRed(object sender, PaintEventArgs e)
		{
			ImageButton imageButton = sender as ImageButton;
			Graphics graphics = e.Graphics;
			int value = imageButton.value;
			switch (value)
			{
			case 40:
			{
				Rectangle dstRect3 = new Rectangle(new Point(1, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect3);
				Rectangle dstRect4 = new Rectangle(new Point(50, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect4);
				break;
			}
			case 49:
			{
				Rectangle dstRect5 = new Rectangle(new Point(1, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect5);
				Rectangle dstRect6 = new Rectangle(new Point(19, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect6);
				break;
			}
			case 57:
			{
				Rectangle dstRect7 = new Rectangle(new Point(1, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect7);
				Rectangle dstRect8 = new Rectangle(new Point(28, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect8);
				break;
			}
			case 42:
			{
				Rectangle dstRect9 = new Rectangle(new Point(2, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect9);
				Rectangle dstRect10 = new Rectangle(new Point(40, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect10);
				break;
			}
			case 43:
			{
				Rectangle dstRect15 = new Rectangle(new Point(1, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect15);
				Rectangle dstRect16 = new Rectangle(new Point(24, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect16);
				break;
			}
			case 44:
			{
				Rectangle dstRect19 = new Rectangle(new Point(0, 1), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect19);
				Rectangle dstRect20 = new Rectangle(new Point(210, 1), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect20);
				break;
			}
			case 87:
			{
				Rectangle dstRect21 = new Rectangle(new Point(2, 0), new System.Drawing.Size(27, 67));
				graphics.DrawImage(Resources.TK500_选择框_长左, dstRect21);
				Rectangle dstRect22 = new Rectangle(new Point(5, 0), new System.Drawing.Size(27, 67));
				graphics.DrawImage(Resources.TK500_选择框_长右, dstRect22);
				break;
			}
			case 88:
			{
				Rectangle dstRect23 = new Rectangle(new Point(2, 0), new System.Drawing.Size(27, 67));
				graphics.DrawImage(Resources.TK500_选择框_长左, dstRect23);
				Rectangle dstRect24 = new Rectangle(new Point(5, 0), new System.Drawing.Size(27, 67));
				graphics.DrawImage(Resources.TK500_选择框_长右, dstRect24);
				break;
			}
			case 98:
			{
				Rectangle dstRect25 = new Rectangle(new Point(2, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect25);
				Rectangle dstRect26 = new Rectangle(new Point(39, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect26);
				break;
			}
			// These values share one layout, drawn by DrawSpicleKey with the right piece at x=11.
			case 176:
				DrawSpicleKey(e);
				break;
			case 101:
				DrawSpicleKey(e);
				break;
			case 177:
			{
				Rectangle dstRect11 = new Rectangle(new Point(1, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect11);
				Rectangle dstRect12 = new Rectangle(new Point(45, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect12);
				break;
			}
			case 178:
				DrawSpicleKey(e);
				break;
			case 179:
				DrawSpicleKey(e);
				break;
			case 180:
				DrawSpicleKey(e);
				break;
			case 181:
			{
				Rectangle dstRect17 = new Rectangle(new Point(0, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect17);
				Rectangle dstRect18 = new Rectangle(new Point(67, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect18);
				break;
			}
			case 182:
				DrawSpicleKey(e);
				break;
			// Keys with no case of their own get the right piece at x=5, so it overlaps most of
			// the left piece.
			default:
			{
				Rectangle dstRect27 = new Rectangle(new Point(1, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小左, dstRect27);
				Rectangle dstRect28 = new Rectangle(new Point(5, 0), new System.Drawing.Size(28, 30));
				graphics.DrawImage(Resources.TK500_选择框_小右, dstRect28);
				break;
			}
			}
		}

		/// <summary>
		/// Draws the pair of small corner images used by several values in DrawRed: left piece at
		/// (0,0), right piece at (11,0), both 28x30. It does not read the sender, so the layout is
		/// the same on every button it is called for.
		/// </summary>
		public void DrawSpicleKey(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle dstRect = new Rectangle(new Point(0, 0), new System.Drawing.Size(28, 30));
			graphics.DrawImage(Resources.TK500_选择框_小左, dstRect);
			Rectangle dstRect2 = new Rectangle(new Point(11, 0), new System.Drawing.Size(28, 30));
			graphics.DrawImage(Resources.TK500_选择框_小右, dstRect2);
		}

		/// <summary>
		/// Minimizes the host form found from _handle rather than this UserControl's parent chain.
		/// </summary>
		private void btnMin_Click(object sender, EventArgs e)
		{
			(Control.FromHandle(_handle) as Form).WindowState = FormWindowState.Minimized;
		}

		public void LoadKey()
		{
			// Keys load only for an JALLAVAN, or for an MG401 when the language is Chinese,
			// ChineseTrad or English. In every other case nothing is loaded.
			if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.JALLAVAN)
			{
				// Both supported branches run the same pair of calls in the same order:
				// GetInfoLoadKey first, then GetMode.
				GetInfoLoadKey();
				GetMode();
			}
			else if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.MG401 && (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "ChineseTrad" || MyXML.Mylanguage == "English"))
			{
				GetInfoLoadKey();
				GetMode();
			}
		}

		/// <summary>
		/// Pressing on the main picture with the left button hands the press to the host window. It
		/// then raises the key-function, lighting and profile child forms, whichever exist, above
		/// it so they stay visible.
		/// </summary>
		private void picMain_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Mouse capture is released first so that the message sent to the host window
				// handle can take over the ongoing left-button press.
				CommonClass.ReleaseCapture();
				CommonClass.SendMessage(_handle, 274, 61457, 0);
			}
			if (_KeyFunForm != null)
			{
				_KeyFunForm.BringToFront();
				_KeyFunForm.SetbtnFocus();
			}
			if (_LightForm != null)
			{
				_LightForm.BringToFront();
			}
			if (_ProFileFrom != null)
			{
				_ProFileFrom.BringToFront();
			}
		}

		/// <summary>
		/// Hides, not closes, the host form and the three child forms. The forms and their state
		/// stay alive for the next time they are shown.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			(Control.FromHandle(_handle) as Form).Hide();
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

		/// <summary>
		/// Called with an edited key entity. UsingID 0 means no assignment, so the DrawUsing frame
		/// is unhooked from the selected button. Otherwise the entity is written into the active
		/// mode's list at Com.KeyBoradIndex. That index comes from KeyCodeIndex.CodeToIndex in the
		/// key handlers, not from the button Tag used for lookups. A KeyBoardMode outside 1 to 5
		/// stores nothing.
		/// </summary>
		public void MSG(CommonEntity Com)
		{
			if (Com.UsingID == 0)
			{
				lastBtn.Paint -= DrawUsing;
			}
			else
			{
				lastBtn.id = 0;
				// Removing before adding keeps exactly one DrawUsing subscription, even if MSG is
				// called repeatedly for the same button; otherwise the frame would be painted once
				// per extra subscription.
				lastBtn.Paint -= DrawUsing;
				lastBtn.Paint += DrawUsing;
				switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
				{
				case 1:
					_CommEntitys1[Com.KeyBoradIndex] = Com;
					break;
				case 2:
					_CommEntitys2[Com.KeyBoradIndex] = Com;
					break;
				case 3:
					_CommEntitys3[Com.KeyBoradIndex] = Com;
					break;
				case 4:
					_CommEntitys4[Com.KeyBoradIndex] = Com;
					break;
				case 5:
					_CommEntitys5[Com.KeyBoradIndex] = Com;
					break;
				}
			}
			// Requests a repaint of this control after the frame hook or the list has changed.
			Invalidate();
		}

		/// <summary>
		/// Selection handler for ordinary keys. It does nothing unless ShowTip returns true. It
		/// removes the red frame from the previously selected button, finds this key's entity by
		/// the button Tag in the current mode's list, and fills in the key code, its CodeToIndex
		/// position and the display text from USBGetoneKeyText. It then makes this button lastBtn
		/// with DrawRed attached and hands the entity to DeviceInfo.KeyCom for the function form.
		/// </summary>
		private void Function_MouseClick(object sender, MouseEventArgs e)
		{
			if (ShowTip())
			{
				if (lastBtn != null)
				{
					lastBtn.Paint -= DrawRed;
					// Invalidate makes the old button repaint without the red frame that was just
					// unhooked.
					lastBtn.Invalidate();
				}
				ImageButton imageButton = sender as ImageButton;
				Index = Convert.ToInt32(imageButton.Tag);
				// With a KeyBoardMode outside 1 to 5 the switch matches nothing, and this fresh,
				// blank entity is the one that gets filled in and published.
				CommonEntity commonEntity = new CommonEntity();
				switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
				{
				case 1:
					commonEntity = _CommEntitys1[Index];
					break;
				case 2:
					commonEntity = _CommEntitys2[Index];
					break;
				case 3:
					commonEntity = _CommEntitys3[Index];
					break;
				case 4:
					commonEntity = _CommEntitys4[Index];
					break;
				case 5:
					commonEntity = _CommEntitys5[Index];
					break;
				}
				isKeyDown = true;
				DeviceInfo.IsKeydownOnMain = true;
				commonEntity.KeyBoardCode = imageButton.value;
				commonEntity.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte)imageButton.value);
				commonEntity.UsingText = USBGetoneKeyText(commonEntity.UsingID, commonEntity);
				// lastBtn is dereferenced here without a null check, so it must hold a button
				// before the first selection.
				lastBtn.NormalImage = null;
				imageButton.SizeMode = PictureBoxSizeMode.StretchImage;
				lastBtn = imageButton;
				lastBtn.Paint += DrawRed;
				DeviceInfo.KeyCom = commonEntity;
				// originalText is written through DeviceInfo.KeyCom, which at this point is the
				// same entity taken from the list.
				DeviceInfo.KeyCom.originalText = imageButton.Text;
				DeviceInfo.IsSelectFromMain = true;
				if (_KeyFunForm != null)
				{
					_KeyFunForm.ShowCominformation();
				}
			}
		}

		/// <summary>
		/// Same selection sequence as Function_MouseClick, but it works through the field com
		/// instead of a local. With a mode outside 1 to 5, com keeps whatever entity it held from
		/// an earlier selection.
		/// </summary>
		private void btnPadAdd_MouseDown(object sender, MouseEventArgs e)
		{
			if (!ShowTip())
			{
				return;
			}
			if (lastBtn != null)
			{
				lastBtn.Paint -= DrawRed;
				lastBtn.Invalidate();
			}
			isKeyDown = true;
			DeviceInfo.IsKeydownOnMain = true;
			ImageButton imageButton = sender as ImageButton;
			Index = Convert.ToInt32(imageButton.Tag);
			switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
			{
			case 1:
				com = _CommEntitys1[Index];
				break;
			case 2:
				com = _CommEntitys2[Index];
				break;
			case 3:
				com = _CommEntitys3[Index];
				break;
			case 4:
				com = _CommEntitys4[Index];
				break;
			case 5:
				com = _CommEntitys5[Index];
				break;
			}
			com.KeyBoardCode = imageButton.value;
			com.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte)imageButton.value);
			com.UsingText = USBGetoneKeyText(com.UsingID, com);
			lastBtn.NormalImage = null;
			com.originalText = imageButton.Text;
			lastBtn = imageButton;
			lastBtn.Paint += DrawRed;
			DeviceInfo.KeyCom = com;
			DeviceInfo.IsSelectFromMain = true;
			if (_KeyFunForm != null)
			{
				_KeyFunForm.ShowCominformation();
			}
		}

		/// <summary>
		/// Identical to btnPadAdd_MouseDown, with the same reliance on the com field and on lastBtn
		/// being set.
		/// </summary>
		private void btnSpace_MouseDown(object sender, MouseEventArgs e)
		{
			if (!ShowTip())
			{
				return;
			}
			if (lastBtn != null)
			{
				lastBtn.Paint -= DrawRed;
				lastBtn.Invalidate();
			}
			isKeyDown = true;
			DeviceInfo.IsKeydownOnMain = true;
			ImageButton imageButton = sender as ImageButton;
			Index = Convert.ToInt32(imageButton.Tag);
			switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
			{
			case 1:
				com = _CommEntitys1[Index];
				break;
			case 2:
				com = _CommEntitys2[Index];
				break;
			case 3:
				com = _CommEntitys3[Index];
				break;
			case 4:
				com = _CommEntitys4[Index];
				break;
			case 5:
				com = _CommEntitys5[Index];
				break;
			}
			com.KeyBoardCode = imageButton.value;
			com.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte)imageButton.value);
			com.UsingText = USBGetoneKeyText(com.UsingID, com);
			lastBtn.NormalImage = null;
			com.originalText = imageButton.Text;
			lastBtn = imageButton;
			lastBtn.Paint += DrawRed;
			DeviceInfo.KeyCom = com;
			DeviceInfo.IsSelectFromMain = true;
			if (_KeyFunForm != null)
			{
				_KeyFunForm.ShowCominformation();
			}
		}

		/// <summary>
		/// Same selection sequence as the other handlers, except that it leaves isKeyDown and
		/// DeviceInfo.IsKeydownOnMain unchanged.
		/// </summary>
		private void btnReturn_MouseDown(object sender, MouseEventArgs e)
		{
			if (!ShowTip())
			{
				return;
			}
			if (lastBtn != null)
			{
				lastBtn.Paint -= DrawRed;
				lastBtn.Invalidate();
			}
			ImageButton imageButton = sender as ImageButton;
			Index = Convert.ToInt32(imageButton.Tag);
			switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
			{
			case 1:
				com = _CommEntitys1[Index];
				break;
			case 2:
				com = _CommEntitys2[Index];
				break;
			case 3:
				com = _CommEntitys3[Index];
				break;
			case 4:
				com = _CommEntitys4[Index];
				break;
			case 5:
				com = _CommEntitys5[Index];
				break;
			}
			com.KeyBoardCode = imageButton.value;
			com.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte)imageButton.value);
			com.UsingText = USBGetoneKeyText(com.UsingID, com);
			lastBtn.NormalImage = null;
			// DrawRed is unhooked from the old button again, and hooked on the new one before
			// lastBtn is reassigned. The effect is the same as hooking it after the reassignment.
			lastBtn.Paint -= DrawRed;
			imageButton.Paint += DrawRed;
			com.originalText = imageButton.Text;
			lastBtn = imageButton;
			DeviceInfo.KeyCom = com;
			DeviceInfo.IsSelectFromMain = true;
			if (_KeyFunForm != null)
			{
				_KeyFunForm.ShowCominformation();
			}
		}

		/// <summary>
		/// Same selection sequence as Function_MouseClick, using a local entity that stays blank if
		/// the mode is outside 1 to 5, but without changing SizeMode.
		/// </summary>
		private void btnTab_MouseDown(object sender, MouseEventArgs e)
		{
			if (ShowTip())
			{
				if (lastBtn != null)
				{
					lastBtn.Paint -= DrawRed;
					lastBtn.Invalidate();
				}
				ImageButton imageButton = sender as ImageButton;
				Index = Convert.ToInt32(imageButton.Tag);
				CommonEntity commonEntity = new CommonEntity();
				switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
				{
				case 1:
					commonEntity = _CommEntitys1[Index];
					break;
				case 2:
					commonEntity = _CommEntitys2[Index];
					break;
				case 3:
					commonEntity = _CommEntitys3[Index];
					break;
				case 4:
					commonEntity = _CommEntitys4[Index];
					break;
				case 5:
					commonEntity = _CommEntitys5[Index];
					break;
				}
				isKeyDown = true;
				DeviceInfo.IsKeydownOnMain = true;
				commonEntity.KeyBoardCode = imageButton.value;
				commonEntity.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte)imageButton.value);
				commonEntity.UsingText = USBGetoneKeyText(commonEntity.UsingID, commonEntity);
				commonEntity.originalText = imageButton.Text;
				lastBtn.NormalImage = null;
				lastBtn = imageButton;
				lastBtn.Paint += DrawRed;
				DeviceInfo.KeyCom = commonEntity;
				DeviceInfo.IsSelectFromMain = true;
				if (_KeyFunForm != null)
				{
					_KeyFunForm.ShowCominformation();
				}
			}
		}

		/// <summary>
		/// Same selection sequence through the com field. It is the only handler here that also
		/// sets DeviceInfo.IsApply.
		/// </summary>
		private void btnShiftL_MouseDown(object sender, MouseEventArgs e)
		{
			if (ShowTip())
			{
				if (lastBtn != null)
				{
					lastBtn.Paint -= DrawRed;
					lastBtn.Invalidate();
				}
				ImageButton imageButton = sender as ImageButton;
				Index = Convert.ToInt32(imageButton.Tag);
				switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
				{
				case 1:
					com = _CommEntitys1[Index];
					break;
				case 2:
					com = _CommEntitys2[Index];
					break;
				case 3:
					com = _CommEntitys3[Index];
					break;
				case 4:
					com = _CommEntitys4[Index];
					break;
				case 5:
					com = _CommEntitys5[Index];
					break;
				}
				isKeyDown = true;
				DeviceInfo.IsKeydownOnMain = true;
				com.KeyBoardCode = imageButton.value;
				com.KeyBoradIndex = KeyCodeIndex.CodeToIndex((byte)imageButton.value);
				com.UsingText = USBGetoneKeyText(com.UsingID, com);
				lastBtn.NormalImage = null;
				lastBtn = imageButton;
				com.originalText = imageButton.Text;
				lastBtn.Paint += DrawRed;
				DeviceInfo.KeyCom = com;
				DeviceInfo.IsSelectFromMain = true;
				DeviceInfo.IsApply = true;
				if (_KeyFunForm != null)
				{
					_KeyFunForm.ShowCominformation();
				}
			}
		}

		/// <summary>
		/// Opens the macro dialog modally. ResDrawRed is subscribed first so that a macro deleted
		/// in the dialog is reflected on this page. The form is disposed explicitly because a form
		/// shown with ShowDialog is not disposed when it closes.
		/// </summary>
		private void btnKeyboardHook_MouseClick(object sender, MouseEventArgs e)
		{
			MacroFrom macroFrom = new MacroFrom();
			macroFrom.DrawRed_Event += ResDrawRed;
			macroFrom.ShowDialog();
			macroFrom.Dispose();
		}

		/// <summary>
		/// Unbinds keys from a deleted macro. For each ImageButton on this control, it looks up the
		/// entity by Tag in the current mode's list. If the entity's UsingData equals MacroID and
		/// its UsingID is 255, 251 or 252, the key is reset to a plain keyboard entry and its
		/// DrawUsing frame is removed. It then refreshes keyboard data, clears UsingID-255
		/// references in all five mode lists, and writes the relation list to the active profile
		/// file.
		/// </summary>
		public void ResDrawRed(int MacroID)
		{
			foreach (Control control in Controls)
			{
				if (!(control is ImageButton))
				{
					continue;
				}
				ImageButton imageButton = control as ImageButton;
				int index = Convert.ToInt32(imageButton.Tag);
				// If the mode is outside 1 to 5, this blank entity is tested instead; it only
				// matches when MacroID equals its default UsingData.
				CommonEntity commonEntity = new CommonEntity();
				switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
				{
				case 1:
					commonEntity = _CommEntitys1[index];
					break;
				case 2:
					commonEntity = _CommEntitys2[index];
					break;
				case 3:
					commonEntity = _CommEntitys3[index];
					break;
				case 4:
					commonEntity = _CommEntitys4[index];
					break;
				case 5:
					commonEntity = _CommEntitys5[index];
					break;
				}
				if (commonEntity.UsingData == MacroID && (commonEntity.UsingID == byte.MaxValue || commonEntity.UsingID == 251 || commonEntity.UsingID == 252))
				{
					imageButton.Paint -= DrawUsing;
					commonEntity.UsingID = 0;
					commonEntity.UsingData = 0;
					commonEntity.ComType = CommonType.KeyboardCom;
					commonEntity.UsingText = USBGetoneKeyText(commonEntity.UsingID, commonEntity);
				}
			}
			GetKeyboardData();
			// Only the visible buttons of the current mode were reset above. This call also
			// reaches entries in the other four modes, but only those with UsingID 255.
			DeleMacroInEnity(MacroID);
			// The profile file path is built from DeviceInfo.ProfilePath and the active profile
			// name, joined with a backslash.
			MyXML.ResetKeyborad(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, DeviceInfo.KeyboardReatonDateList);
			Invalidate();
		}

		/// <summary>
		/// Walks all five mode lists in turn. Any entry whose UsingID is 255 and whose UsingData
		/// equals MacroID has both fields set to 0. Entries with UsingID 251 or 252 are left as
		/// they are, and an empty list is skipped.
		/// </summary>
		public void DeleMacroInEnity(int MacroID)
		{
			for (int i = 1; i < 6; i++)
			{
				switch (i)
				{
				case 1:
				{
					for (int k = 0; k < _CommEntitys1.Count; k++)
					{
						if (_CommEntitys1[k].UsingID == byte.MaxValue && _CommEntitys1[k].UsingData == MacroID)
						{
							_CommEntitys1[k].UsingID = 0;
							_CommEntitys1[k].UsingData = 0;
						}
					}
					break;
				}
				case 2:
				{
					for (int j = 0; j < _CommEntitys2.Count; j++)
					{
						if (_CommEntitys2[j].UsingID == byte.MaxValue && _CommEntitys2[j].UsingData == MacroID)
						{
							_CommEntitys2[j].UsingID = 0;
							_CommEntitys2[j].UsingData = 0;
						}
					}
					break;
				}
				case 3:
				{
					for (int l = 0; l < _CommEntitys3.Count; l++)
					{
						if (_CommEntitys3[l].UsingID == byte.MaxValue && _CommEntitys3[l].UsingData == MacroID)
						{
							_CommEntitys3[l].UsingID = 0;
							_CommEntitys3[l].UsingData = 0;
						}
					}
					break;
				}
				case 4:
				{
					for (int n = 0; n < _CommEntitys4.Count; n++)
					{
						if (_CommEntitys4[n].UsingID == byte.MaxValue && _CommEntitys4[n].UsingData == MacroID)
						{
							_CommEntitys4[n].UsingID = 0;
							_CommEntitys4[n].UsingData = 0;
						}
					}
					break;
				}
				case 5:
				{
					for (int m = 0; m < _CommEntitys5.Count; m++)
					{
						if (_CommEntitys5[m].UsingID == byte.MaxValue && _CommEntitys5[m].UsingData == MacroID)
						{
							_CommEntitys5[m].UsingID = 0;
							_CommEntitys5[m].UsingData = 0;
						}
					}
					break;
				}
				}
			}
		}

		private void btnKeyBoardSetting_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Flattens the entities into alldatalist as UsingID, UsingData pairs in list order and
		/// returns the same list it was given. For example, two entities (5, 7) and (0, 0) append
		/// 5, 7, 0, 0. An empty entity list leaves alldatalist unchanged.
		/// </summary>
		public ArrayList PackRelatonData(ArrayList alldatalist, List<CommonEntity> _keyboadentity)
		{
			for (int i = 0; i < _keyboadentity.Count; i++)
			{
				alldatalist.Add(_keyboadentity[i].UsingID);
				alldatalist.Add(_keyboadentity[i].UsingData);
			}
			return alldatalist;
		}

		/// <summary>
		/// Switches _myKeyPage to its second tab; with one tab or none, nothing happens.
		/// </summary>
		private void imageButton2_MouseDown(object sender, MouseEventArgs e)
		{
			if (_myKeyPage.TabPages.Count > 1)
			{
				_myKeyPage.SelectedTab = _myKeyPage.TabPages[1];
			}
		}
	}
}

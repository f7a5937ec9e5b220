/*
 * Switches the keyboard picture between Russian and Spanish layouts by replacing the background
 * image, the four lock-indicator images and key captions, and can hook a shared paint handler onto
 * every image button. The language setters only assign properties, so whichever runs last decides
 * what is shown, and anything one setter leaves alone keeps the value the other gave it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common;
using MG400BLL;

namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        /// <summary>
        /// Sets images and navigation-key captions only; indicator positions and sizes are left
        /// unchanged, so after SetSpanishUI the Spanish placements stay in effect.
        /// </summary>
        public void SetRussianUI()
        {
            BackgroundImage = Properties.Resources.GK1100_Russian;
            pictureCaps.Image = Properties.Resources.CAPS_RU;
            pictureBoxScoll.Image = Properties.Resources.SLOCK_RU;
            pictureWinlock.Image = Properties.Resources.WIN_RU;
            pictureBoxNum.Image = Properties.Resources.NUM_RU;
            btnPsc.Text = "Prt Scr";
            btnScroll.Text = "Scroll";
            btnPause.Text = "Pause";
            btnIns.Text = "Insert";
            btnHome.Text = "Home";
            btnDelete.Text = "Delete";
            btnEnd.Text = "End";
            btnUp.Text = "PgUP";
            btnPgDn.Text = "PgDn";
            btnCaps.Text = "CapsLock";
            btn105.Text = "<";
        }

        public void SetSpanishUI()
        {
            BackgroundImage = Properties.Resources.GK1100_Spanish;
            pictureCaps.Image = Properties.Resources.CAPS_SP;
            pictureBoxScoll.Image = Properties.Resources.SLOCK_SP;
            pictureWinlock.Image = Properties.Resources.WIN_SP;
            pictureBoxNum.Image = Properties.Resources.NUM_SP;
            // Locations are pixel offsets from this control's top-left corner, and the 45 by 45
            // sizes below apply only to the scroll, Windows and num indicators, so the caps
            // indicator keeps its current size.
            pictureCaps.Location = new Point(51, 355);
            pictureBoxScoll.Location = new Point(696, 226);
            pictureWinlock.Location = new Point(784, 227);
            pictureBoxNum.Location = new Point(784, 273);
            pictureBoxScoll.Size = new Size(45, 45);
            pictureWinlock.Size = new Size(45, 45);
            pictureBoxNum.Size = new Size(45, 45);
            // SetRussianUI does not overwrite these captions, so keys such as ñ keep their Spanish
            // caption after switching.
            btnUpdot.Text = "º";
            btn11.Text = "'";
            btn12.Text = "¡";
            btnAn.Text = "ˋ";
            btnBracketL.Text = "+";
            btnSemicolon.Text = "ñ";
            btntopdot.Text = "´´";
            btnSlashR.Text = "ç";
            btnComma.Text = ",";
            btndowndot.Text = ".";
            btnQI.Text = "-";
            btnCtrlL.Text = "Ctrl";
            btnCtrlR.Text = "Ctrl";
            btnLAlt.Text = "Alt";
            btnAltR.Text = "Alt Gr";
            btnPsc.Text = "Impr Pt";
            btnScroll.Text = "Bloq Despl";
            btnPause.Text = "Pausa";
            btnIns.Text = "Insert";
            btnHome.Text = "Inicio";
            btnDelete.Text = "Supr";
            btnEnd.Text = "Fin";
            btnUp.Text = "Re Pág";
            btnPgDn.Text = "Av Pág";
            btn105.Text = "<";
        }

        public void kuangxuanxianshi()
        {
            // Only direct children are scanned, so image buttons nested inside another container
            // get no handler. Each call subscribes again, so calling twice makes DrawRed run twice
            // per paint, and the change shows at each button's next repaint.
            foreach (Control current in Controls)
            {
                if (current is ImageButton)
                {
                    var imageButton = current as ImageButton;
                    imageButton.Paint += DrawRed;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when no designer-managed components were created, hence the
            // check; base.Dispose runs in every case so the control releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

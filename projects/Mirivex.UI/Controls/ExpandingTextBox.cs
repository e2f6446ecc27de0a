/*
 * Animates a multiline text box taller while it has focus, and shorter again when focus is lost or
 * the mouse leaves it. Focus and mouse events only set the expand direction and start the shared
 * timer. Each tick moves Height by 2 px toward MaxHeight or DefaultHeight and stops the timer on
 * reaching either. While growing, the control is brought to the front so it overlaps its
 * neighbours. It is sent to the back once fully collapsed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mirivex.Controls
{

    public class ExpandingTextBox : TextBox
    {
        #region Fields (5) 

        /// <summary>
        /// Height captured on first focus; zero means not yet captured. It also becomes the minimum
        /// height.
        /// </summary>
        private int DefaultHeight;

        /// <summary>
        /// Expanded height, set on first focus to three times the height then, e.g. 20 px gives 60.
        /// </summary>
        private int MaxHeight;
        private Timer timer;

        /// <summary>
        /// Records that BringToFront was already called, so z-order changes once per expansion
        /// rather than on every event.
        /// </summary>
        private bool front;
        private bool expand = true;

        #endregion Fields 

        public ExpandingTextBox()
            : base()
        {
            GotFocus += OnGotFocus;
            LostFocus += OnLostFocus;

            MouseEnter += OnMouseEnter;
            MouseLeave += OnMouseLeave;

            // The 1 ms interval asks for ticks as often as the message loop delivers them. Each
            // tick still moves only 2 px.
            timer = new Timer { Interval = 1 };
            timer.Tick += TimerOnTick;

            // A single-line TextBox keeps a font-based height, so Multiline must be on for the
            // height changes to show.
            Multiline = true;
        }

        private void OnLostFocus(object sender, EventArgs eventArgs)
        {
            expand = false;
            if (!timer.Enabled)
                timer.Start();
        }

        #region Properties (2) 

        [Browsable(false)]
        public sealed override bool Multiline
        {
            get
            {
                return base.Multiline;
            }
            set
            {
                base.Multiline = value;
            }
        }

        [Browsable(false)]
        public sealed override Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }

        #endregion Properties 

        #region Methods (4) 


        void OnGotFocus(object sender, EventArgs eventArgs)
        {
            if (DefaultHeight == 0)
            {
                DefaultHeight = Height;
                // Pinning MinimumSize to the collapsed height keeps layout from squeezing the box
                // smaller.
                base.MinimumSize = new Size(MinimumSize.Width, DefaultHeight);
            }
            if (MaxHeight == 0)
            {
                MaxHeight = Height * 3;
            }

            expand = true;
            if (!front)
            {
                front = true;
                this.BringToFront();
            }

            if (!timer.Enabled)
                timer.Start();
        }


        void TimerOnTick(object sender, EventArgs eventArgs)
        {
            if (expand)
            {
                Height += 2;
                // Growth is clamped. For example, 58 + 2 stops exactly at 60, while 59 + 2 = 61 is
                // cut back to 60.
                if (Height >= MaxHeight)
                {
                    Height = MaxHeight;
                    timer.Stop();
                }
            }
            else
            {
                Height -= 2;
                if (Height <= DefaultHeight)
                {
                    Height = DefaultHeight;
                    // Clearing front lets the next expansion bring the control forward again.
                    this.front = false;
                    this.SendToBack();
                    
                    timer.Stop();
                }
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Mouse movement only counts while focused. Without focus the box is already
            // collapsing or collapsed.
            if (Focused)
            {
                expand = false;
                if (!timer.Enabled) timer.Start();
            }
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            if (Focused)
            {
                expand = true;
                if (!front)
                {
                    front = true;
                    this.BringToFront();
                }

                if (!timer.Enabled) timer.Start();
            }
        }


        #endregion Methods 
    }
}

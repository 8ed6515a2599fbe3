using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia
{
    /// <summary>This class exists to blink certain buttons</summary>
    class BlinkingButtonRenderer : ToolStripProfessionalRenderer
    {
        //Counter to count the number of times the timer has been ticked
        private int counter = 0;

        //This bool switches to show if the renderer should show blink or unblink
        private bool blink = false;

        //The amount of times the timer should tick before blinking is stopped
        private int limit = 5;

        //The buttons to be blinked
        private List<ToolStripItem> blinkButtons = new List<ToolStripItem>();

        //The timer used to blink
        private Timer blinkTimer;

        //The strip that should blink the buttons
        private ToolStrip strip;

        /// <summary>Create a renderer that blinks buttons of a strip a limited number of times</summary>
        /// <param name="strip">Strip whose buttons are blinked</param>
        public BlinkingButtonRenderer(ToolStrip strip)
        {
            this.strip = strip;
            //Set the renderer of the strip to this object
            strip.Renderer = this;
            // Dispose the timer with the strip so it stops ticking and invalidating a strip that
            // no longer exists.
            strip.Disposed += strip_Disposed;
            
            //Create a blinking timer to handle blinking
            blinkTimer = new Timer();
            blinkTimer.Interval = 250;
            blinkTimer.Tick += delegate
            {
                counter++;
                //Blink the required amount of time
                if (counter >= limit)
                {
                    // Reset the state so the last repaint shows the buttons normally and the next
                    // BlinkButton call starts a fresh cycle. With limit 5 and 250 ms, the cycle
                    // lasts about 1.25 s.
                    counter = 0;
                    blink = false;
                    
                    blinkButtons.Clear();

                    strip.Invalidate();

                    blinkTimer.Stop();
                    return;
                }

                //switch the blink state
                blink = !blink;

                //Redraw with the new state of blinking
                strip.Invalidate();
            };
        }

        public void BlinkButton(ToolStripButton button, bool enable)
        {
            if (enable)
                blinkButtons.Add(button);
            else
                blinkButtons.Remove(button);

            // The timer runs only while some button is listed. A button added twice must be
            // removed twice.
            blinkTimer.Enabled = blinkButtons.Count > 0;
            strip.Invalidate();
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton b = e.Item as ToolStripButton;
            
            bool blinking = blink && blinkButtons.Contains(b);
            if (blinking)
            {
                // The rectangle is in item-local coordinates, inset 2 px from each edge.
                Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
                rect.Inflate(-2, -2);
                e.Graphics.DrawRectangle(Pens.Gray, rect);
            }
            // The base background is skipped only while blink is on and the item is a
            // listed ToolStripButton, so the two states alternate every tick.
            if (!blinking)
                base.OnRenderButtonBackground(e);
        }

        void strip_Disposed(object sender, EventArgs e)
        {
            blinkTimer.Dispose();
        }
    }
}

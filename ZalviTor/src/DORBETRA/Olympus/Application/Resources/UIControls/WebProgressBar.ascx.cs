/*
 * A user control that draws a progress bar from two panels and a text label. Most properties pass
 * colors, CSS classes and text straight through to those controls. ProgressPercentage sets the
 * inner panel's width in pixels through ConvertToPixels, scaling against a fixed width of 120
 * pixels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class WebProgressBar : System.Web.UI.UserControl
    {
        /// <summary>
        /// The full bar width in pixels that percentages are scaled against.
        /// </summary>
        private const int DEFAULT_WIDHT = 120;

        public Color BackgroundColor
        {
            set { this.pnlBackGround.BackColor = value; }
            get { return this.pnlBackGround.BackColor; }
        }

        public Color ProgressBarColor
        {
            set { this.pnlProgressBar.BackColor = value; }
            get { return this.pnlProgressBar.BackColor; }
        }

        public string BackgroundStyle
        {
            set { this.pnlBackGround.CssClass = value; }
            get { return this.pnlBackGround.CssClass; }
        }

        public string ProgressBarStyle
        {
            set { this.pnlProgressBar.CssClass = value; }
            get { return this.pnlProgressBar.CssClass; }
        }

        /// <summary>
        /// The text properties are write-only and go directly to the label.
        /// </summary>
        public Color ProgressBarTextColor
        {
            set { this.lblProgressBarText.ForeColor = value; }
        }

        public string ProgressBarTextStyle
        {
            set { this.lblProgressBarText.CssClass = value; }
        }

        public String ProgressBarText
        {
            set { this.lblProgressBarText.Text = value; }
        }

        public double ProgressPercentage
        {
            set
            {
                // Negative percentages give an empty bar; any other value is scaled by
                // ConvertToPixels.
                if (value < 0)
                    this.pnlProgressBar.Width = Unit.Pixel(0);
                else
                    this.pnlProgressBar.Width = Unit.Pixel(ConvertToPixels(value));
            }
        }

        /// <summary>
        /// generates the width of the HTML element based on the percentage 
        /// </summary>
        /// <param name="percentageValue">the percentage of the bar to be filled</param>
        private int ConvertToPixels(double percentageValue)
        {
            //get the number of pixels based on the control width; the default is 120px
            int pixels = 0;
            // Math.Round rounds halves to the even neighbour by default, so 12.5 becomes 12 and
            // 13.5 becomes 14.
            int pg = int.Parse(Math.Round(percentageValue, 0).ToString());
            // Values of 100 or more are capped at 118 pixels; below that, integer division
            // truncates, so 37 gives 4440 / 100 = 44 and 99 gives 118.
            if (pg >= 100)
                pixels = 120 - 2; //set the 100% pixel widht, 2px for correct visualiztion
            else
                pixels = ((pg * DEFAULT_WIDHT) / 100);
            return pixels;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

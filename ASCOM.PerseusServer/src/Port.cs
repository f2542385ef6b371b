/*
 * Keeps the last telescope and focuser readings and their zero points in fields. Each update
 * method stores its values and then rewrites the matching label, so the text always shows the
 * latest pair. The offset getters subtract on every call, with no caching. Until a zero point is
 * set it stays 0, so the offset equals the raw reading.
 */
using System.Windows.Forms;

namespace Jalrobex.Ports
{
    /// <summary>
    /// The calibration wizard's panel for one port: the telescope and focuser readings on this
    /// port against the zero points taken on port 1. An offset is the reading less the zero point.
    /// </summary>
    public partial class Port : UserControl
    {
        double telescopeRA;
        double telescopeDec;
        double telescopeRAZeroPoint;
        double telescopeDecZeroPoint;
        int focuser;
        int focuserZeroPoint;

        public Port()
        {
            InitializeComponent();
        }

        public void UpdateTelescopeZeroPoint(double ra, double dec)
        {
            telescopeRAZeroPoint = ra;
            telescopeDecZeroPoint = dec;
            ShowTelescope();
        }

        public void UpdateTelescope(double ra, double dec)
        {
            telescopeRA = ra;
            telescopeDec = dec;
            ShowTelescope();
        }

        public void UpdateFocuserZeroPoint(int position)
        {
            focuserZeroPoint = position;
            ShowFocuser();
        }

        public void UpdateFocuser(int position)
        {
            focuser = position;
            ShowFocuser();
        }

        /// <summary>
        /// The plain difference is returned, so a reading of 0.1 h against a zero point of 23.9 h
        /// gives -23.8 h.
        /// </summary>
        public double GetRAOffset()
        {
            return telescopeRA - telescopeRAZeroPoint;
        }

        public double GetDecOffset()
        {
            return telescopeDec - telescopeDecZeroPoint;
        }

        public int GetFocuserOffset()
        {
            return focuser - focuserZeroPoint;
        }

        private void ShowTelescope()
        {
            // F4 rounds to four decimals and uses the current culture's decimal separator.
            TelescopeLabel.Text = $"Telescope: RA {telescopeRA:F4} h, Dec {telescopeDec:F4}°\n"
                + $"Port 1 zero point: RA {telescopeRAZeroPoint:F4} h, Dec {telescopeDecZeroPoint:F4}°\n"
                + $"Offset: RA {GetRAOffset():F4} h, Dec {GetDecOffset():F4}°";
        }

        private void ShowFocuser()
        {
            FocuserLabel.Text = $"Focuser: {focuser}\nPort 1 zero point: {focuserZeroPoint}\nOffset: {GetFocuserOffset()}";
        }
    }
}

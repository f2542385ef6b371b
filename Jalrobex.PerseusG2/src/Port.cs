using System;

namespace Jalrobex.PerseusInterfaces
{
    /// <summary>
    /// One of the selector's four ports: its name, and the focuser and telescope offsets of this
    /// port from port 1. Changed is raised whenever one of them is set.
    /// </summary>
    public class Port
    {
        private string name;
        private int focuserOffset;
        private TelescopeOffsets telescopeOffset;

        public Port(int number, string name, int focuserOffset, TelescopeOffsets telescopeOffset)
        {
            Number = number;
            this.name = name;
            this.focuserOffset = focuserOffset;
            this.telescopeOffset = telescopeOffset;
        }

        public event EventHandler Changed;

        public int Number { get; }

        public string Name
        {
            get => name;
            set { name = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public int FocuserOffset
        {
            get => focuserOffset;
            set { focuserOffset = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public TelescopeOffsets TelescopeOffset
        {
            get => telescopeOffset;
            set { telescopeOffset = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public struct TelescopeOffsets
        {
            public TelescopeOffsets(double ra, double dec)
            {
                RAOffset = ra;
                DecOffset = dec;
            }

            public double RAOffset { get; }

            public double DecOffset { get; }
        }
    }
}

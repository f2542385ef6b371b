/*
 * Takes a snapshot of a telescope's axis rates into a local array and serves it as a COM-visible
 * IAxisRates object. The constructor reads each rate's minimum and maximum from the source
 * collection once. Later reads and enumeration use that copy, not the source.
 */
using ASCOM.DeviceInterface;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Implements the Axis Rates interface to a cached axix rates copy in .NET
    /// </summary>
    [Guid("573b8ec7-f379-4d1a-a5ee-0ada2e8b7fe4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MyAxisRates : IAxisRates
    {
        TelescopeAxes axis;
        /// <summary>
        /// Filled once in the constructor. Its length is the source's Count at that moment.
        /// </summary>
        readonly Rate[] rates;

        internal MyAxisRates(IAxisRates AR, TelescopeAxes axis)
        {
            this.axis = axis;
            switch (axis)
            {
                case TelescopeAxes.axisPrimary:
                    {
                        int i = 0;
                        // The copy assumes the source enumerates exactly Count items. More items
                        // would overrun the array, and fewer would leave null slots at the end.
                        rates = new Rate[AR.Count];
                        foreach (IRate r in AR)
                        {
                            rates[i] = new Rate(r.Minimum, r.Maximum);
                            i++;
                        }

                        break;
                    }

                case TelescopeAxes.axisSecondary:
                    {
                        int i = 0;
                        rates = new Rate[AR.Count];
                        foreach (IRate r in AR)
                        {
                            rates[i] = new Rate(r.Minimum, r.Maximum);
                            i++;
                        }

                        break;
                    }

                case TelescopeAxes.axisTertiary:
                    {
                        int i = 0;
                        rates = new Rate[AR.Count];
                        foreach (IRate r in AR)
                        {
                            rates[i] = new Rate(r.Minimum, r.Maximum);
                            i++;
                        }

                        break;
                    }
            }
        }

        public int Count
        {
            get { return rates.Length; }
        }

        public void Dispose()
        {
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the copied Rate objects in source order, starting from array index 0.
            return rates.GetEnumerator();
        }

        public IRate this[int index]
        {
            // With three rates, this[1] returns rates[0] and this[3] returns rates[2]. this[0]
            // throws IndexOutOfRangeException.
            get { return rates[index - 1]; } // 1-based
        }
    }
}

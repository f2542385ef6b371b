using ASCOM.DeviceInterface;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Implements the Tracking Rates interface to a cached tracking rates copy in .NET.
    /// Resetting between users is not an issue here, since the tracking rates are not
    /// dependent on any previously set value.
    /// </summary>
    [Guid("ff7e76dd-9605-451a-97ae-efa0e8adbf70")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MyTrackingRates : ITrackingRates, IEnumerable, IEnumerator
    {
        /// <summary>
        /// Each instance has its own cursor. GetEnumerator or Reset rewinds it.
        /// </summary>
        private int pos = -1;
        private readonly DriveRates[] trackingRates;

        internal MyTrackingRates()
        {
            // A single entry holding default(DriveRates), since no real driver's list is read
            // here.
            trackingRates = new DriveRates[1];
        }

        /// <summary>
        /// Create a copy of the TrackingRates for enumerating.
        /// Not much point locking in a copy constructor.
        /// </summary>
        internal MyTrackingRates(ITrackingRates TR)
        {
            trackingRates = new DriveRates[TR.Count];
            int i = 0;
            // Copies the values at construction, so this list stays fixed if the real driver's
            // list changes afterwards.
            foreach (DriveRates dr in TR)
            {
                trackingRates[i] = dr;
                i++;
            }
        }

        public int Count
        {
            get { return trackingRates.Length; }
        }

        public IEnumerator GetEnumerator()
        {
            // Returns this object as its own enumerator, so only one enumeration can be in
            // progress at a time.
            pos = -1;
            return this;
        }

        public void Dispose()
        {
        }

        public DriveRates this[int index]
        {
            get { return trackingRates[index - 1]; } // 1-based
        }

        public object Current
        {
            get
            {
                // Throws before the first MoveNext and after MoveNext has returned false.
                if (pos < 0 || pos >= trackingRates.Length)
                    throw new InvalidOperationException();
                return trackingRates[pos];
            }
        }

        public bool MoveNext()
        {
            // Pre-increment moves from -1 to 0 on the first call. With 3 rates this returns true
            // three times, then false.
            return ++pos < trackingRates.Length;
        }

        public void Reset()
        {
            pos = -1;
        }
    }
}

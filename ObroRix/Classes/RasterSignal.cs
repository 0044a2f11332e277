using System;
using Mivatix.Crs;

namespace ObroRix.Classes
{
    public class RasterEventArgs : EventArgs
    {
        public float Error { get; private set; }
        public RasterEventType Type { get; private set; }

        public RasterEventArgs(RasterEventType type, float error)
        {
            Type = type;
            Error = error;
        }
    }

    /// <summary>
    /// This is a struct, so the methods mutate only the copy they are called on. Updates made
    /// through a copied value are lost.
    /// </summary>
    public struct RasterSignal
    {
        // General
        public RasterEventType ID;

        public RasterCoord TCP;
        public RasterCoord NRC;
        public RasterCoord TRC;
        public RasterCoord IRC;
        public RasterCoord HRC;
        public RasterCoord HIP1;
        public RasterCoord HIP2;

        public float DistanceToTRCFromGpsUpdate;
        public float DistanceToNRCFromGpsUpdate;

        // Update from GPS update !
        public float DistanceToTRC;
        public float DistanceToNRC;
        public float DistanceToHeadland;
        public float TCPError;
        public float XTE;

        // For statistics
        public int SumOfErrors;
        public int SignalEventCounter;
        public int TotalEventCounter;

        public bool InsideHeadlandZone;

        public bool NRCInFrontOfTCP;

        RasterCoord prevNRC;

        public byte UpcomingPlotDistance;

        public int Missers
        {
            // Clamped at zero. For example, 10 total and 7 signalled events give 10 - 7 - 1 = 2.
            get { return Math.Max(0, TotalEventCounter - SignalEventCounter - 1); }
        }

        public float MisserPercentage
        {
            get
            {
                // Guards against division by zero before any event is counted.
                if (TotalEventCounter == 0) return 0;
                else return (100.0f * Missers / TotalEventCounter);
            }
        }

        public float MeanRasterError
        {
            get
            {
                // SumOfErrors is in hundredths. For example, 1500 over 5 events gives 1500 / 100 /
                // 5 = 3.0.
                if (TotalEventCounter == 0) return 0;
                else return (SumOfErrors / 100.0f / TotalEventCounter);
            }
        }

        public void Reset()
        {
            // No updates !
            prevNRC = new RasterCoord() { RowNumber = 9999, LineNumber = 9999 }; // reset previous NRC. Enables updates of 'TotalEventCounter' at the start of next event
            IRC = new RasterCoord();
            TRC = new RasterCoord();

            // Gui
            UpcomingPlotDistance = 0;

            ResetStatistics();
        }

        public void ResetStatistics()
        {
            SumOfErrors = 0;
            TotalEventCounter = 0;
            SignalEventCounter = 0;
        }

        public void CheckForNRCUpdate()
        {
            // Counts each distinct NRC once. Repeated calls with an unchanged row and line do not
            // increment.
            if (prevNRC.RowNumber != NRC.RowNumber || prevNRC.LineNumber != NRC.LineNumber)
            {
                prevNRC = NRC;
                TotalEventCounter++;
            }
        }

        public void SetRelativeLocationFlag(float vehicleHeading, bool useHRC)
        {
            // Check if the relative heading along the V axis with respect to the sighting direction
            // or along the U axis when driving on the free-turn path
            Cartesian NRCLocalRelativeTCP;

            if (useHRC)
                NRCLocalRelativeTCP = HRC.Global - TCP.Global;
            else
                NRCLocalRelativeTCP = NRC.Global - TCP.Global;

            // Heading is in radians, measured from the Y axis: sin gives X and cos gives Y.
            Cartesian HeadingVector = new Cartesian(Math.Sin(vehicleHeading), Math.Cos(vehicleHeading), 0);

            if (CrsDefs.CompareVectorAlignment(NRCLocalRelativeTCP, HeadingVector))
                NRCInFrontOfTCP = true;
            else
                NRCInFrontOfTCP = false;
        }

        public bool UseHeadlandCoordinate(float vehicleHeading)
        {
            // NaN means there is no headland distance, so the NRC remains in use.
            if (!float.IsNaN(DistanceToHeadland))
            {
                double hrcToNavigation = HRC.Local.Distance2D(NRC.Local);
                // Use HRC either if the row segment no longer oriented to align the V axis of the main axis
                // of the vehicle or if using HRC gives a smaller XTE based on GPS updates (entering the gap between raster lines)
                if (hrcToNavigation < 0.5 || DistanceToHeadland < DistanceToNRCFromGpsUpdate)
                {
                    // From here on the headland coordinate replaces the NRC for XTE, error and the
                    // in-front flag.
                    XTE = (float)(TCP.Local.X - HRC.Local.X);
                    TCPError = (float)(TCP.Local.Y - HRC.Local.Y);
                    DistanceToNRCFromGpsUpdate = Math.Abs(TCPError);
                    SetRelativeLocationFlag(vehicleHeading, true);
                    return true;
                }
            }
            return false;
        }
    }
}

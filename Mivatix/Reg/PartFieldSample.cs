using System;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Reg
{
	public struct PartFieldSample
	{
		public DateTime TimeStamp;
		public Geodetic LLA;
		public Cartesian XYZ;
		public SolutionType GpsMode;
		public TaskStatus Status;
		public byte NrSV; // Nr of SV in Solution
        public byte SteeringMode; // 0 = manual, 1=AutosSteering
        public byte OperationMode; // 0 = Transport, 1=Inventory
        public int RowNumber; // signed: 0 - middle, negative - left, positive - right
        public float Rating;  // > 50 face
        public float Var1; // tbd
        public float Var2; // tbd
        public float DistanceToVehicle; // to be used with PartField.UpdateVehicleToSampleDistance method
        
        /// <summary>
        /// Gives date and time, latitude and longitude with 7 decimals, height with 3, then the GPS
        /// mode as a number, all separated by ";".
        /// </summary>
        public string ToShortString()
        {
            double[] dd = LLA.ToDegrees();
            
            string line = string.Format("{0:yyyyMMdd};{0:HHmmss};",  TimeStamp);
            line += string.Format("{0:F7};{1:F7};{2:F3};", dd[0], dd[1], dd[2]);
            line += string.Format("{0:D}", this.GpsMode);
                                    
            return line;
        }
	}
}

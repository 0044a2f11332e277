/*
 * Places a front implement relative to its tractor. Update copies the tractor's front CRP and
 * rotates this device's offset by the tractor's roll, pitch and yaw to get the DRP. The Z offset
 * is taken relative to the tractor's own B offset. myTractor must be assigned before Update is
 * called.
 */
using System;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Veh
{
	public class FrontImplement : IDevice
	{
		public Tractor myTractor;

		private DeviceSettings settings;
		
		private Cartesian drp;
		private Cartesian crp;

		public FrontImplement()
		{
			// A default DeviceSettings is created so that Update can read Offsets without a
			// separate setup step.
			Settings = new DeviceSettings();
		}

		public DeviceSettings Settings { get => settings; set => settings = value; }

		public Cartesian DRP { get => drp; private set => drp = value; }
		public Cartesian CRP { get => crp; set => crp = value; }
		void IDevice.Update(GpsAntennaData gps, InertialData ins)
		{
			throw new NotImplementedException();
		}

		int IDevice.TOW { get => throw new NotImplementedException(); }
		Cartesian IDevice.ARP { get => throw new NotImplementedException(); }
		Cartesian IDevice.ARPaux { get => throw new NotImplementedException(); }
		Cartesian IDevice.NRP { get => throw new NotImplementedException(); }
		Cartesian IDevice.NRPaux { get => throw new NotImplementedException(); }
		float IDevice.Roll { get => throw new NotImplementedException(); }
		float IDevice.Pitch { get => throw new NotImplementedException(); }
		float IDevice.Yaw { get => throw new NotImplementedException(); }
		float IDevice.Speed { get => throw new NotImplementedException(); }
		bool IDevice.Reverse { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
		bool IDevice.DetectingReverse { get => throw new NotImplementedException(); }
		bool IDevice.PositionFix { get => throw new NotImplementedException(); }
		public bool HeadingXTend { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
		AttitudeDeterminationType IDevice.AttitudeDeterminationType { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
		bool IDevice.HasGpsAntenna { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
		bool IDevice.HasInertialSensor { get => throw new NotImplementedException(); }
		bool IDevice.HasRollAngle { get => throw new NotImplementedException(); }
		bool IDevice.HasPitchAngle { get => throw new NotImplementedException(); }

		public void Update()
		{
			Cartesian offset = new Cartesian();
			// These axis vectors are built from the tractor's current roll, pitch and yaw in
			// radians and passed to VectorTransformRPY together with the offset.
			Cartesian cosRollAxis = new Cartesian(Math.Cos(myTractor.Roll), 0, Math.Sin(myTractor.Roll));
			Cartesian cosPitchAxis = new Cartesian(0, Math.Cos(myTractor.Pitch), Math.Sin(myTractor.Pitch));
			Cartesian cosVehAxis = new Cartesian(Math.Sin(myTractor.Yaw), Math.Cos(myTractor.Yaw), 0);

			CRP = myTractor.FrontCRP;

			// The offset X, Y and Z components come from D, Cf and B respectively.
			offset.X = settings.Offsets.D;
			offset.Y = settings.Offsets.Cf;
			// The Z offset is the difference between this device's B and the tractor's B, so the
			// two B values are measured from the same reference.
			offset.Z = settings.Offsets.B - myTractor.Settings.Offsets.B;

			DRP = CrsDefs.VectorTransformRPY(CRP, offset, cosRollAxis, cosPitchAxis, cosVehAxis);
		}
	}
}

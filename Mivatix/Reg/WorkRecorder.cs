/*
 * Accumulates worked area and active and inactive time for an implement. Update only stores the
 * latest position, speed and width. While not paused, a 500 ms timer adds the distance moved since
 * the last sample point, times the width, to TotalArea. The Pauzed setter alone starts and stops
 * the timer and both stopwatches.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Xml;
using System.Globalization;
using Mivatix.Crs;

namespace Mivatix.Reg
{
	public class WorkRecorder
	{
		#region === Private members ===

		private bool pauzed;
		private float width;
		private float vehSpeed;

		private readonly System.Timers.Timer myTimer;

		private Cartesian lastVehPos;
		private Cartesian samplePos;

		private Stopwatch swActiveTime;
		private Stopwatch swInactiveTime;

		private TimeSpan storedActiveTime;
		private TimeSpan storedInactiveTime;

		#endregion


		#region === Constructor ===

		public WorkRecorder()
		{
			myTimer = new System.Timers.Timer(500);
			myTimer.Elapsed += new ElapsedEventHandler(myTimer_Elapsed);

			swActiveTime = new Stopwatch();
			swInactiveTime = new Stopwatch();

			storedActiveTime = new TimeSpan();
			storedInactiveTime = new TimeSpan();

			// The field starts false, so this runs the paused branch: the timer stays off and
			// inactive time counts from construction.
			Pauzed = true;
		}

		#endregion


		#region === XML use ===

		public void FromXmlElement(XmlElement e)
		{
			XmlNode child = e.SelectSingleNode("area");
			if (child != null) TotalArea = float.Parse(child.InnerText, CultureInfo.InvariantCulture);

			child = e.SelectSingleNode("active_time");
			// Loaded times go into the stored part and add to whatever the stopwatches already
			// hold.
			if (child != null) storedActiveTime = TimeSpan.Parse(child.InnerText);

			child = e.SelectSingleNode("inactive_time");
			if (child != null) storedInactiveTime = TimeSpan.Parse(child.InnerText);
		}

		public XmlElement ToXmlElement(XmlDocument doc, int id)
		{
			 XmlElement e = doc.CreateElement("Recorder");
			e.SetAttribute("id", id.ToString());

			XmlElement child = doc.CreateElement("area");
			child.InnerText = TotalArea.ToString("F2", CultureInfo.InvariantCulture);
			e.AppendChild(child);

			child = doc.CreateElement("active_time");
			// Includes running stopwatch time, in TimeSpan's default text form, which
			// TimeSpan.Parse reads back.
			child.InnerText = TotalActiveTime.ToString();
			e.AppendChild(child);

			child = doc.CreateElement("inactive_time");
			child.InnerText = TotalInactiveTime.ToString();
			e.AppendChild(child);

			return e;
		}

		#endregion


		#region === Public members ===

		/// <summary>
		/// Area grows on the next timer tick, not here.
		/// </summary>
		public void Update(Cartesian position, float speed, float workwidth)
		{
			lastVehPos = position;
			width = workwidth;
			vehSpeed = speed;
		}

		public void Reset()
		{
			swActiveTime = new Stopwatch();
			swInactiveTime = new Stopwatch();

			storedActiveTime = new TimeSpan();
			storedInactiveTime = new TimeSpan();

			TotalArea = 0;

			// Setting the flag twice runs the setter through both branches, so the new stopwatch
			// for the current state is running.
			Pauzed = !Pauzed;
            Pauzed = !Pauzed;
		}


		#endregion


		#region === Private members ===

		private void myTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			updateTotalArea();
		}

		private void updateTotalArea()
		{
			if (width == 0) return;

			double sampleDist = CrsDefs.Distance2D(lastVehPos, samplePos);
			// Moves of 0.1 or less keep samplePos, so short steps add up until they pass it; width
			// 3 and a 5 move add 15.
			if (sampleDist <= 0.1f) return;

			TotalArea += (float)(sampleDist * width);
			samplePos = lastVehPos;
		}

		#endregion


		#region === Public properties ===

		public bool Pauzed
		{
			get
			{
				return pauzed;
			}
			set
			{
				if (value == pauzed) return;

				pauzed = value;

				if (pauzed)
				{
					myTimer.Enabled = false;
					// Adds the stretch since the last tick before the timer stops.
					updateTotalArea();

					swActiveTime.Stop();
					swInactiveTime.Start();
				}
				else
				{
					// Distance driven while paused is not counted.
					samplePos = lastVehPos;
					myTimer.Enabled = true;

					swActiveTime.Start();
					swInactiveTime.Stop();
				}
			}
		}

		public float TotalArea
		{
			get;
			private set;
		}

		public float TotalDistance
		{
			get
			{
				// With width 0 this float division gives NaN or infinity.
				return TotalArea / width;
			}
		}

		public TimeSpan TotalTime
		{
			get
			{
				return TotalActiveTime.Add(TotalInactiveTime);
			}
		}

		public TimeSpan TotalActiveTime
		{
			get
			{
				return storedActiveTime.Add(swActiveTime.Elapsed);
			}
		}

		public TimeSpan TotalInactiveTime
		{
			get
			{
				return storedInactiveTime.Add(swInactiveTime.Elapsed);
			}
		}

		public float Capacity
		{
			get
			{
				// Area per unit of time: speed 2 and width 3 give 6.
				return vehSpeed * width;
			}
		}

		#endregion
	}
}

#pragma warning disable 1591, 1572, 1573

using System;
using System.Threading;
using System.Timers;
using System.ComponentModel;

namespace Mivatix.Ibs
{
	/// <summary>
	/// Helper class to trigger delayed events.
	/// Supports a set of pre-allocated timeslots.
	/// To schedule an event, add it and an associated delay to a timeslot.
	/// The trigger is basically a state machine.
	/// </summary>
	public class IbsEventTrigger : IDisposable
	{
		private const int NUMBER_OF_TIMESLOTS = 32;
		private readonly int defaultTimerInterval = 100;
		private readonly int multimediaTimerInterval = 50;

		private bool initialized = false;
		private int minAvailableTimeSlots;

		private readonly System.Timers.Timer defaultTimer;
		private readonly MultimediaTimer mmediaTimer;
		private readonly IbsEventParameters[] DelayedEvents;
		
		
		public IbsEventTrigger(bool hasMultimediaTimerSupport, int defaultTimerResolution)
		{

			DelayedEvents = new IbsEventParameters[NUMBER_OF_TIMESLOTS];

			for(int i = 0; i < NUMBER_OF_TIMESLOTS; i++)
				DelayedEvents[i] = new IbsEventParameters();

			AvailableTimeSlots = NUMBER_OF_TIMESLOTS;
			minAvailableTimeSlots = NUMBER_OF_TIMESLOTS;

			if (hasMultimediaTimerSupport) {
				mmediaTimer = new MultimediaTimer() {
					Period = multimediaTimerInterval,
				};

				mmediaTimer.Tick += mmediaTimer_Tick;
				mmediaTimer.Start();
			}

			defaultTimerInterval = defaultTimerResolution;
			defaultTimer = new System.Timers.Timer(defaultTimerInterval);
			defaultTimer.Elapsed += defaultTimer_Elapsed;
			defaultTimer.Start();
		}

		public IbsEventTrigger(ISynchronizeInvoke syncObject, bool hasMultimediaTimerSupport)
		{
			DelayedEvents = new IbsEventParameters[NUMBER_OF_TIMESLOTS];

			for (int i = 0; i < NUMBER_OF_TIMESLOTS; i++)
				DelayedEvents[i] = new IbsEventParameters();

			AvailableTimeSlots = NUMBER_OF_TIMESLOTS;
			minAvailableTimeSlots = NUMBER_OF_TIMESLOTS;

			if(hasMultimediaTimerSupport)
			{
				mmediaTimer = new MultimediaTimer
				{
					Period = multimediaTimerInterval,
					SynchronizingObject = syncObject
				};

				mmediaTimer.Tick += mmediaTimer_Tick;
				mmediaTimer.Start();
			}

			defaultTimer = new System.Timers.Timer 
			{
				Interval = defaultTimerInterval,
				SynchronizingObject = syncObject
			};

			defaultTimer.Elapsed+=new ElapsedEventHandler(defaultTimer_Elapsed);
			defaultTimer.Start();
		}

		public void Add(uint DelayTime, EventHandler EventHandler)
		{
			Add(DelayTime, EventHandler, null);
		}

		public void Add(uint DelayTime, EventHandler EventHandler, EventArgs Args)
		{
			Add(DelayTime, EventHandler, Args, TimerMode.OneShot);
		}

		public void Add(uint DelayTime, EventHandler EventHandler, EventArgs Args, TimerMode Mode)
		{
			// Delays are measured in ticks of whichever timer drives the slots: 50 ms for the
			// multimedia timer (from its start, before its first tick sets SupportsMultiMediaTimer),
			// otherwise the interval given to the first constructor (100 ms in the second).
			int TickSize = mmediaTimer != null ? multimediaTimerInterval : defaultTimerInterval;
			
			IbsEventParameters Event = new IbsEventParameters
			{
				TimeSlotInUse = true,
				Mode = Mode,
				TotalTicks = (uint)(DelayTime / TickSize),
				Handler = EventHandler,
				Args = Args
			};

			// Rounds up so an event never fires early. With 50 ms ticks, a 120 ms delay gives 2
			// ticks plus a remainder, so 3 ticks.
			if ((DelayTime % TickSize) > 0)
				Event.TotalTicks++;

			// A zero delay still waits one tick. This also keeps the modulo in the tick handlers
			// from dividing by zero.
			if (Event.TotalTicks == 0)
				Event.TotalTicks = 1;

			
			//Add to the first available time slot.
			int TimeSlot = 0;
			// Takes the lowest free slot. When all 32 are in use, the loop runs off the end and
			// the check below throws.
			// The timer callbacks run on pool threads: slots change only under the array's lock.
			lock (DelayedEvents)
			for (; TimeSlot < NUMBER_OF_TIMESLOTS; TimeSlot++)
			{
				if (DelayedEvents[TimeSlot].TimeSlotInUse == false)
				{
					DelayedEvents[TimeSlot] = Event;
					AvailableTimeSlots -= 1;
					if(AvailableTimeSlots < minAvailableTimeSlots) minAvailableTimeSlots = AvailableTimeSlots;
					break;
				}
			}
			if (TimeSlot == NUMBER_OF_TIMESLOTS)
			{
				throw new ArgumentException("Insufficient time slots");
			}

			// Before the first default-timer tick, the timers have already been started by the
			// constructor, so no restart is needed.
			if (initialized)
			{
				if (SupportsMultiMediaTimer)
				{
					if (!mmediaTimer.IsRunning)
						mmediaTimer.Start();
				}
				else
				{
					if (!defaultTimer.Enabled) defaultTimer.Start();
				}
			}
		}

		public void Remove(EventHandler EventHandler)
		{
			lock (DelayedEvents)
			for (int TimeSlot = 0; TimeSlot < NUMBER_OF_TIMESLOTS; TimeSlot++)
			{
				// Only the first matching slot is freed. A handler added twice needs two calls to
				// remove both.
				if ((DelayedEvents[TimeSlot].TimeSlotInUse) && (DelayedEvents[TimeSlot].Handler.Equals(EventHandler)))
				{
					DelayedEvents[TimeSlot].TimeSlotInUse = false;
					AvailableTimeSlots+=1;
					return;
				}
			}
		}

		public void Reset(EventHandler EventHandler)
		{
			lock (DelayedEvents)
			for (int TimeSlot = 0; TimeSlot < NUMBER_OF_TIMESLOTS; TimeSlot++)
			{
				if ((DelayedEvents[TimeSlot].TimeSlotInUse) && (DelayedEvents[TimeSlot].Handler.Equals(EventHandler)))
				{
					// Restarts the countdown for the first matching slot, so the full delay runs
					// again from now.
					DelayedEvents[TimeSlot].TickCounter = 0;
					return;
				}
			}
		}

		/// <summary>
		/// The first tick marks multimedia support as present. The default timer reads this flag on
		/// its first tick and stops if it is set.
		/// </summary>
		void mmediaTimer_Tick(object sender, EventArgs e)
		{
			//Mark as avail
			SupportsMultiMediaTimer = true;

			for (int i = 0; i < NUMBER_OF_TIMESLOTS; i++)
			{
				IbsEventParameters evt = DelayedEvents[i];

				// Pre-increment, then modulo. The event fires on every TotalTicks-th tick. The slot
				// changes under the lock Add and Remove take.
				lock (DelayedEvents)
				{
					if (!evt.TimeSlotInUse || ++evt.TickCounter % evt.TotalTicks != 0)
						continue;

					if (evt.Mode == TimerMode.OneShot)
					{
						evt.TimeSlotInUse = false;
						AvailableTimeSlots += 1;
					}
					else
					{
						// For a repeating event, TickCounter equals TotalTicks here, so the
						// period stays the same and counting restarts.
						evt.TotalTicks = evt.TickCounter;
						evt.TickCounter = 0;
					}
				}

				// The handler runs after the slot is updated and outside the lock, so it can call
				// Add or Remove for its own slot.
				if (evt.Handler != null) evt.Handler(this, evt.Args);
			}
		}

		void defaultTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// The first elapsed event only does setup: it decides which timer drives the slots.
			// Counting starts from the second event.
			if (!initialized)
			{
				initialized = true;

				//Detect multimedia timer support
				if (SupportsMultiMediaTimer) defaultTimer.Stop();
			}
			else
			{
				//Multimediatimer not suported. Use default timer.
				for (int i = 0; i < NUMBER_OF_TIMESLOTS; i++)
				{
					IbsEventParameters evt = DelayedEvents[i];

					lock (DelayedEvents)
					{
						if (!evt.TimeSlotInUse || ++evt.TickCounter % evt.TotalTicks != 0)
							continue;

						if (evt.Mode == TimerMode.OneShot)
						{
							evt.TimeSlotInUse = false;
							AvailableTimeSlots += 1;
						}
						else
						{
							evt.TotalTicks = evt.TickCounter;
							evt.TickCounter = 0;
						}
					}

					if (evt.Handler != null)
						evt.Handler(this, evt.Args);
				}
			}
		}

		public void Dispose()
		{
			if (mmediaTimer != null) mmediaTimer.Dispose();
			if (defaultTimer != null) defaultTimer.Dispose();
		}

		public bool SupportsMultiMediaTimer { get; private set; }
		public int AvailableTimeSlots { get; private set; }

		/// <summary>
		/// The highest number of slots in use at once since construction.
		/// </summary>
		public int PeakUsage { 
			get { return NUMBER_OF_TIMESLOTS - minAvailableTimeSlots; } 
		}


		private class IbsEventParameters
		{
			public bool TimeSlotInUse;
			public uint TickCounter { get; set; }
			public uint TotalTicks { get; set; }
			public TimerMode Mode { get; set; }
			public EventHandler Handler { get; set; }
			public EventArgs Args { get; set; }
		}
	}
}

/*
 * Event data holding a section ID, set by the constructor, and an application rate that starts at
 * zero.
 */
using System;

namespace Mivatix.Scu {
	public class SectionEventArgs : EventArgs {
		public byte SectionId { get; set; }
		public float ApplicationRate { get; set; }

		public SectionEventArgs(byte sectionId) {
			SectionId = sectionId;
		}
	}
}

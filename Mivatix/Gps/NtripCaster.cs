/*
 * Holds one NTRIP caster's country, name, address, port and streams; copying this struct copies
 * the Streams list reference, so copies share one list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Mivatix.Common;

namespace Mivatix.Gps
{
    /// <summary>
    /// Ntrip caster server information
    /// </summary>
    public struct NtripCaster
    {
        /// <summary>
        /// Hidden from the debugger so only the Name property appears.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _name;

        public CountryCode Country;
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        public string Address;
        public Int32 Port;
        /// <summary>
        /// Null in a default instance until a list is assigned.
        /// </summary>
        public List<NtripStream> Streams;
    }
}

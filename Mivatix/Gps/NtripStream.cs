using System.Diagnostics;
using Mivatix.Common;

namespace Mivatix.Gps
{
    /// <summary>
    /// This describes one stream offered by a caster, including its corrections, solution type and
    /// GLONASS flag.
    /// </summary>
    public struct NtripStream
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        /// <summary>
        /// Stream name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Stream correction type
        /// </summary>
        public DiffCorrType DiCo;

        /// <summary>
        /// Supported stream solution type
        /// </summary>
        public NtripSolutionType Type;

        /// <summary>
        /// Glonass observation support indication
        /// </summary>
        public bool GlonassSupport;
    }
}

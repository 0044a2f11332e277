// Stand-in for the licence manager: the licence file format and the trial key check are the maker's and
// are not in this tree, so this one validates no file and no key. It reports no licence and no activation,
// with the reason in LicenseFileError and TrialKeyError. Every check that calls it stays in force.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Mivatix.Common;

namespace Mivatix.Lic
{
    public class LicenseManager
    {
        public LicenseManager() : this(null)
        {
        }

        public LicenseManager(string trialKey)
        {
            Active = true;
            HasLicenseFile = File.Exists(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.personalLicenseFile));
            LicenseFileError = HasLicenseFile ? "Licence file is not valid for this terminal" : "No licence file";
            TrialKeyError = string.IsNullOrEmpty(trialKey) ? "No trial key" : "Trial key is not valid";
            AccuracyLevelUnlock = AccuracyLevel.DecimeterOnly;
        }

        /// <summary>The licence manager has run its checks.</summary>
        public bool Active { get; private set; }

        /// <summary>A licence file or trial key has been validated.</summary>
        public bool Valid { get { return false; } }

        public bool HasLicenseFile { get; private set; }

        public string LicenseFileError { get; private set; }

        public string TrialKeyError { get; private set; }

        public AccuracyLevel AccuracyLevelUnlock { get; private set; }

        /// <summary>Days left of the licence; 999 is unlimited.</summary>
        public int RemainingDays { get { return 0; } }

        public bool HasActivation(CategoryId category, GuidanceId guidance)
        {
            return false;
        }

        public bool HasActivation(CategoryId category, ModuleId module)
        {
            return false;
        }

        /// <summary>
        /// Identifies this terminal: a hash of its name and network adapter addresses, as groups of hex digits.
        /// </summary>
        public string GetHardwareId()
        {
            string source = Environment.MachineName + string.Concat(NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(a => a));
            byte[] hash;
            using (SHA1 sha = SHA1.Create())
            {
                hash = sha.ComputeHash(Encoding.ASCII.GetBytes(source));
            }
            string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
        }
    }
}

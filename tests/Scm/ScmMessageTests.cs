/*
 * Checks that SCM status and property messages survive a round trip: each is written to bytes,
 * read back into a fresh instance from offset 0, and must equal the message it came from.
 */
using System.Linq;
using Mivatix.Scm;
using Xunit;

namespace Tests.Scm
{
    public class ScmMessageTests
    {
        [Fact]
        public void StatusAndPropertyMessagesDecodeToWhatWasEncoded()
        {
            var gps = new GpsStatusMsg { Latitude = 52.1f, Longitude = 5.25f, Altitude = -3.5f, Speed = 2.75f, GpsMode = 4, NumberOfSatellites = 11 };
            byte[] bytes = gps.Write(ScmMessageIds.GpsStatus);
            Assert.Equal(new byte[] { 0x24, 0x40, 0x0F, 0xA4, 18 }, bytes.Take(5)); // sync, id 4004, payload length
            var gpsBack = new GpsStatusMsg();
            gpsBack.Read(ref bytes, 0);
            Assert.Equal(gps, gpsBack);

            // Covers a string property and a signed-byte property, so both value types pass
            // through Write and Read.
            foreach (var sent in new[] {
                new PropertyMsg { Id = ScmPropertyIds.CropRegistrationInputField1, Type = ScmPropertyType.String, Value = "Field 7a" },
                new PropertyMsg { Id = ScmPropertyIds.Reserved, Type = ScmPropertyType.SignedByte, Value = (sbyte)-5 } })
            {
                byte[] msg = sent.Write();
                var got = new PropertyMsg();
                got.Read(ref msg, 0);
                Assert.Equal(sent, got);
            }
        }
    }
}

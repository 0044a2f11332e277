using Mivatix.Ext;
using Xunit;

namespace Tests.Ext
{
    public class ExtTests
    {
        class Amatron : AmatronPlus
        {
            public Amatron() : base(0) { }
            public void Receive(params byte[] bytes) { InputBuffer = bytes; ReadData(); }
        }

        // FACE_VAL_DOSAGE replies (id 0x0120, the rate as a float at 6) whose data holds a DLE (0x10), stuffed as DLE DLE.
        [Fact]
        public void AmatronReadsRatesWithAStuffedDle()
        {
            var amatron = new Amatron();
            // 9.0f is 00 00 10 41.
            amatron.Receive(0x02, 0x20, 0x01, 0, 0, 0, 0, 0x00, 0x00, 0x10, 0x10, 0x41, 0x8E, 0x04);
            Assert.Equal(9.0f, amatron.ApplicationRate);
            // 4.46875f is 00 00 8F 40; the checksum is 0x10.
            amatron.Receive(0x02, 0x20, 0x01, 0, 0, 0, 0, 0x00, 0x00, 0x8F, 0x40, 0x10, 0x10, 0x04);
            Assert.Equal(4.46875f, amatron.ApplicationRate);
        }
    }
}

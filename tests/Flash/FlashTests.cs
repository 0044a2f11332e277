using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mivatix.Flash;
using Xunit;

public class FlashTests
{
    [Fact]
    public void SrecordFileStartingOnAnOddAddressIsCutIntoFrameSizedChunks()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "S00600004844521B", "S11310010102030405060708090A0B0C0D0E0F1066", "S9030000FC" });
        SrecParser parser = new SrecParser(file, 8);
        Assert.Equal(SrecParser.SrecParserErrorType.NoError, parser.Parse());

        List<byte> data = new List<byte>();
        uint next = 0x1001;
        for (SrecParser.FlashDataStruct chunk; (chunk = parser.GetNextDataStruct()) != null; next += (uint)chunk.FlashData.Count)
        {
            Assert.InRange(chunk.FlashData.Count, 1, 8);
            Assert.Equal(next, chunk.FlashAddress);
            data.AddRange(chunk.FlashData);
        }
        Assert.Equal(Enumerable.Range(1, 16).Select(i => (byte)i), data);
        File.Delete(file);
    }
}

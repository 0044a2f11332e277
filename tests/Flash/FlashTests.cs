using System.IO;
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

        uint next = 0x1001;
        for (SrecParser.FlashDataStruct chunk; (chunk = parser.GetNextDataStruct()) != null; next += (uint)chunk.FlashData.Count)
        {
            Assert.InRange(chunk.FlashData.Count, 1, 8);
            Assert.Equal(next, chunk.FlashAddress);
        }
        Assert.Equal(0x1011u, next);
        File.Delete(file);
    }
}

/*
 * SrecParser reads an S-record file; after Parse returns NoError, GetNextDataStruct yields
 * address-tagged chunks until it returns null. Both tests walk every chunk and check that the
 * addresses run on without gaps.
 */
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
        // The 8 is the largest chunk size, as the InRange check shows.
        SrecParser parser = new SrecParser(file, 8);
        Assert.Equal(SrecParser.SrecParserErrorType.NoError, parser.Parse());

        uint next = 0x1001;
        // next moves on by each chunk's byte count, so every chunk must start where the previous
        // one ended. Starting at 0x1001 and ending at 0x1011 makes 16 bytes.
        for (SrecParser.FlashDataStruct chunk; (chunk = parser.GetNextDataStruct()) != null; next += (uint)chunk.FlashData.Count)
        {
            Assert.InRange(chunk.FlashData.Count, 1, 8);
            Assert.Equal(next, chunk.FlashAddress);
        }
        Assert.Equal(0x1011u, next);
        File.Delete(file);
    }

    // A record-count record (S5) and no end record, as some linkers write: every data byte is kept,
    // the last partial chunk too.
    [Fact]
    public void SrecordFileWithACountRecordAndNoEndRecordKeepsEveryByte()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "S00600004844521B", "S10F10000102030405060708090A0B0C92", "S5030001FB" });
        SrecParser parser = new SrecParser(file, 8);
        Assert.Equal(SrecParser.SrecParserErrorType.NoError, parser.Parse());

        var bytes = new System.Collections.Generic.List<byte>();
        for (SrecParser.FlashDataStruct chunk; (chunk = parser.GetNextDataStruct()) != null; )
        {
            Assert.Equal(0x1000u + (uint)bytes.Count, chunk.FlashAddress);
            bytes.AddRange(chunk.FlashData);
        }
        // Twelve bytes with chunks of at most 8 leave at least one short chunk, and that chunk
        // must still be delivered.
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, bytes);
        File.Delete(file);
    }
}

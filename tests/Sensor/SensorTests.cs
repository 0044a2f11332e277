/*
 * A nested subclass exposes AviosysUSB8871's Parse, so sentences can be fed to it without a
 * device. The test checks humidity and signed temperatures, including one with a leading zero.
 */
using Mivatix.Sensor;
using Xunit;

namespace Tests.Sensor
{
    public class SensorTests
    {
        class Aviosys : AviosysUSB8871
        {
            public void Receive(string sentence) => Parse(sentence);
        }

        [Fact]
        public void AviosysReadsHumidityAndTemperature()
        {
            var sensor = new Aviosys();
            sensor.Receive("45%,+23.5C");
            Assert.Equal(45, sensor.Humidity);
            Assert.Equal(23.5f, sensor.Temperature);
            sensor.Receive("40%,-03.50C");
            Assert.Equal(-3.5f, sensor.Temperature);
        }
    }
}

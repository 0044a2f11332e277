// Stand-in for Draravan's ChristQC backlight library (Draravan.BLL.Christ), the vendor library that drives the
// backlight and CPU of the Christ QC panel (ChristRevB). It can't be had: this keeps the backlight value in memory.
namespace Draravan.BLL.Christ
{
    public class ChristQC_BacklightControl
    {
        private int backlight;

        public ChristQC_Cpu Cpu { get; } = new ChristQC_Cpu();

        public void Initialize() { }

        public void Close() { }

        public int getBacklight() { return backlight; }

        public void SetBacklight(int value) { backlight = value; }
    }

    public class ChristQC_Cpu
    {
        public void TurnOn() { }
    }
}

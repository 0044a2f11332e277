/*
 * Declares D-Bus proxy interfaces for a hardware microcontroller service, each extending
 * Introspectable. The Interface attribute gives the D-Bus interface name that each method call is
 * sent under. Viper4Plus gets an LcdInterface proxy from the system bus, calls only its brightness
 * getter and setter, and wraps those calls in try/catch.
 */
using DBus;
using org.freedesktop.DBus;

namespace Mivatix.Das
{
    [Interface("com.raven.hardware.microcontroller.v1.micro")]
    public interface MicroInterface : Introspectable
    {
        ushort getTemp();
        string getVersion();
    }


    [Interface("com.raven.hardware.microcontroller.v1.system")]
    public interface SystemInterface : Introspectable
    {
        byte getHWID();
        ushort getOrientation();
    }


    [Interface("com.raven.hardware.microcontroller.v1.diagnostics")]
    public interface DiagnosticInterface : Introspectable
    {
        uint getStartups();
    }

    [Interface("com.raven.hardware.microcontroller.v1.lcd")]
    public interface LcdInterface : Introspectable
    {
        byte getLCD_enable();
        void setLCD_enable(byte enable);

        byte getLCD_brightness();
        void setLCD_brightness(byte brightness);
    }

    [Interface("com.raven.hardware.microcontroller.v1.led")]
    public interface LedInterface : Introspectable
    {
        uint getLED_color();
        void setLED_color(uint rgb);
    }
}

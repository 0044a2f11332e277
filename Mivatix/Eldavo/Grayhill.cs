/*
 * Turns frames with one fixed identifier into button and rotary-encoder events. The constructor
 * adds the instance to the bus's device list. HandleGroupExtension, which receives the frames,
 * unpacks ten button bits and one encoder byte. Each button and the encoder keep their last value,
 * and events fire only when that value changes.
 */
using System;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
  public class Grayhill: IbsDevice
  {
    #region Delegates

    /// <summary>
    /// buttonId is reported as 1–10, the internal index plus one.
    /// </summary>
    public delegate void ButtonEventHandler(int buttonId, bool pressed);
    /// <summary>
    /// encoderCount is the new raw byte; deltaCount is the step since the previous value.
    /// </summary>
    public delegate void RotaryEventHandler(byte encoderCount, int deltaCount);

    #endregion

    #region Events

    public event ButtonEventHandler ButtonPressed;
    public event RotaryEventHandler RotarySwitchChanged;

    #endregion

    #region Instance constructors

    public Grayhill(IbsNetworkManagement bus): base(bus)
    {
      buttonStates = new bool[10];
      myIsoBus.MyDevices.Add(this);
    }

    #endregion

    #region Methods

    #region Overrides of IbsDevice

    public override void HandleGroupExtension(IbsMessage message)
    {
      // Frames with any other identifier are ignored.
      if(message.Identifier == 0x18FF03F1)
      { // Push button switches // Rotary encoder switch
        // Button states are updated only while a handler is attached. The first frame after
        // attaching therefore reports each button that differs from the last tracked state.
        if (ButtonPressed != null)
        {
          handleButtonEvent(0, Convert.ToBoolean(message.Data[3] & 0x01));
          handleButtonEvent(1, Convert.ToBoolean(message.Data[3] & 0x04));
          handleButtonEvent(2, Convert.ToBoolean(message.Data[3] & 0x10));
          handleButtonEvent(3, Convert.ToBoolean(message.Data[3] & 0x40));
          handleButtonEvent(4, Convert.ToBoolean(message.Data[4] & 0x01));
          handleButtonEvent(5, Convert.ToBoolean(message.Data[0] & 0x01));
          handleButtonEvent(6, Convert.ToBoolean(message.Data[0] & 0x40));
          handleButtonEvent(7, Convert.ToBoolean(message.Data[0] & 0x04));
          handleButtonEvent(8, Convert.ToBoolean(message.Data[0] & 0x10));
          handleButtonEvent(9, Convert.ToBoolean(message.Data[4] & 0x04));
        }

        if (RotarySwitchChanged != null)
        {
          handleRotaryEvent(message.Data[1]);
        }
      }
    }

    #endregion

    private void handleButtonEvent(byte id, bool pressed)
    {
      // Fires only on a change, so a held button gives one pressed event and later one release
      // event.
      if(pressed != buttonStates[id])
      {
        buttonStates[id] = pressed;
        if(ButtonPressed != null) ButtonPressed(id + 1, pressed);
      }
    }

    private void handleRotaryEvent(byte encoderValue)
    {
      if(rotaryEncoder != encoderValue)
      {
        int deltaValue = encoderValue - rotaryEncoder;
        // Treats a jump of exactly 255 as one step across the byte boundary: 0 → 255 gives -1 and
        // 255 → 0 gives +1. Other jumps pass unchanged, for example 10 → 12 gives +2.
        if(deltaValue == 0xFF)
          deltaValue = -1;
        if(deltaValue == -0xFF)
          deltaValue = 1;
        rotaryEncoder = encoderValue;
        // The first change after construction only records a baseline and raises no event.
        if(rotaryInit)
          if(RotarySwitchChanged != null)
            RotarySwitchChanged(encoderValue, deltaValue);
        rotaryInit = true;
      }
    }

    #endregion

    #region Private members

    private bool rotaryInit;
    private byte rotaryEncoder;
    private readonly bool[] buttonStates;

    #endregion
  }
}

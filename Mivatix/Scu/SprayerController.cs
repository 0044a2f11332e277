/*
 * A section-controller node on the Ibs bus that keeps a BoomEntity as its shared state. Incoming
 * messages go through Parse or ParseGroupExtension, which dispatch on the first data byte to
 * private parsers; these update Boom sections, rates and the main switch state and raise events.
 * The public builders read Boom and the properties to produce outgoing messages whose first data
 * byte is a command code. Those messages are either sent with PDU format 0xEF and PDU_Specific set
 * to this node's SourceAddress, or broadcast with 0xFF/0x0A. Section bits are only packed or
 * unpacked for indices below Boom.NumberOfSections.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Scu
{
  public class SprayerController: IbsEcu
  {
    /// <summary>
    /// The last button state seen while the sprayer reports its switch state as ERROR, kept so that
    /// a press toggles the main switch once instead of on every message.
    /// </summary>
    private ButtonStatus extMainSwitchToggle;
    private bool         flgMainSwitchStatus;


    /// <summary>
    /// Created in the constructor and read by every section builder and parser, so replacing it
    /// through the setter also swaps the state they use.
    /// </summary>
    public BoomEntity Boom { get; set; }
    
    /// <summary>
    /// Main switch status. Raises MainSwitchStatusChanged when the value changes.
    /// </summary>
    public bool MainSwitchStatus
    {
      get
      {
        return flgMainSwitchStatus;
      }
      set
      {
        // The event fires only on a real change, with the new value boxed as the sender. Repeated
        // ON or OFF reports therefore raise nothing.
        if (value != flgMainSwitchStatus)
        {
          flgMainSwitchStatus = value;
          if (MainSwitchStatusChanged != null) MainSwitchStatusChanged(flgMainSwitchStatus, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Publicly write-only; it is read only by VariableRateApplication, which encodes it into
    /// outgoing messages.
    /// </summary>
    public float DesiredApplicationRate
    {
      private get;
      set;
    }
    /// <summary>
    /// Changed only when a 0x22 message addresses all sections with id 0xFF.
    /// </summary>
    public float MeasuredApplicationRate { get; private set; }
    /// <summary>
    /// Chooses the addressing in SectionCommand and StatusInformation: the two variable section
    /// controller types get 0xEF with this node's address, and every other type gets the 0xFF/0x0A
    /// broadcast.
    /// </summary>
    public IbsSectionControllerType Type { get; set; }

    public event EventHandler    MainSwitchStatusChanged;
    public event EventHandler    BoomConfigurationReceived;
    public event EventHandler    SectionConfigurationReceived;

    public SprayerController(IbsNAME name, IbsMask mask):base(name, mask)
    {
      Boom = new BoomEntity();

    }
    /// <summary>
    /// Parse message.
    /// </summary>
    public void Parse(IbsMessage message, bool isSelvodexSprayer)
    {
      // Null or empty data is ignored, and so is any first byte not listed below.
      // isSelvodexSprayer is only passed on to the boom configuration parser.
      if ((message.Data == null) || (message.Data.Length == 0)) return;

      switch (message.Data[0])
      {
        case 0x00:
          ParseConfigurationMessage(message);
          break;

        case 0x01:  // Section Operation Status 0-55
        case 0x02:  // Section Operation Status 56-111
        case 0x03:  // Section Operation Status 112-167
        case 0x04:  // Section Operation Status 168-223
          parseSectionOperationStatus(message);
          break;

        case 0x11:  // Section Status 0-55
        case 0x12:  // Section Status 56-111
        case 0x13:  // Section Status 112-167
        case 0x14:  // Section Status 168-223
          parseSectionStatus(message);
          break;

        case 0x20:  // Boom Configuration Request
        case 0x23:  // Boom Configuration Data (Boom Width)
        case 0x24:  // Boom Configuration Data (Boom N.Sections+CDM)
          parseBoomConfiguration(message, isSelvodexSprayer);
          break;

        case 0x21:  // Section Configuration Request
        case 0x26:  // Section Configuration Response
          parseSectionConfiguration(message);
          break;

        case 0x22:  // Measured Application Rate Command
          parseMeasuredApplicationRate(message);
          break;

        case 0x25:  // Sprayer System Information
          parseSprayerSystemInfo(message);
          break;
      }
    }
    /// <summary>
    /// Parse group extension message.
    /// </summary>
    public bool ParseGroupExtension(IbsMessage message)
    {
      // Handles only PDU_Specific 0x0A with a section status code (0x11 to 0x14). It returns true
      // only when the message was applied, so the caller can tell whether to try other handlers.
      if ((message.ParameterGroupNumber.PDU_Specific == 0x0A) && (message.Data != null) && (message.Data.Length > 0))
      {
        switch (message.Data[0])
        {
          case 0x11:  // Section Status 0-55
          case 0x12:  // Section Status 56-111
          case 0x13:  // Section Status 112-167
          case 0x14:  // Section Status 168-223
            parseSectionStatus(message);
            return true;

          default:
            return false;
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Request the Boom configuration.
    /// </summary>
    /// <returns>Returns the can bus message</returns>
    public IbsMessage RequestBoomConfiguration(byte sender, byte configurationKey)
    {
      // The message's SourceAddress is the given sender, while PDU_Specific is this controller's
      // own SourceAddress from the base class, which targets the request at this node.
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber
                                    {
                                      PDU_Format   = 0xEF,
                                      PDU_Specific = SourceAddress
                                    };
      IbsMessage message = new IbsMessage
                           {
                             DLC             = 2,
                             Priority        = IbsPriority.VeryLow,
                             SourceAddress   = sender,
                             ParameterGroupNumber = PGN
                           };
      // The data buffer is sized from DLC, so DLC must be set before this line.
      message.Data = new byte[message.DLC];

      message.Data[0] = 0x20; // Boom Configuration Request
      message.Data[1] = configurationKey; // Parameter
      return message;
    }
    /// <summary>
    /// Request the sections configuration.
    /// </summary>
    public IbsMessage RequestSectionConfiguration(byte sender, byte sectionId)
    {
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber
                                    {
                                      PDU_Format   = 0xEF,
                                      PDU_Specific = SourceAddress
                                    };
      IbsMessage message = new IbsMessage
                           {
                             DLC             = 2,
                             Priority        = IbsPriority.VeryLow,
                             SourceAddress   = sender,
                             ParameterGroupNumber = PGN
                           };
      message.Data = new byte[message.DLC];

      message.Data[0] = 0x21; // Section Configuration Request
      message.Data[1] = sectionId; // Parameter
      return message;
    }
    /// <summary>
    /// Sections ON/OFF command
    /// </summary>
    public IbsMessage[] SectionCommand(byte sender)
    {
      // Variable section controllers are addressed directly; every other type is reached through
      // the 0xFF/0x0A broadcast group.
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber();

      if ((Type == IbsSectionControllerType.ExtVariableSectionController) ||
          (Type == IbsSectionControllerType.IntVariableSectionController))
      {
        PGN.PDU_Format   = 0xEF;
        PGN.PDU_Specific = SourceAddress;
      }
      else
      {
        PGN.PDU_Format   = 0xFF;
        PGN.PDU_Specific = 0x0A;
      }

      // One message per 56 sections, seven data bytes of eight bits each. Example: 60 sections
      // give Ceiling(60 / 56.0) = 2 messages. With zero sections one message with no section bits
      // set is still built.
      var count = Math.Max(1, (int)Math.Ceiling(Boom.NumberOfSections / 56.0));
      // Slot 0 is always filled below. The later slots are filled only when NumberOfSections goes
      // past 56, 112 or 168.
      var messageArray = new IbsMessage[count];
      messageArray[0] = new IbsMessage
                        {
                          DLC           = (byte)(8),
                          Priority      = IbsPriority.VeryLow,
                          SourceAddress = sender,
                          ParameterGroupNumber = PGN
                        };
      messageArray[0].Data = new byte[messageArray[0].DLC];
      messageArray[0].Data[0]= 0x01;                   // Section 0 ~ 55
      // The (byte)56 makes Math.Min compare bytes, capping this message at the first 56 sections.
      var deviceCount = Math.Min(Boom.NumberOfSections, (byte)56);
      for (var i = 0; i < deviceCount; i++)
      {
        // Sections map to bits least significant first, starting at data byte 1. For section 13:
        // section = 5, item = 1, so bit 5 of Data[2]. Only the lowest bit of Command is used.
        var section = i % 8;
        var item    = (i - section) / 8;
        messageArray[0].Data[item + 1] |= (byte)(((byte)Boom.Sections[i].Command & 0x1) << section);
      }
      // Sections 56 to 111 use the same layout, offset by 56, under code 0x02; for example,
      // section 60 goes to bit 4 of Data[1].
      if (Boom.NumberOfSections > 56)
      {
        messageArray[1] = new IbsMessage
        {
          DLC           = (byte)(8),
          Priority      = IbsPriority.VeryLow,
          SourceAddress = sender,
          ParameterGroupNumber = PGN
        };
        messageArray[1].Data = new byte[messageArray[1].DLC];
        messageArray[1].Data[0]= 0x02;                   // Section 56 ~ 111
        deviceCount = Math.Min(Boom.NumberOfSections, (byte)112);
        for (var i = 56; i < deviceCount; i++)
        {
          var section = (i - 56) % 8;
          var item = (i - 56 - section) / 8;
          messageArray[1].Data[item + 1] |= (byte)(((byte)Boom.Sections[i].Command & 0x1) << section);
        }
      }
      // Sections 112 to 167 are sent under code 0x03, with indices offset by 112.
      if (Boom.NumberOfSections > 112)
      {
        messageArray[2] = new IbsMessage
        {
          DLC           = (byte)(8),
          Priority      = IbsPriority.VeryLow,
          SourceAddress = sender,
          ParameterGroupNumber = PGN
        };
        messageArray[2].Data = new byte[messageArray[2].DLC];
        messageArray[2].Data[0] = 0x03;                   // Section 112 ~ 167
        deviceCount = Math.Min(Boom.NumberOfSections, (byte)168);
        for (var i = 112; i < deviceCount; i++)
        {
          var section = (i - 112) % 8;
          var item = (i - 112 - section) / 8;
          messageArray[2].Data[item + 1] |= (byte)(((byte)Boom.Sections[i].Command & 0x1) << section);
        }
      }
      // Sections 168 to 223 are sent under code 0x04, with indices offset by 168.
      if (Boom.NumberOfSections > 168)
      {
        messageArray[3] = new IbsMessage
        {
          DLC           = (byte)(8),
          Priority      = IbsPriority.VeryLow,
          SourceAddress = sender,
          ParameterGroupNumber = PGN
        };
        messageArray[3].Data = new byte[messageArray[3].DLC];
        messageArray[3].Data[0] = 0x04;                   // Section 168 ~ 223
        deviceCount = Math.Min(Boom.NumberOfSections, (byte)224);
        for (var i = 168; i < deviceCount; i++)
        {
          var section = (i - 168) % 8;
          var item = (i - 168 - section) / 8;
          messageArray[3].Data[item + 1] |= (byte)(((byte)Boom.Sections[i].Command & 0x1) << section);
        }
      }

      return messageArray;
    }
    /// <summary>
    /// Sections operation status
    /// </summary>
    public IbsMessage SectionOperationStatus(byte sender)
    {
      // Unlike SectionCommand, this message is always sent on the 0xFF/0x0A broadcast group,
      // whatever Type is.
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber
                                    {
                                      PDU_Format   = 0xFF,
                                      PDU_Specific = 0x0A
                                    };
      IbsMessage message = new IbsMessage
                           {
                             DLC             = (byte)(8),
                             Priority        = IbsPriority.VeryLow,
                             SourceAddress   = sender,
                             ParameterGroupNumber = PGN
                           };
      message.Data = new byte[message.DLC];

      // Only the first 56 sections are reported, in a single message under code 0x41.
      message.Data[0] = 0x41;                   // Section 0 ~ 55

      var deviceCount = Math.Min(Boom.NumberOfSections, (byte)56);
      for (var i = 0; i < deviceCount; i++)
      {
        var section = i % 8;
        var item = (i - section)/8;
        // The same bit layout as SectionCommand, taking the lowest bit of OpStatus.
        message.Data[item + 1] |= (byte)(((byte)Boom.Sections[i].OpStatus & 0x1) << section);
      }          

      return message;
    }
    /// <summary>
    /// VRA of the section.
    /// </summary>
    public IbsMessage VariableRateApplication(byte sender, byte sectionId)
    {
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber
                                    {
                                      PDU_Format   = 0xEF,
                                      PDU_Specific = SourceAddress
                                    }; 
      IbsMessage message = new IbsMessage
                           {
                             DLC = 6,
                             Priority = IbsPriority.VeryLow,
                             SourceAddress = sender,
                             ParameterGroupNumber = PGN
                           };
      message.Data = new byte[message.DLC];

      message.Data[0] = 0x22;               // Measured Application Rate Command
      message.Data[1] = sectionId;          // Section selection
      // Byte 2 stays zero, and bytes 3 to 5 take the three-byte UnsignedFloatingNumber encoding of
      // DesiredApplicationRate.
      message.Data[2] = 0x00;

      Array.Copy(UnsignedFloatingNumber.GetBytes(DesiredApplicationRate), 0, message.Data, 3, 3);
      return message;
    }

    public IbsMessage StatusInformation(byte sender, bool activeState, bool mainSwitchState, float area)
    {
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber();
      if ((Type == IbsSectionControllerType.ExtVariableSectionController) ||
           (Type == IbsSectionControllerType.IntVariableSectionController))
      {
        PGN.PDU_Format   = 0xEF;
        PGN.PDU_Specific = SourceAddress;
      }
      else
      {
        PGN.PDU_Format   = 0xFF;
        PGN.PDU_Specific = 0x0A;
      }

      IbsMessage message = new IbsMessage
                           {
                             DLC           = (byte)(5),
                             Priority      = IbsPriority.VeryLow,
                             SourceAddress = sender,
                             ParameterGroupNumber = PGN
                           };
      message.Data = new byte[message.DLC];

      message.Data[0] = 0x23;               // Boom Status Information
      // Bit 0 is the active state and bit 2 the main switch state. Active without the main switch
      // gives 0x01; both set gives 0x05.
      message.Data[1] = (byte)(Convert.ToByte(activeState) | (Convert.ToByte(mainSwitchState) << 2));

      // The area is stored in bytes 2 to 4 in the UnsignedFloatingNumber format.
      Array.Copy(UnsignedFloatingNumber.GetBytes(area), 0, message.Data, 2, 3);
      return message;
    }

    public IbsMessage GuidanceSystemInformation(byte sender, float speed, SolutionType mode, bool engaged, bool isSprayerSwath)
    {
      IbsParameterGroupNumber PGN = new IbsParameterGroupNumber
                                    {
                                      PDU_Format   = 0xEF,
                                      PDU_Specific = SourceAddress
                                    };
      IbsMessage message = new IbsMessage
                           {
                             DLC = 5,
                             Priority = IbsPriority.VeryLow,
                             SourceAddress = sender,
                             ParameterGroupNumber = PGN
                           };
      message.Data = new byte[message.DLC];

      message.Data[0] = 0x24; // Guidance System Information
      // Each listed mode maps to a fixed code, and any other mode becomes 0xFF. Code 0x03 is never
      // produced here.
      switch (mode)
      {
        case SolutionType.AUTO:                   // Automatic Mode
          message.Data[1] = 0x00;
          break;

        case SolutionType.MANUAL_3D:              // Manual with tilt and height
          message.Data[1] = 0x01;
          break;

        case SolutionType.MANUAL:                 // Manual with tilt and height
          message.Data[1] = 0x02;
          break;

        case SolutionType.MANUAL_1D:              // Manual with height only
          message.Data[1] = 0x04;
          break;

        case SolutionType.MANUAL_2D:              // Manual with tilt only
          message.Data[1] = 0x05;
          break;

        case SolutionType.MORRIS_LOGIC:           // Morris logic mode
          message.Data[1] = 0x06;
          break;

        default:
          message.Data[1] = 0xFF;                 // No system
          break;
      }
      
      // Speed is scaled by 1000 and truncated to 16 bits in BitConverter byte order, so 2.5 gives
      // 2500 in bytes 2 and 3.
      Array.Copy(BitConverter.GetBytes((UInt16)(speed * 1000)), 0, message.Data, 2, 2);
      // Bit 0 is the engaged flag and bit 4 the swath flag; both true gives 0x11.
      message.Data[4] = (byte)(Convert.ToByte(engaged) | (Convert.ToByte(isSprayerSwath) << 4));
      return message;
    }



    /// <summary>
    /// Parse Boom Configuration message.
    /// </summary>
    private void parseBoomConfiguration(IbsMessage message, bool isSelvodexSprayer)
    {
      // A 0x20 message starts the boom configuration over from a reset Boom, while 0x23 and 0x24
      // are applied on top of the current state. The event fires only for 0x20, after
      // FromIbsMessage has run.
      if (message.Data[0] == 0x20)
      {
        Boom.Reset();
      }
      Boom.FromIbsMessage(message, isSelvodexSprayer);

      if ((message.Data[0] == 0x20) && (BoomConfigurationReceived != null))
        BoomConfigurationReceived(Boom, default(EventArgs));
    }
    /// <summary>
    /// Parse section configuration.
    /// </summary>
    private void parseSectionConfiguration(IbsMessage message)
    {
      // Every stored configuration with the same ID is replaced, and the configuration is appended
      // when none matches. If the list is null, the message is dropped and no event is raised.
      var config = new SectionConfiguration();
      config.FromIbsMessage(message);

      if (Boom.SectionConfigurations != null)
      {
        var flgFound = false;
        for (var i = 0; i < Boom.SectionConfigurations.Count; i++)
        {
          if (config.ID == Boom.SectionConfigurations[i].ID)
          {
            Boom.SectionConfigurations[i] = config;
            flgFound = true;
          }
        }
        if (!flgFound)
        {
          Boom.SectionConfigurations.Add(config);
        }
        
        if (SectionConfigurationReceived != null) SectionConfigurationReceived(config, default(EventArgs));
      }
    }
    /// <summary>
    /// Parse Section Status message.
    /// </summary>
    private void parseSectionStatus(IbsMessage message)
    {
      // Status messages are ignored until Boom holds sections.
      if (Boom.Sections == null) return;
      if (Boom.Sections.Length == 0) return;

      // While the main switch is on, a section commanded ON is reported ON whatever its bit says.
      // Otherwise the bit decides: byte 0x04 in Data[1] sets section 2 ON and sections 0, 1 and 3
      // to 7 OFF.
      if (message.Data[0] == 0x11)        // sections [00-55]
      {
        var count = Math.Min(Boom.NumberOfSections, (byte)56);
        for (var i = 0; i < count; i++)
        {
          var section = i % 8;
          var item = (i - section) / 8;
          // A short message stops the loop: with Data.Length 4, item 3 breaks, so only sections 0
          // to 23 are updated.
          if (item + 1 >= message.Data.Length) break;

          if (MainSwitchStatus && (Boom.Sections[i].Command == OnOffStatus.ON))
          {
            Boom.Sections[i].Status = OnOffStatus.ON;
          }
          else
          {
            Boom.Sections[i].Status = (OnOffStatus)((message.Data[item + 1] >> section) & 0x01);
          }
        }
      }
      else if (message.Data[0] == 0x12)   // sections [56-111]
      {
        // The message is skipped when the boom has no section in 56 to 111; the later ranges use
        // the same check.
        if (Boom.NumberOfSections < (56 + 1)) return;
        var count = Math.Min(Boom.NumberOfSections, (byte)112);
        for (var i = 56; i < count; i++)
        {
          var section = (i - 56) % 8;
          var item = (i - 56 - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          if (MainSwitchStatus && (Boom.Sections[i].Command == OnOffStatus.ON))
          {
            Boom.Sections[i].Status = OnOffStatus.ON;
          }
          else
          {
            Boom.Sections[i].Status = (OnOffStatus)((message.Data[item + 1] >> section) & 0x01);
          }
        }
      }
      else if (message.Data[0] == 0x13)   // sections [112-167]
      {
        if (Boom.NumberOfSections < (112 + 1)) return;
        var count = Math.Min(Boom.NumberOfSections, (byte)168);
        for (var i = 112; i < count; i++)
        {
          var section = (i - 112) % 8;
          var item = (i - 112 - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          if (MainSwitchStatus && (Boom.Sections[i].Command == OnOffStatus.ON))
          {
            Boom.Sections[i].Status = OnOffStatus.ON;
          }
          else
          {
            Boom.Sections[i].Status = (OnOffStatus)((message.Data[item + 1] >> section) & 0x01);
          }
        }
      }
      else if (message.Data[0] == 0x14)   // sections [168-223]
      {
        if (Boom.NumberOfSections < (168 + 1)) return;
        var count = Math.Min(Boom.NumberOfSections, (byte)224);
        for (var i = 168; i < count; i++)
        {
          var section = (i - 168) % 8;
          var item = (i - 168 - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          if (MainSwitchStatus && (Boom.Sections[i].Command == OnOffStatus.ON))
          {
            Boom.Sections[i].Status = OnOffStatus.ON;
          }
          else
          {
            Boom.Sections[i].Status = (OnOffStatus)((message.Data[item + 1] >> section) & 0x01);
          }
        }
      }
    }
    /// <summary>
    /// Parse Section Operation Status message.
    /// </summary>
    private void parseSectionOperationStatus(IbsMessage message)
    {
      // Uses the same bit layout as parseSectionStatus but writes OpStatus, with no main switch
      // override.
      if (Boom.Sections == null) return;
      if (Boom.Sections.Length == 0) return;

      if (message.Data[0] == 0x01)        // sections [00-55]
      {
        var count = Math.Min(Boom.NumberOfSections, (byte)56);
        for (var i = 0; i < count; i++)
        {
          var section = i % 8;
          var item = (i - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          Boom.Sections[i].OpStatus = (OperationStatus)((message.Data[item + 1] >> section) & 0x01);
        }
      }
      else if (message.Data[0] == 0x02)   // sections [56-111]
      {
        if (Boom.NumberOfSections < (56 + 1)) return;
        var count = Math.Min(Boom.NumberOfSections, (byte)112);
        for (var i = 56; i < count; i++)
        {
          var section = (i - 56) % 8;
          var item = (i - 56 - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          Boom.Sections[i].OpStatus = (OperationStatus)((message.Data[item + 1] >> section) & 0x01);
        }
      }
      else if (message.Data[0] == 0x03)   // sections [112-167]
      {
        if (Boom.NumberOfSections < (112 + 1)) return;
        var count = Math.Min(Boom.NumberOfSections, (byte)168);
        for (var i = 112; i < count; i++)
        {
          var section = (i - 112) % 8;
          var item = (i - 112 - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          Boom.Sections[i].OpStatus = (OperationStatus)((message.Data[item + 1] >> section) & 0x01);
        }
      }
      else if (message.Data[0] == 0x04)   // sections [168-223]
      {
        if (Boom.NumberOfSections < (168 + 1)) return;
        var count = Math.Min(Boom.NumberOfSections, (byte)224);
        for (var i = 168; i < count; i++)
        {
          var section = (i - 168) % 8;
          var item = (i - 168 - section) / 8;
          if (item + 1 >= message.Data.Length) break;

          Boom.Sections[i].OpStatus = (OperationStatus)((message.Data[item + 1] >> section) & 0x01);
        }
      }
    }
    /// <summary>
    /// Parse Measured Application Rate message.
    /// </summary>
    private void parseMeasuredApplicationRate(IbsMessage message)
    {
      if (Boom.Sections == null) return;
      // The rate is read from bytes 3 to 5, so at least six bytes are needed; byte 2 is not read.
      if (message.Data.Length < 6) return;

      var id = message.Data[1];
      var mar = UnsignedFloatingNumber.GetValue(message.Data, 3);

      // Id 0xFF sets the controller-wide rate and every section's rate.
      if (id == 0xFF)
      {
        MeasuredApplicationRate = mar;
        for (var i = 0; i < Boom.Sections.Length; i++)
        {
          Boom.Sections[i].MeasuredApplicationRate = mar;
        }
      }
      else
      {
        // Other ids are one-based: id 3 updates Sections[2], and ids past the array are ignored.
        var item = id - 1;
        if (item < Boom.Sections.Length)
        {
          Boom.Sections[item].MeasuredApplicationRate = mar;
        }
      }


    }
    /// <summary>
    /// Parse Sprayer System Information message.
    /// </summary>
    private void parseSprayerSystemInfo(IbsMessage message)
    {
      if (message.Data.Length < 5) return;
      // Bits 2 and 3 of byte 4 give the switch state. ON and OFF set the main switch directly, and
      // the setter raises an event only on a change.
      var switchActiveState = (FlagStatus)((message.Data[4] >> 2) & 0x03);
      if (switchActiveState == FlagStatus.ON) MainSwitchStatus = true;
      if (switchActiveState == FlagStatus.OFF) MainSwitchStatus = false;
      
      if (switchActiveState == FlagStatus.ERROR)
      {
        // In the ERROR state, bit 4 is treated as a button. Only a change to Down flips the main
        // switch, so Up, Down, Down, Up, Down toggles it twice.
        var switchState = (ButtonStatus)((message.Data[4] >> 4) & 0x01);
        if (switchState != extMainSwitchToggle)
        {
          extMainSwitchToggle = switchState;
          if (extMainSwitchToggle == ButtonStatus.Down)
          {
            MainSwitchStatus = !MainSwitchStatus;
          }
        }
      }
    }
  }
}

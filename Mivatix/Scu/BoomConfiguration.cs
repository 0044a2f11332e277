/*
 * Holds the geometry and actuator-box selection of one boom and converts it to and from three
 * fixed-layout IBS frames and an XML element. The constructor builds a fixed table of use cases.
 * The per-box properties (Protocol, Application and the four Has flags) look up the table entry
 * whose ID equals ConfigurationID, so they change as soon as ConfigurationID changes. Distances
 * are kept in meters and travel on the bus as Int16 values in 5 mm steps. CenterSectionID and
 * CenterSectionOffset index SectionConfigurations, which FromXmlElement rebuilds. No method here
 * touches Validated; it changes only through its own setter, which raises ValidationChanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Mivatix.Common;

namespace Mivatix.Scu
{
   /// <summary>
   /// This class represents all relevant configuration parameters of a BOOM.
   /// </summary>
   public class BoomConfiguration
   {
      #region Public Data Types
      /// <summary>
      /// This structure represents a particular use case scenario.
      /// </summary>
      public struct UseCase
      {
         /// <summary>
         /// Backing field for ID, the key that every table lookup compares against ConfigurationID.
         /// </summary>
         private ActuatorBoxConfiguration id;
         private String name;

         /// <summary>
         /// List.Find returns the first entry whose ID matches, so only the first of any equal IDs
         /// is ever consulted.
         /// </summary>
         public ActuatorBoxConfiguration ID          { get { return id;    } set { id   = value; } }
         public String                   Name        { get { return name;  } set { name = value; } }
         /// <summary>
         /// Read through Application, which in turn decides HasCenterSection and therefore whether
         /// a center section is computed at all.
         /// </summary>
         public ApplicationType          Type;
         /// <summary>
         /// Table entries that do not set Protocol keep the default value of ActuatorBoxProtocol.
         /// </summary>
         public ActuatorBoxProtocol      Protocol;
         /// <summary>
         /// These four flags are packed into bits 0 to 3 of byte 4 of the 0x32 frame by
         /// ToIbsMessage, in this order.
         /// </summary>
         public Boolean                  HasFreewheelValve;
         public Boolean                  HasPumpControl;
         public Boolean                  HasMotorDrivers;
         public Boolean                  HasInvertedLogic;
         /// <summary>
         /// In the predefined table the values range from 6 to 33.
         /// </summary>
         public Int32                    MaxSections;
      }
      #endregion
      #region Constants
      /// <summary>
      /// Combined with PDU_Specific set to the destination address, this forms the group number
      /// shared by all three outgoing frames.
      /// </summary>
      private const Byte  MSG_PROPRIETARY  = 0xEF;   // all proprietary messages are sent to the destination 0xEF
      /// <summary>
      /// One message unit is 5 mm: 1.25 m is sent as 250, and the Int16 range limits offsets to
      /// about ±163.8 m.
      /// </summary>
      private const Single SCALE           = 0.005F; // this scale factor is used to convert all dimensions between meters and message units
      #endregion
      #region Protected Data
      /// <summary>
      /// This flag tells you if the boom is fully configured and CRP/ERP are derived. If any of the configuration
      /// parameters changes this flag must be cleared.
      /// </summary>
      private Boolean validated;
      #endregion
      #region Public Data
      /// <summary>
      /// Filled once by the constructor; the lookup properties throw if it is later set to null.
      /// </summary>
      public List<UseCase> UseCaseScenarios;
      /// <summary>
      /// Filled from frame 0x20 only when the caller's flag argument is true, and written to XML,
      /// but never sent by ToIbsMessage.
      /// </summary>
      public PointF        DRPOffset;           // distance in meters: DRP -> FRP
      public PointF        BRPOffset;           // distance in meters: DRP -> BRP
      public PointF        CRPOffset;           // distance in meters: FRP -> CRP
      /// <summary>
      /// Also the loop bound in CenterSectionID, so SectionConfigurations must hold at least this
      /// many entries when a center section exists.
      /// </summary>
      public Byte          NumberOfSections;    // determine numbers of sections for further enumeration
      /// <summary>
      /// Stored in XML as a "0x"-prefixed two-digit hex string and carried in byte 6 of frames 0x20
      /// and 0x30.
      /// </summary>
      public Byte          ConfigurationKey;    // determines the configuration key of the hitch configuration (will be sent to the SCU in non-job mode)
      /// <summary>
      /// Key for all use-case lookups; it arrives in byte 6 of frame 0x24 and leaves in byte 6 of
      /// frame 0x32.
      /// </summary>
      public ActuatorBoxConfiguration ConfigurationID;   // determine ActuatorBoxConfiguration of the Actuator Box setup
      public List<SectionConfiguration> SectionConfigurations;  // list of all section configurations
      public ImplementType          SprayerType;                // determine the type of regular boom (Mounted or Trainer)
      public ImplementSteeringType  SteeringType;               // determine the type of steering mechanism (None, Optional)
      /// <summary>
      /// Carried as a single signed byte, so its range is -128 to 127 in whatever unit the receiver
      /// uses.
      /// </summary>
      public SByte         TipSprayingOffset;   // used by SCU2 sprayer implementation without CAN interface
      /// <summary>
      /// Any nonzero value makes SupportsTipSpraying true.
      /// </summary>
      public UInt16        TipSectionFlags;     // used by SCU2 sprayer implementation without CAN interface
      /// <summary>
      /// Meters, scaled by SCALE into bytes 6 and 7 of the 0x23 and 0x31 frames.
      /// </summary>
      public Single        DrawbarSteeringOffset;     // used by drawbar steering system

      /// <summary>
      /// This event is fired if the validation flag changed.
      /// </summary>
      public event EventHandler ValidationChanged;
      #endregion
      #region Properties
      /// <summary>
      /// This property determines the active actuator box protocol.
      /// </summary>
      public ActuatorBoxProtocol Protocol
      {
         get
         {
            // UseCase is a struct, so when no entry matches, Find returns default(UseCase) and
            // this yields the enum's default value instead of throwing.
            return UseCaseScenarios.Find(pkg => pkg.ID == ConfigurationID).Protocol;
         }
      }

      /// <summary>
      /// This property determines the application type of the currently active sprayer configuration.
      /// </summary>
      public ApplicationType Application
      {
         get
         {
            // When ConfigurationID matches no entry this is default(ApplicationType), which
            // HasCenterSection then compares against IMPLEMENTS.
            return UseCaseScenarios.Find(pkg => pkg.ID == ConfigurationID).Type;
         }
      }

      /// <summary>
      /// This property informs you if the current actuator box uses a freewheeling valve.
      /// </summary>
      public Boolean HasFreewheelValve
      {
         get
         {
            // An unmatched ConfigurationID gives false, so bit 0 of the flag byte in frame 0x32 is
            // then cleared.
            return UseCaseScenarios.Find(pkg => pkg.ID == ConfigurationID).HasFreewheelValve;
         }
      }

      /// <summary>
      /// This property informs you if the current actuator box uses a pump control.
      /// </summary>
      public Boolean HasPumpControl
      {
         get
         {
            // Ends up as bit 1 of the flag byte in frame 0x32.
            return UseCaseScenarios.Find(pkg => pkg.ID == ConfigurationID).HasPumpControl;
         }
      }

      /// <summary>
      /// This property informs you if the current actuator box control stepper motor valve drivers.
      /// </summary>
      public Boolean HasMotorDrivers
      {
         get
         {
            // Ends up as bit 2 of the flag byte in frame 0x32.
            return UseCaseScenarios.Find(pkg => pkg.ID == ConfigurationID).HasMotorDrivers;
         }
      }

      /// <summary>
      /// This property informs you if the current actuator box has an inverted logic.
      /// </summary>
      public Boolean HasInvertedLogic
      {
         get
         {
            // Ends up as bit 3 of the flag byte in frame 0x32.
            return UseCaseScenarios.Find(pkg => pkg.ID == ConfigurationID).HasInvertedLogic;
         }
      }

      /// <summary>
      /// This property determines if the boom has been validated (Get/Set). If the validation flag changes by calling the Set
      /// method the event ValidationChanged is fired.
      /// </summary>
      public Boolean Validated
      {
         get
         {
            return validated;
         }
         set
         {
            // Only a real change raises the event, so assigning the same value twice notifies
            // once.
            if (validated != value)
            {
               validated = value;

               // The event field is null while nobody is subscribed, so raising it without this
               // check would throw.
               if (ValidationChanged != null)
               {
                  // Handlers receive null as the event arguments, so they must not dereference
                  // them.
                  ValidationChanged(this, null);
               }
            }
         }
      }

      /// <summary>
      /// Additional center section is foreseen if application is implements and booms with more than 4 sections.
      /// </summary>
      public Boolean HasCenterSection      { get { return (Application == ApplicationType.IMPLEMENTS && NumberOfSections > 4) ? true : false; } }

      /// <summary>
      /// Calculate section ID of the center section (the one closest to the implement's center line).
      /// </summary>
      public Byte    CenterSectionID
      {
         get
         {
            // Stays 0 when there is no center section; CenterSectionOffset treats 0 as "none".
            // Section IDs are 1-based.
            Int32 centerSectionID = 0;

            if (HasCenterSection)
            {
               // With an odd count the middle section is unique: for 7 sections, 7 / 2 + 1 = 4.
               if (NumberOfSections % 2 == 1)
               {
                  centerSectionID = (NumberOfSections / 2) + 1;
               }
               else
               {
                  // With an even count no section sits in the middle by position, so the choice is
                  // made from the section widths.
                  Single boomWidth = 0;

                  // First pass totals the widths of the first NumberOfSections entries; fewer
                  // entries in SectionConfigurations throws ArgumentOutOfRangeException.
                  for (Int32 i = 1; i <= NumberOfSections; i++)
                  {
                     boomWidth += SectionConfigurations[i-1].Width;
                  }

                  Single width = 0;

                  // Second pass accumulates widths again from the left to find where the
                  // half-width point falls.
                  for (Int32 i = 1; i <= NumberOfSections; i++)
                  {
                     width += SectionConfigurations[i-1].Width;

                     // For six 3 m sections (total 18, half 9), the running sums 3 and 6 are below
                     // 9 and give IDs 2 and then 3. Sum 9 is not below 9, so the result is section
                     // 3, whose right edge lies on the center line.
                     if (width < (boomWidth / 2))
                     {
                        // Later matches overwrite earlier ones. If the first section alone reaches
                        // half the width, nothing is assigned and the result stays 0.
                        centerSectionID = i+1;
                     }
                  }
               }
            }

            // The result is at most one more than a Byte section count.
            return (Byte)centerSectionID;
         }
      }

      /// <summary>
      /// Determine the drawbar steering offset of the center section in case the drawbar steering
      /// system is selected for the implement.
      /// </summary>
      public Single CenterSectionOffset
      {
         // Converts the 1-based section ID into a list index and returns that section's ERP offset
         // Y, or 0 when there is no center section.
         get { return (CenterSectionID > 0) ? this.SectionConfigurations[CenterSectionID-1].ERPOffset.Y : 0; }
      }

      /// <summary>
      /// This property informs the sprayer implementation if hardware can drive both tip sections of
      /// the sprayer.
      /// </summary>
      public Boolean SupportsTipSpraying  { get { return TipSectionFlags != 0x0000; } }
      #endregion
      #region Constructor
      public BoomConfiguration()
      {
         // Only the table is set up here. SectionConfigurations stays null until FromXmlElement
         // assigns it, and ToXmlElement throws before that.
         LoadUseCaseScenarios();
      }
      #endregion
      #region Protected Methods
      /// <summary>
      /// This method adds the predefined use cases to the internal list.
      /// </summary>
      private void LoadUseCaseScenarios()
      {
         // Members an entry does not set keep their defaults: false for the flags and the enum's
         // default value for Protocol.
         UseCaseScenarios = new List<UseCase>()
         {
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.SELVODEX_TEEJET_860,
               Name                 = "Selvodex - Teejet 860" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasPumpControl       = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.SELVODEX_VELLEMANN,
               Name                 = "Selvodex - Velleman" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasMotorDrivers      = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.CHD_MUELLER_SPRAYCONTROL_S,
               Name                 = "CHD - Müller SPRAY-Control S" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasFreewheelValve    = true,
               HasMotorDrivers      = true,
               MaxSections          = 13
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.DUBEX_MUELLER_SPRAYCONTROL_S,
               Name                 = "Dubex - Müller SPRAY-Control S" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasFreewheelValve    = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.SULKY_VISION_X,
               Name                 = "Sulky - Vision X" ,
               Type                 = ApplicationType.IMPLEMENTS_CAN,
               MaxSections          = 6
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.MONOSEM,
               Name                 = "Monosem" ,
               Type                 = ApplicationType.CENTER,
               HasMotorDrivers      = true,
               MaxSections          = 16
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.AMAZONE_AMATRON3,
               Name                 = "Amazone - AMATRON+/AMATRON3" ,
               Type                 = ApplicationType.IMPLEMENTS,
               Protocol             = ActuatorBoxProtocol.AMATRON,
               MaxSections          = 16
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.HARDI_MUELLER_UNI_CONTROL_S,
               Name                 = "Hardi - Müller UNI-Control S" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasFreewheelValve    = true,
               HasMotorDrivers      = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.MUELLER_ISOBUS,
               Name                 = "Müller ISO-BUS" ,
               Type                 = ApplicationType.IMPLEMENTS,
               Protocol             = ActuatorBoxProtocol.ISOBUS,
               MaxSections          = 16
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.DELAVANO_COMMANDER_UNIT_II,
               Name                 = "Delvano - Commander Unit II" ,
               Type                 = ApplicationType.IMPLEMENTS,
               Protocol             = ActuatorBoxProtocol.IBS,
               MaxSections          = 17
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.ROGATOR_MUELLER_UNI_CONTROL_S,
               Name                 = "Rogator - Müller UNI-Control S" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasPumpControl       = true,
               HasMotorDrivers      = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.KUHN,
               Name                 = "Kuhn" ,
               Type                 = ApplicationType.CENTER,
               HasInvertedLogic     = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.AMAZONE_MUELLER_UNI_CONTROL_S,
               Name                 = "Amazone - Müller UNI-Control S" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasFreewheelValve    = true,
               HasMotorDrivers      = true,
               MaxSections          = 13
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.HARDI_HC5500,
               Name                 = "Hardi - HC5500" ,
               Type                 = ApplicationType.IMPLEMENTS,
               Protocol             = ActuatorBoxProtocol.ISOBUS2,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.BOGBALLE_ZURF,
               Name                 = "Bogballe - Zurf" ,
               Type                 = ApplicationType.IMPLEMENTS_CAN,
               Protocol             = ActuatorBoxProtocol.BOGBALLE,
               MaxSections          = 8
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.WIFO,
               Name                 = "WIFO" ,
               Type                 = ApplicationType.CENTER,
               HasInvertedLogic     = true,
               MaxSections          = 8
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.HARDI_HC2500,
               Name                 = "Hardi - HC2500" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasPumpControl       = true,
               HasMotorDrivers      = true,
               MaxSections          = 9
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.SIEGER_HD,
               Name                 = "Sieger HD" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasFreewheelValve    = true,
               HasMotorDrivers      = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.DELAVANO_SPRAYMATIC,
               Name                 = "Delvano - Spraymatic" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasFreewheelValve    = true,
               HasMotorDrivers      = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.ZALTETIX,
               Name                 = "Zaltetix" ,
               Type                 = ApplicationType.CENTER,
               Protocol             = ActuatorBoxProtocol.ZALTETIX,
               MaxSections          = 8
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.JOSKIN,
               Name                 = "Joskin" ,
               Type                 = ApplicationType.TIP_SPRAYING,
               HasMotorDrivers      = true,
               HasInvertedLogic     = true,
               HasPumpControl       = true,
               MaxSections          = 15               
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.MONOSEM_CR4200,
               Name                 = "Monosem CR4200" ,
               Type                 = ApplicationType.CENTER,
               Protocol             = ActuatorBoxProtocol.CR4200,
               MaxSections          = 12
            },
            new UseCase 
            { 
               ID                    = ActuatorBoxConfiguration.GARANT_KOTTE,
               Name                  = "Garant-Kotte" ,
               Type                  = ApplicationType.TIP_SPRAYING,
               HasFreewheelValve     = true,
               HasMotorDrivers       = true,
               HasInvertedLogic      = true,
               MaxSections           = 10
            },
            new UseCase 
            { 
               ID                    = ActuatorBoxConfiguration.BATEMAN,
               Name                  = "Bateman" ,
               Type                  = ApplicationType.IMPLEMENTS,
               MaxSections           = 6,               
               HasMotorDrivers       = true
            },
            new UseCase 
            { 
               ID                    = ActuatorBoxConfiguration.ROELEMA,
               Name                  = "Roelema" ,
               Type                  = ApplicationType.TIP_SPRAYING,
               Protocol              = ActuatorBoxProtocol.IBS,
               MaxSections           = 33
            },
            new UseCase 
            { 
               ID                    = ActuatorBoxConfiguration.HARDI_HC6500,
               Name                  = "Hardi - HC6500" ,
               Type                  = ApplicationType.IMPLEMENTS,
               Protocol              = ActuatorBoxProtocol.HARDI_60XX,
               MaxSections           = 15
            },
            new UseCase 
            { 
               ID                    = ActuatorBoxConfiguration.SELVODEX_MILAN,
               Name                  = "Selvodex Milan" ,
               Type                  = ApplicationType.IMPLEMENTS,
               MaxSections           = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.AVR_CERES,
               Name                 = "AVR Ceres" ,
               Type                 = ApplicationType.CENTER,
               HasMotorDrivers      = true,
               HasInvertedLogic     = true,
               HasPumpControl       = true,
               MaxSections          = 15
            },
            new UseCase 
            { 
               ID                   = ActuatorBoxConfiguration.JOHN_DEERE,
               Name                 = "John Deere EL-4" ,
               Type                 = ApplicationType.IMPLEMENTS,
               HasPumpControl       = true,
               HasMotorDrivers      = true,
               MaxSections          = 15
            }
         };
      }
      #endregion
      #region IBS Messages
      /// <summary>
      /// This method takes a CAN message and converts it into the corresponding boom configuration (sbyte part).
      /// </summary>
      public void FromIbsMessage(Ibs.IbsMessage message, Boolean isSelvodexSprayer)
      {
         // Byte 0 selects the layout. Frames 0x20, 0x23 and 0x24 share byte positions with the
         // outgoing 0x30, 0x31 and 0x32 frames, and any other selector is ignored.
         if (message.Data[0] == 0x20)
         {
            // The same bytes fill either DRPOffset or CRPOffset, depending on the caller's flag.
            if (isSelvodexSprayer)
            {
               // BitConverter reads in machine byte order. On little-endian hardware, bytes 0xF4
               // 0x01 give 500, which is 2.5 m. The frame needs at least seven bytes here.
               this.DRPOffset.Y = BitConverter.ToInt16(message.Data, 1) * BoomConfiguration.SCALE;
               this.DRPOffset.X = BitConverter.ToInt16(message.Data, 3) * BoomConfiguration.SCALE;
            }
            else
            {
               this.CRPOffset.Y = BitConverter.ToInt16(message.Data, 1) * BoomConfiguration.SCALE;
               this.CRPOffset.X = BitConverter.ToInt16(message.Data, 3) * BoomConfiguration.SCALE;
            }

            // Taken as-is, with no check against MaxSections or the number of section
            // configurations.
            this.NumberOfSections = message.Data[5];
            this.ConfigurationKey = message.Data[6];
         }
         else if (message.Data[0] == 0x23)
         {
            // Low nibble is the sprayer type and high nibble the steering type: 0x21 gives
            // SprayerType 1 and SteeringType 2.
            SprayerType           = (ImplementType)(message.Data[1] & 0x0F);
            SteeringType          = (ImplementSteeringType)((message.Data[1] >> 0x04) & 0x0F);
            this.BRPOffset.Y      = BitConverter.ToInt16(message.Data, 2) * BoomConfiguration.SCALE;
            this.BRPOffset.X      = BitConverter.ToInt16(message.Data, 4) * BoomConfiguration.SCALE;
            // Reads bytes 6 and 7, so this frame must carry a full eight bytes.
            DrawbarSteeringOffset = BitConverter.ToInt16(message.Data, 6) * BoomConfiguration.SCALE;
         }
         else if (message.Data[0] == 0x24)
         {
            // Bytes 1 and 2, in machine byte order, mirroring how ToIbsMessage writes them.
            TipSectionFlags            = BitConverter.ToUInt16(message.Data,1);
            // In the default unchecked context, a byte above 127 wraps to a negative value, for
            // example 0xFF becomes -1.
            TipSprayingOffset          = (SByte)message.Data[3];
            // Changing this switches every lookup-based property, including those packed into the
            // next 0x32 frame.
            this.ConfigurationID       = (ActuatorBoxConfiguration)message.Data[6];
         }
         else
         {
            // Message not supported yet
         }
      }

      /// <summary>
      /// This method takes the boom configuration (sbyte part) and converts it into a CAN-message array.
      /// </summary>
      public Ibs.IbsMessage[] ToIbsMessage(Byte sourceAddress, Byte destinationAddress)
      {
         // Three frames always go out in the order 0x30, 0x31, 0x32, each eight bytes long.
         Ibs.IbsMessage[]          message         = new Ibs.IbsMessage[3];
         Ibs.IbsParameterGroupNumber pgn             = new Ibs.IbsParameterGroupNumber() { PDU_Format = BoomConfiguration.MSG_PROPRIETARY, PDU_Specific = destinationAddress };

         // Hitch configuration part 1
         message[0]                              = new Ibs.IbsMessage() { DLC = 8, Priority = Ibs.IbsPriority.MediumLow, SourceAddress = sourceAddress, ParameterGroupNumber = pgn };
         // A fresh array is all zeros, so bytes that are not written stay 0.
         message[0].Data                         = new Byte[message[0].DLC];
         message[0].Data[0]                      = 0x30;
         // This is a conversion from meters into message units
         Array.Copy(BitConverter.GetBytes(Convert.ToInt16(this.CRPOffset.Y / BoomConfiguration.SCALE)), 0, message[0].Data, 1, 2);
         // Convert.ToInt16 rounds to the nearest integer, with midpoints going to the even
         // neighbour. Offsets beyond the Int16 range of about ±163.8 m throw OverflowException.
         Array.Copy(BitConverter.GetBytes(Convert.ToInt16(this.CRPOffset.X / BoomConfiguration.SCALE)), 0, message[0].Data, 3, 2);
         message[0].Data[5]                      = this.NumberOfSections;
         message[0].Data[6]                      = this.ConfigurationKey; 
         message[0].Data[7]                      = 0;

         // Hitch configuration part2
         message[1]                              = new Ibs.IbsMessage() { DLC = 8, Priority = Ibs.IbsPriority.MediumLow, SourceAddress = sourceAddress, ParameterGroupNumber = pgn };
         message[1].Data                         = new Byte[message[1].DLC];
         message[1].Data[0]                      = 0x31;
         // Inverse of the split in FromIbsMessage: steering type 2 and sprayer type 1 pack to
         // 0x21.
         message[1].Data[1]                      = (Byte)((Byte)SteeringType << 0x04 | (Byte)SprayerType);
         // This is a conversion from meters into message units
         Array.Copy(BitConverter.GetBytes(Convert.ToInt16(this.BRPOffset.Y / BoomConfiguration.SCALE)), 0, message[1].Data, 2, 2);
         Array.Copy(BitConverter.GetBytes(Convert.ToInt16(this.BRPOffset.X / BoomConfiguration.SCALE)), 0, message[1].Data, 4, 2);
         // Same rounding and overflow rules as the offsets above.
         Array.Copy(BitConverter.GetBytes(Convert.ToInt16(this.DrawbarSteeringOffset / BoomConfiguration.SCALE)), 0, message[1].Data, 6, 2);

         // Sprayer configuration
         message[2]                              = new Ibs.IbsMessage() { DLC = 8, Priority = Ibs.IbsPriority.MediumLow, SourceAddress = sourceAddress, ParameterGroupNumber = pgn };
         message[2].Data                         = new Byte[message[2].DLC];
         message[2].Data[0]                      = 0x32;
         // Written in machine byte order, matching ToUInt16 on the receiving side.
         Array.Copy(BitConverter.GetBytes(TipSectionFlags),0,message[2].Data,1,2);
         message[2].Data[3]                      = (Byte)TipSprayingOffset;
         // Shifts bind tighter than |, so each flag lands in its own bit: freewheel valve plus
         // motor drivers gives 0b0101 = 0x05. All four come from the use-case lookup.
         message[2].Data[4]                      = (Byte)(Convert.ToByte(HasFreewheelValve) | Convert.ToByte(HasPumpControl) << 0x01 | Convert.ToByte(HasMotorDrivers) << 0x02 | Convert.ToByte(HasInvertedLogic) << 0x03);
         // Taken from the use-case entry for ConfigurationID, not from any stored field.
         message[2].Data[5]                      = (Byte)Protocol;
         message[2].Data[6]                      = (Byte)ConfigurationID;
         message[2].Data[7]                      = 0;

         // Callers get new frames on each call, so changing them does not affect this object.
         return message;
      }
      #endregion
      #region XML
      /// <summary>
      /// This method takes an XML configuration node and extracts the information, so the boom can be configured.
      /// </summary>
      public void FromXmlElement(XmlNode node)
      {
         XmlNode item;

         // Each value is applied only if its node is present, so anything missing from the XML
         // keeps its previous value.
         item = node.SelectSingleNode("@Key");
         // Expects the "0x" prefix written by ToXmlElement and parses the next two hex digits:
         // "0x1A" gives 26. A shorter string throws ArgumentOutOfRangeException.
         if (item != null) this.ConfigurationKey = Convert.ToByte(item.InnerText.Substring(2, 2), 16);
         item = node.SelectSingleNode("DRP/@X");
         // The invariant culture makes '.' the decimal separator on every locale, matching the
         // "F3" output of ToXmlElement.
         if (item != null) this.DRPOffset.X = Convert.ToSingle(item.InnerText, CultureInfo.InvariantCulture);
         item = node.SelectSingleNode("DRP/@Y");
         if (item != null) this.DRPOffset.Y = Convert.ToSingle(item.InnerText, CultureInfo.InvariantCulture);
         item = node.SelectSingleNode("CRP/@X");
         if (item != null) this.CRPOffset.X = Convert.ToSingle(item.InnerText, CultureInfo.InvariantCulture);
         item = node.SelectSingleNode("CRP/@Y");
         if (item != null) this.CRPOffset.Y = Convert.ToSingle(item.InnerText, CultureInfo.InvariantCulture);
         item = node.SelectSingleNode("BRP/@X");
         if (item != null) this.BRPOffset.X = Convert.ToSingle(item.InnerText, CultureInfo.InvariantCulture);
         item = node.SelectSingleNode("BRP/@Y");
         if (item != null) this.BRPOffset.Y = Convert.ToSingle(item.InnerText, CultureInfo.InvariantCulture);
         item = node.SelectSingleNode("NumberOfSections");
         // A value outside 0 to 255, or one that is not numeric, throws.
         if (item != null) this.NumberOfSections = Convert.ToByte(item.InnerText);
         item = node.SelectSingleNode("Type");
         if (item != null)
         {
            // Attribute names are upper-cased, so "a" and "A" are treated alike. Unknown names are
            // ignored, and if two names match, the later one wins.
            for (Int32 i = 0; i < item.Attributes.Count; i++)
            {
               String key = item.Attributes[i].Name.ToUpper();
               String value = item.Attributes[i].Value;

               switch (key)
               {
                  // The number is cast to the enum without any range check.
                  case "A": this.SprayerType = (ImplementType)Convert.ToByte(value); break;
                  case "B": this.SteeringType = (ImplementSteeringType)Convert.ToByte(value); break;
                  case "C": this.DrawbarSteeringOffset = Convert.ToSingle(value, CultureInfo.InvariantCulture); break;
                  // Selects the use case behind every lookup property.
                  case "D": this.ConfigurationID = (ActuatorBoxConfiguration)Convert.ToByte(value); break;
               }
            }
         }
         item = node.SelectSingleNode("TipSpraying");
         if (item != null)
         {
            for (Int32 i = 0; i < item.Attributes.Count; i++)
            {
               String key = item.Attributes[i].Name.ToUpper();
               String value = item.Attributes[i].Value;

               switch (key)
               {
                  // Decimal text, as written by ToXmlElement.
                  case "A": this.TipSectionFlags = Convert.ToUInt16(value); break;
                  // Values outside -128 to 127 throw.
                  case "B": this.TipSprayingOffset = Convert.ToSByte(value); break;
               }
            }
         }

         // The section list is always replaced, even when the node has no Section children, so
         // earlier sections are discarded.
         SectionConfigurations = new List<SectionConfiguration>();
        
         // Sections are added in document order, and that order defines the 1-based section IDs
         // used by CenterSectionID.
         XmlNodeList sections = node.SelectNodes("Section");

         if (sections != null)
         {
            foreach (XmlNode sec in sections)
            {
               SectionConfiguration sectionHead = new SectionConfiguration();
               // Each section element is parsed by SectionConfiguration itself.
               sectionHead.FromXmlElement(sec);
               SectionConfigurations.Add(sectionHead);
            }
         }
      }

      /// <summary>
      /// This method converts the boom configuration into an XML node.
      /// </summary>
      public XmlNode ToXmlElement(XmlDocument doc)
      {
         // The element is created in the given document but not attached to it; the caller must
         // append it.
         XmlElement boom = doc.CreateElement("Boom");
         XmlElement node;
         // "X2" writes two uppercase hex digits, so 26 becomes "0x1A", which is the form the
         // reader parses back.
         boom.SetAttribute("Key", String.Format("0x{0:X2}", ConfigurationKey));


         node = doc.CreateElement("DRP");
         // "F3" keeps millimetre precision, so finer fractions do not survive a save and reload.
         node.SetAttribute("X", DRPOffset.X.ToString("F3", CultureInfo.InvariantCulture));
         node.SetAttribute("Y", DRPOffset.Y.ToString("F3", CultureInfo.InvariantCulture));
         boom.AppendChild(node);

         node = doc.CreateElement("CRP");
         node.SetAttribute("X", CRPOffset.X.ToString("F3", CultureInfo.InvariantCulture));
         node.SetAttribute("Y", CRPOffset.Y.ToString("F3", CultureInfo.InvariantCulture));
         boom.AppendChild(node);

         node = doc.CreateElement("BRP");
         node.SetAttribute("X", BRPOffset.X.ToString("F3", CultureInfo.InvariantCulture));
         node.SetAttribute("Y", BRPOffset.Y.ToString("F3", CultureInfo.InvariantCulture));
         boom.AppendChild(node);

         node = doc.CreateElement("NumberOfSections");
         node.InnerText = NumberOfSections.ToString();
         boom.AppendChild(node);

         node = doc.CreateElement("Type");
         // The "D" format writes the enum as its number, which the reader turns back with
         // Convert.ToByte.
         node.SetAttribute("A", SprayerType.ToString("D"));
         node.SetAttribute("B", SteeringType.ToString("D"));
         node.SetAttribute("C", DrawbarSteeringOffset.ToString("F3", CultureInfo.InvariantCulture));
         node.SetAttribute("D", ConfigurationID.ToString("D"));
         boom.AppendChild(node);

         node = doc.CreateElement("TipSpraying");
         // Written in decimal, as the reader expects.
         node.SetAttribute("A", TipSectionFlags.ToString());
         node.SetAttribute("B", TipSprayingOffset.ToString());
         boom.AppendChild(node);

         // Iterate through all sections and add their configuration as xml element
         for (Int32 i = 0; i < SectionConfigurations.Count; i++)
         {
            // Sections follow the fixed child elements in list order, which FromXmlElement
            // restores as the same order.
            boom.AppendChild(SectionConfigurations[i].ToXmlElement(doc));
         }

         // Done
         return boom;
      }
      #endregion
   }
}

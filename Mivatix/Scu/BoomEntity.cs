using System;
using System.Collections.Generic;

namespace Mivatix.Scu
{
   /// <summary>
   /// This class represents all relevant boom attributes.
   /// </summary>
   public class BoomEntity : BoomConfiguration
   {
      #region Public Data
      public    PointF       DRP;               // position of DRP in regards to GPS receiver
      public    PointF       BRP;               // position of BRP in regards to DRP
      public    Single       Heading;           // heading of boom with respect to DRP -> BRP
      public    SectionEntity[] Sections;
      #endregion
      #region Public Properties
      /// <summary>
      /// This method returns the current boom width.
      /// </summary>
      public Single Width
      {
         get
         {
            Single width = 0;

            // Null sections count as width 0. The width is the plain sum of the section widths.
            if (Sections != null)
            {
               for (int i = 0; i < Sections.Length; i++)
               {
                  width += Sections[i].Width;
               }
            }

            return width;
         }

      }
      #endregion
      #region Public Methods
      /// <summary>
      /// This method resets all values of the boom recorded so far.
      /// </summary>
      public void Reset()
      {
         // Only the positions and the section lists are cleared. The inherited offsets, counts and
         // IDs keep their values.
         DRP                    = new PointF();
         BRP                    = new PointF();
         Sections               = new SectionEntity[] { };
         SectionConfigurations  = new List<SectionConfiguration>();

      }
      #endregion
   }
}

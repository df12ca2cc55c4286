/*
 * Computes anchor points on a control's rectangle, its center and a point near the middle of each
 * edge, from Location and Size in the parent's coordinates. Each method keeps no state and returns
 * a new Point. Midpoints use integer division, so odd sizes round down.
 */
using System.Reflection;

using System.Windows.Forms;
using System.Drawing;

namespace AI
   {
   class DrawingCalcs
   {
      static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
      public static Point GetCenterPoint(Control cntrl)
      {
         var p = cntrl.Location;
         var size = cntrl.Size;
         var black_height = size.Height;
         var black_width = size.Width;

         var b_cntr_x = p.X + black_width / 2;
         var b_cntr_y = p.Y + black_height / 2;

         var b_cntr = new Point(b_cntr_x, b_cntr_y);
         return b_cntr;
      }
      public static Point GetBottomMiddlePoint(Control cntrl)
      {
         var p = cntrl.Location;
         var size = cntrl.Size;
         var black_height = size.Height;
         var black_width = size.Width;
         // The y value sits 3 pixels above the bottom edge: Location (10,20) and Size (40,30) give
         // (30,47).
         var bot = p.Y + black_height - 3;

         var b_cntr_x = p.X + black_width / 2;
         var b_cntr_y = bot;

         var b_cntr = new Point(b_cntr_x, b_cntr_y);
         return b_cntr;
      }
      public static Point GetTopMiddlePoint(Control cntrl)
      {
         var p = cntrl.Location;
         var size = cntrl.Size;
         var black_height = size.Height;
         var black_width = size.Width;
         // The net y is Location.Y + 2, so Location (10,20) and width 40 give (30,22).
         var top = p.Y + 5;

         var b_cntr_x = p.X + black_width / 2;
         var b_cntr_y = top - 3;

         var b_cntr = new Point(b_cntr_x, b_cntr_y);
         return b_cntr;
      }
      public static Point GetLeftMiddlePoint(Control cntrl)
      {
         var p = cntrl.Location;
         var size = cntrl.Size;
         var black_height = size.Height;
         var black_width = size.Width;
         var left = 6;

         // The net x is Location.X + 3 whatever the width: Location (10,20) and Size (40,30) give
         // (13,35).
         var b_cntr_x = p.X + left - 3;
         var b_cntr_y = p.Y + black_height / 2;

         var b_cntr = new Point(b_cntr_x, b_cntr_y);
         return b_cntr;
      }
      public static Point GetRightMiddlePoint(Control cntrl)
      {
         var p = cntrl.Location;
         var size = cntrl.Size;
         var black_height = size.Height;
         var black_width = size.Width;
         var right = black_width;

         // The x value sits 3 pixels left of the right edge: Location (10,20) and Size (40,30)
         // give (47,35).
         var b_cntr_x = p.X + right - 3;
         var b_cntr_y = p.Y + black_height / 2;

         var b_cntr = new Point(b_cntr_x, b_cntr_y);
         return b_cntr;
      }
   }
   }

/*
 * Stores a time as whole seconds plus a 32-bit fraction; TimePoint and Duration are thin
 * subclasses, and Duration converts to a TimeSpan.
 */
using System;

namespace Oblano {

public class TimeBase
{
   public TimeBase(Int64 s, UInt32 frac)
   {
      sec = s;
      fractional = frac;
   }

   internal Int64 sec { get; set; }
   internal UInt32 fractional { get; set;}

   public double seconds()
   {
      // The fraction is divided by UInt32.MaxValue; sec 2 with fractional 2147483648 gives about
      // 2.5.
      return sec + (double)fractional / UInt32.MaxValue;
   }
}

public class TimePoint : TimeBase
{
    public TimePoint(Int64 s, UInt32 frac) : base(s, frac) {}
}
public class Duration : TimeBase
{
    public Duration(Int64 s, UInt32 frac) : base(s, frac) {}
    public TimeSpan ToTimeSpan()
    {
        return TimeSpan.FromSeconds(seconds());
    }
}

}

/*
 * Provides a shared Random seeded from the clock, in a class that cannot be instantiated.
 */
using System;

namespace SeltaRio
{
  public class MiscUtil
  {
    public static Random Random = new Random(unchecked((int)DateTime.Now.Ticks));
    private MiscUtil() 
    {
    }
  }
}

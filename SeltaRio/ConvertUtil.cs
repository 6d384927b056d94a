/*
 * Declares an empty class that cannot be instantiated from outside, since its only constructor is
 * private.
 */
namespace SeltaRio
{
  public class ConvertUtil
  {
    private ConvertUtil()
    {
    }
  }
}

/*
 * Holds static character tables built at type initialization by factory methods of the partial
 * CharList class, alongside a public class with a seeding entry point.
 */
namespace SeltaRio
{
  internal partial class CharList
  {
    /// <summary>
    /// Static field initializers run in textual order when the type is first used.
    /// </summary>
    public static char[] UpperCharList = CreateUpperCharList();
    public static char[] UpperNumberCharList = CreateUpperNumberCharList();
    public static char[] LowerCharList = CreateLowerCharList();
    public static char[] LowerNumberCharList = CreateLowerNumberCharList();
    public static char[] UppwerLowerCharList = CreateUppwerLowerCharList();
    public static char[] UppwerLowerNumberCharList = CreateUppwerLowerNumberCharList();
    public static char[] NumberCharList = CreateNumberCharList();
  }

  /// 常用随机数、随机字符串函数：源自Randomizer类
  public class RandUtil
  {
    /// 设置随机数生成器的随机种子
    /// 随机种子
    public static void SetRandSeed(int nSeed) 
    {
    }
  }
}

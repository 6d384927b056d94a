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

    private const string Upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    private const string Lower = "abcdefghijklmnopqrstuvwxyz";
    private const string Number = "0123456789";

    private static char[] CreateUpperCharList() { return Upper.ToCharArray(); }
    private static char[] CreateUpperNumberCharList() { return (Upper + Number).ToCharArray(); }
    private static char[] CreateLowerCharList() { return Lower.ToCharArray(); }
    private static char[] CreateLowerNumberCharList() { return (Lower + Number).ToCharArray(); }
    private static char[] CreateUppwerLowerCharList() { return (Upper + Lower).ToCharArray(); }
    private static char[] CreateUppwerLowerNumberCharList() { return (Upper + Lower + Number).ToCharArray(); }
    private static char[] CreateNumberCharList() { return Number.ToCharArray(); }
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

/*
 * Declares a sealed class whose only constructor is private, so it cannot be instantiated.
 */
namespace SeltaRio
{
  /// 常用字符处理方法
  public sealed class StringUtil
  {
    private StringUtil() 
    {  
    }
  }
}

namespace SeltaRio
{
  /// 常用数组操作方法
  public class ArrayUtil
  {
  }

}

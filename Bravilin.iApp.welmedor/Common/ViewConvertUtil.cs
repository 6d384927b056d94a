/*
 * Empty class with only a public parameterless constructor; it holds no state.
 */
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.StatusTrack;


namespace Bravilin.iApp.welmedor.Common
{
    /// <summary>
    /// 视图化的转换工具
    /// 被多个页面所调用
    /// </summary>
    public class ViewConvertUtil
    {
        public ViewConvertUtil()
        {}
    }
}

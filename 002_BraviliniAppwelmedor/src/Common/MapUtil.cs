/*
 * Empty class with only a public parameterless constructor.
 */
using Bravilin.Net;

namespace Bravilin.iApp.welmedor.Common
{
    public class MapUtil
    {
        public MapUtil()
	    {
        }
    }
}

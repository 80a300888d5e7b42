/*
 * Tapping a row's disclosure passes that row's data to getToken, which does nothing here unless
 * overridden.
 */
using TelroTor.Bridge;
using TelroTor.Model;

namespace TelroTor.Controllers
{
    public class ServerDataController : TableDataController
    {
        public override void tapOnDisclosure(int index)
        {
            getToken(GetRowData(index));
        }

        public virtual void getToken(object data)
        {
        }
    }
}

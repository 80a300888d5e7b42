/*
 * Disclosure taps on any row open the next screen through GridFragment, passing false, whatever
 * the index.
 */
using TelroTor.Adapters;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Controllers
{
    public class MetroDataController : BaseMetroDataController
    {
        public override void tapOnDisclosure(int index)
        {
            GridFragment.ShowNextScreen(false);
        }

    }

}

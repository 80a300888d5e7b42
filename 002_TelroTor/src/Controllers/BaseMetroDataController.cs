/*
 * Serves a menu screen. Its rows are MetroData tiles built from the screen's child screens,
 * tapping a tile opens the next screen, and search matches the tile's menu text without regard to
 * case.
 */
using System.Linq;
using TelroTor.Adapters;
using TelroTor.Generic;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Controllers
{
    public class BaseMetroDataController : TableDataController
    {
        public override void loadData(Parent parent)
        {
            // A null or empty child screen list leaves Rows as it was.
            if (GridFragment.Screen.ChildScreens?.Any() == true)
            {
                Rows = buildContentMenu(GridFragment.Screen.ChildScreens, parent);
            }
        }

        public override void tapOnDisclosure(int index)
        {
            GridFragment.ShowNextScreen();
        }

        public override bool SearchCondition(object data, string searchText)
        {
            return ((MetroData)data).Menu.Contains(searchText, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}

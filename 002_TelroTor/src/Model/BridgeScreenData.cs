/*
 * Extends a screen description with the settings for loading its data through the bridge. These
 * are the bridge type and method, the entity, title and key fields, ordered bridge parameters, and
 * string settings named for child screen, selection and toolbar handling.
 */
using System.Collections.Generic;
using TelroTor.Instruments;

namespace TelroTor.Model
{
    public class BridgeScreenData : ScreenData
    {
        public string BridgeType { get; set; }
        public string BridgeMethod { get; set; }
        public string DetermineBridgeParameters { get; set; }
        public string TitleField { get; set; }
        public string BridgeEntity { get; set; }
        public string[] KeyFields { get; set; }
        public OrderedDictionary<string, string> BridgeParameters { get; set; }
        public string DetermineChildScreen { get; set; }
        public string SelectMethod { get; set; }
        public string ToolbarMethod { get; set; }
    }
}

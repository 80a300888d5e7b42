/*
 * Tab host of query editors. Its first creation opens one tab titled with the localized query text
 * and fills that tab from the parent's ExtraData when that is a string. Back navigation adds
 * nothing.
 */
using System;
using Android.Views;
using TelroTor.Instruments;

namespace TelroTor.Fragments {
    public class QueryStudioFragment : MultiTabFragment<Views.QueryViewController> {

        public QueryStudioFragment() {
        }

        public override void AfterCreateView(View view) {
            base.AfterCreateView(view);
            if (!PoppedBack) {
                AddTab(ResourceManager.GetString(Resource.String.query));
                if (Parent?.DataController?.ExtraData is string queryText) {
                    (ActiveTab.TabViewController as Views.QueryViewController).QueryText = queryText;
                }
            }
        }
    }
}

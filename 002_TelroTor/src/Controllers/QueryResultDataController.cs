/*
 * Displays a query result produced by the parent screen. It takes the parent's MatrixResponse when
 * the parent is the query studio, otherwise the parent's ExtraData, and lists the rows of the
 * first table.
 */
using TelroTor.Adapters;
using TelroTor.Fragments;
using TelroTor.Model;

namespace TelroTor.Controllers
{
    public class QueryResultDataController : TableDataController
    {
        public QueryResultDataController()
        {
        }

        public override void loadData(Parent parent)
        {
            if (parent.Screen.ID == "SCREEN_QUERY_STUDIO")
            {
                Response = parent.DataController.MatrixResponse;
            }
            else
            {
                Response = parent.DataController.ExtraData;
            }
            // With no tables, Table and Rows keep their previous values.
            if (MatrixResponse.Tables.Count > 0)
            {
                Table = MatrixResponse.Tables[0];
                Rows = Table.Rows;
            }
        }
    }
}

/*
 * Drives a multi-tab query editor. It works on the query text of the active tab's
 * QueryViewController. Save and Open are handed as callbacks to the file browser: Save writes the
 * text to the chosen file and renames the tab, and Open loads a file into a newly added tab. The
 * text can also be mailed as an attachment. ExecuteQuery is the hook for running a Query.
 */
using System;
using System.IO;
using System.Text;
using CsvHelper;
using TelroTor.Bridge;
using TelroTor.Fragments;
using TelroTor.Generic;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Views;
using FileInfo = TelroTor.Model.FileInfo;

namespace TelroTor.Controllers
{
    public class QueryDataController : BaseDataController
    {
        public QueryDataController()
        {
        }

        public MultiTabFragment MultiTabFragment
        {
            get
            {
                return Fragment as MultiTabFragment;
            }
        }

        public QueryViewController QueryViewController
        {
            get
            {
                return MultiTabFragment.ActiveTab.TabViewController as QueryViewController;
            }
        }

        /// <summary>
        /// The body is empty, so this runs nothing unless a derived controller overrides it.
        /// </summary>
        public virtual void ExecuteQuery(Query query, Action<BridgeResponse> handler)
        {

        }

        public override void saveTouched()
        {
            // Blank or whitespace-only text is refused before the file browser opens.
            if (string.IsNullOrWhiteSpace(QueryViewController.QueryText))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidQuery), true);
                return;
            }
            var fileName = MultiTabFragment.ActiveTab.Title;
            // A tab titled "Query1" is offered as "Query1.sql", while "report.txt" keeps its own
            // extension.
            if (string.IsNullOrWhiteSpace(Path.GetExtension(fileName)))
            {
                fileName += ".sql";
            }
            Fragment.ShowFileBrowser(FileBrowserType.Save, fileName, Save, ResourceManager.GetString(Resource.String.saveQuery));
        }

        public override void openTouched()
        {
            Fragment.ShowFileBrowser(FileBrowserType.Open, null, Open, ResourceManager.GetString(Resource.String.openQuery));
        }

        private void Save(FileInfo fileInfo)
        {
            // Each callback first pops the back stack to this screen's ID and only then uses the
            // active tab.
            Fragment.MainActivity.PopBackStack(Fragment.Screen.ID);
            FileManager.WriteToTextFile(fileInfo, QueryViewController.QueryText);
            // After writing, the tab takes the saved file's name.
            MultiTabFragment.ActiveTab.Title = fileInfo.Name;
            MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.querySavedSuccessfully), false);
        }

        private void Open(FileInfo fileInfo)
        {
            Fragment.MainActivity.PopBackStack(Fragment.Screen.ID);
            // QueryViewController is read after AddTab, so the file text goes to whichever tab is
            // active once the new tab exists.
            MultiTabFragment.AddTab(fileInfo.Name);
            QueryViewController.QueryText = FileManager.ReadTextFile(fileInfo);
        }

        public override void mailTouched()
        {
            // Non-blank text is attached as query.txt. Blank text only produces the invalid-query
            // message.
            if (!string.IsNullOrWhiteSpace(QueryViewController.QueryText))
            {
                MailSender.SendMail(ResourceManager.GetString(Resource.String.query), ResourceManager.GetString(Resource.String.pleaseFindTheAttachedSqlQueryFile), Fragment, QueryViewController.QueryText, "query.txt", "to@server.com");
            }
            else
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidQuery), false);
            }
        }

        public override void homeTouched()
        {
            // Uses the same home navigation as the grid screens.
            TableDataController.GoToHome(Fragment);
        }
    }
}

// Stand-in for the bridge's TFS backend (MakeProg.Bridge.TFS.* / BrideDex.Bridge.TFS.*): collections, projects,
// work items, builds, version control, workspaces and shelvesets of the servers in seed.tfs.json; every action
// changes that state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bridge.Core;
using Newtonsoft.Json.Linq;

namespace Bridge.Backends
{
    public class TfsBackend : IBackend
    {
        static readonly string[] workItem = { "Id", "Title", "Type", "State", "Reason", "AssignedTo", "AreaPath", "IterationPath", "Description", "Project" };

        public void Register(Registry r)
        {
            var seed = Seed.Load("seed.tfs.json");
            r.AddLogin("TFS.Connection", "GetToken", c =>
            {
                var server = seed["Servers"].Children<JObject>().FirstOrDefault(s => Seed.Same(s["Url"], c.S(0)));
                if (server == null) return Reply.Fail($"Unable to connect to the Team Foundation Server {c.S(0)}");
                if (!Seed.Same(server["User"], c.S(1)) || (string)server["Password"] != Crypto.Decrypt(c.S(2), c.S(c.Count - 1)))
                    return Reply.Fail($"{c.S(1)} is not authorized to access {c.S(0)}");
                return Reply.Ok(Sessions.Open("TFS", server).Token);
            });

            Add(r, "Server", "Collections", (c, server) => Seed.List(c, server["Collections"], "Collection", "Description", "Id"), false);
            Add(r, "Server", "Projects", (c, col) => Seed.List(c, col["Projects"], "Name", "Description", "State"));
            Add(r, "Server", "GetValidUsers", (c, col) => Seed.List(c, col["Users"], "AccountName", "DisplayName", "Mail"));
            Add(r, "Server", "GetValidGroups", (c, col) => Seed.List(c, col["Groups"], "AccountName", "DisplayName", "Description"));
            Add(r, "Branch", "Branches", (c, col) => Seed.List(c, col["Branches"].Where(b => Under(b["Branch"], "$/" + c.S(2))), "Branch", "Parent", "Owner", "Date", "Description"));

            Add(r, "Query", "Queries", (c, col) => Seed.List(c, col["Queries"].Where(q => Seed.Same(q["Project"], c.S(2)) && Seed.Same(q["Parent"], c.S(3) ?? "")), "Name", "Type", "Path", "Id"));
            Add(r, "Query", "ExecuteQuery", (c, col) =>
            {
                var query = Seed.Find(col["Queries"], "Id", c.S(2));
                var where = (JObject)query["Where"] ?? new JObject();
                return WorkItems(c, col, w => Seed.Same(w["Project"], (string)query["Project"]) && where.Properties().All(p => Seed.Same(w[p.Name], (string)p.Value)));
            });
            Add(r, "WorkItem", "ProjectWorkItems", (c, col) => WorkItems(c, col, w => Seed.Same(w["Project"], c.S(2))));
            Add(r, "WorkItem", "BuildWorkItems", (c, col) => WorkItems(c, col, Ids(Seed.Find(col["Builds"], "Project", c.S(2), "Number", c.S(3))["WorkItems"])));
            Add(r, "WorkItem", "ChangesetWorkItems", (c, col) => WorkItems(c, col, Ids(Seed.Find(col["Changesets"], "Id", c.S(2))["WorkItems"])));
            Add(r, "WorkItem", "ChangeSets", (c, col) => Changesets(c, col, cs => cs["WorkItems"].Any(w => (string)w == c.S(2))));
            Add(r, "WorkItem", "GetWorkItemTypes", (c, col) => Strings(col["Types"]));
            Add(r, "WorkItem", "GetAssignedTo", (c, col) => Strings(col["Users"].Select(u => u["DisplayName"])));
            Add(r, "Server", "GetAreas", (c, col) => Strings(Seed.Find(col["Projects"], "Name", c.S(2))["Areas"]));
            Add(r, "Server", "GetIterations", (c, col) => Strings(Seed.Find(col["Projects"], "Name", c.S(2))["Iterations"]));
            // [T, cid, project, type, state (, reason)]: the states a work item in that state can move to, the reasons for a state.
            Add(r, "WorkItem", "GetStates", (c, col) => Strings(col["States"][c.S(4) ?? ""] ?? new JArray(c.S(4))));
            Add(r, "WorkItem", "GetReasons", (c, col) => Strings(col["Reasons"][c.S(4) ?? ""] ?? new JArray(c.S(5))));
            Add(r, "WorkItem", "CreateWorkItem", (c, col) =>
            {
                Seed.Find(col["Projects"], "Name", (string)c.P(2)["Project"]);
                var item = new JObject(workItem.Select(f => new JProperty(f, c.P(2)[f])));
                item["Id"] = col["WorkItems"].Select(w => (int)w["Id"]).DefaultIfEmpty().Max() + 1;
                ((JArray)col["WorkItems"]).Add(item);
                return Reply.Ok($"Work item {item["Id"]} created");
            });
            Add(r, "WorkItem", "UpdateWorkItem", (c, col) =>
            {
                var item = Seed.Find(col["WorkItems"], "Id", (string)c.P(2)["Id"]);
                foreach (var f in workItem.Except(new[] { "Id", "Type", "Project" })) item[f] = c.P(2)[f];
                return Reply.Ok($"Work item {item["Id"]} updated");
            });

            Add(r, "Build", "Builds", (c, col) => Seed.List(c, col["BuildDefinitions"].Where(d => Seed.Same(d["Project"], c.S(2))), "Name", "Description", "Trigger"));
            Add(r, "Build", "BuildDetails", (c, col) => Seed.List(c, col["Builds"].Where(b => Seed.Same(b["Project"], c.S(2)) && Seed.Same(b["Definition"], c.S(3))),
                "Number", "Status", "Reason", "RequestedBy", "Started", "Finished"));
            Add(r, "Build", "QueueBuild", (c, col) =>
            {
                var definition = (string)Seed.Find(col["BuildDefinitions"], "Project", c.S(2), "Name", c.S(3))["Name"];
                var prefix = $"{definition}_{DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture)}.";
                var number = prefix + (col["Builds"].Count(b => ((string)b["Number"]).StartsWith(prefix, StringComparison.Ordinal)) + 1);
                ((JArray)col["Builds"]).Add(new JObject
                {
                    ["Project"] = c.S(2), ["Definition"] = definition, ["Number"] = number, ["Status"] = "InProgress", ["Reason"] = "Manual", ["RequestedBy"] = User(c),
                    ["Started"] = Seed.Now, ["Finished"] = "", ["Changesets"] = new JArray(), ["WorkItems"] = new JArray(),
                });
                return Reply.Ok($"Build {number} queued");
            });
            Add(r, "Build", "StopBuild", (c, col) =>
            {
                var build = Seed.Find(col["Builds"], "Project", c.S(2), "Definition", c.S(3), "Number", c.S(4));
                if ((string)build["Status"] != "InProgress") return Reply.Fail($"Build {c.S(4)} is not running");
                build["Status"] = "Stopped";
                build["Finished"] = Seed.Now;
                return Reply.Ok($"Build {c.S(4)} stopped");
            });
            Add(r, "Changeset", "BuildChangeSets", (c, col) => Changesets(c, col, Ids(Seed.Find(col["Builds"], "Project", c.S(2), "Definition", c.S(3), "Number", c.S(4))["Changesets"])));
            Add(r, "Changeset", "Changes", (c, col) =>
            {
                var changeset = Seed.Find(col["Changesets"], "Id", c.S(2));
                return Seed.Rows(c, changeset["Changes"].Select(ch =>
                {
                    var item = Seed.Find(col["Items"], "Id", (string)ch["ItemId"]);
                    return new object[] { (string)item["ServerItem"], (string)item["ItemType"], Seed.Value(item["Id"]), Seed.Value(changeset["Id"]), (string)ch["ChangeType"] };
                }), "Item", "ItemType", "Id", "Changeset", "ChangeType");
            });
            Add(r, "Changeset", "GetHistory", (c, col) =>
            {
                var ids = col["Items"].Where(i => Under(i["ServerItem"], c.S(2))).Select(i => (string)i["Id"]).ToList();
                return Changesets(c, col, cs => cs["Changes"].Any(ch => ids.Contains((string)ch["ItemId"])));
            });
            Add(r, "Changeset", "ShelveSets", (c, col) => Seed.List(c, col["Shelvesets"].Where(s => (string.IsNullOrEmpty(c.S(2)) || Seed.Same(s["Name"], c.S(2)))
                && (string.IsNullOrEmpty(c.S(3)) || Seed.Same(s["OwnerName"], c.S(3)))), "Name", "OwnerName", "Date", "Comment"));
            Add(r, "Changeset", "ShelveSetChanges", (c, col) => Seed.List(c, Seed.Find(col["Shelvesets"], "Name", c.S(2), "OwnerName", c.S(3))["Changes"], "FileName", "ItemType", "ServerItem", "ChangeType"));

            Add(r, "Server", "GetPendingSets", (c, col) => Seed.List(c, col["Workspaces"].Where(w => w["Changes"].Any(ch => Under(ch["ServerItem"], "$/" + c.S(2)))), "Name", "OwnerName", "Computer", "Comment"));
            Add(r, "Server", "GetPendingChanges", (c, col) => Seed.List(c, Seed.Find(col["Workspaces"], "Name", c.S(3))["Changes"].Where(ch => Under(ch["ServerItem"], "$/" + c.S(2))),
                "FileName", "ServerItem", "ChangeType", "IsLocked", "ItemType"));
            Add(r, "Server", "Unlock", (c, col) =>
            {
                // [T, cid, pending set, server item, "S" to undo the change | "N" to unlock it]
                var change = Seed.Find(Seed.Find(col["Workspaces"], "Name", c.S(2))["Changes"], "ServerItem", c.S(3));
                if (c.S(4) == "S") change.Remove();
                else change["IsLocked"] = "No";
                return Reply.Ok();
            });
            Add(r, "Server", "GetLabels", (c, col) => Seed.List(c, col["Labels"].Where(l => Seed.Same(l["Project"], c.S(2))), "Name", "Owner", "Date", "Comment"));
            Add(r, "Server", "GetLabelItems", (c, col) => Seed.Rows(c, Seed.Find(col["Labels"], "Project", c.S(2), "Name", c.S(3))["Items"].Select(li =>
            {
                var item = Seed.Find(col["Items"], "Id", (string)li["Id"]);
                return new object[] { (string)item["ServerItem"], (string)item["ItemType"], Seed.Value(item["Id"]), Seed.Value(li["ChangeSet"]) };
            }), "Item", "ItemType", "Id", "ChangeSet"));

            Add(r, "Server", "SourceControl", (c, col) => Seed.Rows(c, col["Items"].Where(i => Seed.Same(Parent((string)i["ServerItem"]), c.S(2))).Select(i =>
                new object[] { ((string)i["ServerItem"]).Substring(Parent((string)i["ServerItem"]).Length + 1), (string)i["ItemType"], (string)i["ServerItem"], Seed.Value(i["Versions"]?.Last["Changeset"]) }),
                "Item", "ItemType", "ServerItem", "Changeset"));
            Add(r, "Server", "DownloadFile", (c, col) =>
            {
                // [T, cid, server item, "", "", shelveset, owner] | [T, cid, item id, changeset, "", "", ""] | [T, cid, server item, "", "", "", ""]
                if (!string.IsNullOrEmpty(c.S(5)))
                    return Reply.Ok((string)Seed.Find(Seed.Find(col["Shelvesets"], "Name", c.S(5), "OwnerName", c.S(6))["Changes"], "ServerItem", c.S(2))["Text"]);
                var version = string.IsNullOrEmpty(c.S(3)) ? Seed.Find(col["Items"], "ServerItem", c.S(2))["Versions"]?.LastOrDefault()
                    : Seed.Find(col["Items"], "Id", c.S(2))["Versions"]?.LastOrDefault(v => (int)v["Changeset"] <= int.Parse(c.S(3), CultureInfo.InvariantCulture));
                return version == null ? Reply.Fail($"{c.S(2)} is not a file at that version") : Reply.Ok((string)version["Text"]);
            });
            Add(r, "Server", "CheckOut", (c, col) =>
            {
                // [T, cid, device name, server item]: an Edit pending in the device's workspace, made when missing.
                var item = (string)Seed.Find(col["Items"], "ServerItem", c.S(3), "ItemType", "File")["ServerItem"];
                var workspace = col["Workspaces"].Children<JObject>().FirstOrDefault(w => Seed.Same(w["Name"], c.S(2)) && Seed.Same(w["OwnerName"], User(c)));
                if (workspace == null)
                    ((JArray)col["Workspaces"]).Add(workspace = new JObject { ["Name"] = c.S(2), ["OwnerName"] = User(c), ["Computer"] = c.S(2), ["Comment"] = "", ["Mappings"] = new JArray(), ["Changes"] = new JArray() });
                if (!workspace["Changes"].Any(ch => Seed.Same(ch["ServerItem"], item)))
                    ((JArray)workspace["Changes"]).Add(new JObject { ["FileName"] = item.Substring(Parent(item).Length + 1), ["ServerItem"] = item, ["ItemType"] = "File", ["ChangeType"] = "Edit", ["IsLocked"] = "No" });
                return Reply.Ok();
            });
            Add(r, "Server", "CheckIn", (c, col) =>
            {
                // [T, cid, device name, server item, text, comment]: a new changeset with the text as the item's new version.
                var change = PendingChange(c, col);
                var item = Seed.Find(col["Items"], "ServerItem", c.S(3));
                var id = col["Changesets"].Select(cs => (int)cs["Id"]).DefaultIfEmpty().Max() + 1;
                ((JArray)col["Changesets"]).Add(new JObject
                {
                    ["Id"] = id, ["Owner"] = User(c), ["Date"] = Seed.Now, ["Comment"] = c.S(5) ?? "",
                    ["Changes"] = new JArray(new JObject { ["ItemId"] = item["Id"], ["ChangeType"] = "Edit" }), ["WorkItems"] = new JArray(),
                });
                ((JArray)item["Versions"]).Add(new JObject { ["Changeset"] = id, ["Text"] = c.S(4) ?? "" });
                change.Remove();
                return Reply.Ok($"Changeset {id} checked in");
            });
            Add(r, "Server", "UndoPendingChanges", (c, col) => { PendingChange(c, col).Remove(); return Reply.Ok(); });

            Add(r, "Server", "GetWorkSpaces", (c, col) => Seed.List(c, col["Workspaces"], "Name", "OwnerName", "Computer", "Comment"));
            Add(r, "Server", "GetWorkSpaceMapping", (c, col) => Seed.List(c, Seed.Find(col["Workspaces"], "Name", c.S(2), "OwnerName", c.S(3))["Mappings"], "LocalItem", "ServerItem"));
            Add(r, "Server", "DeleteWorkSpace", (c, col) => { Seed.Find(col["Workspaces"], "Name", c.S(2), "OwnerName", c.S(3), "Computer", c.S(4)).Remove(); return Reply.Ok(); });
            Add(r, "Server", "DeleteWorkSpaceMapping", (c, col) =>
            {
                Seed.Find(Seed.Find(col["Workspaces"], "Name", c.S(2), "OwnerName", c.S(3), "Computer", c.S(4))["Mappings"], "ServerItem", c.S(5)).Remove();
                return Reply.Ok();
            });
        }

        static string User(Call c) => (string)c.State<JObject>()["User"];

        static string Parent(string path) => path.Contains('/') ? path.Substring(0, path.LastIndexOf('/')) : "";

        static bool Under(JToken path, string root) => Seed.Same(path, root) || ((string)path).StartsWith(root + "/", StringComparison.OrdinalIgnoreCase);

        static Func<JToken, bool> Ids(JToken ids) => o => ids.Any(id => (string)id == (string)o["Id"]);

        static Reply Strings(IEnumerable<JToken> values) => Reply.Ok(values.Select(v => (object)(string)v).ToArray());

        static Reply WorkItems(Call c, JObject col, Func<JToken, bool> where) => Seed.List(c, col["WorkItems"].Where(where), workItem);

        static Reply Changesets(Call c, JObject col, Func<JToken, bool> where) =>
            Seed.List(c, col["Changesets"].Where(where).OrderByDescending(cs => (int)cs["Id"]), "Id", "Owner", "Date", "Comment");

        /// <summary>[T, cid, device name, server item]: the item's pending change in the device's workspace.</summary>
        static JObject PendingChange(Call c, JObject col) =>
            col["Workspaces"].Where(w => Seed.Same(w["Name"], c.S(2)) && Seed.Same(w["OwnerName"], User(c))).SelectMany(w => w["Changes"].Children<JObject>())
                .FirstOrDefault(ch => Seed.Same(ch["ServerItem"], c.S(3))) ?? throw new InvalidOperationException($"{c.S(3)} is not checked out in workspace {c.S(2)}");

        /// <summary>A call on the server the app token was issued for, one at a time per server; most work in the collection of parameter 1.</summary>
        static void Add(Registry r, string cls, string method, Func<Call, JObject, Reply> handler, bool inCollection = true) =>
            r.Add("TFS." + cls, method, c =>
            {
                if (c.Session.Backend != "TFS") return Reply.Fail("Not signed in to a TFS server");
                var server = c.State<JObject>();
                lock (server) return handler(c, inCollection ? Seed.Find(server["Collections"], "Id", c.S(1)) : server);
            });
    }
}

// Stand-in for the bridge's Windows backend (BrideDex.Bridge.Windows.*): services, processes, event logs, IIS,
// Active Directory, Hyper-V and ESX of the machines in seed.windows.json; every action changes that state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Bridge.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bridge.Backends
{
    public class WindowsBackend : IBackend
    {
        public void Register(Registry r)
        {
            var seed = Seed.Load("seed.windows.json");
            r.AddLogin("Windows.Token", "GetToken", c =>
            {
                var machine = seed["Machines"].Children<JObject>().FirstOrDefault(m => Seed.Same(m["Name"], c.S(0)));
                if (machine == null) return Reply.Fail($"The machine '{c.S(0)}' cannot be reached");
                if (!Seed.Same(machine["User"], c.S(1)) || !Seed.Same(machine["Domain"], c.S(3)) || (string)machine["Password"] != Crypto.Decrypt(c.S(2), c.S(c.Count - 1)))
                    return Reply.Fail("Logon failure: unknown user name or bad password");
                return Reply.Ok(Sessions.Open("Windows", machine).Token);
            });

            Add(r, "Services", "GetServices", (c, m) => Seed.List(c, m["Services"], "Name", "DisplayName", "Status", "StartType"));
            // Any action is applied to any service, and the status jumps straight to its final
            // value. Windows behaves differently: it refuses to start a service whose start type
            // is Disabled, fails to pause a service that does not accept pausing, and carries out
            // a restart as a stop followed by a start.
            Add(r, "Services", "ChangeServiceStatus", (c, m) => Seed.Set(Seed.Find(m["Services"], "Name", c.S(1)), "Status", c.S(2), "Start", "Running", "Stop", "Stopped", "Pause", "Paused", "Restart", "Running"));
            Add(r, "Processes", "GetAllProcesses", (c, m) => Seed.List(c, m["Processes"], "Name", "Id", "WorkingSet", "Threads", "StartTime"));
            Add(r, "EventLogs", "GetEventLogs", (c, m) =>
            {
                // [T, log, "yyyy/MM/dd HH:mm"]: the entries of that log in the day that follows the date.
                var from = DateTime.ParseExact(c.S(2) ?? "", "yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture);
                return Seed.List(c, m["EventLogs"].Where(e => Seed.Same(e["Log"], c.S(1)) && InDay((string)e["Time"], from)), "Time", "Type", "Source", "EventId", "Message");
            });

            Add(r, "ApplicationPools", "GetApplicationPools", (c, m) => Seed.List(c, m["ApplicationPools"], "Name", "State", "RuntimeVersion", "PipelineMode", "StartTime"));
            Add(r, "ApplicationPools", "ChangeStatus", (c, m) =>
            {
                var pool = Seed.Find(m["ApplicationPools"], "Name", c.S(1));
                var reply = Seed.Set(pool, "State", c.S(2), "Start", "Started", "Stop", "Stopped", "Recycle", "Started");
                if (reply.Success && c.S(2) != "Stop") pool["StartTime"] = Seed.Now;
                return reply;
            });
            Add(r, "Sites", "GetSites", (c, m) => Seed.List(c, m["Sites"], "Name", "Id", "State", "Bindings", "PhysicalPath"));
            Add(r, "Sites", "ChangeStatus", (c, m) => Seed.Set(Seed.Find(m["Sites"], "Name", c.S(1)), "State", c.S(2), "Start", "Started", "Stop", "Stopped", "Restart", "Started"));
            Add(r, "Sites", "GetApplications", (c, m) => Seed.List(c, Seed.Find(m["Sites"], "Name", c.S(1))["Applications"], "Path", "ApplicationPool", "PhysicalPath"));

            Add(r, "ActiveDirectory", "GetBuiltIn", (c, m) => Seed.List(c, m["BuiltIn"], "Name", "Description"));
            Add(r, "ActiveDirectory", "GetGroups", (c, m) => Seed.List(c, m["Groups"], "Name", "DN", "Description"));
            Add(r, "ActiveDirectory", "GetComputers", (c, m) => Seed.List(c, m["Computers"], "Name", "DN", "OperatingSystem", "State", "LastBoot"));
            Add(r, "Computer", "ChangeMachineState", (c, m) =>
            {
                var computer = Seed.Find(m["Computers"], "Name", c.S(1));
                var reply = Seed.Set(computer, "State", c.S(2), "Stop", "Off", "Restart", "Running");
                if (reply.Success && c.S(2) == "Restart") computer["LastBoot"] = Seed.Now;
                return reply;
            });
            Add(r, "ActiveDirectory", "GetUsers", (c, m) => Seed.List(c, m["Users"], "Name", "LogonName", "DN", "IsActive", "IsLocked", "PasswordLastSet"));
            Add(r, "ActiveDirectory", "GetUserMemberof", (c, m) =>
            {
                var memberOf = Seed.Find(m["Users"], "DN", c.S(1))["MemberOf"].Select(g => (string)g).ToList();
                return Seed.Rows(c, m["Groups"].Where(g => memberOf.Contains((string)g["DN"])).Select(g => new object[] { (string)g["Name"], (string)g["DN"], (string)g["Description"] }), "Group", "DN", "Description");
            });
            Add(r, "ActiveDirectory", "CreateUser", (c, m) =>
            {
                // [T, logon name, first name, last name, Encrypt(password, app token)]
                if (m["Users"].Any(u => Seed.Same(u["LogonName"], c.S(1)))) return Reply.Fail($"The user '{c.S(1)}' already exists");
                var name = $"{c.S(2)} {c.S(3)}";
                ((JArray)m["Users"]).Add(new JObject
                {
                    ["Name"] = name, ["LogonName"] = c.S(1), ["DN"] = $"CN={name},{m["UsersContainer"]}", ["IsActive"] = "Yes", ["IsLocked"] = "No",
                    ["PasswordLastSet"] = Seed.Now, ["Password"] = Crypto.Decrypt(c.S(4), c.S(0)), ["MemberOf"] = new JArray(),
                });
                return Reply.Ok();
            });
            Add(r, "ActiveDirectory", "RemoveUser", (c, m) => { Seed.Find(m["Users"], "DN", c.S(1)).Remove(); return Reply.Ok(); });
            Add(r, "ActiveDirectory", "AddRemoveUserToGroup", (c, m) =>
            {
                // [T, user DN, group DN, "Yes" to remove | "No" to add]
                var memberOf = (JArray)Seed.Find(m["Users"], "DN", c.S(1))["MemberOf"];
                var group = (string)Seed.Find(m["Groups"], "DN", c.S(2))["DN"];
                memberOf.Where(g => (string)g == group).ToList().ForEach(g => g.Remove());
                if (c.S(3) != "Yes") memberOf.Add(group);
                return Reply.Ok();
            });
            Add(r, "ActiveDirectory", "ChangeUserPassword", (c, m) =>
            {
                var user = Seed.Find(m["Users"], "DN", c.S(1));
                // Any password is stored as given, whereas Active Directory rejects a new password
                // that fails the domain's password policy.
                user["Password"] = Crypto.Decrypt(c.S(2), c.S(0));
                user["PasswordLastSet"] = Seed.Now;
                return Reply.Ok();
            });
            Add(r, "ActiveDirectory", "ChangeUserState", (c, m) => Seed.Set(Seed.Find(m["Users"], "DN", c.S(1)), "IsActive", c.S(2), "Yes", "Yes", "No", "No"));
            Add(r, "ActiveDirectory", "UnlockUser", (c, m) => { Seed.Find(m["Users"], "DN", c.S(1))["IsLocked"] = "No"; return Reply.Ok(); });

            Add(r, "HyperVisor", "GetVirtualMachines", (c, m) => Seed.List(c, m["HyperVisor"], "Name", "State", "CpuUsage", "MemoryMB", "Uptime"));
            Add(r, "HyperVisor", "ChangeVirtualMachineState", (c, m) => Seed.Set(Seed.Find(m["HyperVisor"], "Name", c.S(1)), "State", c.S(2),
                "Enabled", "Running", "ShutDown", "Off", "Paused", "Paused", "Suspended", "Saved", "Reboot", "Running"));
            Add(r, "VmxHost", "GetVirtualMachines", (c, m) => Seed.List(c, m["VmxHost"], "Guest", "Path", "State", "GuestOS"));
            Add(r, "VmxHost", "ChangeGuestState", (c, m) => Seed.Set(Seed.Find(m["VmxHost"], "Path", c.S(1)), "State", c.S(2), "Enabled", "poweredOn", "Disabled", "poweredOff", "Suspended", "suspended"));
        }

        static bool InDay(string time, DateTime from)
        {
            var t = DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return t >= from && t < from.AddDays(1);
        }

        /// <summary>A call on the machine the app token was issued for, one at a time per machine.</summary>
        static void Add(Registry r, string cls, string method, Func<Call, JObject, Reply> handler) =>
            r.Add("Windows." + cls, method, c =>
            {
                if (c.Session.Backend != "Windows") return Reply.Fail("Not signed in to a Windows machine");
                var machine = c.State<JObject>();
                lock (machine) return handler(c, machine);
            });
    }
}

namespace TelroTor.Windows
{
    /// <summary>
    /// Contains all constants relating to the communication with Windows.
    /// </summary>
    public static class WindowsBridgeConstants
    {
        #region "Classes"

        /// <summary>
        /// Windows authentication class name
        /// </summary>
        public const string WINDOWS_CLASS_AUTHENTICATION = "BrideDex.Bridge.Windows.Token, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows service class name
        /// </summary>
        public const string WINDOWS_CLASS_SERVICES = "BrideDex.Bridge.Windows.Services, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows processes class name
        /// </summary>
        public const string WINDOWS_CLASS_PROCESSES = "BrideDex.Bridge.Windows.Processes, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows event logs class name
        /// </summary>
        public const string WINDOWS_CLASS_EVENTLOGS = "BrideDex.Bridge.Windows.EventLogs, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows IIS application pool class name
        /// </summary>
        public const string WINDOWS_CLASS_APPLICATION_POOL = "BrideDex.Bridge.Windows.ApplicationPools, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows IIS sites class name
        /// </summary>
        public const string WINDOWS_CLASS_SITES = "BrideDex.Bridge.Windows.Sites, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows active directory class name
        /// </summary>
        public const string WINDOWS_CLASS_ACTIVE_DIRECTORY = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows computer class name
        /// </summary>
        public const string WINDOWS_CLASS_COMPUTER = "BrideDex.Bridge.Windows.Computer, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows HyperVisor class name
        /// </summary>
        public const string WINDOWS_CLASS_HYPERVISOR = "BrideDex.Bridge.Windows.HyperVisor, BrideDex.Bridge.Windows";

        /// <summary>
        /// Windows ESX class name
        /// </summary>
        public const string WINDOWS_CLASS_ESX = "BrideDex.Bridge.Windows.VmxHost, BrideDex.Bridge.Windows";

        #endregion

        #region "Methods names"

        /// <summary>
        /// Windows get token method
        /// </summary>
        public const string WINDOWS_METHOD_GETTOKEN = "GetToken";

        /// <summary>
        /// Windows get services method
        /// </summary>
        public const string WINDOWS_METHOD_SERVICES = "GetServices";

        /// <summary>
        /// Windows change services status method
        /// </summary>
        public const string WINDOWS_METHOD_SERVICE_CHANGE_STATUS = "ChangeServiceStatus";

        /// <summary>
        /// Windows get processes Method
        /// </summary>
        public const string WINDOWS_METHOD_PROCESSES = "GetAllProcesses";

        /// <summary>
        /// Windows get event logs method
        /// </summary>
        public const string WINDOWS_METHOD_EVENTLOGS = "GetEventLogs";

        /// <summary>
        /// Windows get application pools method
        /// </summary>
        public const string WINDOWS_METHOD_APPLICATION_POOLS = "GetApplicationPools";

        /// <summary>
        /// Windows change IIS status
        /// </summary>
        public const string WINDOWS_METHOD_CHANGE_STATUS = "ChangeStatus";

        /// <summary>
        /// Windows get sites
        /// </summary>
        public const string WINDOWS_METHOD_SITES = "GetSites";

        /// <summary>
        /// Windows get applications (IIS)
        /// </summary>
        public const string WINDOWS_METHOD_APPLICATIONS = "GetApplications";

        /// <summary>
        /// Windows get active directory build-in users
        /// </summary>
        public const string WINDOWS_METHOD_ACTIVE_DIRECTORY_BUILTIN = "GetBuiltIn";

        /// <summary>
        /// Windows get active directory groups
        /// </summary>
        public const string WINDOWS_METHOD_ACTIVE_DIRECTORY_GROUPS = "GetGroups";

        /// <summary>
        /// Windows get active directory computers
        /// </summary>
        public const string WINDOWS_METHOD_ACTIVE_DIRECTORY_COMPUTERS = "GetComputers";

        /// <summary>
        /// Windows get active directory users
        /// </summary>
        public const string WINDOWS_METHOD_ACTIVE_DIRECTORY_USERS = "GetUsers";

        /// <summary>
        /// Windows change machine state
        /// </summary>
        public const string WINDOWS_METHOD_CHANGE_MACHINE_STATE = "ChangeMachineState";

        /// <summary>
        /// Windows create user
        /// </summary>
        public const string WINDOWS_METHOD_CREATE_USER = "CreateUser";

        /// <summary>
        /// Windows remove user
        /// </summary>
        public const string WINDOWS_METHOD_REMOVE_USER = "RemoveUser";

        /// <summary>
        /// Windows get user member of
        /// </summary>
        public const string WINDOWS_METHOD_USER_MEMBEROF = "GetUserMemberof";

        /// <summary>
        /// Windows add/remove user to/from a group
        /// </summary>
        public const string WINDOWS_METHOD_USER_ADDREMOVE_GROUP = "AddRemoveUserToGroup";

        /// <summary>
        /// Windows change password
        /// </summary>
        public const string WINDOWS_METHOD_USER_CHANGE_PASSWORD = "ChangeUserPassword";

        /// <summary>
        /// Windows change state
        /// </summary>
        public const string WINDOWS_METHOD_USER_CHANGE_STATE = "ChangeUserState";

        /// <summary>
        /// Windows unlock user
        /// </summary>
        public const string WINDOWS_METHOD_USER_UNLOCK = "UnlockUser";

        /// <summary>
        /// Windows Hyper-V Virtual machines
        /// </summary>
        public const string WINDOWS_METHOD_HYPERVISOR_VIRTUAL_MACHINES = "GetVirtualMachines";

        /// <summary>
        /// Windows Hyper-V virtual machine change state
        /// </summary>
        public const string WINDOWS_METHOD_HYPERVISOR_VIRTUAL_MACHINE_CHANGE_STATE = "ChangeVirtualMachineState";

        /// <summary>
        /// Windows ESX virtual machines
        /// </summary>
        public const string WINDOWS_METHOD_ESX_VIRTUAL_MACHINES = "GetVirtualMachines";

        /// <summary>
        /// Windows ESX virtual machine change state
        /// </summary>
        public const string WINDOWS_METHOD_ESX_VIRTUAL_MACHINE_CHANGE_STATE = "ChangeGuestState";

        #endregion
    }

    /// <summary>
    /// Windows Screens
    /// </summary>
    public static class WindowsScreenConstants
    {
        /// <summary>
        /// Windows home screen id
        /// </summary>
        public const string SCREEN_WIN_HOME_ID = "SCREEN_WIN_HOME_ID";

        /// <summary>
        /// Windows  services screen id
        /// </summary>
        public const string SCREEN_WIN_SERVICE_ID = "SCREEN_WIN_SERVICE_ID";

        /// <summary>
        /// Windows processes screen id
        /// </summary>
        public const string SCREEN_WIN_PROCESS_ID = "SCREEN_WIN_PROCESS_ID";

        /// <summary>
        /// Windows event logs screen id
        /// </summary>
        public const string SCREEN_WIN_EVENTLOG_ID = "SCREEN_WIN_EVENTLOG_ID";

        /// <summary>
        /// Windows IIS screen id
        /// </summary>
        public const string SCREEN_WIN_IIS_ID = "SCREEN_WIN_IIS_ID";

        /// <summary>
        /// Windows IIS application pool screen id
        /// </summary>
        public const string SCREEN_WIN_IIS_APPLICATION_POOL_ID = "SCREEN_WIN_IIS_APPLICATION_POOL_ID";

        /// <summary>
        /// Windows IIS site screen id
        /// </summary>
        public const string SCREEN_WIN_IIS_SITE_ID = "SCREEN_WIN_IIS_SITE_ID";

        /// <summary>
        /// Windows site applicaiton screen id
        /// </summary>
        public const string SCREEN_WIN_SITE_APPLICATION_ID = "SCREEN_WIN_SITE_APPLICATION_ID";

        /// <summary>
        /// Windows active builtin users screen id
        /// </summary>
        public const string SCREEN_WIN_ACTIVE_DIRECTORY_BUILTIN_ID = "SCREEN_WIN_ACTIVE_DIRECTORY_BUILTIN_ID";

        /// <summary>
        /// Windows active directory group screen id
        /// </summary>
        public const string SCREEN_WIN_ACTIVE_DIRECTORY_GROUP_ID = "SCREEN_WIN_ACTIVE_DIRECTORY_GROUP_ID";

        /// <summary>
        /// Windows active computer directory screen id
        /// </summary>
        public const string SCREEN_WIN_ACTIVE_DIRECTORY_COMPUTER_ID = "SCREEN_WIN_ACTIVE_DIRECTORY_COMPUTER_ID";

        /// <summary>
        /// Windows active user directory screen id
        /// </summary>
        public const string SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID = "SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID";

        /// <summary>
        /// Windows active user directory home screen id
        /// </summary>
        public const string SCREEN_WIN_ACTIVE_DIRECTORY_USER_HOME_ID = "SCREEN_WIN_ACTIVE_DIRECTORY_USER_HOME_ID";

        /// <summary>
        /// Windows user membeof screen id
        /// </summary>
        public const string SCREEN_WIN_USER_MEMBEROF_ID = "SCREEN_WIN_USER_MEMBEROF_ID";

        /// <summary>
        /// Windows group selection screen id
        /// </summary>
        public const string SCREEN_WIN_USER_GROUP_SELECTION_ID = "SCREEN_WIN_USER_GROUP_SELECTION_ID";

        /// <summary>
        /// Action id to save group after selecting non-selected or de-selecting selected groups
        /// </summary>
        public const string ACTION_WIN_USER_SAVE_GROUP_ID = "ACTION_WIN_USER_SAVE_GROUP_ID";

        /// <summary>
        /// Action id to set password
        /// </summary>
        public const string ACTION_WIN_USER_SET_PASSWORD_ID = "ACTION_WIN_USER_SET_PASSWORD_ID";

        /// <summary>
        /// Action id to change state
        /// </summary>
        public const string ACTION_WIN_USER_CHANGE_STATE_ID = "ACTION_WIN_USER_CHANGE_STATE_ID";

        /// <summary>
        /// Action id to unlock user
        /// </summary>
        public const string ACTION_WIN_USER_UNLOCK_ID = "ACTION_WIN_USER_UNLOCK_ID";

        /// <summary>
        /// Windows active directory id
        /// </summary>
        public const string SCREEN_WIN_ACTIVE_DIRECTORY_ID = "SCREEN_WIN_ACTIVE_DIRECTORY_ID";

        /// <summary>
        /// Windows Hyper-V (Hypervisor) screen id
        /// </summary>
        public const string SCREEN_WIN_HYPERVISOR_ID = "SCREEN_WIN_HYPERVISOR_ID";

        /// <summary>
        /// Windows ESX screen id
        /// </summary>
        public const string SCREEN_WIN_ESX_ID = "SCREEN_WIN_ESX_ID";

        /// <summary>
        /// Windows event lgos application screen id
        /// </summary>
        public const string SCREEN_WIN_EVENTLOG_APPLICATION_ID = "SCREEN_WIN_EVENTLOG_APPLICATION_ID";

        /// <summary>
        /// Windows event logs system screen id
        /// </summary>
        public const string SCREEN_WIN_EVENTLOG_SYSTEM_ID = "SCREEN_WIN_EVENTLOG_SYSTEM_ID";

        /// <summary>
        /// Windows event lgos security screen id
        /// </summary>
        public const string SCREEN_WIN_EVENTLOG_SECURITY_ID = "SCREEN_WIN_EVENTLOG_SECURITY_ID";
    }
}

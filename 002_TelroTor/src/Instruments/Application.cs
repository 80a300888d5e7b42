/*
 * Identifies which variant of the app is running by comparing the application context's package
 * name with fixed identifiers, one predicate per variant. It also maps a screen identifier to a
 * short in-app prefix string. Every predicate reads TelroTorApplication.CurrentApplication at call
 * time, so none of them works before that application object is set. InAppPrefix uses the
 * predicates only for the generic bridge screen and decides every other screen from its identifier
 * alone.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AlertDialog = Android.App.AlertDialog;

namespace TelroTor.Instruments
{
    /// <summary>
    /// Holds no state, and each call reads the package name again, so results follow the package
    /// the process was installed under.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Each Is…Prog predicate is an exact, case-sensitive string comparison against a distinct
        /// identifier, so at most one of them is true for a given package name.
        /// </summary>
        public static bool IsSqlProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.sqlprog";
        }

        public static bool IsWindowsProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.windowsprog";
        }

        public static bool IsMySqlProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.mysqlprog";
        }

        public static bool IsSqlWebProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.sqlwebprog";
        }

        public static bool IsOracleProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.oracleprog";
        }

        public static bool IsPostgreSqlProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.postgresqlprog";
        }

        public static bool IsDB2Prog()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.db2prog";
        }

        public static bool IsAccessProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.accessprog";
        }

        public static bool IsTFSProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.tfsprog";
        }

        public static bool IsWinAssistProg()
        {
            return TelroTorApplication.CurrentApplication.ApplicationContext.PackageName == "com.bridedex.winassistprog";
        }

        /// <summary>
        /// Returns the prefix for a screen identifier, or null when no branch matches.
        /// </summary>
        public static string InAppPrefix(string screen)
        {
            // For the bridge screen the prefix comes from the installed package; the checks run in
            // order and the first true predicate wins. A package that matches IsSqlProg,
            // IsWindowsProg or no predicate at all falls through to null.
            if (screen == "SCREEN_BIRDGE_ID")
            {
                if (IsMySqlProg())
                    return "mysql";
                if (IsSqlWebProg())
                    return "sqlserver";
                if (IsOracleProg())
                    return "oracle";
                if (IsPostgreSqlProg())
                    return "postgresql";
                if (IsDB2Prog())
                    return "db2";
                if (IsAccessProg())
                    return "access";
                if (IsTFSProg())
                    return "tfs";
                if (IsWinAssistProg())
                    return "windows";
            }
            else
            {
                // Every other screen is matched by its identifier regardless of the package; for
                // example, SCREEN_TFS_SERVER gives the same prefix that SCREEN_BIRDGE_ID gives
                // when IsTFSProg is true.
                if (screen == "SCREEN_MYSQL_SERVER_ID")
                    return "mysql";
                if (screen == "SCREEN_SQLSERVER")
                    return "sqlserver";
                if (screen == "SCREEN_ORACLE_SERVER")
                    return "oracle";
                if (screen == "SCREEN_POSTGRESQL_SERVER")
                    return "postgresql";
                if (screen == "SCREEN_DB2_SERVER")
                    return "db2";
                if (screen == "SCREEN_ACCESS_SERVER")
                    return "access";
                if (screen == "SCREEN_TFS_SERVER")
                    return "tfs";
                if (screen == "SCREEN_WINOWS_SERVER")
                    return "windows";
            }

            // Reached for an unknown screen identifier, or for the bridge screen in a package that
            // none of the checked predicates matches, so callers must handle null.
            return null;
        }

    }
}

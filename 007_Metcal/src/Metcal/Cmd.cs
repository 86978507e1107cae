namespace Metcal
{
    /// <summary>The values of the command line, filled by Module1.cmd().</summary>
    public static class Cmd
    {
        /// <summary>Program kinds given to Module1.cmd_setExe().</summary>
        internal const uint EXE_EDITOR = 1, EXE_RUNTIME = 2, EXE_CORRECT = 3;

        public static string Asset { get; set; }
        public static string Credentials { get; set; }
        public static string Pxe { get; set; }
        public static string WorkOrder { get; set; }
        public static string TypeProcedureDefaultUID { get; set; }
        public static string GroupRunUID { get; set; }
        public static string Locale { get; set; }
        public static string FacilityUID { get; set; }
        public static string UserName { get; set; }
        public static string Password { get; set; }
        public static string DownloadUrl { get; set; }
        public static string HashValue { get; set; }

        /// <summary>True when -autotest was given.</summary>
        public static bool TestRunMode => (Module1.cmd_internal() & 1u) != 0;

        public static bool IsEditor() => Module1.bvcs == EXE_EDITOR;
        public static bool IsRunTime() => Module1.bvcs == EXE_RUNTIME;
        public static bool IsCorrect() => Module1.bvcs == EXE_CORRECT;

        /// <summary>Forgets the values of the command line, so they are used once.</summary>
        public static void Clear()
        {
            Asset = Credentials = Pxe = WorkOrder = TypeProcedureDefaultUID = GroupRunUID = null;
            Locale = FacilityUID = UserName = Password = DownloadUrl = HashValue = null;
            Module1.bvcu = 0;
        }
    }
}

// Stand-in for the calibration engine of the runtime program (the part of Module1 that is not in
// this repository): procedure execution, the device and standards tables, the procedure
// requirement (PCT) checks, the error message table, the engine's dialogs and drawing. It is
// compiled into 007 (Metcal) as a part of Module1. No engine runs here: no procedure starts, no
// device or standard is configured, lookups find nothing and the engine's dialogs are not shown;
// errors are written to the log by number. The structures keep the layout the translated code
// reads through pointers (a PCT entry is 54 bytes with its attribute word at offset 4).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Instruments;
using Selmetra.Communications.Interfaces;

partial class Module1
{
    internal const int PCT_NPRIM = 32, PCT_NUPS = 8;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct pct_op
    {
        public ushort dvc_code;
        public ushort attr;
        public ushort speed;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct pct_prim
    {
        public ushort dvc_code;
        public ushort attr;
        public ushort speed;
        private fixed ushort _ops[8 * 3];

        public pct_op* ops { get { fixed (ushort* p = _ops) { return (pct_op*)p; } } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct pct_ups
    {
        public fixed sbyte device_uid[40];
    }

    /// <summary>The standards a procedure needs: primaries with their options, and user standards.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct pct
    {
        public short nprim;
        private fixed byte _prim[PCT_NPRIM * 54];
        public short nups;
        private fixed byte _ups[PCT_NUPS * 40];

        public pct_prim* prim { get { fixed (byte* p = _prim) { return (pct_prim*)p; } } }
        public pct_ups* ups { get { fixed (byte* p = _ups) { return (pct_ups*)p; } } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct addr
    {
        public ushort dev;
        public ushort bus;
        public ushort primary;
        public ushort secondary;
    }

    /// <summary>A user-configured device (406 bytes as allocated by eetv).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 406)]
    internal unsafe struct udev
    {
        public sbyte* name;
        public ushort stat;
        public addr addr;
        public udev* next;
    }

    internal unsafe struct std_dev
    {
        public sbyte* name;
        public ushort stat;
        public std_dev* next;
    }

    internal unsafe struct dev_asset
    {
        public dev_asset* next;
    }

    /// <summary>Serial port settings: baud rate, data bits (offset 4), parity, stop bits, handshake.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct port
    {
        public uint baud;
        public byte databits;
        public byte parity;
        public byte stopbits;
        public byte handshake;
    }

    internal struct fsc
    {
    }

    internal struct block
    {
    }

    internal static unsafe udev* bwhp;      // user device list
    internal static unsafe udev* bwhv;      // udev_next cursor
    internal static unsafe std_dev* bwhw;   // standard device list
    internal static unsafe std_dev* bwhq;   // dev_std_next cursor
    internal static int bwhm;               // device table incomplete
    internal static bool need_4950_2w_lead;

    private static bool demoMode;
    private static bool commandLineMode;
    private static double epsFactor;
    private static bool gpibInitialized;

    /// <summary>The rows of procedure information last sent to the engine's display.</summary>
    internal static readonly List<KeyValuePair<string, string>> procedureInfo = new List<KeyValuePair<string, string>>();

    // ** Error reporting: the message table is not here, so the number and its arguments are logged.

    internal static int errp(int code) => errp_log(code);
    internal static unsafe int errp(int code, sbyte* a) => errp_log(code, strUtf8(a));
    internal static unsafe int errp(int code, sbyte* a, sbyte* b) => errp_log(code, strUtf8(a), strUtf8(b));
    internal static unsafe int errp(int code, sbyte* a, int b) => errp_log(code, strUtf8(a), b);
    internal static int errp(int code, int a) => errp_log(code, a);

    internal static int ShowError(int code, int portno) => errp(code, portno);

    private static int errp_log(int code, params object[] args)
    {
        MCLogger.Log($"Error {code}: {string.Join(", ", args)}", LogVerbosity.Normal);
        return 0;
    }

    // ** Engine state

    internal static bool demo_mode() => demoMode;
    internal static void set_mode() => demoMode = !demoMode;
    internal static void setModeCommandLine(bool on) => commandLineMode = on;
    internal static void init_ComInit() => gpibInitialized = false;
    internal static void set_epsfactor(double factor) => epsFactor = factor;
    internal static void ib_set_initialized(bool on) => gpibInitialized = on;
    internal static bool isExecuting() => false;
    internal static bool mc_is_cal_underway() => false;
    internal static int terminate_run() => 0;
    internal static int terminate_step() => 0;
    internal static int peek_break_msg() => 0;

    /// <summary>Starts the procedure on the engine; 0, as no engine runs here.</summary>
    internal static int mc_start(string procedure, string tpdUid, string assetNumber)
    {
        MCLogger.Log($"mc_start({procedure}): no calibration engine", LogVerbosity.Normal);
        return 0;
    }

    internal static void mc_free() { }
    internal static void ce_free() { }
    internal static void gb_FreeTable() { }
    internal static void free_alias() { }
    internal static void UninitializeStartupSettings() { }
    internal static void d_draw(object draw, object drawLine) { }
    internal static void d_destroy() { }
    internal static void ejga() { }
    internal static void ejgb() { }

    /// <summary>A first row clears the display; group 0 is name and version, 1 the rest.</summary>
    internal static void UpdateProcedureInfoDisplay(string label, string value, int group, bool first)
    {
        if (first)
        {
            procedureInfo.Clear();
        }
        procedureInfo.Add(new KeyValuePair<string, string>(label, value));
    }

    // ** Device tables

    /// <summary>Reads the instrument configuration file named in the settings.</summary>
    internal static bool dev_readFile()
    {
        string file = MetcalConfigurationManager.Instance.InstrumentConfigurationFile;
        return File.Exists(file) && InstrumentConfigurationManager.Instance.LoadConfiguration(file);
    }

    /// <summary>Builds the device tables from the instrument configuration (none here).</summary>
    internal static int eett() => 1;

    internal static unsafe void dev_list_cleanup()
    {
        udev* next;
        for (udev* item = bwhp; item != null; item = next)
        {
            next = item->next;
            free(item->name);
            free(item);
        }
        bwhp = bwhv = null;
    }

    internal static unsafe int addrdev(addr* addr) => addr->dev;

    internal static unsafe int eeuf(addr* a, addr* b)
    {
        return (a->dev == b->dev && a->bus == b->bus && a->primary == b->primary && a->secondary == b->secondary) ? 1 : 0;
    }

    internal static unsafe int dev_addr_(ushort code, addr* addr, int report) => 0;
    internal static unsafe sbyte* dev_name(ushort code) => null;
    internal static void dev_sub(ushort oldCode, ushort newCode) { }
    internal static ushort _525_serialOutputTerminator() => 10;
    internal static ushort _525_7526_serialOutputTerminator() => 10;

    // ** Standards and PCT checks: no standard is configured.

    internal static int havepri(ushort code, ushort attr) => 0;

    /// <summary>Adds a primary standard to gpct (once); 0 when gpct is full.</summary>
    internal static unsafe int addpri(pct* gpct, ushort code, ushort attr)
    {
        for (int i = 0; i < gpct->nprim; i++)
        {
            if (gpct->prim[i].dvc_code == code)
            {
                gpct->prim[i].speed |= attr;
                return 1;
            }
        }
        if (gpct->nprim >= PCT_NPRIM)
        {
            return 0;
        }
        pct_prim* entry = &gpct->prim[gpct->nprim++];
        memset(entry, 0, 54u);
        entry->dvc_code = code;
        entry->speed = attr;
        return 1;
    }

    /// <summary>Adds an option to the primary code of gpct; 0 when the primary is missing or full.</summary>
    internal static unsafe int addsec(pct* gpct, ushort code, ushort measName, ushort attr, ushort speed)
    {
        for (int i = 0; i < gpct->nprim; i++)
        {
            if (gpct->prim[i].dvc_code == code)
            {
                pct_op* ops = gpct->prim[i].ops;
                for (int j = 0; j < 8; j++)
                {
                    if (ops[j].dvc_code == 0 || ops[j].dvc_code == measName)
                    {
                        ops[j].dvc_code = measName;
                        ops[j].attr = attr;
                        ops[j].speed = speed;
                        return 1;
                    }
                }
                return 0;
            }
        }
        return 0;
    }

    internal static unsafe bool AddUserPrimaryStandard(pct* gpct, sbyte* deviceUid)
    {
        MCLogger.Log($"User standard {strUtf8(deviceUid)} is not configured", LogVerbosity.Normal);
        return false;
    }

    /// <summary>Asks for the password that allows a standard out of calibration; refused here.</summary>
    internal static unsafe int set_incal(sbyte* name, sbyte* asset, int itype, int* abort)
    {
        *abort = 1;
        MCLogger.Log($"{strUtf8(name)} ({strUtf8(asset)}) is not in calibration", LogVerbosity.Normal);
        return 0;
    }

    // ** Serial ports of the engine

    internal static int comm_is_open(int portno, ICommunicationInterface serialPort) => serialPort.IsOpen ? 1 : 0;

    internal static int comm_setup_port(int portno, ICommunicationInterface serialPort)
    {
        if (serialPort.Open())
        {
            return 1;
        }
        MCLogger.Log($"Port {portno} could not be opened", LogVerbosity.Normal);
        return 0;
    }

    internal static unsafe int comm_GetBaudRateIntFromPort(port* port) => (int)port->baud;
    internal static unsafe Parity comm_GetParityFromPort(port* port) => (Parity)port->parity;
    internal static unsafe StopBits comm_GetStopBitsFromPort(port* port) => (StopBits)port->stopbits;
    internal static unsafe string comm_GetHandshakeStringFromPort(port* port) => ((Handshake)port->handshake).ToString();
}

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

// The C runtime functions that the translated code of Module1 calls, over .NET.
partial class Module1
{
    internal static unsafe uint strlen(sbyte* s)
    {
        uint n = 0;
        while (s[n] != 0)
        {
            n++;
        }
        return n;
    }

    internal static int isdigit(int c)
    {
        return (c >= '0' && c <= '9') ? 1 : 0;
    }

    internal static int toupper(int c)
    {
        return (c >= 'a' && c <= 'z') ? c - ('a' - 'A') : c;
    }

    internal static unsafe void* malloc(uint size)
    {
        try
        {
            return (void*)Marshal.AllocHGlobal((int)size);
        }
        catch (OutOfMemoryException)
        {
            return null;
        }
    }

    internal static unsafe void free(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    internal static unsafe void* memset(void* p, int c, uint n)
    {
        byte* b = (byte*)p;
        for (uint i = 0; i < n; i++)
        {
            b[i] = (byte)c;
        }
        return p;
    }

    /// <summary>Milliseconds since the system started (wraps like the Win32 counter).</summary>
    internal static uint GetTickCount()
    {
        return (uint)Environment.TickCount;
    }

    /// <summary>0xFFFFFFFF waits for ever, as in Win32.</summary>
    internal static void Sleep(uint ms)
    {
        Thread.Sleep(ms == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(ms, int.MaxValue));
    }

    /// <summary>True when the two NUL-terminated strings are equal.</summary>
    internal static unsafe bool eq(sbyte* a, sbyte* b)
    {
        return eqn(a, b, int.MaxValue) != 0;
    }

    /// <summary>Non-zero when the first n characters (or fewer, up to a NUL) are equal.</summary>
    internal static unsafe int eqn(sbyte* a, sbyte* b, int n)
    {
        for (int i = 0; i < n; i++)
        {
            if (a[i] != b[i])
            {
                return 0;
            }
            if (a[i] == 0)
            {
                break;
            }
        }
        return 1;
    }

    /// <summary>The NUL-terminated UTF-8 string as a .NET string (null for a null pointer).</summary>
    internal static unsafe string strUtf8(sbyte* s)
    {
        return s == null ? null : new string(s, 0, (int)strlen(s), Encoding.UTF8);
    }

    /// <summary>The number of decimal digits of n.</summary>
    internal static int ndig(int n)
    {
        return ndigl(n);
    }

    internal static int ndigl(long n)
    {
        int digits = 1;
        for (n = Math.Abs(n); n >= 10; n /= 10)
        {
            digits++;
        }
        return digits;
    }
}

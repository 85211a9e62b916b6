/*
 * Declares the shared state and native imports of an encrypted license provider. Static byte
 * arrays, two sorted lookup tables and locks are shared by every instance in the app domain.
 * Machine details such as computer name, volume serial, processor id, BIOS serial and user name
 * each have a cached string with a flag. Per-instance counters and a file handle value go with
 * Win32 imports for file I/O, the module path, the current process, network adapters and window
 * enabling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;
using System.Collections;
using Automation;
using System.ComponentModel;
using TDAPIOLELib;

namespace Licensing
{
    [DesignTimeVisible(false)]
    internal partial class EncryptedLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Win32 enables or disables mouse and keyboard input to the window with this handle, and
        /// returns true if the window was disabled before the call.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool EnableWindow(IntPtr hWnd, bool enable);
        private const double RandomScale = 4.6566128730773926E-10;
        private const double UnitScaleB = 2.3283064365386963E-10;
        private const uint PrimeSeedA = 842502087;
        private const uint PrimeSeedB = 3579807591;
        private const uint PrimeSeedC = 273326509;
        private const uint Bit30Mask = 1073741824;
        private const uint Bit31Mask = 2147483648;
        private const uint ModeOne = 1;
        private const uint ModeTwo = 2;
        private const uint KindOne = 1;
        private const uint KindTwo = 2;
        private const uint KindThree = 3;
        private const uint KindFour = 4;
        /// <summary>
        /// Being static, these locks serialize work across all provider instances, not just one.
        /// </summary>
        internal static object InitLock = new object();
        internal static object HashLock = new object();
        /// <summary>
        /// Non-generic SortedList keeps its entries ordered by key, and each key may appear only
        /// once.
        /// </summary>
        private static SortedList ValueTable;
        private static SortedList KeyTable;
        private static bool tablesLoaded;
        private static bool initialized;
        internal static byte[] DataBytes;
        /// <summary>
        /// Win32 ends the process given by the handle with the given exit code, without running
        /// managed finally blocks or finalizers.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool TerminateProcess(IntPtr processHandle, int exitCode);
        private uint lastReadCount;
        private uint bytesRead;
        private uint eolesmYwgA;
        /// <summary>
        /// Set while GetLicense runs on this instance; eahegNpC7A is its lock.
        /// </summary>
        private bool etheh5NNR4;
        private readonly object eahegNpC7A = new object();
        /// <summary>
        /// Only the low 32 bits of the size are returned; passing IntPtr.Zero for the high part
        /// drops anything above 4 GB.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint GetFileSize(uint fileHandle, IntPtr fileSizeHigh);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint ReadFile(uint fileHandle, byte[] buffer, uint bytesToRead, ref uint bytesReadCount, IntPtr overlapped);
        private uint writeCount;
        private uint handleValue;
        internal static byte[] KeyBytes;
        /// <summary>
        /// Declared to return a uint handle so the value fits handleValue and the uint-taking
        /// ReadFile, WriteFile and CloseHandle imports.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);
        private uint lastOutput;
        internal static byte[] IvBytes;
        /// <summary>
        /// Same Win32 entry point, but returning IntPtr and without SetLastError, so
        /// Marshal.GetLastWin32Error is not reliable after calling it.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        private static extern IntPtr CreateFileRaw(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool WriteFile(uint fileHandle, byte[] buffer, uint bytesToWrite, ref uint bytesWritten, IntPtr overlapped);
        internal static string ModuleFilePath;
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(uint handle);
        private static string cachedEntryPath;
        internal static string ApplicationName;
        internal static string CompanyName;
        /// <summary>
        /// Each cached string is paired with a bool flag, so whether a value was computed is
        /// tracked apart from what the string holds.
        /// </summary>
        private static string cachedHash;
        private static bool hashComputed;
        private static string cachedLicenseKey;
        private static bool licenseKeyComputed;
        private static string cachedComputerName;
        private static bool computerNameComputed;
        private static string cachedVolumeSerial;
        private static bool volumeSerialComputed;
        private static string cachedProcessorId;
        private static bool processorIdComputed;
        private static string cachedBiosSerial;
        private static bool biosSerialComputed;
        private static string cachedUserName;
        private static bool userNameComputed;
        /// <summary>
        /// With a zero module handle Win32 fills the buffer with the running executable's path;
        /// nSize is the buffer capacity in characters, and the return is the count copied.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern uint GetModuleFileName([In] IntPtr moduleHandle, [Out] System.Text.StringBuilder fileName, [In][MarshalAs(UnmanagedType.U4)] int nSize);
        /// <summary>
        /// Get current process' handle.
        /// </summary>
        /// <returns>current process' handle.</returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetCurrentProcess();
        /// <summary>
        /// When the buffer is too small, Win32 returns ERROR_BUFFER_OVERFLOW and writes the needed
        /// size into pOutBufLen, so callers usually call twice.
        /// </summary>
        [DllImport("iphlpapi.dll", CharSet = CharSet.Ansi)]
        internal static extern int GetAdaptersInfo(IntPtr pAdapterInfo, ref Int64 pOutBufLen);
    }
}

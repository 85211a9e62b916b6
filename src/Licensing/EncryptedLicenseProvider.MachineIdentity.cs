/*
 * Builds machine-bound key strings from hardware identifiers and provides file, native-handle,
 * signature and registry helpers for the rest of the license provider. ComputeFallbackLicenseKey
 * takes an identifier from the first WMI source whose call does not throw, and ComputeLicenseKey
 * shapes a stored section string the same way. Both run their text through DecryptString, take the
 * first 16 bytes of its UTF-16 form and format them into a segmented key. Each Query method
 * computes its value once and then returns it from a static field, guarded by its own boolean
 * flag, so results last for the process. String literals come from
 * ResourceLoader.ReadSectionString by numeric offset. The long run of NoInlining methods at the
 * end are object-typed one-line wrappers, each forwarding to a single framework call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using MemoryLoader;
using Microsoft.Win32;
using RsaKey = Licensing.SignatureKey;

namespace Licensing
{
	internal partial class EncryptedLicenseProvider : LicenseProvider
	{
		private uint bitMask = 1u;

		public EncryptedLicenseProvider()
		{
		}

		internal static bool AlwaysValid()
		{
			return true;
		}

		internal static bool AlwaysInvalid()
		{
			return false;
		}

		/// <summary>
		/// Runs ComputeFallbackLicenseKey first only for its effect on CompanyName, then shapes the
		/// section string at offset 11912 the way that method shapes the hardware identifier;
		/// ApplicationName holds each intermediate value and the returned key afterwards.
		/// </summary>
		internal static string ComputeLicenseKey()
		{
			ComputeFallbackLicenseKey();
			ApplicationName = ResourceLoader.ReadSectionString(11912);
			// A non-empty ModuleFilePath is prepended, so the module path becomes part of the
			// input to DecryptString.
			if (ModuleFilePath.Length > 0)
			{
				ApplicationName = ModuleFilePath + ApplicationName;
			}
			ApplicationName = DecryptString(ApplicationName);
			byte[] bytes = Encoding.Unicode.GetBytes(ApplicationName);
			ApplicationName = "";
			// Encoding.Unicode uses two bytes per character, so these 16 bytes cover the first 8
			// characters, e.g. "AB" gives 0x41, 0x00, 0x42, 0x00; a decrypted string shorter than
			// 8 characters makes bytes[i] throw IndexOutOfRangeException.
			for (int i = 0; i < 16; i++)
			{
				ApplicationName += bytes[i].ToString(ResourceLoader.ReadSectionString(11996));
			}
			ApplicationName = ResourceLoader.ReadSectionString(12004) + ApplicationName + ResourceLoader.ReadSectionString(12010);
			// Each Insert position is counted in the string already lengthened by the previous
			// Insert, so the four calls must run in this order; the string must reach at least 24
			// characters before the last one or Insert throws ArgumentOutOfRangeException.
			ApplicationName = ApplicationName.Insert(9, ResourceLoader.ReadSectionString(12016));
			ApplicationName = ApplicationName.Insert(14, ResourceLoader.ReadSectionString(12022));
			ApplicationName = ApplicationName.Insert(19, ResourceLoader.ReadSectionString(12028));
			ApplicationName = ApplicationName.Insert(24, ResourceLoader.ReadSectionString(12034));
			return ApplicationName;
		}

		/// <summary>
		/// Returns the same string as ComputeLicenseKey, typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildLicenseKeyObject()
		{
			return ComputeLicenseKey();
		}

		/// <summary>
		/// Picks one hardware identifier and appends a fixed section string, then builds the key
		/// with the same DecryptString, 16-byte and Insert steps as ComputeLicenseKey; CompanyName
		/// carries each intermediate value and the result.
		/// </summary>
		internal static string ComputeFallbackLicenseKey()
		{
			CompanyName = "";
			// Each next source runs only if the previous call throws. A source that returns an
			// empty string ends the chain with that value. If all three throw, the key rests only
			// on the appended string and ModuleFilePath.
			try
			{
				CompanyName = QueryComputerSystemId();
			}
			catch
			{
				try
				{
					CompanyName = QueryHardwareIdFromSearch();
				}
				catch
				{
					try
					{
						CompanyName = QueryProcessorId();
					}
					catch
					{
						CompanyName = "";
					}
				}
			}
			CompanyName += ResourceLoader.ReadSectionString(12040);
			if (ModuleFilePath.Length > 0)
			{
				CompanyName = ModuleFilePath + CompanyName;
			}
			CompanyName = DecryptString(CompanyName);
			byte[] bytes = Encoding.Unicode.GetBytes(CompanyName);
			CompanyName = "";
			// As in ComputeLicenseKey, fewer than 8 characters after DecryptString makes this loop
			// throw, and nothing in this method catches it.
			for (int i = 0; i < 16; i++)
			{
				CompanyName += bytes[i].ToString(ResourceLoader.ReadSectionString(12124));
			}
			CompanyName = ResourceLoader.ReadSectionString(12132) + CompanyName + ResourceLoader.ReadSectionString(12138);
			CompanyName = CompanyName.Insert(9, ResourceLoader.ReadSectionString(12144));
			CompanyName = CompanyName.Insert(14, ResourceLoader.ReadSectionString(12150));
			CompanyName = CompanyName.Insert(19, ResourceLoader.ReadSectionString(12156));
			CompanyName = CompanyName.Insert(24, ResourceLoader.ReadSectionString(12162));
			return CompanyName;
		}

		/// <summary>
		/// Reorders its arguments for ComputeNativeHash and maps any exception, including the
		/// Win32Exception raised on a failed write, to 0, so 0 stands for both a failed write and
		/// an empty content string.
		/// </summary>
		internal static uint SafeComputeNativeHash(string path, string name, string content)
		{
			try
			{
				return ComputeNativeHash(content, path, name);
			}
			catch
			{
				return 0u;
			}
		}

		/// <summary>
		/// Returns "" instead of throwing when the stream cannot be opened, which callers see the
		/// same way as an empty stream.
		/// </summary>
		internal static string SafeReadNativeString(string path, string name)
		{
			try
			{
				return ReadNativeString(path, name);
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Builds a fresh SignatureKey and loads it from XML; a failure in FromXmlString is not
		/// caught here.
		/// </summary>
		internal static SignatureKey CreateRsaSignatureKey(string xml)
		{
			SignatureKey signatureKey = new SignatureKey();
			signatureKey.FromXmlString(xml);
			return signatureKey;
		}

		internal static bool VerifySignature(SignatureKey key, byte[] data, byte[] signature)
		{
			// HashAlgorithm.Create takes the algorithm name read from the section string and
			// returns null for a name it does not recognize.
			return key.VerifySignedData(data, HashAlgorithm.Create(ResourceLoader.ReadSectionString(12168)), signature);
		}

		/// <summary>
		/// Sizes the buffer from the stream length and loops because FileStream.Read may return
		/// fewer bytes than requested; FileShare.Read lets other readers keep the file open
		/// meanwhile.
		/// </summary>
		internal static byte[] ReadAllBytes(string path)
		{
			byte[] buffer;
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				int offset = 0;
				long length = fileStream.Length;
				int remaining = (int)length;
				buffer = new byte[remaining];
				while (remaining > 0)
				{
					int read = fileStream.Read(buffer, offset, remaining);
					offset += read;
					remaining -= read;
				}
			}
			return buffer;
		}

		/// <summary>
		/// FileMode.Create truncates an existing file or creates a new one, so afterwards the file
		/// holds exactly data.
		/// </summary>
		public static void WriteAllBytes(string path, byte[] data)
		{
			using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				fileStream.Write(data, 0, data.Length);
			}
		}

		/// <summary>
		/// Opens the name formed from path, a separator string and name through the native
		/// CreateFile, reads as many bytes as GetFileSize reports, and decodes them as ASCII. A
		/// handle equal to uint.MaxValue means the open failed and leads to an Exception carrying
		/// path.
		/// </summary>
		private static string ReadNativeString(string path, string name)
		{
			uint handle = CreateFile(path + ResourceLoader.ReadSectionString(12178) + name, Bit31Mask, 1u, IntPtr.Zero, 3u, 0u, IntPtr.Zero);
			if (handle != uint.MaxValue)
			{
				uint size = GetFileSize(handle, IntPtr.Zero);
				byte[] buffer = new byte[size];
				uint bytesRead = 0u;
				// The string is decoded from the full buffer of size bytes, whatever count
				// ReadFile writes back into bytesRead.
				ReadFile(handle, buffer, size, ref bytesRead, IntPtr.Zero);
				CloseHandle(handle);
				return Encoding.ASCII.GetString(buffer, 0, buffer.Length);
			}
			throw new Exception(path);
		}

		/// <summary>
		/// Writes content as ASCII to the file named from path, a separator and name, and returns
		/// the byte count WriteFile reports; ASCII uses one byte per character, so a successful
		/// write of "abc" returns 3.
		/// </summary>
		private static uint ComputeNativeHash(string content, string path, string name)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(content);
			uint result = 0u;
			uint handle = CreateFile(path + ResourceLoader.ReadSectionString(12184) + name, Bit30Mask, 2u, IntPtr.Zero, 2u, 0u, IntPtr.Zero);
			bool success = WriteFile(handle, bytes, (uint)bytes.Length, ref result, IntPtr.Zero);
			// The handle is closed before success is checked, so it is released on the failure
			// path too.
			CloseHandle(handle);
			if (!success)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return result;
		}

		/// <summary>
		/// Scans the instances of one WMI class and keeps the first non-empty value of one property
		/// in cachedHash; hashComputed is set even when the query throws, so a failed lookup is not
		/// retried.
		/// </summary>
		private static string QueryProcessorId()
		{
			if (!hashComputed)
			{
				try
				{
					string processorId = string.Empty;
					ManagementClass managementClass = new ManagementClass(ResourceLoader.ReadSectionString(12190));
					ManagementObjectCollection instances = managementClass.GetInstances();
					foreach (object obj in instances)
					{
						ManagementObject managementObject = (ManagementObject)obj;
						if (processorId == string.Empty)
						{
							try
							{
								// A null property value makes ToString throw, which the inner
								// catch swallows so the scan moves on to the next instance.
								processorId = managementObject.Properties[ResourceLoader.ReadSectionString(12224)].Value.ToString();
								if (processorId.Length == 0)
								{
									processorId = string.Empty;
								}
								else
								{
									break;
								}
							}
							catch
							{
							}
						}
					}
					cachedHash = processorId;
				}
				catch
				{
				}
				hashComputed = true;
			}
			if (cachedHash == string.Empty)
			{
				cachedHash = "";
			}
			return cachedHash;
		}

		/// <summary>
		/// Concatenates three properties, each taken from the first instance of one WMI class that
		/// has it; licenseKeyComputed is set before the query, so the result, even an empty one, is
		/// computed once per process.
		/// </summary>
		private static string QueryComputerSystemId()
		{
			if (!licenseKeyComputed)
			{
				licenseKeyComputed = true;
				try
				{
					ManagementObjectCollection managementObjectCollection = GetWmiInstances(ResourceLoader.ReadSectionString(12250));
					cachedLicenseKey = FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12284)) + FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12302)) + FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12330));
				}
				catch
				{
				}
				if (cachedLicenseKey == string.Empty)
				{
					cachedLicenseKey = "";
				}
			}
			return cachedLicenseKey;
		}

		/// <summary>
		/// Takes the adapter address from ReadSmbiosUuid and falls back to a WMI scan only when
		/// that returns empty; the WMI path keeps the first instance that passes the property
		/// checks, upper-cases the value and removes a section string from it.
		/// </summary>
		private static string QueryMacAddress()
		{
			if (!computerNameComputed)
			{
				try
				{
					string address = ReadSmbiosUuid();
					if (address.Length == 0)
					{
						address = string.Empty;
						ManagementClass managementClass = new ManagementClass(ResourceLoader.ReadSectionString(12358));
						ManagementObjectCollection instances = managementClass.GetInstances();
						foreach (object obj in instances)
						{
							ManagementObject managementObject = (ManagementObject)obj;
							// Once an address is found, the next iteration breaks out, so later
							// instances are never inspected.
							if (address != string.Empty)
							{
								break;
							}
							try
							{
								if (managementObject[ResourceLoader.ReadSectionString(12428)] != null && (bool)managementObject[ResourceLoader.ReadSectionString(12450)] && managementObject[ResourceLoader.ReadSectionString(12472)] != null && managementObject[ResourceLoader.ReadSectionString(12496)].ToString().Length > 0)
								{
									address = managementObject[ResourceLoader.ReadSectionString(12520)].ToString().ToUpper();
									address = address.Replace(ResourceLoader.ReadSectionString(12544), "");
								}
							}
							catch
							{
							}
						}
					}
					cachedComputerName = address;
				}
				catch
				{
				}
				computerNameComputed = true;
			}
			if (cachedComputerName == string.Empty)
			{
				cachedComputerName = "";
			}
			return cachedComputerName;
		}

		/// <summary>
		/// Returns the ToString of the property on the first instance where the read succeeds; the
		/// loop breaks right after that read, so an empty first value ends the search with "". A
		/// failure to create or enumerate the class also yields "".
		/// </summary>
		internal static string QueryWmiValue(string className, string propertyName)
		{
			string result = "";
			try
			{
				ManagementClass managementClass = new ManagementClass(className);
				ManagementObjectCollection instances = managementClass.GetInstances();
				foreach (object obj in instances)
				{
					ManagementObject managementObject = (ManagementObject)obj;
					if (result == "")
					{
						try
						{
							result = managementObject[propertyName].ToString();
							break;
						}
						catch
						{
							result = "";
						}
					}
				}
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same first-match rule as QueryWmiValue, but over a collection the caller already
		/// fetched, so several properties can be read from one GetInstances call.
		/// </summary>
		internal static string FirstPropertyValue(ManagementObjectCollection collection, string propertyName)
		{
			string result = "";
			try
			{
				foreach (object obj in collection)
				{
					ManagementObject managementObject = (ManagementObject)obj;
					if (result == "")
					{
						try
						{
							result = managementObject[propertyName].ToString();
							break;
						}
						catch
						{
							result = "";
						}
					}
				}
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Nothing is caught here, so each caller wraps this call in its own try.
		/// </summary>
		internal static ManagementObjectCollection GetWmiInstances(string className)
		{
			ManagementClass managementClass = new ManagementClass(className);
			ManagementObjectCollection instances = managementClass.GetInstances();
			return instances;
		}

		/// <summary>
		/// Concatenates four properties of one WMI class through FirstPropertyValue, so a missing
		/// property only drops its own part, e.g. "A", "", "C", "D" give "ACD"; the flag is set
		/// first, so an exception leaves "" cached for the process.
		/// </summary>
		private static string QueryMotherboardId()
		{
			if (!volumeSerialComputed)
			{
				try
				{
					volumeSerialComputed = true;
					ManagementObjectCollection managementObjectCollection = GetWmiInstances(ResourceLoader.ReadSectionString(12550));
					cachedVolumeSerial = FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12574)) + FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12602)) + FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12640)) + FirstPropertyValue(managementObjectCollection, ResourceLoader.ReadSectionString(12666));
				}
				catch
				{
					cachedVolumeSerial = "";
				}
			}
			return cachedVolumeSerial;
		}

		/// <summary>
		/// Caches the first value of one property from one WMI class under processorIdComputed,
		/// reading it once per process.
		/// </summary>
		private static string QueryPhysicalDiskId()
		{
			if (!processorIdComputed)
			{
				try
				{
					processorIdComputed = true;
					cachedProcessorId = QueryWmiValue(ResourceLoader.ReadSectionString(12684), ResourceLoader.ReadSectionString(12730));
				}
				catch
				{
					cachedProcessorId = "";
				}
			}
			return cachedProcessorId;
		}

		/// <summary>
		/// Runs two searches. The first collects one property from every result that passes four
		/// property checks. The second search's results are then scanned once for each collected
		/// value, in order, looking for a result whose matching property equals it; the first
		/// usable value found is trimmed, cached and returned.
		/// </summary>
		private static string QueryHardwareIdFromSearch()
		{
			// Later calls return cachedBiosSerial, which is written only on a match or after an
			// exception, while the first call returns "" whenever no match is found.
			if (biosSerialComputed)
			{
				return cachedBiosSerial;
			}
			biosSerialComputed = true;
			try
			{
				ArrayList arrayList = new ArrayList();
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(ResourceLoader.ReadSectionString(12758));
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						object obj = enumerator.Current;
						ManagementObject managementObject = (ManagementObject)obj;
						if (managementObject[ResourceLoader.ReadSectionString(12820)] != null && managementObject[ResourceLoader.ReadSectionString(12840)] != null && managementObject[ResourceLoader.ReadSectionString(12870)].ToString() != ResourceLoader.ReadSectionString(12900) && managementObject[ResourceLoader.ReadSectionString(12910)].ToString() != ResourceLoader.ReadSectionString(12940))
						{
							arrayList.Add(managementObject[ResourceLoader.ReadSectionString(12952)].ToString());
						}
					}
				}
				managementObjectSearcher = new ManagementObjectSearcher(ResourceLoader.ReadSectionString(12972));
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
				foreach (object obj2 in arrayList)
				{
					string text = (string)obj2;
					using (ManagementObjectCollection.ManagementObjectEnumerator enumerator2 = managementObjectCollection.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							object obj3 = enumerator2.Current;
							ManagementObject managementObject = (ManagementObject)obj3;
							if (managementObject[ResourceLoader.ReadSectionString(13042)] != null)
							{
								string deviceId = managementObject[ResourceLoader.ReadSectionString(13052)].ToString();
								if (deviceId == text && managementObject[ResourceLoader.ReadSectionString(13062)] != null)
								{
									object value = managementObject[ResourceLoader.ReadSectionString(13090)];
									// A null or empty value, or one starting with the character of
									// code 31, rejects this identifier; the break moves on to the
									// next collected one instead of scanning further results.
									if (value == null || value.ToString() == string.Empty || value.ToString()[0] == Convert.ToChar(31))
									{
										break;
									}
									cachedBiosSerial = value.ToString().Trim();
									return cachedBiosSerial;
								}
							}
						}
					}
				}
			}
			catch
			{
				cachedBiosSerial = "";
			}
			return "";
		}

		/// <summary>
		/// Takes a property of the first WMI instance that has it. The value is discarded if it
		/// contains one section string or if a second property equals either of two section
		/// strings, and the scan continues until a value survives.
		/// </summary>
		private static string QueryDiskDeviceName()
		{
			if (!userNameComputed)
			{
				userNameComputed = true;
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass(ResourceLoader.ReadSectionString(13118));
					ManagementObjectCollection instances = managementClass.GetInstances();
					foreach (object obj in instances)
					{
						ManagementObject managementObject = (ManagementObject)obj;
						try
						{
							if (text == string.Empty && managementObject.Properties[ResourceLoader.ReadSectionString(13152)] != null && managementObject.Properties[ResourceLoader.ReadSectionString(13178)].Value != null)
							{
								text = managementObject.Properties[ResourceLoader.ReadSectionString(13204)].Value.ToString();
								if (text.Length > 0 && text.IndexOf(ResourceLoader.ReadSectionString(13230)) >= 0)
								{
									text = "";
								}
								if (managementObject.Properties[ResourceLoader.ReadSectionString(13248)] != null && managementObject.Properties[ResourceLoader.ReadSectionString(13278)].Value != null)
								{
									if (managementObject.Properties[ResourceLoader.ReadSectionString(13308)].Value.ToString() == ResourceLoader.ReadSectionString(13338))
									{
										text = "";
									}
									if (managementObject.Properties[ResourceLoader.ReadSectionString(13348)].Value.ToString() == ResourceLoader.ReadSectionString(13378))
									{
										text = "";
									}
								}
								if (text.Length == 0)
								{
									text = string.Empty;
								}
								else
								{
									break;
								}
							}
						}
						catch
						{
						}
					}
					if (text == string.Empty)
					{
						text = "";
					}
					cachedUserName = text;
					// Keeps only the text after the last backslash, e.g. "A\B\C" becomes "C"; a
					// value with no backslash is kept whole.
					if (cachedUserName.Length > 0)
					{
						string[] array = cachedUserName.Split(new char[]
						{
							'\\'
						});
						cachedUserName = array[array.Length - 1];
					}
				}
				catch
				{
					cachedUserName = "";
				}
			}
			return cachedUserName;
		}

		/// <summary>
		/// Calls GetAdaptersInfo with a buffer sized for one AdapterAddress. A result of 111 grows
		/// the buffer to the size the call wrote back and tries once more; only a result of 0 is
		/// decoded.
		/// </summary>
		internal static string ReadSmbiosUuid()
		{
			string text = string.Empty;
			try
			{
				long size = (long)Marshal.SizeOf(typeof(AdapterAddress));
				IntPtr buffer = Marshal.AllocHGlobal(new IntPtr(size));
				int result = GetAdaptersInfo(buffer, ref size);
				if (result == 111)
				{
					buffer = Marshal.ReAllocHGlobal(buffer, new IntPtr(size));
					result = GetAdaptersInfo(buffer, ref size);
				}
				if (result == 0)
				{
					// Only the first structure in the buffer is read, and each of its first
					// AddressLength bytes is formatted and appended, so a 6-byte address yields
					// six formatted parts.
					AdapterAddress adapterAddress = (AdapterAddress)Marshal.PtrToStructure(buffer, typeof(AdapterAddress));
					for (int i = 0; i < (long)(ulong)adapterAddress.AddressLength; i++)
					{
						text += adapterAddress.Address[i].ToString(ResourceLoader.ReadSectionString(13390));
					}
					Marshal.FreeHGlobal(buffer);
				}
				else
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			catch
			{
			}
			if (text == string.Empty)
			{
				text = "";
			}
			return text;
		}

		/// <summary>
		/// This and the following NoInlining methods cast their object arguments to the real types
		/// and make one framework call each; an argument of the wrong type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyFullName(object assembly)
		{
			return ((Assembly)assembly).FullName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSortedListItem(object list, object key)
		{
			// SortedList's indexer returns null for an absent key and throws ArgumentNullException
			// for a null key.
			return ((SortedList)list)[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReferencedAssemblies2(object assembly)
		{
			return ((Assembly)assembly).GetReferencedAssemblies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object assembly)
		{
			return ((Assembly)assembly).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyNameFullName(object assemblyName)
		{
			return ((AssemblyName)assemblyName).FullName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			// Both casts accept null and == compares string contents ordinally, so two nulls
			// compare equal.
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenManifestResource(object assembly, object name)
		{
			// GetManifestResourceStream returns null when no resource has that name.
			return ((Assembly)assembly).GetManifestResourceStream((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBinaryReaderStream(object reader)
		{
			return ((BinaryReader)reader).BaseStream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStreamPosition(object stream, long position)
		{
			((Stream)stream).Position = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetStreamLength(object stream)
		{
			return ((Stream)stream).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadBinaryBytes(object reader, int count)
		{
			// ReadBytes returns a shorter array when the stream ends before count bytes.
			return ((BinaryReader)reader).ReadBytes(count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNativeLoaded()
		{
			// Returns whatever IsLegacyWindows reports.
			return IsLegacyWindows();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenRegistrySubKey(object key, object name, bool writable)
		{
			// OpenSubKey returns null for a missing subkey, and SetValue on the result needs
			// writable to be true.
			return ((RegistryKey)key).OpenSubKey((string)name, writable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRegistryValue(object key, object name)
		{
			// GetValue returns null when no value has that name.
			return ((RegistryKey)key).GetValue((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool VerifyWithRsa(object key, object hashName, object hash, object signature)
		{
			// Passes an already computed hash and the name of its algorithm to VerifySignedHash.
			return ((RsaKey)key).VerifySignedHash((string)hashName, (byte[])hash, (byte[])signature);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ProtectString(object value)
		{
			return ResourceLoader.ProtectValue(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object value)
		{
			return ((string)value).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryName(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeSafeRead(object path, object name)
		{
			// Never throws, because SafeReadNativeString turns a failed read into "".
			return SafeReadNativeString((string)path, (string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadAllBytesObject(object path)
		{
			return ReadAllBytes((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingString(object encoding, object bytes)
		{
			return ((Encoding)encoding).GetString((byte[])bytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTickCount()
		{
			// Environment.TickCount is the milliseconds since system start as an int and turns
			// negative after about 24.9 days.
			return Environment.TickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateRegistrySubKey(object key, object name)
		{
			// CreateSubKey opens the subkey if it already exists and creates it otherwise,
			// returning it writable.
			return ((RegistryKey)key).CreateSubKey((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SignData(object key, object data, object extra)
		{
			return ((RsaKey)key).SignBytes((byte[])data, (byte[])extra);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRegistryValue(object key, object name, object value)
		{
			((RegistryKey)key).SetValue((string)name, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseRegistryKey(object key)
		{
			((RegistryKey)key).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint ComputeHashValue(object path, object name, object content)
		{
			// Returns 0 when the write fails, as SafeComputeNativeHash does.
			return SafeComputeNativeHash((string)path, (string)name, (string)content);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingBytes(object encoding, object text)
		{
			return ((Encoding)encoding).GetBytes((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamBytes(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		/// <summary>
		/// Mode affects only encryptors and decryptors created after it is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}
	}
}

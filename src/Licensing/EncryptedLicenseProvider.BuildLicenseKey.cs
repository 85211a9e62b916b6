/*
 * Builds a machine-bound key string from up to six hardware identifiers. Segments are added in a
 * fixed order: motherboard, processor, MAC address, computer system, hardware search, then
 * physical disk. For each identifier that is selected, the queried value is hashed with MD5 over
 * its UTF-16 bytes, and two bytes of that hash are formatted and appended. For each identifier
 * that is not selected, the MD5 input is the key built so far, so that segment depends on the
 * segments before it. The whole build runs while holding HashLock.
 */
using System.ComponentModel;
using System.Text;
using System.Web.Services.Protocols;

namespace Licensing
{
	internal partial class EncryptedLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Any mix of flags produces a key, including all false. In that case every segment comes
		/// from re-hashing the growing key, starting from a fixed resource string.
		/// </summary>
		static internal string BuildLicenseKey (bool useProcessor, bool useMacAddress, bool useComputerSystem, bool useHardwareSearch, bool useMotherboard, bool usePhysicalDisk) 
		{
			string key;
			System.Security.Cryptography.MD5 md5;
			byte [] motherboardHash, processorHash, processorFallbackHash, macHash, macFallbackHash, systemHash, systemFallbackHash, searchHash, searchFallbackHash, diskHash, diskFallbackHash;
			string result;

			// Holding HashLock serializes key builds with any other code that locks the same
			// object. The hardware queries and hashing all happen inside the lock.
			lock (HashLock)
			{
				key = "";
				md5 = new System.Security.Cryptography.MD5CryptoServiceProvider ();

				// The motherboard segment starts the key. When it is off, the key starts from a
				// resource string instead, so the later fallback segments are still reproducible.
				if (useMotherboard)
				{
					motherboardHash = md5.ComputeHash (System.Text.Encoding.Unicode.GetBytes(QueryMotherboardId ()));
					// Each segment uses bytes 3 and 11 of its hardware hash. Each byte is
					// formatted with a resource-supplied format string.
					key = motherboardHash[3].ToString (MemoryLoader.ResourceLoader.ReadSectionString(11668));
					key+=motherboardHash[11].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11676))+MemoryLoader.ResourceLoader.ReadSectionString(11684);
				}
				else
				{
					key = MemoryLoader.ResourceLoader.ReadSectionString(11690);
				}

				if (useProcessor)
				{
					processorHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(QueryProcessorId ()));
					key += processorHash[3].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11704));
					key+=processorHash[11].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11712))+MemoryLoader.ResourceLoader.ReadSectionString(11720);
				}
				else
				{
					// This fallback hashes the current key, not the hardware. Reordering the
					// blocks or changing the byte indices would therefore change the key produced
					// for the same machine and flags.
					processorFallbackHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
					key += processorFallbackHash[6].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11726));
					key+=processorFallbackHash[7].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11734))+MemoryLoader.ResourceLoader.ReadSectionString(11742);
				}

				if (useMacAddress)
				{
					macHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(QueryMacAddress ()));
					key += macHash[3].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11748));
					key+=macHash[11].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11756))+MemoryLoader.ResourceLoader.ReadSectionString(11764);
				}
				else
				{
					// This fallback picks bytes 15 and 7, unlike the other blocks. The index set
					// differs per block, so segments stay distinct even when several flags are
					// off.
					macFallbackHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
					key += macFallbackHash[15].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11770));
					key+=macFallbackHash[7].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11778))+MemoryLoader.ResourceLoader.ReadSectionString(11786);
				}

				if (useComputerSystem)
				{
					systemHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(QueryComputerSystemId ()));
					key += systemHash[3].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11792));
					key+=systemHash[11].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11800))+MemoryLoader.ResourceLoader.ReadSectionString(11808);
				}
				else
				{
					systemFallbackHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
					key += systemFallbackHash[2].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11814));
					key+=systemFallbackHash[14].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11822))+MemoryLoader.ResourceLoader.ReadSectionString(11830);
				}

				if (useHardwareSearch)
				{
					searchHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(QueryHardwareIdFromSearch ()));
					key += searchHash[3].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11836));
					key+=searchHash[11].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11844))+MemoryLoader.ResourceLoader.ReadSectionString(11852);
				}
				else
				{
					searchFallbackHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
					key += searchFallbackHash[1].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11858));
					key+=searchFallbackHash[9].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11866))+MemoryLoader.ResourceLoader.ReadSectionString(11874);
				}

				// The disk segment appends only its two formatted bytes. It adds no third resource
				// string, unlike the earlier segments.
				if (usePhysicalDisk) 
				{
					diskHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(QueryPhysicalDiskId ()));
					key += diskHash[3].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11880));
					key+=diskHash[11].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11888));
				}
				else
				{
					diskFallbackHash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
					key += diskFallbackHash[6].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11896));
					key+=diskFallbackHash[8].ToString(MemoryLoader.ResourceLoader.ReadSectionString(11904));
				}
				// The key is copied to result inside the lock and returned after the lock is
				// released.
				result = key;
			}
			return result;
		}
	}
}

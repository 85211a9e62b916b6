/*
 * Checks for a signed, machine-bound licence key for the licensed assembly and hands the
 * LicenseManager a TrialLicense when it finds one. GetLicense blocks re-entry and runs checks one
 * at a time under a lock, then calls epfyDeoyp. epfyDeoyp reads the key from the licence context,
 * or from a file whose path comes from FormatLicensePath and GetAssemblyDirectory. It compares the
 * key's first line with BuildMachineKey's hardware hash and verifies the signature on it. The
 * class also holds an xorshift-style random generator whose four uint fields are shared state
 * seeded by InitializeState, plus helpers for assembly attributes, the entry path and message
 * display.
 */
namespace Licensing
{
	using System;
	using System.IO;
	using System.Text;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Reflection;
	using System.Management;
	using System.Security.Cryptography;
	using System.Windows.Forms;
	using MemoryLoader;
	
	internal partial class EncryptedLicenseProvider : LicenseProvider {
		/// <summary>
		/// Returns the result of a full check, or a TrialLicense with an empty key when a check is
		/// already running; with ab set, an invalid key surfaces as a LicenseException thrown by
		/// the check.
		/// </summary>
		public override License GetLicense(LicenseContext e, Type z, object aa, bool ab) {
			// etheh5NNR4 stays set for the whole check, so a call that arrives meanwhile,
			// including one made from inside the check, returns at once instead of starting a
			// second check.
			if (etheh5NNR4) {
				return new TrialLicense(this, "");
			}
			etheh5NNR4 = true;
			// The lock makes concurrent callers run their checks one after another; the flag test
			// above happens before the lock is taken.
			lock (eahegNpC7A) {
				try {
					// All six hardware flags are false, so the expected machine key is made only
					// of chained hashes. The empty af gives the licence file name with no suffix.
					License ac = epfyDeoyp(e, z, aa, ab, false, false, false, "", "", null, false, false, false);
					return ac;
				} finally {
					// Clearing the flag in finally matters because the check throws when ab is
					// set; without this, every later call would take the early return above.
					etheh5NNR4 = false;
				}
			}
		}
		
		/// <summary>
		/// The check itself. The key saved in the context comes first, else the licence file
		/// beside the licensed assembly. Only a key whose machine part is this machine's key, built
		/// from the six flags, and whose signature the provider's key verifies gives a License.
		/// Otherwise it throws when ab is set and returns null when it is not.
		/// </summary>
		private License epfyDeoyp(LicenseContext e, Type z, object aa, bool ab, bool ac, bool ad, bool ae, string af, string ag, object ah, bool ai, bool aj, bool ak) {
			try {
				// A key saved in the context wins; with a null context, only the file is tried.
				string al = e == null ? null : e.GetSavedLicenseKey(z, null);
				if (string.IsNullOrEmpty(al) && FileExists(FormatLicensePath(af))) {
					// The file holds UTF-16 text, the same encoding used below for the bytes that
					// are signature-checked.
					al = Encoding.Unicode.GetString(ReadAllBytes(FormatLicensePath(af)));
				}
				// Splits only at the first newline. For "K\nSIG", am[0] is "K" and am[1] is "SIG",
				// and any later newlines stay inside am[1]. A key with no newline gives one
				// element and fails.
				string[] am = (al ?? "").Split(new char[] { '\n' }, 2);
				// The flags map in a shifted order: ac, ad, ae, ai, aj, ak become
				// BuildMachineKey's e, z, aa, ab, ac, ad. A bad Base64 signature, a missing file
				// or a failed read throws into the empty catch, which counts as a failed check.
				if (am.Length == 2 && am[0] == BuildMachineKey(ac, ad, ae, ai, aj, ak)
					&& VerifySignature(CreateRsaSignatureKey(ResourceLoader.ReadSectionString(13400)), Encoding.Unicode.GetBytes(am[0]), Convert.FromBase64String(am[1]))) {
					// The licence carries the whole key text, signature line included.
					return new TrialLicense(this, al);
				}
			} catch {
			}
			// Every failure path reaches this point, both a mismatch and a caught exception.
			if (ab) {
				throw new LicenseException(z);
			}
			return null;
		}

		/// <summary>
		/// Decrypts a Base64 text with the provider's KeyBytes and IvBytes.
		/// </summary>
		internal static string DecryptString(string e) {
			// Decrypts with CBC mode using the class's KeyBytes and IvBytes and the algorithm's
			// default padding. Input that is not Base64 or has the wrong length or padding throws
			// to the caller.
			using (SymmetricAlgorithm z = Rijndael.Create()) {
				SetCipherMode(z, CipherMode.CBC);
				byte[] aa = Convert.FromBase64String(e);
				return Encoding.Unicode.GetString(z.CreateDecryptor(KeyBytes, IvBytes).TransformFinalBlock(aa, 0, aa.Length));
			}
		}

		/// <summary>
		/// Runs one check per process lifetime of the static flag, with ab true so an invalid key
		/// throws LicenseException. With a null context only the licence file is consulted.
		/// </summary>
		internal static void EnsureInitialized() {
			if (!initialized) {
				// The flag is set before the check, so a check that throws is not repeated on the
				// next call.
				initialized = true;
				new EncryptedLicenseProvider().epfyDeoyp(null, typeof(TypeLookup.LicenseTypeHolder), true, true, false, false, false, "", "", null, false, false, false);
			}
		}

		/// <summary>
		/// Fills a resource format string with two values: the assembly directory, and the
		/// assembly's simple name joined to a resource separator and the suffix e.
		/// </summary>
		internal static string FormatLicensePath(string e) {
			string z = GetAssemblyDirectory(LicenseManager.CurrentContext);
			return string.Format(ResourceLoader.ReadSectionString(9816), new object[] {
				z,
				typeof(TypeLookup.LicenseTypeHolder).Assembly.GetName().Name + ResourceLoader.ReadSectionString(9842) + e
			});
		}

		/// <summary>
		/// Same shape as FormatLicensePath, but rooted in the user's temp directory.
		/// </summary>
		internal static string GetTempLicensePath(string e) {
			return string.Format(ResourceLoader.ReadSectionString(9848), new object[] {
				Path.GetTempPath(),
				typeof(TypeLookup.LicenseTypeHolder).Assembly.GetName().Name + ResourceLoader.ReadSectionString(9874) + e
			});
		}

		/// <summary>
		/// Null or empty input yields an empty string rather than the hash of nothing.
		/// </summary>
		internal static string ComputeHashHex(string e) {
			if (e == null || e.Length == 0) {
				return string.Empty;
			}
			MD5 z = new MD5CryptoServiceProvider();
			// Encoding.Default is the machine's ANSI code page, so non-ASCII input can hash
			// differently on machines with other code pages.
			byte[] aa = Encoding.Default.GetBytes(e);
			byte[] ab = z.ComputeHash(aa);
			// BitConverter.ToString gives hex pairs with separators; one resource string is then
			// removed from that text.
			return BitConverter.ToString(ab).Replace(ResourceLoader.ReadSectionString(9880), "");
		}

		/// <summary>
		/// Prefers the path a designer host reports through ITypeResolutionService and otherwise
		/// falls back to the assembly's CodeBase or module file.
		/// </summary>
		internal static string GetAssemblyDirectory(LicenseContext e) {
			string z = null;
			if (e != null) {
				ITypeResolutionService aa = (ITypeResolutionService)e.GetService(typeof(ITypeResolutionService));
				if (aa != null) {
					z = Path.GetDirectoryName(aa.GetPathOfAssembly(typeof(TypeLookup.LicenseTypeHolder).Assembly.GetName()));
				}
			}
			if (z != null) {
				return z;
			}
			z = typeof(TypeLookup.LicenseTypeHolder).Assembly.CodeBase;
			// When CodeBase starts with the resource prefix, that prefix text is stripped to leave
			// a file path; otherwise the loaded module's full path is used.
			if (z.StartsWith(ResourceLoader.ReadSectionString(9886))) {
				z = z.Replace(ResourceLoader.ReadSectionString(9906), "");
			} else {
				z = typeof(TypeLookup.LicenseTypeHolder).Module.FullyQualifiedName;
			}
			return Path.GetDirectoryName(z);
		}
		
		/// <summary>
		/// Seeds the generator: the first state word takes e, and the other three take fixed
		/// constants. Two instances seeded with the same e produce the same sequence.
		/// </summary>
		internal void InitializeState(int e) {
			lastReadCount = (uint)e;
			bytesRead = PrimeSeedA;
			eolesmYwgA = PrimeSeedB;
			handleValue = PrimeSeedC;
		}
		
		/// <summary>
		/// One xorshift step: shifts of 11 and 8 on the oldest word and 19 on the newest, after the
		/// four words rotate by one place.
		/// </summary>
		internal int NextInt() {
			uint e = lastReadCount ^ (lastReadCount << 11);
			lastReadCount = bytesRead;
			bytesRead = eolesmYwgA;
			eolesmYwgA = handleValue;
			handleValue = handleValue ^ (handleValue >> 19) ^ (e ^ (e >> 8));
			// Keeps 31 bits. 0x7FFFFFFF is rejected and redrawn, so results lie in
			// 0..int.MaxValue-1.
			uint z = handleValue & 0x7FFFFFFF;
			if (z == 0x7FFFFFFF) {
				return NextInt();
			}
			return (int)z;
		}
		
		/// <summary>
		/// Scales a 31-bit draw by RandomScale and by e; a negative bound throws, and e equal to
		/// zero yields zero.
		/// </summary>
		internal int NextIntBelow(int e) {
			if (e < 0) {
				throw new Exception(ResourceLoader.ReadSectionString(9926) + e.ToString() + ResourceLoader.ReadSectionString(9952));
			}
			uint z = lastReadCount ^ (lastReadCount << 11);
			lastReadCount = bytesRead;
			bytesRead = eolesmYwgA;
			eolesmYwgA = handleValue;
			return (int)(RandomScale * (int.MaxValue & (int)(handleValue = handleValue ^ (handleValue >> 19) ^ (z ^ (z >> 8)))) * e);
		}
		
		/// <summary>
		/// Any value that falls outside e..z after scaling is replaced by z, so callers always get
		/// a value within the range.
		/// </summary>
		internal int NextIntInRange(int e, int z) {
			int aa = NextIntBetween(e, z);
			if (aa < e || aa > z) {
				return z;
			}
			return aa;
		}
		
		/// <summary>
		/// Takes the difference of the bounds as an int when it fits. For e = int.MinValue and z =
		/// int.MaxValue, z - e overflows to -1, so the long difference 4294967295 is used with
		/// UnitScaleB on the full 32-bit output.
		/// </summary>
		private int NextIntBetween(int e, int z) {
			if (e > z) {
				throw new Exception(ResourceLoader.ReadSectionString(10004));
			}
			uint aa = lastReadCount ^ (lastReadCount << 11);
			lastReadCount = bytesRead;
			bytesRead = eolesmYwgA;
			eolesmYwgA = handleValue;
			int ab = z - e;
			if (ab < 0) {
				return e + (int)(UnitScaleB * (handleValue = handleValue ^ (handleValue >> 19) ^ (aa ^ (aa >> 8))) * ((long) z - (long) e));
			}
			return e + (int)(RandomScale * (int.MaxValue & (int)(handleValue = handleValue ^ (handleValue >> 19) ^ (aa ^ (aa >> 8)))) * ab);
		}
		
		/// <summary>
		/// Returns the 31-bit draw multiplied by RandomScale.
		/// </summary>
		internal double NextDouble() {
			uint e = lastReadCount ^ (lastReadCount << 11);
			lastReadCount = bytesRead;
			bytesRead = eolesmYwgA;
			eolesmYwgA = handleValue;
			return RandomScale * (int.MaxValue & (int)(handleValue = handleValue ^ (handleValue >> 19) ^ (e ^ (e >> 8))));
		}
		
		/// <summary>
		/// Works on local copies of the state and writes them back at the end. Each step fills four
		/// bytes, low byte first.
		/// </summary>
		internal void NextBytes(byte[] e) {
			uint z = lastReadCount;
			uint aa = bytesRead;
			uint ab = eolesmYwgA;
			uint ac = handleValue;
			int ad = 0;
			uint ae;
			// The loop runs while at least four bytes remain. For length 6, af is 3, so the loop
			// fills 0..3 and one extra step fills 4 and 5, with its top two bytes discarded. For
			// length 0, neither part runs and the state is unchanged.
			int af = e.Length - 3;
			while (ad < af) {
				ae = z ^ (z << 11);
				z = aa;
				aa = ab;
				ab = ac;
				ac = ac ^ (ac >> 19) ^ (ae ^ (ae >> 8));
				e[ad++] = (byte)ac;
				e[ad++] = (byte)(ac >> 8);
				e[ad++] = (byte)(ac >> 16);
				e[ad++] = (byte)(ac >> 24);
			}
			if (ad < e.Length) {
				ae = z ^ (z << 11);
				z = aa;
				aa = ab;
				ab = ac;
				ac = ac ^ (ac >> 19) ^ (ae ^ (ae >> 8));
				e[ad++] = (byte)ac;
				if (ad < e.Length) {
					e[ad++] = (byte)(ac >> 8);
					if (ad < e.Length) {
						e[ad++] = (byte)(ac >> 16);
						if (ad < e.Length) {
							e[ad] = (byte)(ac >> 24);
						}
					}
				}
			}
			lastReadCount = z;
			bytesRead = aa;
			eolesmYwgA = ab;
			handleValue = ac;
		}
		
		/// <summary>
		/// Returns the full 32-bit output with no masking.
		/// </summary>
		internal uint NextUInt() {
			uint e = lastReadCount ^ (lastReadCount << 11);
			lastReadCount = bytesRead;
			bytesRead = eolesmYwgA;
			eolesmYwgA = handleValue;
			return handleValue = handleValue ^ (handleValue >> 19) ^ (e ^ (e >> 8));
		}
		
		/// <summary>
		/// Same step as NextInt without the redraw, so int.MaxValue can be returned.
		/// </summary>
		internal int NextPositiveInt() {
			uint e = lastReadCount ^ (lastReadCount << 11);
			lastReadCount = bytesRead;
			bytesRead = eolesmYwgA;
			eolesmYwgA = handleValue;
			return int.MaxValue & (int)(handleValue = handleValue ^ (handleValue >> 19) ^ (e ^ (e >> 8)));
		}
		
		/// <summary>
		/// Reuses one 32-bit output for several calls. Each call moves bitMask one bit to the
		/// right, and a new output is drawn only once the mask has reached 1. The result is true
		/// when the tested bit is clear.
		/// </summary>
		internal bool NextBool() {
			if (bitMask == 1) {
				uint e = lastReadCount ^ (lastReadCount << 11);
				lastReadCount = bytesRead;
				bytesRead = eolesmYwgA;
				eolesmYwgA = handleValue;
				lastOutput = handleValue = handleValue ^ (handleValue >> 19) ^ (e ^ (e >> 8));
				bitMask = Bit31Mask;
				return (lastOutput & bitMask) == 0;
			}
			return (lastOutput & (bitMask = bitMask >> 1)) == 0;
		}

		private void EmptyHook() {
		}

		/// <summary>
		/// Reads one attribute's text, chosen by z, from assembly e. A missing attribute makes the
		/// [0] index throw, and the catch turns that into an empty string, as does any unlisted
		/// type.
		/// </summary>
		private string GetAssemblyAttributeValue(Assembly e, Type z) {
			try {
				if (z == typeof(AssemblyCompanyAttribute)) {
					var aa = (AssemblyCompanyAttribute)e.GetCustomAttributes(z, false)[0];
					return aa.Company.ToString();
				}
				if (z == typeof(AssemblyCopyrightAttribute)) {
					var ab = (AssemblyCopyrightAttribute)e.GetCustomAttributes(z, false)[0];
					return ab.Copyright.ToString();
				}
				if (z == typeof(AssemblyDescriptionAttribute)) {
					var ac = (AssemblyDescriptionAttribute)e.GetCustomAttributes(z, false)[0];
					return ac.Description.ToString();
				}
				if (z == typeof(AssemblyProductAttribute)) {
					var ad = (AssemblyProductAttribute)e.GetCustomAttributes(z, false)[0];
					return ad.Product.ToString();
				}
				if (z == typeof(AssemblyTitleAttribute)) {
					var ae = (AssemblyTitleAttribute)e.GetCustomAttributes(z, false)[0];
					return ae.Title.ToString();
				}
				if (z == typeof(AssemblyTrademarkAttribute)) {
					var af = (AssemblyTrademarkAttribute)e.GetCustomAttributes(z, false)[0];
					return af.Trademark.ToString();
				}
				// typeof(Version) selects the assembly version with two resource strings removed,
				// and typeof(string) selects the simple name.
				if (z == typeof(Version)) {
					var ag = e.GetName().Version;
					return ag.ToString().Replace(ResourceLoader.ReadSectionString(11222), "").Replace(ResourceLoader.ReadSectionString(11230), "");
				}
				if (z == typeof(string)) {
					return e.GetName().Name;
				}
			} catch {
				return "";
			}
			return "";
		}

		/// <summary>
		/// Scans every loaded assembly and returns true on the first one whose value for attribute
		/// type e equals z. Assemblies that lack the attribute throw inside the try and are
		/// skipped.
		/// </summary>
		private bool MatchAssemblyAttribute(Type e, string z) {
			foreach (Assembly ac in AppDomain.CurrentDomain.GetAssemblies()) {
				try {
					if (e == typeof(AssemblyCompanyAttribute)) {
						var ad = (AssemblyCompanyAttribute)ac.GetCustomAttributes(e, false)[0];
						if (ad.Company.ToString() == z) {
							return true;
						}
					}
					if (e == typeof(AssemblyCopyrightAttribute)) {
						var ae = (AssemblyCopyrightAttribute)ac.GetCustomAttributes(e, false)[0];
						if (ae.Copyright.ToString() == z) {
							return true;
						}
					}
					if (e == typeof(AssemblyDescriptionAttribute)) {
						var af = (AssemblyDescriptionAttribute)ac.GetCustomAttributes(e, false)[0];
						if (af.Description.ToString() == z) {
							return true;
						}
					}
					if (e == typeof(AssemblyProductAttribute)) {
						var ag = (AssemblyProductAttribute)ac.GetCustomAttributes(e, false)[0];
						if (ag.Product.ToString() == z) {
							return true;
						}
					}
					if (e == typeof(AssemblyTitleAttribute)) {
						var ah = (AssemblyTitleAttribute)ac.GetCustomAttributes(e, false)[0];
						if (ah.Title.ToString() == z) {
							return true;
						}
					}
					if (e == typeof(AssemblyTrademarkAttribute)) {
						var ai = (AssemblyTrademarkAttribute)ac.GetCustomAttributes(e, false)[0];
						if (ai.Trademark.ToString() == z) {
							return true;
						}
					}
					if (e == typeof(Version)) {
						var aj = ac.GetName().Version;
						// The same two resource strings are removed from both sides, so the
						// comparison is not affected by which of them a version text contains.
						if (aj.ToString().Replace(ResourceLoader.ReadSectionString(11236), "").Replace(ResourceLoader.ReadSectionString(11244), "") == z.Replace(ResourceLoader.ReadSectionString(11250), "").Replace(ResourceLoader.ReadSectionString(11258), "")) {
							return true;
						}
					}
					if (e == typeof(string) && ac.GetName().Name.ToString() == z) {
						return true;
					}
				} catch {
				}
			}
			return false;
		}

		/// <summary>
		/// True for the Win32Windows platform and for NT version 5.1; false for NT 4, other 5.x
		/// minors, later NT versions and other platforms.
		/// </summary>
		internal static bool IsLegacyWindows() {
			OperatingSystem e = Environment.OSVersion;
			if (e.Platform == PlatformID.Win32Windows) {
				return true;
			} else if (e.Platform == PlatformID.Win32NT) {
				if (e.Version.Major == 4) {
					return false;
				} else if (e.Version.Major == 5) {
					if (e.Version.Minor != 1) {
						return false;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Tries three outlets in turn and never throws.
		/// </summary>
		internal static void ShowMessage(string message) {
			try {
				try {
					Type[] e = typeof(TypeLookup.LicenseTypeHolder).Assembly.GetTypes();
					for (int z = 0; z < e.Length; z++) {
						foreach (object aj in e[z].GetCustomAttributes(false)) {
							// A type in the licensed assembly that carries this attribute receives
							// the message through a static member named by a resource string; the
							// first such type handles it.
							if (aj.GetType().FullName == "eLQnh4vjlsF9EH5X6X.e938Ei9c0HVM3VO49L") {
								e[z].InvokeMember(ResourceLoader.ReadSectionString(11264), BindingFlags.InvokeMethod, null, null, new object[] {message});
								return;
							}
						}
					}
				} catch {	
				}
				try {
					// The message box is shown only when no handler type was found or its
					// invocation threw.
					MessageBox.Show(message);
				} catch {
					WriteFallback(ResourceLoader.ReadSectionString(11290) + message + ResourceLoader.ReadSectionString(11370));
				}
			} catch {
			}
		}

		internal static void WriteFallback(string e) {
		}
		
		/// <summary>
		/// The result is cached once computed; a failure returns "" and leaves the cache empty, so
		/// the lookup is tried again next time.
		/// </summary>
		private static string GetEntryPath() {
			try {
				if (cachedEntryPath == null) {
					Assembly e = Assembly.GetEntryAssembly();
					if (e == null) {
						try {
							StringBuilder z = new StringBuilder(260);
							// With a null entry assembly, as when unmanaged code hosts the
							// runtime, the zero module handle asks Windows for the current
							// process's executable path in a 260-character buffer.
							GetModuleFileName(IntPtr.Zero, z, z.Capacity);
							cachedEntryPath = Path.GetFullPath(z.ToString());
						} catch {
							string aa = e.EscapedCodeBase;
							Uri ab = new Uri(aa);
							if (ab.Scheme == ResourceLoader.ReadSectionString(11400)) {
								cachedEntryPath = UriToLocalPath(aa);
							} else {
								cachedEntryPath = ab.ToString();
							}
						}
					} else {
						string ac = e.EscapedCodeBase;
						Uri ad = new Uri(ac);
						// URIs with the resource-named scheme become local paths; any other URI is
						// kept as its text.
						if (ad.Scheme == ResourceLoader.ReadSectionString(11412)) {
							cachedEntryPath = UriToLocalPath(ac);
						} else {
							cachedEntryPath = ad.ToString();
						}
					}
				}
				return cachedEntryPath;
			} catch {
				return "";
			}
		}
		
		internal static string UriToLocalPath(string e) {
			Uri z = new Uri(e);
			// Uri.LocalPath drops anything after '#', so appending Fragment restores paths that
			// contain that character.
			return z.LocalPath + z.Fragment;
		}

		/// <summary>
		/// Builds six segments in a fixed order: motherboard (ac), processor (e), MAC (z), computer
		/// system (aa), disk device (ab) and physical disk (ad). An enabled flag contributes bytes
		/// 3 and 11 of the MD5 of that hardware value. A disabled flag contributes two bytes of the
		/// MD5 of the key built so far, so its segment still exists and depends on the earlier
		/// segments.
		/// </summary>
		internal static string BuildMachineKey(bool e, bool z, bool aa, bool ab, bool ac, bool ad) {
			// HashLock makes concurrent builds run one at a time.
			lock (HashLock) {
				string ae = "";
				MD5 af = new MD5CryptoServiceProvider();
				if (ac) {
					byte[] ag = af.ComputeHash(Encoding.Unicode.GetBytes(QueryMotherboardId()));
					ae = ag[3].ToString(ResourceLoader.ReadSectionString(11424));
					ae += ag[11].ToString(ResourceLoader.ReadSectionString(11432));
					ae += ResourceLoader.ReadSectionString(11440);
				} else {
					ae = ResourceLoader.ReadSectionString(11446);
				}
				if (e) {
					byte[] ah = af.ComputeHash(Encoding.Unicode.GetBytes(QueryProcessorId()));
					ae += ah[3].ToString(ResourceLoader.ReadSectionString(11460));
					ae += ah[11].ToString(ResourceLoader.ReadSectionString(11468));
					ae += ResourceLoader.ReadSectionString(11476);
				} else {
					// Hashes the partial key itself, so with every flag false the result depends
					// only on the resource strings and the hash of the first segment.
					byte[] ai = af.ComputeHash(Encoding.Unicode.GetBytes(ae));
					ae += ai[6].ToString(ResourceLoader.ReadSectionString(11482));
					ae += ai[7].ToString(ResourceLoader.ReadSectionString(11490));
					ae += ResourceLoader.ReadSectionString(11498);
				}
				if (z) {
					byte[] aj = af.ComputeHash(Encoding.Unicode.GetBytes(QueryMacAddress()));
					ae += aj[3].ToString(ResourceLoader.ReadSectionString(11504));
					ae += aj[11].ToString(ResourceLoader.ReadSectionString(11512));
					ae += ResourceLoader.ReadSectionString(11520);
				} else {
					byte[] ak = af.ComputeHash(Encoding.Unicode.GetBytes(ae));
					ae += ak[15].ToString(ResourceLoader.ReadSectionString(11526));
					ae += ak[7].ToString(ResourceLoader.ReadSectionString(11534));
					ae += ResourceLoader.ReadSectionString(11542);
				}
				if (aa) {
					byte[] al = af.ComputeHash(Encoding.Unicode.GetBytes(QueryComputerSystemId()));
					ae += al[3].ToString(ResourceLoader.ReadSectionString(11548));
					ae += al[11].ToString(ResourceLoader.ReadSectionString(11556));
					ae += ResourceLoader.ReadSectionString(11564);
				} else {
					byte[] am = af.ComputeHash(Encoding.Unicode.GetBytes(ae));
					ae += am[2].ToString(ResourceLoader.ReadSectionString(11570));
					ae += am[14].ToString(ResourceLoader.ReadSectionString(11578));
					ae += ResourceLoader.ReadSectionString(11586);
				}
				if (ab) {
					byte[] an = af.ComputeHash(Encoding.Unicode.GetBytes(QueryDiskDeviceName()));
					ae += an[3].ToString(ResourceLoader.ReadSectionString(11592));
					ae += an[11].ToString(ResourceLoader.ReadSectionString(11600));
					ae += ResourceLoader.ReadSectionString(11608);
				} else {
					byte[] ao = af.ComputeHash(Encoding.Unicode.GetBytes(ae));
					ae += ao[1].ToString(ResourceLoader.ReadSectionString(11614));
					ae += ao[9].ToString(ResourceLoader.ReadSectionString(11622));
					ae += ResourceLoader.ReadSectionString(11630);
				}
				// The last segment adds no separator after it, unlike the five before it.
				if (ad) {
					byte[] ap = af.ComputeHash(Encoding.Unicode.GetBytes(QueryPhysicalDiskId()));
					ae += ap[3].ToString(ResourceLoader.ReadSectionString(11636));
					ae += ap[11].ToString(ResourceLoader.ReadSectionString(11644));
				} else {
					byte[] aq = af.ComputeHash(Encoding.Unicode.GetBytes(ae));
					ae += aq[6].ToString(ResourceLoader.ReadSectionString(11652));
					ae += aq[8].ToString(ResourceLoader.ReadSectionString(11660));
				}
				return ae;
			}
		}	
	}
}

/*
 * Gathers, in one static class, the process-wide state and the native entry points that the rest
 * of the program calls through raw pointers. The fields carry FixedAddressValueType, so each keeps
 * one address for its whole lifetime and native code can hold pointers to it across garbage
 * collections. Every other member is an extern declaration with no managed body. Some bind to
 * named system libraries through DllImport, and others are marked MethodImplOptions.Unmanaged so
 * the runtime resolves them as native code. Callers pass the pointers and own the memory behind
 * them, because no member here allocates, checks or frees on their behalf.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using CrtImplementationDetails;

/// <summary>
/// Static and unsafe, so it has no instances and every member is reached as Module1.Name. Because
/// most signatures use raw pointers, any caller must also be compiled with unsafe code enabled.
/// </summary>
internal unsafe static class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its lifetime, so a pointer taken
	/// to it stays valid. Like every int static it reads 0 until something assigns it.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitStage;

	/// <summary>
	/// Four Progress.State values live in separate fields, A to D. Each is its own fixed-address
	/// static, so writing one never touches the others.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State ProgressStateA;

	/// <summary>
	/// Starts false, as every bool static does, until a caller sets it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
	internal static Progress.State ProgressStateB;

	/// <summary>
	/// Plain int with a fixed address. Code that passes its address to InterlockedIncrement or
	/// InterlockedDecrement relies on that address not moving during the call.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProgressCounter;

	[FixedAddressValueType]
	internal static Progress.State ProgressStateC;

	[FixedAddressValueType]
	internal static Progress.State ProgressStateD;

	/// <summary>
	/// Holds a std._Fac_tidy_reg_t by value, not as a pointer. Native code given its address
	/// therefore works on this very storage, and the fixed address keeps that pointer valid.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe std._Fac_tidy_reg_t FacetTidyRegistry;

	/// <summary>
	/// Untyped pointer that is null until assigned, so readers must check it before dereferencing.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* ExitListHead;

	[FixedAddressValueType]
	internal static int ExitListCount;

	/// <summary>
	/// Unsigned, so subtracting past zero wraps to a large value instead of going negative; for
	/// example 0u - 1 gives 4294967295.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Pointer to a slot holding a parameterless function pointer. Arithmetic on it steps by one
	/// pointer width per element, so begin + 1 addresses the next slot, not the next byte.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Same type as __onexitbegin_app_domain. Subtracting one from the other gives a count of
	/// slots, not a count of bytes.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Bound to KERNEL32 by name. It reverses EncodePointer, so it only yields the original value
	/// for pointers encoded by this same process. The ReliabilityContract declares that it will not
	/// corrupt state, which allows it inside constrained execution regions.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public extern static unsafe void* DecodePointer(void* Ptr);

	/// <summary>
	/// Taken from the debug C runtime DLL named in the attribute, using Cdecl, where the caller
	/// cleans the stack. It returns the encoded form of null, which is generally not zero, so an
	/// encoded slot should be compared against this value and not against a plain null.
	/// </summary>
	[DllImport("MSVCR100D.dll", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public extern static unsafe void* _encoded_null();

	/// <summary>
	/// Counterpart of DecodePointer. The stored result is only meaningful after being decoded in
	/// the same process.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public extern static unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// ThisCall sends p0 as the object pointer of a native member function, so p0 is the container
	/// the call acts on.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std._Container_base12* GetContainerBase(std._Container_base12* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyContainerBase(std._Container_base12* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ReleaseContainerBase(std._Container_base12* p0);

	/// <summary>
	/// ThisCall again: p0 is the facet the native member function runs on.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ReleaseLocaleFacet(std.locale.facet* p0);

	/// <summary>
	/// The size is a uint byte count, so a request can never exceed 4294967295 bytes through this
	/// signature. The caller casts the untyped result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* @new(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static int __CxxQueryExceptionSize();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Standard C absolute value for doubles. Negative zero becomes positive zero, and NaN stays
	/// NaN.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double fabs(double p0);

	/// <summary>
	/// StdCall, so the callee cleans the stack. p0 is the object being thrown, and p1 describes its
	/// type to the native C++ exception machinery; the call does not return normally.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Standard C arccosine. It returns radians in the range 0 to pi, and inputs outside -1 to 1
	/// are a domain error that yields NaN. For example, acos(-1) gives about 3.14159.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double acos(double p0);

	/// <summary>
	/// Cdecl, with one untyped pointer. The overload at the end of the class takes three more
	/// arguments, and C# picks between them by argument count.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void delete(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ReleaseMemory(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Takes radians, not degrees; cos(0) is 1, and cos of pi is -1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double cos(double p0);

	/// <summary>
	/// Has no DllImport. MethodImplOptions.Unmanaged marks it as native code, and PreserveSig keeps
	/// the signature exactly as declared.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* AllocateMemory(uint p0);

	/// <summary>
	/// Standard C memmove copies p2 bytes from p1 to p0 and stays correct when the two regions
	/// overlap. Use it rather than memcpy whenever source and destination may share bytes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Standard C square root. A negative argument is a domain error and yields NaN, for example
	/// sqrt(-4).
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double sqrt(double p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ThrowNullNarrowString(sbyte* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std._Lockit* LockLibrary(std._Lockit* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void UnlockLibrary(std._Lockit* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ThrowNarrowString(sbyte* p0);

	/// <summary>
	/// There are two overloads, told apart by the second parameter: one takes another
	/// std.exception, the other a pointer to a narrow-string pointer. C# chooses by the static type
	/// of the argument passed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.exception* ConstructStdException(std.exception* p0, std.exception* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.exception* ConstructStdException(std.exception* p0, sbyte** p1);

	/// <summary>
	/// ThisCall on the std.exception at p0. It tears down that object in place and does not release
	/// its storage.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyStdException(std.exception* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ThrowWideRange(char* p0, char* p1, uint p2);

	/// <summary>
	/// Standard C memcpy copies p2 bytes and returns p0. Overlapping regions give undefined
	/// results, so use memmove when the ranges may overlap.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Standard C comparison of null-terminated byte strings. The result is negative, zero or
	/// positive; for example, "abc" against "abd" is negative because 'c' is less than 'd'.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int strcmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Standard C memset fills p2 bytes with only the low byte of p1. Passing 0x1FF therefore
	/// writes 0xFF into each byte, and the call returns p0.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* memset(void* p0, int p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	/// <summary>
	/// ANSI version of the Win32 loader. Each successful call raises the module's reference count,
	/// and it returns null on failure, with the error kept because SetLastError is true.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe HINSTANCE__* LoadLibraryA(sbyte* p0);

	/// <summary>
	/// Lowers the reference count raised by LoadLibraryA, so each successful load needs exactly one
	/// matching call. It returns nonzero on success.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int FreeLibrary(HINSTANCE__* p0);

	/// <summary>
	/// Win32 conversion from a code page to UTF-16. The arguments are code page, flags, source,
	/// source length, destination and destination size in chars. A source length of -1 means the
	/// source is null-terminated, and then the count includes the terminator; a destination size of
	/// 0 returns the required size without writing anything.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	/// <summary>
	/// Standard C length in chars, not counting the terminating zero; for "ab" it returns 2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint wcslen(char* p0);

	/// <summary>
	/// The reverse of MultiByteToWideChar, taking the same length rules. The last two arguments are
	/// the fallback character and a flag that reports whether that fallback was used.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Counts bytes up to, but not including, the first zero byte.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint strlen(sbyte* p0);

	/// <summary>
	/// Standard C allocation with a uint size. It returns null when memory runs out, so callers
	/// must check the result before use.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* malloc(uint p0);

	/// <summary>
	/// Standard C release of a block from malloc or realloc. Passing null does nothing, but freeing
	/// the same block twice is undefined.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void free(void* p0);

	/// <summary>
	/// Win32 INI writer. The arguments are section, key, value and file name. A null key removes
	/// the whole section and a null value removes the key, and it returns nonzero on success.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int WritePrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// Win32 INI reader. The arguments are section, key, default, output buffer, buffer size and
	/// file name. It returns the chars copied without the terminator; when the value is truncated
	/// the result is size minus 1, so a buffer of 8 reports 7.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);

	/// <summary>
	/// Returns uint even though the default p2 is an int, so a default of -1 comes back as
	/// 4294967295 and must be cast back to int to compare.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrivateProfileIntA(sbyte* p0, sbyte* p1, int p2, sbyte* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std._Iterator_base12** GetIteratorBase(std._Container_base12* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double EvaluateDouble(double p0);

	/// <summary>
	/// Debug C runtime handler for a bad argument. It takes expression, function and file text plus
	/// a line number and a reserved value.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void _invalid_parameter(char* p0, char* p1, char* p2, uint p3, uint p4);

	/// <summary>
	/// Win32 ANSI message box. The arguments are owner window, text, caption and style flags. It
	/// blocks until the user closes the box, then returns the pressed button's id, or 0 on failure.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int MessageBoxA(WindowHandle* p0, sbyte* p1, sbyte* p2, uint p3);

	/// <summary>
	/// Rounds toward positive infinity: ceil(1.2) is 2, and ceil(-1.5) is -1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double ceil(double p0);

	/// <summary>
	/// Standard C integer absolute value. The most negative int has no positive counterpart, so
	/// abs(-2147483648) cannot be represented.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static int abs(int p0);

	/// <summary>
	/// Given an HRESULT, it raises the matching COM error and does not return normally, so code
	/// after the call runs only if control comes back by another path.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _com_issue_error(int p0);

	/// <summary>
	/// Sets the variant's type to empty without releasing anything it held, so it suits only fresh
	/// storage.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void VariantInit(tagVARIANT* p0);

	/// <summary>
	/// Copies p1 into p0, clearing p0 first, and deep-copies strings and interface references. It
	/// returns an HRESULT, where zero means success.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	/// <summary>
	/// Atomically adds one to the int at p0 and returns the new value. The target must not move
	/// during the call, for example a fixed-address static or unmanaged memory.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int InterlockedIncrement(int* p0);

	/// <summary>
	/// Returns the decremented value, so the caller that reaches zero is the one that frees.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int InterlockedDecrement(int* p0);

	/// <summary>
	/// Releases a BSTR from the OLE automation library. It accepts null, but only strings allocated
	/// by the SysAlloc family may be passed.
	/// </summary>
	[DllImport("OLEAUT32.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SysFreeString(char* p0);

	/// <summary>
	/// Native code resolved without DllImport. It receives the storage at p0 plus a handle, and the
	/// matching teardown is DestroySettingProxy.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe MQ0x.SettingProxy* CreateSettingProxy(MQ0x.SettingProxy* p0, MQ0x.SettingProxy.Handle p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroySettingProxy(MQ0x.SettingProxy* p0);

	/// <summary>
	/// The bool comes back through a one-byte U1 marshal, so any nonzero native byte reads as true.
	/// The two std.StringBuffer pointers receive output.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool SettingProxyFind(MQ0x.SettingProxy* p0, sbyte* p1, std.StringBuffer* p2, std.StringBuffer* p3);

	/// <summary>
	/// Same one-byte bool marshaling as SettingProxyFind, with a single std.StringBuffer argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool SettingProxyContains(MQ0x.SettingProxy* p0, sbyte* p1, std.StringBuffer* p2);

	/// <summary>
	/// Standard C comparison of p2 bytes taken as unsigned values. For example 0x80 compares
	/// greater than 0x7F, even though as sbyte 0x80 is negative.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int memcmp(void* p0, void* p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static sbyte ReadSignedByte();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static float ReadFloat();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std._Locinfo* ConstructLocaleInfo(std._Locinfo* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyLocaleInfo(std._Locinfo* p0);

	/// <summary>
	/// ThisCall on the std._Locinfo at p0. It fills the _Collvec at p1, which is the structure
	/// _Strxfrm and _Strcoll later take as their last argument.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe _Collvec* InitCollationVector(std._Locinfo* p0, _Collvec* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetLocaleIdHash(std.locale.LocaleId* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.locale.facet* CloneLocaleFacet(std.locale.facet* p0);

	/// <summary>
	/// Debug allocation that carries a heap tag, a narrow-string pointer and an int with the size.
	/// The heap tag is the kind GetDebugHeapTag returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* AllocateDebugMemory(uint p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void FreeDebugMemory(void* p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

	/// <summary>
	/// One-argument overload of the four-argument form above, which C# distinguishes by arity.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void FreeDebugMemory(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestructLocaleFacet(std.locale.facet* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.locale.facet* OffsetLocaleFacet(std.locale.facet* p0, uint p1);

	/// <summary>
	/// Returns a one-byte U1 bool, so any nonzero native result reads as true.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static unsafe bool CodePageIsEqual(std.CodePageConverter* p0, short p1, sbyte p2);

	/// <summary>
	/// There are two overloads: this one maps a single sbyte, and the next takes two pointers and
	/// returns a pointer. C# picks by argument types.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte ConvertCodePage(std.CodePageConverter* p0, sbyte p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* ConvertCodePage(std.CodePageConverter* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Cdecl, not ThisCall, so p0 is an ordinary argument rather than an object pointer. The result
	/// is a uint.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint InitLocaleFacets(std.locale.facet** p0, std.locale* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetDbName(std.DebugBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestructStreamBuffer(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestructStreamState(std.StreamState* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestructStreamPosition(std.StreamPosition2* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferText(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferBase(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetStreamBufferMode(std.StreamBuffer* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetStreamBufferFlags(std.StreamBuffer* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferEnd(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.StreamSize* AdvanceStreamSize(std.StreamSize* p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferPointer(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferNext(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferLimit(std.StreamBuffer* p0);

	/// <summary>
	/// ThisCall on the buffer at p0, with three further byte pointers passed in order.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetStreamBufferRange(std.StreamBuffer* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* GetStreamBufferCurrent(std.StreamBuffer* p0);

	/// <summary>
	/// There are two overloads, taking two or three byte pointers after the buffer, resolved by
	/// arity.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetStreamBufferPointers(std.StreamBuffer* p0, sbyte* p1, sbyte* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetStreamBufferPointers(std.StreamBuffer* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.StreamState* ConstructStreamState(std.StreamState* p0);

	/// <summary>
	/// ThisCall: p0 is the result object, and p1 and the int p2 are passed on to the native member
	/// function.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.StreamPosition2* SeekStreamPosition(std.StreamPosition2* p0, std.StreamBuffer* p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.StreamBuffer* AdvanceStreamBuffer(std.StreamBuffer* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte PutStreamByte(std.StreamState* p0, sbyte p1);

	/// <summary>
	/// Takes radians; sin of pi/2 is 1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double sin(double p0);

	/// <summary>
	/// Standard C parse to unsigned. Base 0 detects the prefix, so "0x1F" gives 31 and "017" gives
	/// 15. p1 receives the first unparsed char, and out-of-range input returns the largest unsigned
	/// long.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2);

	/// <summary>
	/// Standard C resize. On failure it returns null and leaves the old block valid, so assign the
	/// result to a temporary before overwriting the only pointer. Passing null as p0 acts like
	/// malloc.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* realloc(void* p0, uint p1);

	/// <summary>
	/// Rounds toward negative infinity: floor(1.8) is 1, and floor(-1.5) is -2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static double floor(double p0);

	/// <summary>
	/// Takes four narrow pointers followed by the collation data that InitCollationVector fills.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint _Strxfrm(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, _Collvec* p4);

	/// <summary>
	/// Standard C search for the first byte equal to p1, returning null when none is found.
	/// Searching for 0 returns a pointer to the terminator itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* strchr(sbyte* p0, int p1);

	/// <summary>
	/// Takes the same argument shape as _Strxfrm and returns a negative, zero or positive ordering.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int _Strcoll(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, _Collvec* p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.locale._Locimp* GetGlobalLocaleImpl();

	/// <summary>
	/// Same signature as GetGlobalLocaleImpl, with no arguments and a std.locale._Locimp pointer as
	/// the result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.locale._Locimp* GetClassicLocaleImpl();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void ExitWithCode(int p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void ExitProcessWithCode(int p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void ExitProcess();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void ThrowRegexError(std.tr1.regex_constants.error_type p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void ThrowRegexAbort();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std._DebugHeapTag_t* GetDebugHeapTag();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.bad_cast* ConstructBadCast(std.bad_cast* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.OfflineLocale* AddOfflineLocale(std.OfflineLocale* p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _amsg_exit(int p0);

	/// <summary>
	/// Sets up the buffer-overrun cookie checked by functions compiled with stack protection. It
	/// must run before any protected function returns, so it belongs early in startup.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void __security_init_cookie();

	/// <summary>
	/// Suspends the calling thread for p0 milliseconds. A value of 0 only gives up the rest of the
	/// current time slice.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void Sleep(uint p0);

	/// <summary>
	/// Runs the C runtime's exit cleanup, such as registered exit handlers and stream flushing,
	/// without ending the process.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _cexit();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Ends the program abnormally and does not return to the caller.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void terminate();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* @new(uint p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

	/// <summary>
	/// Four-argument counterpart of delete with the same debug heap tag, narrow-string and int
	/// parameters.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void delete(void* p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);
}

/*
 * Converts site sub-regions, curve loops, points, element ids, outlines, strings, doubles and
 * flags between native pointers and managed proxy objects, and supplies the raw-pointer helpers
 * that the containers behind them need. Every slot, handle and iterator is read or written as one
 * 64-bit integer. Iterators are moved by adding a fixed byte stride and are compared by address.
 * Owning slots are set to zero when their pointee moves into another slot or into a proxy, so the
 * emptied slot no longer refers to it. Element construction helpers get storage from `@new` at the
 * target address and call `delete` on it only if construction throws.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Architecture;

internal partial class Module1
{
	/// <summary>
	/// Treats the first 8 bytes at h as a GCHandle, frees it, then writes zero into the slot so
	/// that it no longer refers to the freed handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ewa(arj* h)
	{
		// The slot value is read as a 64-bit integer and wrapped in an IntPtr, so that the
		// explicit conversion to GCHandle can take it.
		IntPtr intPtr = new IntPtr(*(long*)h);
		((GCHandle)intPtr).Free();
		*(long*)h = 0L;
	}

	/// <summary>
	/// Reinterprets the pointer stored in the slot h as a node pointer; nothing is copied or
	/// released.
	/// </summary>
	internal unsafe static std.arn* ewi(crs.arm* h)
	{
		return (std.arn*)(*(long*)h);
	}

	/// <summary>
	/// Returns true only when the slot at h holds a non-zero value, so an empty slot reads as
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ewk(crs.arm* h)
	{
		int num;
		if (*(long*)h == 0L)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Returns the slot's own address rather than its contents, so that a caller can overwrite the
	/// stored pointer in place; ipw does the same thing.
	/// </summary>
	internal unsafe static std.arn** ewl(crs.arm* h)
	{
		return (std.arn**)h;
	}

	internal unsafe static crs.arp* ewm(crs.arm* h)
	{
		return (crs.arp*)h;
	}

	/// <summary>
	/// Starts the iterator n at the first pointer stored in h and returns n.
	/// </summary>
	internal unsafe static std.arr* ewn(std.arq* h, std.arr* n)
	{
		*(long*)n = *(long*)h;
		return n;
	}

	/// <summary>
	/// Fills n with whatever ewv returns for h and _Keyval, then returns n.
	/// </summary>
	internal unsafe static std.arr* ewo(std.arq* h, std.arr* n, ARuntimeClass** _Keyval)
	{
		*(long*)n = (long)ewv(h, _Keyval);
		return n;
	}

	/// <summary>
	/// Orders two keys by the addresses they hold, compared as unsigned values. For example, 0x10
	/// against 0x20 gives true. Equal addresses give false in both directions, so keys with the
	/// same address count as equivalent.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ewp(std.ars* h, ARuntimeClass** _Left, ARuntimeClass** _Right)
	{
		return (byte)(((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right)) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Returns n untouched; h is not read.
	/// </summary>
	internal unsafe static std.ars* ewq(std.art* h, std.ars* n)
	{
		return n;
	}

	/// <summary>
	/// Asks foi for _Count blocks of 24 bytes each, with a zero hint; _Al is not read.
	/// </summary>
	internal unsafe static std.arn* ewr(crs.arp* _Al, uint _Count)
	{
		return (std.arn*)(void*)foi(_Count, 24uL, 0);
	}

	/// <summary>
	/// Hands _Ptr to foh; neither _Al nor _Count is read.
	/// </summary>
	internal unsafe static void ews(crs.arp* _Al, std.arn* _Ptr, uint _Count)
	{
		foh(_Ptr);
	}

	/// <summary>
	/// Returns the address 32 bytes past the node that h stores; exa and exh use the same offset to
	/// reach a node's value.
	/// </summary>
	internal unsafe static std.arv* ewt(std.arr* h)
	{
		return (std.arv*)(*(long*)h + 32L);
	}

	/// <summary>
	/// Two iterators are equal exactly when they store the same node address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ewu(std.aee* h, std.aee* _Right)
	{
		return (byte)((*(long*)h == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static std.arn** ipw(crs.arm* h)
	{
		return (std.arn**)h;
	}

	internal unsafe static std.arv* eww(std.arv* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same request to foi as ewr, except that the caller's hint is passed through.
	/// </summary>
	internal unsafe static std.arn* ewx(crs.arp* h, uint nObjects, void* hint)
	{
		return (std.arn*)(void*)foi(nObjects, 24uL, hint);
	}

	internal unsafe static void ewy(crs.arp* h, void* p, uint __unnamed001)
	{
		foh(p);
	}

	/// <summary>
	/// Points the iterator h at _Pnode; _Plist is not read.
	/// </summary>
	internal unsafe static std.arr* ewz(std.arr* h, std.arw* _Pnode, std.asb* _Plist)
	{
		*(long*)h = (long)_Pnode;
		return h;
	}

	internal unsafe static std.arv* exa(std.arr* h)
	{
		return (std.arv*)(*(long*)h + 32L);
	}

	/// <summary>
	/// Returns the address 8 bytes past the pointer stored at h; fbg uses offset 16 and fcj offset
	/// 0 from the same stored pointer.
	/// </summary>
	internal unsafe static std.arw** exb(std.arq* h)
	{
		return (std.arw**)(*(long*)h + 8L);
	}

	/// <summary>
	/// A node's address doubles as the address of its first pointer-sized field.
	/// </summary>
	internal unsafe static std.arw** exe(std.arw* _Pnode)
	{
		return (std.arw**)_Pnode;
	}

	internal unsafe static std.aee* exg(std.aee* h, std.arw* _Pnode, std.asb* _Plist)
	{
		*(long*)h = (long)_Pnode;
		return h;
	}

	internal unsafe static std.arv* exh(std.aee* h)
	{
		return (std.arv*)(*(long*)h + 32L);
	}

	internal unsafe static ARuntimeClass** exi(std.arq* h, std.arv* _Val)
	{
		return (ARuntimeClass**)_Val;
	}

	internal unsafe static std.asc* exl(std.asc* h, std.arw* _Pnode, std.asb* _Plist)
	{
		*(long*)h = (long)_Pnode;
		return h;
	}

	/// <summary>
	/// Builds a new ElementIdProxy from the 4-byte integer at the start of nativeObj; the native
	/// object is only read.
	/// </summary>
	internal unsafe static void exo(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid __unnamed002)
	{
		int value = *(int*)nativeObj;
		managedObj = new ElementIdProxy(value);
	}

	/// <summary>
	/// Forwards to eks; the trailing tag parameter is not read in this method or its siblings.
	/// </summary>
	internal unsafe static void exp(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		eks(managedObj, nativeObj, convParam);
	}

	internal unsafe static void exq(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid __unnamed003)
	{
		ekz(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Any non-zero byte becomes true, so 0x02 reads as true just as 0x01 does.
	/// </summary>
	internal unsafe static void evc(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit __unnamed002)
	{
		managedObj = *(byte*)nativeObj != 0;
	}

	internal unsafe static void exu(XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz __unnamed003)
	{
		emq(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Copies the managed double straight into *nativeObj; convParam is not read.
	/// </summary>
	internal unsafe static void evf(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
	{
		*nativeObj = managedObj;
	}

	internal unsafe static void exw(ref OutlineProxy managedObj, Outline** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		emo(managedObj, nativeObj, convParam);
	}

	internal unsafe static void exx(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring __unnamed003)
	{
		emt(managedObj, nativeObj, convParam);
	}

	internal unsafe static std.gy* exy(std.gy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void exz(crs.ir* _Al, std.gy* _Ptr, std.gy* _V0)
	{
		std.gy* ptr = (std.gy*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffh(ptr, _V0);
			}
			// Set only after construction returns, so the finally block can tell a throw apart
			// from normal completion.
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				// Reached only when ffh threw. A null block from `@new` skips construction but
				// still sets flag, so no `delete` runs for it.
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static bool* eya(bool* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.akg* eyb(std.akg* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same construct-or-roll-back sequence as exz, but ffk builds the element.
	/// </summary>
	internal unsafe static void eyc(crs.ams* _Al, std.akg* _Ptr, std.akg* _V0)
	{
		std.akg* ptr = (std.akg*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffk(ptr, _V0);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static std.akk* eyd(std.akk* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same construct-or-roll-back sequence as exz, but ffn builds the element.
	/// </summary>
	internal unsafe static void eye(crs.ana* _Al, std.akk* _Ptr, std.akk* _V0)
	{
		std.akk* ptr = (std.akk*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffn(ptr, _V0);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static ElementId* eyf(ElementId* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.piecewise_construct_t* eyg(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static double* eyh(double* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Passes _Ptr to fam with a zero flag; the leading int and _Al are not read.
	/// </summary>
	internal unsafe static void eyi(int __unnamed000, crs.ir* _Al, std.gy* _Ptr)
	{
		fam(_Ptr, 0u);
	}

	/// <summary>
	/// The body is empty, so nothing is done to the object at _Ptr.
	/// </summary>
	internal unsafe static void eyj(kq* _Al, ElementId* _Ptr)
	{
	}

	internal unsafe static void eyk(int __unnamed000, crs.ams* _Al, std.akg* _Ptr)
	{
		fan(_Ptr, 0u);
	}

	/// <summary>
	/// Runs fox on _Ptr only; _Al is not read.
	/// </summary>
	internal unsafe static void eyl(aqv* _Al, PickPlusIndex* _Ptr)
	{
		fox(_Ptr);
	}

	internal unsafe static void eym(int __unnamed000, crs.ana* _Al, std.akk* _Ptr)
	{
		fao(_Ptr, 0u);
	}

	internal unsafe static void eyn(aqx* _Al, IndexPlusPick* _Ptr)
	{
		fpa(_Ptr);
	}

	/// <summary>
	/// Stores the address of _Arg in h, so h refers to the caller's ElementId rather than a copy.
	/// </summary>
	internal unsafe static std.asl* eyo(std.asl* h, ElementId* _Arg)
	{
		*(long*)h = (long)_Arg;
		return h;
	}

	internal unsafe static std.asm* eyp(std.asm* h, double* _Arg)
	{
		*(long*)h = (long)_Arg;
		return h;
	}

	/// <summary>
	/// Same rollback pattern as exz, but ffq builds the block with no source value.
	/// </summary>
	internal unsafe static void eyq(crs.arp* _Al, std.arn* _Ptr)
	{
		std.arn* ptr = (std.arn*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffq(ptr);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static std.asn* eyr(std.asn* h, ARuntimeClass** _V0)
	{
		*(long*)h = (long)_V0;
		return h;
	}

	internal unsafe static std.arv* eyt(std.arv* _Val)
	{
		return _Val;
	}

	internal unsafe static ARuntimeClass** eyu(std.arv* _Val)
	{
		return (ARuntimeClass**)_Val;
	}

	/// <summary>
	/// h is zeroed before ezh runs, so ezh sees an empty target rather than whatever bytes h held
	/// before.
	/// </summary>
	internal unsafe static om* eyv(om* h, akb* ret)
	{
		*(long*)h = 0L;
		ezh((om*)ret, h);
		return h;
	}

	internal unsafe static aex* enf(aex* h, ahb* ret)
	{
		*(long*)h = 0L;
		ezm((agw*)ret, (agw*)h);
		return h;
	}

	/// <summary>
	/// Destroys the SiteSubRegion whose pointer is stored at h: fpg runs on it first, then `delete`
	/// frees it. A zero slot skips both steps.
	/// </summary>
	internal unsafe static void eyw(afd* h)
	{
		SiteSubRegion* ptr = (SiteSubRegion*)(*(long*)h);
		if (ptr != null)
		{
			fpg(ptr);
			delete(ptr);
		}
	}

	internal unsafe static ajy* enr(ajy* h, ajx* ret)
	{
		*(long*)h = 0L;
		ezl((ajy*)ret, h);
		return h;
	}

	internal unsafe static std.asn* eyz(std.asn* h, ARuntimeClass** _Arg0)
	{
		*(long*)h = (long)_Arg0;
		return h;
	}

	internal unsafe static asp* eza(asp* h)
	{
		return h;
	}

	/// <summary>
	/// Ignores A_0 and returns h unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static asp* eza(asp* h, asp* A_0)
	{
		return h;
	}

	/// <summary>
	/// Same zero-then-ezm order as enf, with the source typed as akr.
	/// </summary>
	internal unsafe static agw* eoz(agw* h, akr* ret)
	{
		*(long*)h = 0L;
		ezm((agw*)ret, h);
		return h;
	}

	internal unsafe static void ezd(ajx* h, ajy* other)
	{
		ezl((ajy*)h, other);
	}

	internal unsafe static void eze(akb* h, om* other)
	{
		ezh((om*)h, other);
	}

	/// <summary>
	/// Moves count × 24 bytes, so a count of 3 moves 72 bytes. memmove copes with overlapping
	/// ranges. The bool parameter is not read.
	/// </summary>
	internal unsafe static void ezg(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
	{
		memmove(toObj, fromObj, count * 24);
	}

	/// <summary>
	/// Stores the CurveLoop pointer p in h without taking anything from another slot.
	/// </summary>
	internal unsafe static aev* ezj(aev* h, CurveLoop* p)
	{
		*(long*)h = (long)p;
		return h;
	}

	internal unsafe static void ezk(akr* h, agw* other)
	{
		ezm((agw*)h, other);
	}

	internal unsafe static void exr(ref CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
	{
		ekx(managedObj, nativeObj, convParam);
	}

	internal unsafe static ahb* ezo(ahb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static aka* ezp(aka* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves the SiteSubRegion pointer from p into h and zeroes p. Whatever h held before is
	/// overwritten, not destroyed.
	/// </summary>
	internal unsafe static afd* ezq(afd* h, aka* p)
	{
		SiteSubRegion* ptr = (SiteSubRegion*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)h = (long)ptr;
		return h;
	}

	/// <summary>
	/// A null slot yields a null proxy. Otherwise the slot is zeroed before the proxy is created
	/// with true as its second argument, so only the proxy still refers to the sub-region.
	/// </summary>
	internal unsafe static void ezr(afd* nativeObj, ref SiteSubRegionProxy managedObj, _api_proxytype_tag_owner __unnamed002)
	{
		SiteSubRegion* ptr = (SiteSubRegion*)(*(long*)nativeObj);
		// The `& 1` mask reduces the null test to a single bit; the branch is simply "pointer is
		// null".
		if ((byte)(((ptr == null) ? 1 : 0) & 0x1L) != 0)
		{
			managedObj = null;
		}
		else
		{
			SiteSubRegion* handle = ptr;
			*(long*)nativeObj = 0L;
			managedObj = new SiteSubRegionProxy(handle, true);
		}
	}

	internal unsafe static XYZ* ezs(XYZ* t)
	{
		return t;
	}

	internal unsafe static ajx* ezt(ajx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static akb* ezu(akb* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as exz; the leading int is not read.
	/// </summary>
	internal unsafe static void ezv(int __unnamed000, crs.ir* _Al, std.gy* _Ptr, std.gy* _V0)
	{
		std.gy* ptr = (std.gy*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffh(ptr, _V0);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ezw(int __unnamed000, crs.ams* _Al, std.akg* _Ptr, std.akg* _V0)
	{
		std.akg* ptr = (std.akg*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffk(ptr, _V0);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ezx(int __unnamed000, crs.ana* _Al, std.akk* _Ptr, std.akk* _V0)
	{
		std.akk* ptr = (std.akk*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffn(ptr, _V0);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ezy(crs.ir* h, std.gy* p)
	{
		fam(p, 0u);
	}

	/// <summary>
	/// The body is empty; no argument is read.
	/// </summary>
	internal unsafe static void ezz(int __unnamed000, kq* _Al, ElementId* _Ptr)
	{
	}

	internal unsafe static void faa(crs.ams* h, std.akg* p)
	{
		fan(p, 0u);
	}

	/// <summary>
	/// Runs fox on _Ptr only; the int and _Al are not read.
	/// </summary>
	internal unsafe static void fab(int __unnamed000, aqv* _Al, PickPlusIndex* _Ptr)
	{
		fox(_Ptr);
	}

	internal unsafe static void fac(crs.ana* h, std.akk* p)
	{
		fao(p, 0u);
	}

	internal unsafe static void fad(int __unnamed000, aqx* _Al, IndexPlusPick* _Ptr)
	{
		fpa(_Ptr);
	}

	/// <summary>
	/// Same rollback pattern as eyq; the leading int is not read.
	/// </summary>
	internal unsafe static void fae(int __unnamed000, crs.arp* _Al, std.arn* _Ptr)
	{
		std.arn* ptr = (std.arn*)(void*)@new(24uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffq(ptr);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static ARuntimeClass** faf(ARuntimeClass** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.asn* fag(std.asn* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.atf* faj(std.atf* h, ARuntimeClass** _Arg)
	{
		*(long*)h = (long)_Arg;
		return h;
	}

	internal unsafe static aev* fak(aev* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves the CurveLoop pointer from p into h and zeroes p, the same way ezq handles
	/// sub-regions.
	/// </summary>
	internal unsafe static aev* fal(aev* h, aev* p)
	{
		CurveLoop* ptr = (CurveLoop*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)h = (long)ptr;
		return h;
	}

	/// <summary>
	/// Starts n at the pointer stored in h. fat differs only in passing that value through fqb
	/// first; fax/fay and faz/fba are the same pair for other containers.
	/// </summary>
	internal unsafe static std70.atg* fas(om* h, std70.atg* n)
	{
		*(long*)n = *(long*)h;
		return n;
	}

	internal unsafe static std70.atg* fat(om* h, std70.atg* n)
	{
		*(long*)n = fqb(*(long*)h);
		return n;
	}

	internal unsafe static std70.ath* fax(agw* h, std70.ath* n)
	{
		*(long*)n = *(long*)h;
		return n;
	}

	internal unsafe static std70.ath* fay(agw* h, std70.ath* n)
	{
		*(long*)n = fqb(*(long*)h);
		return n;
	}

	internal unsafe static std70.atj* faz(ajy* h, std70.atj* n)
	{
		*(long*)n = *(long*)h;
		return n;
	}

	internal unsafe static std70.atj* fba(ajy* h, std70.atj* n)
	{
		*(long*)n = fqb(*(long*)h);
		return n;
	}

	/// <summary>
	/// Takes the SiteSubRegion pointer out of h and zeroes h, so the returned pointer is no longer
	/// reachable through the slot.
	/// </summary>
	internal unsafe static SiteSubRegion* fbc(aka* h)
	{
		SiteSubRegion* ptr = (SiteSubRegion*)(*(long*)h);
		*(long*)h = 0L;
		return ptr;
	}

	internal unsafe static std.arw** fbg(std.arq* h)
	{
		return (std.arw**)(*(long*)h + 16L);
	}

	/// <summary>
	/// Resets the iterator to a null node.
	/// </summary>
	internal unsafe static std.aee* exg(std.aee* h)
	{
		*(long*)h = 0L;
		return h;
	}

	/// <summary>
	/// Forwards to fcm and returns h so that calls can chain; fbm and ffu forward to fcn in the
	/// same way.
	/// </summary>
	internal unsafe static std.aee* fbl(std.aee* h)
	{
		fcm((std.asc*)h);
		return h;
	}

	internal unsafe static std.aee* fbm(std.aee* h)
	{
		fcn((std.asc*)h);
		return h;
	}

	internal unsafe static std.arw* fbn(std.asc* h)
	{
		return (std.arw*)(*(long*)h);
	}

	internal unsafe static aev* fbo(std70.ath* h)
	{
		return (aev*)(*(long*)h);
	}

	/// <summary>
	/// Moves the stored address forward by 8 bytes. With fbq as the stop test, a range 24 bytes
	/// long takes three steps.
	/// </summary>
	internal unsafe static std70.ath* fbp(std70.ath* h)
	{
		*(long*)h = *(long*)h + 8L;
		return h;
	}

	/// <summary>
	/// The three not-equal tests compare stored addresses only; fcp, fcr and fct are the matching
	/// equality tests.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fbq(std70.ath* h, std70.ath* _Right)
	{
		return (byte)(((*(long*)h != *(long*)_Right) ? 1 : 0) & 0x1L) != 0;
	}

	internal unsafe static XYZ* fbr(std70.atj* h)
	{
		return (XYZ*)(*(long*)h);
	}

	/// <summary>
	/// Moves the stored address forward by 24 bytes per step; fbt compares against the end
	/// position.
	/// </summary>
	internal unsafe static std70.atj* fbs(std70.atj* h)
	{
		*(long*)h = *(long*)h + 24L;
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fbt(std70.atj* h, std70.atj* _Right)
	{
		return (byte)(((*(long*)h != *(long*)_Right) ? 1 : 0) & 0x1L) != 0;
	}

	internal unsafe static ElementId* fbu(std70.atg* h)
	{
		return (ElementId*)(*(long*)h);
	}

	/// <summary>
	/// Moves the stored address forward by 4 bytes per step, so a range 12 bytes long takes three
	/// steps before fbw reports the end.
	/// </summary>
	internal unsafe static std70.atg* fbv(std70.atg* h)
	{
		*(long*)h = *(long*)h + 4L;
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fbw(std70.atg* h, std70.atg* _Right)
	{
		return (byte)(((*(long*)h != *(long*)_Right) ? 1 : 0) & 0x1L) != 0;
	}

	internal unsafe static std.arw** fcj(std.arq* h)
	{
		return (std.arw**)(*(long*)h);
	}

	/// <summary>
	/// Allocates _Count nodes through fdg with a zero hint.
	/// </summary>
	internal unsafe static std.arw* fck(std.atl* h, uint _Count)
	{
		return fdg((aup*)h, _Count, 0);
	}

	internal unsafe static std.asc* exl(std.asc* h)
	{
		*(long*)h = 0L;
		return h;
	}

	internal unsafe static std70.ath* fco(std70.ath* h, aev* _Ptr)
	{
		*(long*)h = (long)_Ptr;
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fcp(std70.ath* h, std70.ath* _Right)
	{
		return (byte)((*(long*)h == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static std70.atj* fcq(std70.atj* h, XYZ* _Ptr)
	{
		*(long*)h = (long)_Ptr;
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fcr(std70.atj* h, std70.atj* _Right)
	{
		return (byte)((*(long*)h == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static std70.atg* fcs(std70.atg* h, ElementId* _Ptr)
	{
		*(long*)h = (long)_Ptr;
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fct(std70.atg* h, std70.atg* _Right)
	{
		return (byte)((*(long*)h == *(long*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// fcu through fdf all treat their argument as TreeNodeAllocator.info and pass it to fnp.
	/// </summary>
	internal unsafe static void fcu(std.kf* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	internal unsafe static void fcv(std.apf* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	internal unsafe static void fcw(std.aph* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	internal unsafe static void fcz(kq* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	internal unsafe static void fdc(aqv* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	internal unsafe static void fdf(aqx* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	/// <summary>
	/// fdw, fdx and fdy forward _Count with a zero hint to fdz, fea and feb.
	/// </summary>
	internal unsafe static std.kp* fdw(std.kf* h, uint _Count)
	{
		return fdz((kq*)h, _Count, 0);
	}

	internal unsafe static std.amu* fdx(std.apf* h, uint _Count)
	{
		return fea((aqv*)h, _Count, 0);
	}

	internal unsafe static std.anc* fdy(std.aph* h, uint _Count)
	{
		return feb((aqx*)h, _Count, 0);
	}

	/// <summary>
	/// A zero slot gives a null proxy. Otherwise ekw builds the proxy from the slot, and this
	/// method does not zero the slot itself.
	/// </summary>
	internal unsafe static void fec(aev* nativeObj, ref CurveLoopProxy managedObj, _api_proxytype_tag_owner __unnamed002)
	{
		if ((byte)(((*(long*)nativeObj == 0L) ? 1 : 0) & 0x1L) != 0)
		{
			managedObj = null;
		}
		else
		{
			ekw(nativeObj, ref managedObj);
		}
	}

	/// <summary>
	/// Same steps as ezr, including zeroing the slot, despite the different tag type.
	/// </summary>
	internal unsafe static void ext(afd* nativeObj, ref SiteSubRegionProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		SiteSubRegion* ptr = (SiteSubRegion*)(*(long*)nativeObj);
		if ((byte)(((ptr == null) ? 1 : 0) & 0x1L) != 0)
		{
			managedObj = null;
		}
		else
		{
			SiteSubRegion* handle = ptr;
			*(long*)nativeObj = 0L;
			managedObj = new SiteSubRegionProxy(handle, true);
		}
	}

	/// <summary>
	/// Same construct-or-roll-back pattern as exz, with arg1 as the source value.
	/// </summary>
	internal unsafe static void fee(crs.ir* h, std.gy* p, std.gy* arg1)
	{
		std.gy* ptr = (std.gy*)(void*)@new(24uL, p);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffh(ptr, arg1);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, p);
			}
		}
	}

	internal unsafe static void fef(crs.ams* h, std.akg* p, std.akg* arg1)
	{
		std.akg* ptr = (std.akg*)(void*)@new(24uL, p);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffk(ptr, arg1);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, p);
			}
		}
	}

	internal unsafe static void feg(crs.ana* h, std.akk* p, std.akk* arg1)
	{
		std.akk* ptr = (std.akk*)(void*)@new(24uL, p);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffn(ptr, arg1);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, p);
			}
		}
	}

	internal unsafe static void feh(kq* h, ElementId* p)
	{
	}

	internal unsafe static void fei(aqv* h, PickPlusIndex* p)
	{
		fox(p);
	}

	internal unsafe static void fej(aqx* h, IndexPlusPick* p)
	{
		fpa(p);
	}

	internal unsafe static void fek(crs.arp* h, std.arn* p)
	{
		std.arn* ptr = (std.arn*)(void*)@new(24uL, p);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				ffq(ptr);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, p);
			}
		}
	}

	internal unsafe static std.arv* fem(std.arv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The body is empty; neither argument is read.
	/// </summary>
	internal unsafe static void fep(std.atl* h, std.arv* _Ptr)
	{
	}

	internal unsafe static std.arw** feq(std.arw** _Val)
	{
		return _Val;
	}

	internal unsafe static void fer(std.atl* h, std.arw** _Ptr, std.arw** _V0)
	{
		std.arw** ptr = (std.arw**)(void*)@new(8uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(long*)ptr = *(long*)_V0;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void fes(std.atl* h, std.arw** _Ptr)
	{
	}

	internal unsafe static std.kp** fet(std.kp** _Val)
	{
		return _Val;
	}

	internal unsafe static void feu(std.kf* h, std.kp** _Ptr)
	{
	}

	internal unsafe static std.amu** fev(std.amu** _Val)
	{
		return _Val;
	}

	internal unsafe static void few(std.apf* h, std.amu** _Ptr)
	{
	}

	internal unsafe static std.anc** fex(std.anc** _Val)
	{
		return _Val;
	}

	internal unsafe static void fey(std.aph* h, std.anc** _Ptr)
	{
	}

	/// <summary>
	/// fez, ffa and ffb hand both arguments to fnn as TreeNodeAllocator.info and return h.
	/// </summary>
	internal unsafe static std.kf* fez(std.kf* h, aft* _Right)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
		return h;
	}

	internal unsafe static std.apf* ffa(std.apf* h, atq* _Right)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
		return h;
	}

	internal unsafe static std.aph* ffb(std.aph* h, att* _Right)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
		return h;
	}

	/// <summary>
	/// Same 8-byte pointer store as fer, for std.kp pointers; ffd and ffe repeat it for the other
	/// two pointer types.
	/// </summary>
	internal unsafe static void ffc(std.kf* h, std.kp** _Ptr, std.kp** _V0)
	{
		std.kp** ptr = (std.kp**)(void*)@new(8uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(long*)ptr = *(long*)_V0;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ffd(std.apf* h, std.amu** _Ptr, std.amu** _V0)
	{
		std.amu** ptr = (std.amu**)(void*)@new(8uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(long*)ptr = *(long*)_V0;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ffe(std.aph* h, std.anc** _Ptr, std.anc** _V0)
	{
		std.anc** ptr = (std.anc**)(void*)@new(8uL, _Ptr);
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(long*)ptr = *(long*)_V0;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Always runs fox on h, and also runs fov when bit 0 of A_0 is set. A_0 = 1 runs both; A_0 = 0
	/// or 2 runs only fox. Returns h in every case.
	/// </summary>
	internal unsafe static void* fff(PickPlusIndex* h, uint A_0)
	{
		fox(h);
		if (((byte)(A_0 & 1) & 0x1L) != 0)
		{
			fov(h);
		}
		return h;
	}

	/// <summary>
	/// Same bit test as fff: fpa always runs, and foy runs only when A_0 is odd.
	/// </summary>
	internal unsafe static void* ffg(IndexPlusPick* h, uint A_0)
	{
		fpa(h);
		if (((byte)(A_0 & 1) & 0x1L) != 0)
		{
			foy(h);
		}
		return h;
	}

	internal unsafe static std.arr* ffu(std.arr* h)
	{
		fcn((std.asc*)h);
		return h;
	}

	/// <summary>
	/// Calls the one-argument fnn on h and returns h; fge passes h to fnp instead.
	/// </summary>
	internal unsafe static auu* fgd(auu* h)
	{
		fnn((TreeNodeAllocator.info*)h);
		return h;
	}

	internal unsafe static void fge(auu* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	/// <summary>
	/// Returns fio's count for h, treating h as aup; fgu does the same for an aup argument.
	/// </summary>
	internal unsafe static uint fgf(std.atl* h)
	{
		return fio((aup*)h);
	}

	/// <summary>
	/// Returns n untouched; h is not read. fgl and fgo behave the same way.
	/// </summary>
	internal unsafe static std.amr* fgi(std.jh* h, std.amr* n)
	{
		return n;
	}

	internal unsafe static std.kf* fgj(std.kf* h, kq* _Right)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
		return h;
	}

	internal unsafe static std.amv* fgl(std.aki* h, std.amv* n)
	{
		return n;
	}

	internal unsafe static std.apf* fgm(std.apf* h, aqv* _Right)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
		return h;
	}

	internal unsafe static std.ane* fgo(std.akm* h, std.ane* n)
	{
		return n;
	}

	internal unsafe static std.aph* fgp(std.aph* h, aqx* _Right)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
		return h;
	}

	internal unsafe static uint fgu(aup* _Al)
	{
		return fio(_Al);
	}

	internal unsafe static void fgv(std.atl* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	/// <summary>
	/// Runs fnn with other and returns h so that assignments can chain; fgx and fgy do the same for
	/// their types.
	/// </summary>
	[SpecialName]
	internal unsafe static kq* fgw(kq* h, kq* other)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
		return h;
	}

	[SpecialName]
	internal unsafe static aqv* fgx(aqv* h, aqv* other)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
		return h;
	}

	[SpecialName]
	internal unsafe static aqx* fgy(aqx* h, aqx* other)
	{
		fnn((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
		return h;
	}

	internal unsafe static void fhc(aup* h)
	{
		fnp((TreeNodeAllocator.info*)h);
	}

	/// <summary>
	/// Not-equal test on stored addresses, the counterpart of ewu.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fhf(std.aee* h, std.aee* _Right)
	{
		return (byte)(((*(long*)h != *(long*)_Right) ? 1 : 0) & 0x1L) != 0;
	}

	/// <summary>
	/// Unlike fec, this hands the slot to ekw without first checking it for zero.
	/// </summary>
	internal unsafe static void exs(aev* nativeObj, ref CurveLoopProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
	{
		ekw(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Returns _Node unchanged; h and the value pointer are not read.
	/// </summary>
	internal unsafe static std.arw* fhk(std.arq* h, std.arw* _Node, std.arv* __unnamed001)
	{
		return _Node;
	}
}

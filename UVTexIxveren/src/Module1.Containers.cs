internal unsafe partial class Module1
{
    /// <summary>
    /// Grows, trims or empties the buffer according to _Newsize and returns whether the request was
    /// nonzero. The branches are tried in order: growth when the capacity _Myres is below _Newsize,
    /// a trim when _Trim is set and _Newsize is below 16, and a reset to size 0 when _Newsize is 0.
    /// Example: _Myres 31, _Mysize 10, _Newsize 5, _Trim true skips growth, takes the trim branch
    /// and keeps 5.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ResizeContainer(std.StringBuffer* self, uint _Newsize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Trim)
    {
        // Requests above GetSafeMaxSize, which is the allocator limit minus one, are passed to cck
        // before any capacity is compared.
        if (GetSafeMaxSize(self) < _Newsize)
            cck(self);
        uint keptSize;
        // Growth hands cco both the requested size and the current _Mysize, so cco can see how
        // much existing content there is.
        if ((uint)self->_Myres < _Newsize)
            cco(self, _Newsize, (uint)self->_Mysize);
        else
            if ((_Trim && _Newsize < 16))
        {
            // keptSize is min(_Newsize, _Mysize), so the trim never keeps more than the content
            // that exists. Example: _Mysize 3 and _Newsize 12 keep 3, while _Mysize 10 and
            // _Newsize 5 keep 5.
            if (_Newsize < (uint)self->_Mysize)
                keptSize = _Newsize;
            else
                keptSize = (uint)self->_Mysize;
            cbz(self, true, keptSize);
        }
        else
                if (_Newsize == 0)
        {
            // This runs only when neither growth nor trim applied. A nonzero request that already
            // fits and is not trimmed leaves the buffer unchanged.
            cce(self, 0);
        }
        // The result depends only on the request, not on which branch ran: 0 gives false and any
        // positive size gives true.
        return 0 < _Newsize;
    }

    /// <summary>
    /// Tests whether _Ptr lies in the half-open byte range [start, start + _Mysize) of the buffer
    /// returned by esu. A null pointer gives false. Example: start 0x1000 and _Mysize 8 give true
    /// for 0x1007 and false for 0x1008.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInContainerBuffer(std.StringBuffer* self, sbyte* _Ptr)
    {
        return !(_Ptr == null || (nuint)_Ptr < (nuint)esu(self) || (nuint)esu(self) + self->_Mysize <= (nuint)_Ptr);
    }

    internal static std.cx* AssignString(std.cx* self, std.cx* _Right)
    {
        return bxh(self, _Right, 0, afm);
    }

    /// <summary>
    /// Like IsInContainerBuffer, but elements are 2-byte chars, so the range ends _Mysize * 2 bytes
    /// after the start returned by eso. Example: _Mysize 4 covers 8 bytes, so start + 8 is outside.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInStringBuffer(std.cx* self, char* _Ptr)
    {
        return !(_Ptr == null || (nuint)_Ptr < (nuint)eso(self) || (nuint)eso(self) + (uint)(self->_Mysize * 2) <= (nuint)_Ptr);
    }

    /// <summary>
    /// Removes up to _Count elements starting at _Off and returns self, so calls can be chained. An
    /// offset past _Mysize is first passed to ccf.
    /// </summary>
    internal static std.StringBuffer* EraseRange(std.StringBuffer* self, uint _Off, uint _Count)
    {
        if ((uint)self->_Mysize < _Off)
            ccf(self);
        // _Count is clipped to the elements that remain after _Off. Example: _Mysize 10, _Off 3,
        // _Count 20 becomes _Count 7, which leaves size 3.
        if ((uint)(self->_Mysize - (int)_Off) < _Count)
            _Count = (uint)(self->_Mysize) - _Off;
        // A zero count, or a count clipped to zero, leaves the buffer unchanged.
        if (0 < _Count)
        {
            // The tail [_Off + _Count, _Mysize) is moved down to _Off. Its length is _Mysize −
            // _Off − _Count. Example: size 10, _Off 2, _Count 3 moves 5 elements from index 5 to
            // index 2.
            cba((sbyte*)esu(self) + (int)_Off, (sbyte*)esu(self) + (int)_Off + (int)_Count, (uint)(self->_Mysize) - _Off - _Count);
            // The new size is stored through cce only after the tail has been moved.
            uint newSize = (uint)(self->_Mysize) - _Count;
            cce(self, newSize);
        }
        return self;
    }

    /// <summary>
    /// Derives a size cap from the allocator limit minus one, with a floor of 1. The arithmetic
    /// goes through int: uint.MaxValue casts to −1, minus 1 is −2, and casting back to uint gives
    /// 4294967294. That is the same as uint.MaxValue − 1.
    /// </summary>
    internal static uint GetSafeMaxSize(std.StringBuffer* self)
    {
        // The allocator is read at byte offset 28 inside the StringBuffer, so this cast depends on
        // that exact layout.
        uint maxSize = GetAllocatorMaxSize((std.IntAllocator*)((byte*)self + 28));
        int safeSize;
        if (maxSize <= 1)
            safeSize = 1;
        else
            safeSize = (int)maxSize - 1;
        return (uint)safeSize;
    }

    /// <summary>
    /// self is not used. Only _Count, with a second argument of 0, reaches cda.
    /// </summary>
    internal static sbyte* AllocateBytes(std.IntAllocator* self, uint _Count)
    {
        return cda(_Count, 0);
    }

    /// <summary>
    /// count is fixed at uint.MaxValue, so the first branch is always taken and the result is
    /// always 4294967295.
    /// </summary>
    internal static uint GetAllocatorMaxSize(std.IntAllocator* self)
    {
        uint count = uint.MaxValue;
        uint maxSize;
        if (0 < count)
            maxSize = count;
        else
            maxSize = 1;
        return maxSize;
    }

    /// <summary>
    /// Returns its argument unchanged. The other As…Ref and As…Source/Value helpers below do the
    /// same.
    /// </summary>
    internal static std.IntAllocator* AsAllocatorRef(std.IntAllocator* _Arg)
    {
        return _Arg;
    }

    internal static std.StringBuffer* AsContainerRef(std.StringBuffer* _Arg)
    {
        return _Arg;
    }

    internal static std.eb* AsPairBase(std.eb* _Arg)
    {
        return _Arg;
    }

    internal static std.cx* AsStringRef(std.cx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// AllocatorEquals always returns true, so this always returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AllocatorNotEquals(std.IntAllocator* _Left, std.IntAllocator* _Right)
    {
        return !AllocatorEquals(_Left, _Right);
    }

    /// <summary>
    /// Sets no fields and ignores the allocator. self is returned as it was.
    /// </summary>
    internal static std.eh* ConstructWithAllocator(std.eh* self, std.IntAllocator* allocator)
    {
        return self;
    }

    /// <summary>
    /// PairBaseEquals always returns true, so this always returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool PairBaseNotEquals(std.eb* _Left, std.eb* _Right)
    {
        return !PairBaseEquals(_Left, _Right);
    }

    /// <summary>
    /// Every pair of instances compares equal, whatever the arguments are.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AllocatorEquals(std.IntAllocator* self, std.IntAllocator* other)
    {
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool PairBaseEquals(std.eb* self, std.eb* other)
    {
        return true;
    }

    /// <summary>
    /// Forwards to the ANSI Win32 call that reads an integer value for a key in a section of an INI
    /// file. nDefault is used when the key is absent.
    /// </summary>
    internal static uint GetPrivateProfileInt(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName)
    {
        return GetPrivateProfileIntA(lpAppName, lpKeyName, nDefault, lpFileName);
    }

    /// <summary>
    /// Forwards to the ANSI Win32 call that copies a string value into lpReturnedString, writing at
    /// most nSize characters. lpDefault is used when the key is absent.
    /// </summary>
    internal static uint GetPrivateProfileString(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName)
    {
        return GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
    }

    /// <summary>
    /// Reads a flag from the INI file named by iniFile. The CUR_DIRECTORY text is used as the
    /// section name, so entries are grouped by that string. The default true is passed as 1 and
    /// false as 0.
    /// </summary>
    internal static void ReadBoolSetting(MQSetting* self, sbyte* name, bool* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool default_value)
    {
        bool flag;
        int defaultNumber;
        if (default_value)
            defaultNumber = 1;
        else
            defaultNumber = 0;
        uint stored = GetPrivateProfileInt(cbv((std.StringBuffer*)&self->CUR_DIRECTORY), name, defaultNumber, cbv((std.StringBuffer*)&self->iniFile));
        // Any nonzero stored number counts as true. Example: 2 gives true and 0 gives false.
        if (stored != 0)
            flag = true;
        else
            flag = false;
        *value = flag;
    }

    internal static void ReadIntSetting(MQSetting* self, sbyte* name, int* value, int default_value)
    {
        // The unsigned result is cast to int without change to its bits. Example: 4294967295
        // becomes −1.
        uint stored = GetPrivateProfileInt(cbv((std.StringBuffer*)&self->CUR_DIRECTORY), name, default_value, cbv((std.StringBuffer*)&self->iniFile));
        *value = (int)stored;
    }

    internal static void ReadUIntSetting(MQSetting* self, sbyte* name, uint* value, uint default_value)
    {
        // The default is passed as an int, and the result is stored through an int view of value.
        // Both keep the bit pattern, so 3000000000 passes through as a negative int and comes back
        // unchanged.
        uint stored = GetPrivateProfileInt(cbv((std.StringBuffer*)&self->CUR_DIRECTORY), name, (int)default_value, cbv((std.StringBuffer*)&self->iniFile));
        *(int*)value = (int)stored;
    }

    internal static void WriteStringSetting(MQSetting* self, sbyte* name, std.StringBuffer* value)
    {
        // Writes value as text under name, using the same section and file as the Read…Setting
        // methods. Those methods can read it back when the text is a number.
        WritePrivateProfileStringA(cbv((std.StringBuffer*)&self->CUR_DIRECTORY), name, cbv(value), cbv((std.StringBuffer*)&self->iniFile));
    }

    internal static std.StringBuffer* ConstructFromPointer(std.StringBuffer* self, sbyte* _Ptr)
    {
        return cbx(self, _Ptr);
    }

    internal static double atanl(double _X)
    {
        return esx(_X);
    }

    /// <summary>
    /// Uses the C runtime's float absolute value.
    /// </summary>
    internal static float abs(float _X)
    {
        return fabsf(_X);
    }

    /// <summary>
    /// Routes through atanl, so atan and atanl give the same result for a given input.
    /// </summary>
    internal static double atan(double _X)
    {
        return atanl(_X);
    }

    /// <summary>
    /// Clears both link fields, _Ptr_cont and _Cont, and returns self so it can be used inside a
    /// constructor chain.
    /// </summary>
    internal static unsafe std._Iterator_base12* InitIteratorBase(std._Iterator_base12* self)
    {
        self->_Ptr_cont = null;
        self->_Cont = null;
        return self;
    }

    /// <summary>
    /// Clears only _Ptr_cont. _Cont keeps its value.
    /// </summary>
    internal static void ResetIteratorBase(std._Iterator_base12* self)
    {
        self->_Ptr_cont = null;
    }

    /// <summary>
    /// Returns the address of the _Cont field, not its value, so a caller can read or replace the
    /// stored pointer in place.
    /// </summary>
    internal static std._Iterator_base12** GetNextIteratorSlot(std._Iterator_base12* self)
    {
        std._Iterator_base12** slot = &self->_Cont;
        return slot;
    }

    /// <summary>
    /// Treats the start of the object as a std.exception and hands it to emz.
    /// </summary>
    internal static void DestroyLogicError(std.logic_error* self)
    {
        emz((std.exception*)self);
    }

    /// <summary>
    /// self is not used. The count comes from the document alone, and the same holds for the three
    /// accessors below.
    /// </summary>
    internal static int GetObjectCount(MQ0x.m.prv_impl.m.ij* self, MQCDocument* doc)
    {
        return DocumentGetObjectCount(doc);
    }

    internal static MQCObject* GetObjectAt(MQ0x.m.prv_impl.m.ii* self, MQCDocument* doc, int index)
    {
        return DocumentGetObject(doc, index);
    }

    internal static int GetMaterialCount(MQ0x.m.prv_impl.m.il* self, MQCDocument* doc)
    {
        return DocumentGetMaterialCount(doc);
    }

    internal static MQCMaterial* GetMaterialAt(MQ0x.m.prv_impl.m.ik* self, MQCDocument* doc, int index)
    {
        return DocumentGetMaterial(doc, index);
    }

    internal static void FormatDocumentName(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
    {
        cds(doc, buffer, buffer_size, base_name);
    }

    internal static void FormatDocumentPath(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
    {
        cdp(doc, buffer, buffer_size, base_name);
    }

    /// <summary>
    /// Scans self-&gt;vertices (4-byte entries) from the start for the first entry equal to *src.
    /// On a match it writes the index to find_index, unless find_index is null, and returns true.
    /// Example: {7, 3, 7} with src 7 gives index 0. An empty list returns false and leaves
    /// find_index unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FindVertexIndex(MQ0x.uv_triangles.edge* self, uint* src, uint* find_index)
    {
        // The element count is recomputed from the pointer span on every iteration.
        for (uint index = 0; index < GetElementCount4((std.lp*)&self->vertices); index++)
        {
            if (*(uint*)cet((std.lp*)&self->vertices, index) == *src)
            {
                if (find_index != null)
                    *find_index = index;
                return true;
            }
        }
        return false;
    }

    internal static float GetFirstFloat(MQ0x.uv_triangles* self)
    {
        // Reinterprets the first 4 bytes of the object as a float.
        return *(float*)self;
    }

    /// <summary>
    /// Destruction is passed down through the cast chain kp → kr and ends at bvd on the
    /// _Iterator_base12 view. DestroyKqIterator follows kq → ks the same way.
    /// </summary>
    internal static void DestroyKpIterator(std.kp* self)
    {
        DestroyKrIterator((std.kr*)self);
    }

    internal static void DestroyKqIterator(std.kq* self)
    {
        DestroyKsIterator((std.ks*)self);
    }

    internal static unsafe void DestroyKrIterator(std.kr* self)
    {
        bvd((std._Iterator_base12*)self);
    }

    internal static unsafe void DestroyKsIterator(std.ks* self)
    {
        bvd((std._Iterator_base12*)self);
    }

    internal static void InitializePi()
    {
        // 4 * atan(1) = 4 * π/4 = π, computed once at startup into Pi.
        Pi = 4 * atan(1.0);
    }

    /// <summary>
    /// Reinterprets both operands as std.tr1.mi and lets cfa copy. self is returned so assignments
    /// can be chained. The Ki and Km variants follow the same pattern with cfc and cfe.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.tr1.kj* CopyAssignTreeKj(std.tr1.kj* self, std.tr1.kj* _Right)
    {
        cfa((std.tr1.mi*)self, (std.tr1.mi*)_Right);
        return self;
    }

    /// <summary>
    /// Destruction of the kj form is carried out by cfb on the mi view. The Ki and Km destructors
    /// use cfd and cff.
    /// </summary>
    internal static void DestroyTreeKj(std.tr1.kj* self)
    {
        cfb((std.tr1.mi*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.tr1.ki* CopyAssignTreeKi(std.tr1.ki* self, std.tr1.ki* _Right)
    {
        cfc((std.tr1.mj*)self, (std.tr1.mj*)_Right);
        return self;
    }

    internal static void DestroyTreeKi(std.tr1.ki* self)
    {
        cfd((std.tr1.mj*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.tr1.km* CopyAssignTreeKm(std.tr1.km* self, std.tr1.km* _Right)
    {
        cfe((std.tr1.mk*)self, (std.tr1.mk*)_Right);
        return self;
    }

    internal static void DestroyTreeKm(std.tr1.km* self)
    {
        cff((std.tr1.mk*)self);
    }

    /// <summary>
    /// Byte distance shifted right by 3, which counts 8-byte elements. Example: _Mylast 24 bytes
    /// past _Myfirst gives 3.
    /// </summary>
    internal static uint GetElementCount8(std.ListContainer* self)
    {
        uint count = (uint)((byte*)self->_Mylast - (byte*)self->_Myfirst >> 3);
        return count;
    }

    /// <summary>
    /// Appends a copy of *_Val. When _Val points into this container's own storage, its index is
    /// saved first. After ReserveCoordinates the source is re-derived from _Myfirst, so it follows
    /// the storage even if that call replaces it.
    /// </summary>
    internal static void PushCoordinate(std.ListContainer* self, MQCoordinate* _Val)
    {
        if (IsInCoordinateRange(self, AsCoordinateRef(_Val)))
        {
            // Example: _Val 16 bytes past _Myfirst gives index 2, and after the reserve the source
            // is read at _Myfirst + 16.
            uint index = (uint)((byte*)AsCoordinateRef(_Val) - (byte*)self->_Myfirst >> 3);
            if (self->_Mylast == self->_Myend)
                ReserveCoordinates(self, 1);
            cfi(self, self->_Mylast, self->_Mylast);
            ConstructCoordinateFromRef(&self->_Myval2, self->_Mylast, (MQCoordinate*)((byte*)self->_Myfirst + (index * 8)));
            // _Mylast advances by exactly one 8-byte element, and only after the new slot has been
            // constructed.
            self->_Mylast = (MQCoordinate*)((byte*)self->_Mylast + 8);
        }
        else
        {
            if (self->_Mylast == self->_Myend)
                ReserveCoordinates(self, 1);
            cfi(self, self->_Mylast, self->_Mylast);
            ConstructCoordinateCopy(&self->_Myval2, self->_Mylast, _Val);
            self->_Mylast = (MQCoordinate*)((byte*)self->_Mylast + 8);
        }
    }

    /// <summary>
    /// Byte distance shifted right by 2, which counts 4-byte elements. Example: 12 bytes gives 3.
    /// </summary>
    internal static uint GetElementCount4(std.lp* self)
    {
        uint count = (uint)((byte*)self->_Mylast - (byte*)self->_Myfirst >> 2);
        return count;
    }

    /// <summary>
    /// Same append scheme as PushCoordinate, but with 4-byte elements. A source inside the storage
    /// is re-addressed by index after ReserveUInts.
    /// </summary>
    internal static void PushUInt(std.lp* self, uint* _Val)
    {
        if (IsInUIntRange(self, AsUIntRef(_Val)))
        {
            uint index = (uint)((byte*)AsUIntRef(_Val) - (byte*)self->_Myfirst >> 2);
            if (self->_Mylast == self->_Myend)
                ReserveUInts(self, 1);
            cfo(self, self->_Mylast, self->_Mylast);
            ConstructUIntFromRef(&self->_Myval2, self->_Mylast, (uint*)((byte*)self->_Myfirst + (index * 4)));
            self->_Mylast = (uint*)((byte*)self->_Mylast + 4);
        }
        else
        {
            if (self->_Mylast == self->_Myend)
                ReserveUInts(self, 1);
            cfo(self, self->_Mylast, self->_Mylast);
            ConstructUIntCopy(&self->_Myval2, self->_Mylast, _Val);
            self->_Mylast = (uint*)((byte*)self->_Mylast + 4);
        }
    }

    internal static unsafe void DestroyDz(std.StringHolder* self)
    {
        bxd((std.StringIterator*)self);
    }

    internal static unsafe void DestroyLt(std.StringStreamBuf* self)
    {
        bxf((std.EeIterator*)self);
    }

    /// <summary>
    /// Destruction goes mg → mh and ends at bvd on the _Iterator_base12 view.
    /// </summary>
    internal static unsafe void DestroyMg(std.mg* self)
    {
        DestroyMh((std.mh*)self);
    }

    internal static unsafe void DestroyMh(std.mh* self)
    {
        bvd((std._Iterator_base12*)self);
    }

    /// <summary>
    /// Half-open test [_Myfirst, _Mylast): a pointer equal to _Mylast is outside. When there are no
    /// elements, the range is empty and no pointer matches.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInCoordinateRange(std.ListContainer* self, MQCoordinate* _Ptr)
    {
        return (uint)self->_Mylast > (nuint)_Ptr && (uint)self->_Myfirst <= (nuint)_Ptr;
    }

    /// <summary>
    /// Makes sure _Count more elements fit. The limit test is written as max − _Count &lt; size so
    /// the sum is never formed when it would pass the limit. Example: max 536870911, size
    /// 536870910, _Count 2 gives 536870909 &lt; size, so cgj is called. Otherwise cge is called
    /// only when the capacity is below size + _Count.
    /// </summary>
    internal static void ReserveCoordinates(std.ListContainer* self, uint _Count)
    {
        uint size = GetElementCount8(self);
        if (GetMaxSize8(self) - _Count < size)
            cgj(self);
        else
        {
            size = size + _Count;
            if (GetCapacity8(self) < size)
                cge(self, GetGrowthCapacity8(self, size));
        }
    }

    /// <summary>
    /// Copies no state and returns self. The other CopyAssign methods with empty bodies below
    /// behave the same way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ListAllocator* CopyAssignAllocator(std.ListAllocator* self, std.ListAllocator* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.lx* CopyAssignLx(std.lx* self, std.lx* other)
    {
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInUIntRange(std.lp* self, uint* _Ptr)
    {
        // Same half-open [_Myfirst, _Mylast) test as IsInCoordinateRange, for 4-byte elements.
        return (uint)self->_Mylast > (nuint)_Ptr && (uint)self->_Myfirst <= (nuint)_Ptr;
    }

    /// <summary>
    /// Same reserve logic as ReserveCoordinates, with a limit of 1073741823. cgq is called when the
    /// limit would be passed, and cgl is called to grow the storage.
    /// </summary>
    internal static void ReserveUInts(std.lp* self, uint _Count)
    {
        uint size = GetElementCount4(self);
        if (GetMaxSize4(self) - _Count < size)
            cgq(self);
        else
        {
            size = size + _Count;
            if (GetCapacity4(self) < size)
                cgl(self, GetGrowthCapacity4(self, size));
        }
    }

    /// <summary>
    /// Releases the storage and leaves the container with no elements and no capacity. When
    /// _Myfirst is already null, only the three pointers are reset.
    /// </summary>
    internal static void ClearUInts(std.lp* self)
    {
        if (self->_Myfirst != null)
        {
            // Work on the container base runs first, then the elements are destroyed, then the
            // storage is freed. The freeing comes last because the destroy step reads the range.
            emq((std._Container_base12*)self);
            DestroyUIntRange(self, self->_Myfirst, self->_Mylast);
            // The capacity passed is (_Myend − _Myfirst) >> 2. FreeUInts ignores it and calls
            // delete.
            FreeUInts(&self->_Myval2, self->_Myfirst, (uint)((byte*)self->_Myend - (byte*)self->_Myfirst >> 2));
        }
        // The pointers are reset in both cases, so any later size or capacity computation gives 0.
        self->_Myfirst = null;
        self->_Mylast = null;
        self->_Myend = null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ma* CopyAssignMa(std.ma* self, std.ma* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.md* CopyAssignMd(std.md* self, std.md* other)
    {
        return self;
    }

    /// <summary>
    /// Clears both link fields through InitIteratorBase before returning self.
    /// </summary>
    internal static unsafe std.kr* InitializeIterator(std.kr* self)
    {
        InitIteratorBase((std._Iterator_base12*)self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.StringStream* CopyAssignLs(std.StringStream* self, std.StringStream* other)
    {
        cew((std.StringStreamBuf*)self, (std.StringStreamBuf*)other);
        return self;
    }

    /// <summary>
    /// Copying is done by bvb on the _Iterator_base12 views of both operands. CopyAssignNw, Oa, Ob,
    /// Ks and CopyAssignIterator do the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.mh* CopyAssignMh(std.mh* self, std.mh* other)
    {
        bvb((std._Iterator_base12*)self, (std._Iterator_base12*)other);
        return self;
    }

    /// <summary>
    /// Returns true when the pointer stored at byte offset 16 points back to self. SetTreeHead
    /// writes that same slot, so calling SetTreeHead(self, (mr*)self) makes this return true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTreeEmpty(std.tr1.mi* self)
    {
        return *(void**)((byte*)self + 16) == self;
    }

    internal static void SetTreeHead(std.tr1.mi* self, std.tr1.mr* _Ptr)
    {
        *(std.tr1.mr**)((byte*)self + 16) = _Ptr;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTreeEmptyMj(std.tr1.mj* self)
    {
        return *(void**)((byte*)self + 16) == self;
    }

    internal static void SetTreeHeadMj(std.tr1.mj* self, std.tr1.ms* _Ptr)
    {
        *(std.tr1.ms**)((byte*)self + 16) = _Ptr;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTreeEmptyMk(std.tr1.mk* self)
    {
        return *(void**)((byte*)self + 16) == self;
    }

    internal static void SetTreeHeadMk(std.tr1.mk* self, std.tr1.mt* _Ptr)
    {
        *(std.tr1.mt**)((byte*)self + 16) = _Ptr;
    }

    /// <summary>
    /// Reserved span (_Myend − _Myfirst) in 8-byte elements. It is always at least
    /// GetElementCount8.
    /// </summary>
    internal static uint GetCapacity8(std.ListContainer* self)
    {
        uint capacity = (uint)((byte*)self->_Myend - (byte*)self->_Myfirst >> 3);
        return capacity;
    }

    /// <summary>
    /// Always 536870911, the fixed value from GetAllocatorMaxCoordinates.
    /// </summary>
    internal static uint GetMaxSize8(std.ListContainer* self)
    {
        uint maxSize = GetAllocatorMaxCoordinates(&self->_Myval2);
        return maxSize;
    }

    internal static void DestroyCoordinateRange(std.ListContainer* self, MQCoordinate* _First, MQCoordinate* _Last)
    {
        DestroyCoordinates(_First, _Last, &self->_Myval2);
    }

    /// <summary>
    /// Proposes the current capacity plus half of it, with a minimum of _Count. Example: capacity
    /// 10 gives 15, and capacity 4 with _Count 7 gives 7. When adding the half would pass the
    /// maximum, grown is 0 and the result is exactly _Count. Capacity 0 also gives _Count.
    /// </summary>
    internal static uint GetGrowthCapacity8(std.ListContainer* self, uint _Count)
    {
        uint capacity = GetCapacity8(self);
        int grown;
        if (GetMaxSize8(self) - (capacity / 2) < capacity)
            grown = 0;
        else
            grown = (int)(capacity + (capacity / 2));
        capacity = (uint)grown;
        if (capacity < _Count)
            capacity = _Count;
        return capacity;
    }

    /// <summary>
    /// The element count is ignored; the whole block is released with delete.
    /// </summary>
    internal static void FreeCoordinates(std.ListAllocator* self, MQCoordinate* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static uint GetCapacity4(std.lp* self)
    {
        uint capacity = (uint)((byte*)self->_Myend - (byte*)self->_Myfirst >> 2);
        return capacity;
    }

    internal static uint GetMaxSize4(std.lp* self)
    {
        uint maxSize = GetAllocatorMaxUInts(&self->_Myval2);
        return maxSize;
    }

    internal static void DestroyUIntRange(std.lp* self, uint* _First, uint* _Last)
    {
        DestroyUInts(_First, _Last, &self->_Myval2);
    }

    /// <summary>
    /// Same growth rule as GetGrowthCapacity8, but against the 4-byte maximum of 1073741823.
    /// </summary>
    internal static uint GetGrowthCapacity4(std.lp* self, uint _Count)
    {
        uint capacity = GetCapacity4(self);
        int grown;
        if (GetMaxSize4(self) - (capacity / 2) < capacity)
            grown = 0;
        else
            grown = (int)(capacity + (capacity / 2));
        capacity = (uint)grown;
        if (capacity < _Count)
            capacity = _Count;
        return capacity;
    }

    internal static void FreeUInts(std.ma* self, uint* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.lr* CopyAssignLr(std.lr* self, std.lr* other)
    {
        cfu((std.mg*)self, (std.mg*)other);
        return self;
    }

    /// <summary>
    /// self is not used. Only _Count, with 0, reaches cho. AllocateUInts passes its count to chp
    /// the same way.
    /// </summary>
    internal static MQCoordinate* AllocateCoordinates(std.ListAllocator* self, uint _Count)
    {
        return cho(_Count, 0);
    }

    /// <summary>
    /// count is fixed, so the first branch is always taken and the result is always 536870911.
    /// </summary>
    internal static uint GetAllocatorMaxCoordinates(std.ListAllocator* self)
    {
        uint count = 536870911;
        uint maxSize;
        if (0 < count)
            maxSize = count;
        else
            maxSize = 1;
        return maxSize;
    }

    internal static uint* AllocateUInts(std.ma* self, uint _Count)
    {
        return chp(_Count, 0);
    }

    /// <summary>
    /// count is fixed, so the first branch is always taken and the result is always 1073741823.
    /// </summary>
    internal static uint GetAllocatorMaxUInts(std.ma* self)
    {
        uint count = 1073741823;
        uint maxSize;
        if (0 < count)
            maxSize = count;
        else
            maxSize = 1;
        return maxSize;
    }

    internal static MQCoordinate* AsCoordinateRef(MQCoordinate* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Used by PushCoordinate when the source lies inside the storage. It goes through cio, while
    /// an outside source goes through ConstructCoordinateCopy and cix.
    /// </summary>
    internal static void ConstructCoordinateFromRef(std.ListAllocator* _Alval, MQCoordinate* _Pdest, MQCoordinate* _Src)
    {
        cio(_Alval, _Pdest, AsCoordinateSource(_Src));
    }

    internal static void ConstructCoordinateCopy(std.ListAllocator* _Alval, MQCoordinate* _Pdest, MQCoordinate* _Src)
    {
        AssignCoordinate(_Alval, _Pdest, AsCoordinateValue(_Src));
    }

    internal static uint* AsUIntRef(uint* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// UInt counterpart: an inside source goes through cir, and an outside source goes through
    /// ConstructUIntCopy and ciy.
    /// </summary>
    internal static void ConstructUIntFromRef(std.ma* _Alval, uint* _Pdest, uint* _Src)
    {
        cir(_Alval, _Pdest, AsUIntSource(_Src));
    }

    internal static void ConstructUIntCopy(std.ma* _Alval, uint* _Pdest, uint* _Src)
    {
        AssignUInt(_Alval, _Pdest, AsUIntValue(_Src));
    }

    internal static std.eh* ConstructEhFromMa(std.eh* self, std.ma* allocator)
    {
        return self;
    }

    /// <summary>
    /// Supplies the container's own allocator _Myval2 to the element copy.
    /// </summary>
    internal static MQCoordinate* UninitCopyCoordinates(std.ListContainer* self, MQCoordinate* _First, MQCoordinate* _Last, MQCoordinate* _Ptr)
    {
        return UninitCopyCoordinatesTo(_First, _Last, _Ptr, &self->_Myval2);
    }

    /// <summary>
    /// Calls ReleaseCoordinate once for each element in [_First, _Last). The tag carries no data.
    /// </summary>
    internal static void DestroyCoordinates(MQCoordinate* _First, MQCoordinate* _Last, std.ListAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = GetCoordinateIteratorTag(_First, _Last);
        DestroyCoordinatesRange(_First, _Last, _Al, tag);
    }

    internal static uint* UninitCopyUInts(std.lp* self, uint* _First, uint* _Last, uint* _Ptr)
    {
        return UninitCopyUIntsTo(_First, _Last, _Ptr, &self->_Myval2);
    }

    /// <summary>
    /// The scalar tag selects DestroyUIntsRange, whose body is empty. Destroying a uint range
    /// therefore touches no memory, and only FreeUInts releases storage.
    /// </summary>
    internal static void DestroyUInts(uint* _First, uint* _Last, std.ma* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = GetUIntIteratorTag(_First, _Last);
        DestroyUIntsRange(_First, _Last, _Al, tag);
    }

    internal static void AssignCoordinate(std.ListAllocator* self, MQCoordinate* _Ptr, MQCoordinate* _Val)
    {
        cix(_Ptr, _Val);
    }

    internal static void AssignUInt(std.ma* self, uint* _Ptr, uint* _Val)
    {
        ciy(_Ptr, _Val);
    }

    /// <summary>
    /// Destruction is passed down by casting to the next type and ends at bvd, as in DestroyNn →
    /// DestroyOa and DestroyNt → DestroyOb.
    /// </summary>
    internal static unsafe void DestroyNi(std.WstringStreamBuf* self)
    {
        DestroyNw((std.nw*)self);
    }

    internal static unsafe void DestroyNn(std.WstreamStreamBuf* self)
    {
        DestroyOa((std.oa*)self);
    }

    internal static unsafe void DestroyNt(std.nt* self)
    {
        DestroyOb((std.ob*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.mu* CopyAssignMu(std.mu* self, std.mu* other)
    {
        cif((std.kq*)self, (std.kq*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.nw* CopyAssignNw(std.nw* self, std.nw* other)
    {
        bvb((std._Iterator_base12*)self, (std._Iterator_base12*)other);
        return self;
    }

    internal static unsafe void DestroyNw(std.nw* self)
    {
        bvd((std._Iterator_base12*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.oa* CopyAssignOa(std.oa* self, std.oa* other)
    {
        bvb((std._Iterator_base12*)self, (std._Iterator_base12*)other);
        return self;
    }

    internal static unsafe void DestroyOa(std.oa* self)
    {
        bvd((std._Iterator_base12*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ob* CopyAssignOb(std.ob* self, std.ob* other)
    {
        bvb((std._Iterator_base12*)self, (std._Iterator_base12*)other);
        return self;
    }

    internal static unsafe void DestroyOb(std.ob* self)
    {
        bvd((std._Iterator_base12*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ks* CopyAssignKs(std.ks* self, std.ks* other)
    {
        bvb((std._Iterator_base12*)self, (std._Iterator_base12*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.WordAllocator* CopyAssignNj(std.WordAllocator* self, std.WordAllocator* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.no* CopyAssignNo(std.no* self, std.no* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.WstringBuffer* CopyAssignNh(std.WstringBuffer* self, std.WstringBuffer* other)
    {
        chs((std.WstringStreamBuf*)self, (std.WstringStreamBuf*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.WstreamBuffer* CopyAssignNm(std.WstreamBuffer* self, std.WstreamBuffer* other)
    {
        chu((std.WstreamStreamBuf*)self, (std.WstreamStreamBuf*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ns* CopyAssignNs(std.ns* self, std.ns* other)
    {
        chw((std.nt*)self, (std.nt*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.og* CopyAssignOg(std.og* self, std.og* other)
    {
        return self;
    }

    internal static MQCoordinate* AsCoordinateSource(MQCoordinate* _Arg)
    {
        return _Arg;
    }

    internal static MQCoordinate* AsCoordinateValue(MQCoordinate* _Arg)
    {
        return _Arg;
    }

    internal static uint* AsUIntSource(uint* _Arg)
    {
        return _Arg;
    }

    internal static uint* AsUIntValue(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a default tag and passes it, together with GetNullCoordinate(_First), to cjj. cjj
    /// returns a destination pointer, which is passed back to the caller.
    /// </summary>
    internal static MQCoordinate* UninitCopyCoordinatesTo(MQCoordinate* _First, MQCoordinate* _Last, MQCoordinate* _Dest, std.ListAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = GetCoordinateIteratorTag(_First, _Dest);
        return cjj(_First, _Last, _Dest, _Al, GetNullCoordinate(_First), tag);
    }

    /// <summary>
    /// Both arguments are ignored. The result is always a default tag value, and GetUIntIteratorTag
    /// behaves the same way.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag GetCoordinateIteratorTag(MQCoordinate* first, MQCoordinate* second)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    internal static void DestroyCoordinatesRange(MQCoordinate* _First, MQCoordinate* _Last, std.ListAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        // Half-open loop: equal pointers release nothing. The pointer steps one MQCoordinate at a
        // time.
        for (; _First != _Last; _First = _First + 1)
            ReleaseCoordinate(_Al, _First);
    }

    internal static uint* UninitCopyUIntsTo(uint* _First, uint* _Last, uint* _Dest, std.ma* _Al)
    {
        std._Scalar_ptr_iterator_tag tag = GetUIntIteratorTag(_First, _Dest);
        return cjm(_First, _Last, _Dest, _Al, GetNullUintPointer(_First), tag);
    }

    internal static std._Scalar_ptr_iterator_tag GetUIntIteratorTag(uint* first, uint* second)
    {
        std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
        return tag;
    }

    internal static void DestroyUIntsRange(uint* _First, uint* _Last, std.ma* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.oo* CopyAssignOo(std.oo* self, std.oo* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.os* CopyAssignOs(std.os* self, std.os* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ou* CopyAssignOu(std.ou* self, std.ou* other)
    {
        return self;
    }

    /// <summary>
    /// Copies the vertex pair at the start of the edge first, then the vertices list through cjg.
    /// self is returned for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static MQ0x.uv_triangles.edge* CopyAssignEdge(MQ0x.uv_triangles.edge* self, MQ0x.uv_triangles.edge* other)
    {
        CopyAssignVertexPair((MQ0x.uv_triangles.edge.vertex_pair*)self, (MQ0x.uv_triangles.edge.vertex_pair*)other);
        cjg((std.lp*)&self->vertices, (std.lp*)&other->vertices);
        return self;
    }

    /// <summary>
    /// Delegates through the chain vertex_pair → ln → mn, where the fields are actually copied.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static MQ0x.uv_triangles.edge.vertex_pair* CopyAssignVertexPair(MQ0x.uv_triangles.edge.vertex_pair* self, MQ0x.uv_triangles.edge.vertex_pair* other)
    {
        CopyAssignLn((std.ln*)self, (std.ln*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ln* CopyAssignLn(std.ln* self, std.ln* other)
    {
        CopyAssignMn((std.mn*)self, (std.mn*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.mn* CopyAssignMn(std.mn* self, std.mn* _Right)
    {
        // first is copied before second. Assigning an object to itself reads and writes the same
        // values, so nothing changes.
        self->first = _Right->first;
        self->second = _Right->second;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.kr* CopyAssignIterator(std.kr* self, std.kr* other)
    {
        bvb((std._Iterator_base12*)self, (std._Iterator_base12*)other);
        return self;
    }
}

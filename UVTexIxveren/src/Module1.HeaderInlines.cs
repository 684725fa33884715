/*
 * Small inline helpers that the rest of Module1 calls: float math wrappers, 3D point and 2D
 * coordinate arithmetic with angle measurement, wide and narrow string buffers that choose between
 * an inline array and a heap block, init and destroy chains for runtime structs, a lookup in a
 * name/value option table, and default plugin event handlers that return fixed values. The point
 * helpers change the struct passed as @this and return it, so calls can be chained. The string
 * helpers decide where the text lives from the reserved capacity _Myres. They go through erase,
 * reserve or resize, and finish with SetWideEos or SetNarrowEos.
 */
using System;
using System.Linq;

internal partial class Module1
{
    internal static float fabsf(float _X)
    {
        // Math.Abs has a float overload; the helpers below narrow Math's double result back to
        // float, so these helpers work at float precision.
        return Math.Abs(_X);
    }

    internal static float acosf(float _X)
    {
        return (float)Math.Acos(_X);
    }

    internal static float cosf(float _X)
    {
        return (float)Math.Cos(_X);
    }

    internal static float sqrtf(float _X)
    {
        return (float)Math.Sqrt(_X);
    }

    /// <summary>
    /// Both the fabs and sqrt overloads here take and return float, so unqualified calls in this
    /// class stay at float precision.
    /// </summary>
    internal static float fabs(float _X)
    {
        return fabsf(_X);
    }

    internal static float sqrt(float _X)
    {
        return sqrtf(_X);
    }

    /// <summary>
    /// Hands the copy to __ExceptionPtrCopy and returns the left operand so assignments can be
    /// chained.
    /// </summary>
    internal unsafe static std._Exception_ptr* AssignExceptionPtr(std._Exception_ptr* _Left, std._Exception_ptr* _Right)
    {
        __ExceptionPtrCopy(_Left, _Right);
        return (_Left);
    }

    /// <summary>
    /// Placement form: it allocates nothing, ignores the size argument and returns the caller's
    /// storage unchanged.
    /// </summary>
    internal unsafe static void* @new(UInt32 __unnamed000, void* _Where)
    {
        return _Where;
    }

    internal unsafe static void delete(void* _P, void* _pHeap)
    {
    }

    internal unsafe static char* wmemcpy(char* _S1, char* _S2,
        UInt32 _N)
    {   // copy _N wide chars from _S2 to _S1
        // A C# char is two bytes, so the count is doubled to get a byte count: copying 5 wide
        // chars moves 10 bytes.
        return (char*)memcpy(_S1, _S2, _N * 2u);
    }

    internal unsafe static char* wmemmove(char* _S1, char* _S2,
        UInt32 _N)
    {   // copy _N wide chars from _S2 to _S1
        // memmove is used here, unlike wmemcpy, so the source and destination ranges may overlap;
        // EraseWideRange relies on this when it shifts a tail left inside the same buffer.
        return (char*)memmove(_S1, _S2, _N * 2u);
    }

    internal unsafe static char* CopyWideChars(char* _First1,
        char* _First2, UInt32 _Count)
    {   // copy [_First2, _First2 + _Count) to [_First1, ...)
        return wmemcpy(_First1, _First2, _Count);
    }

    internal unsafe static char* MoveWideChars(char* _First1,
        char* _First2, UInt32 _Count)
    {   // copy [_First2, _First2 + _Count) to [_First1, ...)
        return wmemmove(_First1, _First2, _Count);
    }

    internal unsafe static void CopyWideChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Detaches the proxy from its container and empties its iterator list, leaving it in a blank
    /// state.
    /// </summary>
    internal unsafe static std._Container_proxy* ResetContainerProxy(std._Container_proxy* @this)
    {
        @this->_Mycont = null;
        @this->_Myfirstiter = null;
        return (@this);
    }

    /// <summary>
    /// Both links are cleared before AssignIterator runs, so the new iterator starts unattached and
    /// does not carry over the source's place in any chain.
    /// </summary>
    internal unsafe static std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* _Left, std._Iterator_base12* _Right)
    {   // construct from another
        _Left->_Myproxy = null;
        _Left->_Mynextiter = null;
        AssignIterator(_Left, _Right);
        return (_Left);
    }

    internal unsafe static std.EmptyBase* AssignEmptyBase(std.EmptyBase* @this, std.EmptyBase* _Other)
    {
        return @this;
    }

    /// <summary>
    /// The destroy helpers form a chain: DestroyIosFailure calls DestroySystemError, which calls
    /// this, which ends in DestroyException on the base part.
    /// </summary>
    internal unsafe static void DestroyRuntimeError(std.runtime_error* @this)
    {
        DestroyException((std.exception*)@this);
    }

    /// <summary>
    /// Both locales now share one pointer. IncrementLocaleRef is called on it so that the extra
    /// holder is counted.
    /// </summary>
    internal unsafe static std.locale* AssignLocale(std.locale* @this, std.locale* _Right)
    {	// construct copy of locale reference
        @this->_Ptr = _Right->_Ptr;
        IncrementLocaleRef(@this->_Ptr);
        return @this;
    }

    internal unsafe static void DestroySystemError(std.system_error* @this)
    {
        DestroyRuntimeError((std.runtime_error*)@this);
    }

    internal unsafe static void DestroyIosFailure(std.ios_base.failure* @this)
    {
        DestroySystemError((std.system_error*)@this);
    }

    /// <summary>
    /// Leaves the fields as they are; ZeroPoint or the three-argument InitPoint sets values.
    /// </summary>
    internal unsafe static MQPoint* InitPoint(MQPoint* @this)
    {
        return @this;
    }

    internal unsafe static MQPoint* InitPoint(MQPoint* @this, float nx, float ny, float nz)
    {
        @this->x = nx;
        @this->y = ny;
        @this->z = nz;
        return @this;
    }

    internal unsafe static MQPoint* CopyPoint(MQPoint* @this, MQPoint* p)
    {
        @this->x = p->x;
        @this->y = p->y;
        @this->z = p->z;
        return @this;
    }

    internal unsafe static MQPoint* AddPoint(MQPoint* @this, MQPoint* p)
    {
        @this->x += p->x;
        @this->y += p->y;
        @this->z += p->z;

        return @this;
    }

    internal unsafe static MQPoint* SubtractPoint(MQPoint* @this, MQPoint* p)
    {
        @this->x -= p->x;
        @this->y -= p->y;
        @this->z -= p->z;
        return @this;
    }

    /// <summary>
    /// Dividing by zero gives IEEE infinities or NaN, not an exception; NormalizePoint avoids this
    /// by testing the length first.
    /// </summary>
    internal unsafe static MQPoint* DividePointByScalar(MQPoint* @this, float s)
    {
        @this->x = @this->x / s;
        @this->y = @this->y / s;
        @this->z = @this->z / s;
        return @this;
    }

    internal unsafe static MQPoint* SumPoints(MQPoint* @this, MQPoint* p1, MQPoint* p2)
    {
        InitPoint(@this, p1->x + p2->x, p1->y + p2->y, p1->z + p2->z);

        return @this;
    }

    internal unsafe static MQPoint* DifferencePoints(MQPoint* @this, MQPoint* p1, MQPoint* p2)
    {
        InitPoint(@this, p1->x - p2->x, p1->y - p2->y, p1->z - p2->z);

        return @this;
    }

    /// <summary>
    /// The scale is passed by pointer and read once for each component; an s of 2 turns (1,2,3)
    /// into (2,4,6).
    /// </summary>
    internal unsafe static MQPoint* MultiplyPointByRef(MQPoint* @this, MQPoint* p, float* s)
    {
        InitPoint(@this, p->x * (*s), p->y * (*s), p->z * (*s));
        return @this;
    }

    internal unsafe static MQPoint* DividePointByRef(MQPoint* @this, MQPoint* p, float* s)
    {
        InitPoint(@this, p->x / (*s), p->y / (*s), p->z / (*s));
        return @this;
    }

    /// <summary>
    /// The comparison is exact per component with no tolerance, so values that differ only by
    /// rounding count as different.
    /// </summary>
    internal unsafe static bool PointsEqual(MQPoint* p1, MQPoint* p2)
    {
        if (p1->x == p2->x && p1->y == p2->y && p1->z == p2->z)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    internal unsafe static void ZeroPoint(MQPoint* @this)
    {
        @this->z = 0;
        @this->y = 0;
        @this->x = 0;
    }

    /// <summary>
    /// Skips the square root; (1,2,2) gives 9, and PointLength takes its root to get 3.
    /// </summary>
    internal unsafe static float SquaredLength(MQPoint* @this)
    {
        return @this->x * @this->x + @this->y * @this->y + @this->z * @this->z;
    }

    internal unsafe static float PointLength(MQPoint* @this)
    {
        return sqrt(SquaredLength(@this));
    }

    /// <summary>
    /// A length of zero, or a NaN length, fails the l &gt; 0 test and gives the zero vector.
    /// Otherwise (3,0,4) with length 5 becomes (0.6,0,0.8).
    /// </summary>
    internal unsafe static void NormalizePoint(MQPoint* @this)
    {
        float l = PointLength(@this);
        if (l > 0)
        {
            DividePointByScalar(@this, l);
        }
        else
        {
            ZeroPoint(@this);
        }
    }

    internal unsafe static MQCoordinate* InitCoordinate(MQCoordinate* @this)
    {
        return @this;
    }

    internal unsafe static MQCoordinate* InitCoordinate(MQCoordinate* @this, float nu, float nv)
    {
        @this->u = nu;
        @this->v = nv;
        return @this;
    }

    internal unsafe static MQCoordinate* DifferenceCoordinates(MQCoordinate* @this, MQCoordinate* p1, MQCoordinate* p2)
    {
        InitCoordinate(@this, p1->u - p2->u, p1->v - p2->v);

        return @this;
    }

    /// <summary>
    /// Same value as PointLength, computed directly; this overload and the MQCoordinate one back
    /// GetCrossingAngle.
    /// </summary>
    internal unsafe static float GetSize(MQPoint* p)
    {
        return sqrtf(p->x * p->x + p->y * p->y + p->z * p->z);
    }

    internal unsafe static float GetSize(MQCoordinate* p)
    {
        return sqrtf(p->u * p->u + p->v * p->v);
    }

    internal unsafe static float GetInnerProduct(MQPoint* pa, MQPoint* pb)
    {
        return pa->x * pb->x + pa->y * pb->y + pa->z * pb->z;
    }

    internal unsafe static float GetInnerProduct(MQCoordinate* pa, MQCoordinate* pb)
    {
        return pa->u * pb->u + pa->v * pb->v;
    }

    internal unsafe static MQPoint* GetCrossProduct(MQPoint* @this, MQPoint* v1, MQPoint* v2)
    {
        InitPoint(@this, (v1->y * v2->z - v1->z * v2->y),
            (v1->z * v2->x - v1->x * v2->z),
            (v1->x * v2->y - v1->y * v2->x));

        return @this;
    }

    internal unsafe static MQObjEdgePair* InitEdgePair(MQObjEdgePair* @this)
    {// コンストラクタ
        // Both indices start at -1.
        @this->fromVertNo = @this->edgeCenterPointNo = -1;
        return @this;
    }

    internal unsafe static MQObjEdgePair* InitEdgePair(MQObjEdgePair* @this, int f, int l)
    {// コンストラクタ
        @this->fromVertNo = f;
        @this->edgeCenterPointNo = l;
        return @this;
    }

    internal unsafe static MQObjEdgePair* CopyEdgePair(MQObjEdgePair* @this, MQObjEdgePair* r)
    {
        @this->fromVertNo = r->fromVertNo;
        @this->edgeCenterPointNo = r->edgeCenterPointNo;

        return @this;
    }

    /// <summary>
    /// Returns the angle between two vectors in radians, from 0 to pi. It divides the dot product
    /// by the product of the lengths and takes the arccosine. Example: (1,0,0) and (0,1,0) give a
    /// cosine of 0 and an angle of about 1.5708.
    /// </summary>
    internal unsafe static float GetCrossingAngle(MQPoint* v1, MQPoint* v2)
    {
        float _Ans;
        float length = GetSize(v1) * GetSize(v2);
        // If either vector has zero length the cosine is undefined, so the angle is reported as 0.
        if (length == 0)
        {
            _Ans = 0;
        }
        else
        {
            float cosTh = GetInnerProduct(v1, v2) / length;
            // Float rounding can push the ratio slightly past +1 or -1, where Math.Acos returns
            // NaN; the ends are therefore mapped straight to 0 and pi.
            if (cosTh >= 1.0f)
            {
                _Ans = 0.0f;
            }
            else if (cosTh <= -1.0f)
            {
                _Ans = 3.1415927f;
            }
            else
            {
                _Ans = acosf(cosTh);
            }
        }
        return _Ans;
    }

    /// <summary>
    /// Same method as the 3D overload, applied to u/v coordinates.
    /// </summary>
    internal unsafe static float GetCrossingAngle(MQCoordinate* v1, MQCoordinate* v2)
    {
        float _Ans;
        float length = GetSize(v1) * GetSize(v2);
        if (length == 0)
        {
            _Ans = 0;
        }
        else
        {
            float cosTh = GetInnerProduct(v1, v2) / length;
            if (cosTh >= 1.0f)
            {
                _Ans = 0.0f;
            }
            else if (cosTh <= -1.0)
            {
                _Ans = 3.1415927f;
            }
            else
            {
                _Ans = acosf(cosTh);
            }
        }

        return _Ans;
    }

    internal unsafe static MQGouraudHash* InitGouraudHash(
        MQGouraudHash* @this)
    {
        // The cast treats the start of the struct as a point, whose three components are then
        // zeroed along with the ID and light count.
        InitPoint((MQPoint*)@this);
        ZeroPoint((MQPoint*)@this);
        @this->dwID = 0;
        @this->lightCount = 0;

        return @this;
    }


    internal unsafe static c.Relations.MRelTree* InitRelationTree(c.Relations.MRelTree* @this)
    {
        // The leading fields are set up as an edge pair, so both indices become -1, and the tag
        // also starts at -1.
        InitEdgePair((MQObjEdgePair*)@this);
        @this->tag = -1;

        return @this;
    }

    internal unsafe static c.Relations.MRelTree* CopyRelationTree(c.Relations.MRelTree* @this, c.Relations.MRelTree* r)
    {
        CopyEdgePair((MQObjEdgePair*)@this, (MQObjEdgePair*)r);
        @this->tag = r->tag;
        return @this;
    }

    internal unsafe static void DestroyAllocatorBase(std.StringIterator* @this)
    {
        DestroyForwardIterator((std.EeIterator*)@this);
    }

    /// <summary>
    /// Only the iterator-base part is copied, which, as in AssignIteratorBase, clears the links
    /// first.
    /// </summary>
    internal unsafe static std.EeIterator* AssignForwardIterator(std.EeIterator* @this, std.EeIterator* _Right)
    {
        AssignIteratorBase((std._Iterator_base12*)@this, (std._Iterator_base12*)_Right);
        return @this;
    }

    internal unsafe static void DestroyForwardIterator(std.EeIterator* @this)
    {
        DestroyIteratorBase((std._Iterator_base12*)@this);
    }

    internal unsafe static std.IntAllocator* InitNarrowBuffer(std.IntAllocator* @this)
    {
        return @this;
    }

    internal unsafe static std.IntAllocator* AssignNarrowBuffer(std.IntAllocator* @this, std.IntAllocator* _Right)
    {
        return @this;
    }

    internal unsafe static std.WideBufferAllocator* InitWideBuffer(std.WideBufferAllocator* @this)
    {
        return @this;
    }

    internal unsafe static std.WideBufferAllocator* AssignWideBuffer(std.WideBufferAllocator* @this, std.WideBufferAllocator* _Right)
    {
        return @this;
    }

    /// <summary>
    /// Assigns _Count chars of _Right starting at _Roff. An offset past the end throws, and the
    /// count is clamped to what remains: size 10, _Roff 3 and _Count WideNpos copy 7 chars.
    /// </summary>
    internal unsafe static std.WideString* AssignWideRange(std.WideString* @this, std.WideString* _Right, UInt32 _Roff, UInt32 _Count)
    {
        if (WideSize(_Right) < _Roff)
        {
            ThrowWideOutOfRange(@this);
        }
        UInt32 _Num = WideSize(_Right) - _Roff;
        if (_Count < _Num)
        {
            _Num = _Count;
        }
        // For self-assignment the tail is erased before the head. Erasing [0,_Roff) first would
        // shift the chars and make _Roff + _Num point wrong. With size 10, _Roff 3 and _Num 4,
        // cutting from 7 leaves 7 chars, then cutting 3 leaves the original chars 3 to 6.
        if (@this == _Right)
        {
            EraseWideRange(@this, _Roff + _Num, WideNpos);
            EraseWideRange(@this, 0u, _Roff);
        }
        else if (ReserveWide(@this, _Num, false))
        {
            CopyWideChars(GetWideDataPtr(@this), GetWideData(_Right) + _Roff, _Num);
            SetWideEos(@this, _Num);
        }
        return @this;
    }

    internal unsafe static UInt32 WideSize(std.WideString* @this)
    {
        return @this->_Mysize;
    }

    /// <summary>
    /// Moves a heap string back into the inline buffer. The first _Newsize chars are copied before
    /// the heap block of _Myres + 1 chars is freed, because they are read from that block. _Myres
    /// is then reset to the inline capacity of 7.
    /// </summary>
    internal unsafe static void ResizeWide(std.WideString* @this, bool _Built, UInt32 _Newsize)
    {
        if (_Built && 8u <= @this->_Myres)
        {
            char* _Ptr = @this->_Bx._Ptr;
            if (0u < _Newsize)
            {
                CopyWideChars(@this->_Bx._Buf, _Ptr, _Newsize);
            }
            DeallocWideBuffer(&@this->_Alval, _Ptr, @this->_Myres + 1);
        }
        @this->_Myres = 7;
        SetWideEos(@this, _Newsize);
    }

    /// <summary>
    /// The text is in the inline _Buf while _Myres is below 8 and in the heap _Ptr from 8 up:
    /// _Myres 7 uses _Buf, _Myres 20 uses _Ptr.
    /// </summary>
    internal unsafe static char* GetWideData(std.WideString* @this)
    {
        char* _Result = @this->_Bx._Buf;
        if (8u <= @this->_Myres)
        {
            _Result = @this->_Bx._Ptr;
        }
        return _Result;
    }

    internal unsafe static char* GetWideDataPtr(std.WideString* @this)
    {
        char* _Result = @this->_Bx._Buf;
        if (8u <= @this->_Myres)
        {
            _Result = @this->_Bx._Ptr;
        }
        return _Result;
    }

    /// <summary>
    /// Removes _Count chars at _Off, clamping _Count to the chars after _Off. Example: size 10,
    /// _Off 2, _Count 3 shift the 5 chars at index 5 down to index 2, and the new size is 7.
    /// </summary>
    internal unsafe static std.WideString* EraseWideRange(std.WideString* @this, UInt32 _Off, UInt32 _Count)
    {
        if (@this->_Mysize < _Off)
        {
            ThrowWideOutOfRange(@this);
        }
        if (@this->_Mysize - _Off < _Count)
        {
            _Count = @this->_Mysize - _Off;
        }
        if (0u < _Count)
        {
            // The source and destination overlap inside one buffer, so MoveWideChars (memmove) is
            // used rather than a plain copy.
            MoveWideChars(GetWideDataPtr(@this) + _Off, GetWideDataPtr(@this) + _Off + _Count, @this->_Mysize - _Off - _Count);
            UInt32 _Newsize = @this->_Mysize - _Count;
            SetWideEos(@this, _Newsize);
        }
        return @this;
    }

    /// <summary>
    /// Makes room for _Newsize chars, throwing a length error above WideCapacity. It grows when
    /// _Myres is too small, moves back inline when trimming to under 8, and sets the length to zero
    /// for a request of 0. Returns true only for a nonzero size, which tells callers whether to
    /// copy.
    /// </summary>
    internal unsafe static bool ReserveWide(std.WideString* @this, UInt32 _Newsize, bool _Trim)
    {
        if (WideCapacity(@this) < _Newsize)
        {
            ThrowWideLengthError(@this);
        }
        if (@this->_Myres < _Newsize)
        {
            // The current size is passed along so GrowWide can keep the existing chars.
            GrowWide(@this, _Newsize, @this->_Mysize);
        }
        else if (_Trim && _Newsize < 8u)
        {
            ResizeWide(@this, true, _Newsize < @this->_Mysize ? _Newsize : @this->_Mysize);
        }
        else if (_Newsize == 0u)
        {
            SetWideEos(@this, 0u);
        }
        return (0u < _Newsize);
    }

    internal unsafe static void DeallocWideBuffer(std.WideBufferAllocator* @this, char* _Ptr, UInt32 __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void DeallocProxy(std.ProxyAllocator* @this, std._Container_proxy* _Ptr, UInt32 __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static std._Container_proxy* AllocProxy(std.ProxyAllocator* @this, UInt32 _Count)
    {
        return AllocateProxies(_Count, null);
    }

    internal unsafe static std.StringHolder* AssignStringBase(std.StringHolder* @this, std.StringHolder* _Right)
    {
        AssignStringIterator((std.StringIterator*)@this, (std.StringIterator*)_Right);
        return @this;
    }

    /// <summary>
    /// One slot of the allocator maximum is kept back, presumably for the terminator, so 2147483647
    /// gives 2147483646. The result is never below 1.
    /// </summary>
    internal unsafe static UInt32 WideCapacity(std.WideString* @this)
    {
        UInt32 _Num = MaxWideAllocSize(&@this->_Alval);
        return (_Num <= 1u ? 1u : _Num - 1u);
    }

    internal unsafe static char* AllocWideBuffer(std.WideBufferAllocator* @this, UInt32 _Count)
    {
        return AllocateWideChars(_Count, null);
    }

    /// <summary>
    /// The test 0u &lt; _Count is always true for this constant, so the fixed count is always
    /// returned.
    /// </summary>
    internal unsafe static UInt32 MaxWideAllocSize(std.WideBufferAllocator* @this)
    {
        UInt32 _Count = 2147483647u;
        return (0u < _Count ? _Count : 1u);
    }

    /// <summary>
    /// IdentityProxy returns its argument unchanged, so the proxy is built straight from _Src.
    /// </summary>
    internal unsafe static void CopyProxy(std.ProxyAllocator* _Alval, std._Container_proxy* _Pdest, std._Container_proxy* _Src)
    {
        ConstructProxy(_Alval, _Pdest, IdentityProxy(_Src));
    }

    internal unsafe static void DestroyProxy(std.ProxyAllocator* _Alval, std._Container_proxy* _Pdest)
    {
        DestroyProxyBase(_Alval, _Pdest);
    }

    internal unsafe static std.ProxyAllocator* InitAllocator(std.ProxyAllocator* @this, std.WideBufferAllocator* _Right)
    {
        return @this;
    }

    internal unsafe static void DestroyProxyBase(std.ProxyAllocator* @this, std._Container_proxy* _Ptr)
    {
        FreeProxy(_Ptr);
    }

    internal unsafe static std._Container_proxy* IdentityProxy(std._Container_proxy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void FreeProxy(std._Container_proxy* _Ptr)
    {
    }

    /// <summary>
    /// Clears both IDs and both pointers, leaving an empty message record.
    /// </summary>
    internal unsafe static MQSendMessageInfo* ResetSendMessageInfo(MQSendMessageInfo* @this)
    {
        @this->src_product = 0;
        @this->src_id = 0;
        @this->description = null;
        @this->message = null;
        return @this;
    }

    internal unsafe static int StationApiVersion(MQStationPlugin* @this)
    {
        return 6;
    }

    internal unsafe static int CommandApiVersion(MQCommandPlugin* @this)
    {
        return 7;
    }

    /// <summary>
    /// Reads option as an array of pointer pairs (name, value) that ends at a null name. For {"a",
    /// pA, "b", pB, null}, a lookup of "b" matches at i = 2 and returns pB. A null option or a name
    /// not found returns null.
    /// </summary>
    internal unsafe static void* FindOptionValue(void* option, sbyte* name)
    {
        if (option != null)
        {
            void** pstr = (void**)option;
            // The step of 2 jumps from one name to the next, passing over the value between them.
            for (Int32 i = 0; pstr[i] != null; i += 2)
            {
                if (strcmp((sbyte*)pstr[i], name) == 0)
                {
                    return pstr[i + 1];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The value found is read as a pointer to an Int32; defval is returned only when the name is
    /// absent or option is null.
    /// </summary>
    internal unsafe static int GetIntOption(void* option, sbyte* name, int defval)
    {
        Int32* pstr = (Int32*)FindOptionValue(option, name);
        if (pstr != null)
        {
            return *pstr;
        }
        else
        {
            return defval;
        }
    }

    /// <summary>
    /// Station setup consists only of the base plugin setup; InitCommandPlugin in turn builds on
    /// this.
    /// </summary>
    internal unsafe static void InitStationPlugin(MQStationPlugin* @this)
    {
        InitBasePlugin((MQBasePlugin*)@this);
    }

    /// <summary>
    /// The station handlers from here to OnSceneChanged are default hooks that do nothing; the ones
    /// that return a value return 0.
    /// </summary>
    internal unsafe static void OnActivate(MQStationPlugin* @this, MQCDocument* doc, int flag)
    {
        /* do nothing */
    }

    internal unsafe static Int32 OnReceiveMessage(MQStationPlugin* @this, MQCDocument* doc, UInt32 src_product, UInt32 src_id, sbyte* description, void* message)
    {
        return 0; /* do nothing */
    }

    internal unsafe static void OnViewSize(MQStationPlugin* @this, MQCDocument* doc, MQCScene* scene, Int32 width, Int32 height)
    {
        /* do nothing */
    }

    internal unsafe static void OnNewDocument(MQStationPlugin* @this, MQCDocument* doc, sbyte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param)
    {
        /* do nothing */
    }

    internal unsafe static void OnCloseDocument(MQStationPlugin* @this, MQCDocument* doc)
    {
        /* do nothing */
    }

    internal unsafe static void OnSaveDocument(MQStationPlugin* @this, MQCDocument* doc, sbyte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param)
    {
        /* do nothing */
    }

    internal unsafe static Int32 OnQueryUndo(MQStationPlugin* @this, MQCDocument* doc, Int32 undo_state)
    {
        return 0;
    }

    internal unsafe static Int32 OnQueryRedo(MQStationPlugin* @this, MQCDocument* doc, Int32 redo_state)
    {
        return 0; /* do nothing */
    }

    internal unsafe static void OnUndoState(MQStationPlugin* @this, MQCDocument* doc, Int32 undo_state, Int32 undo_size)
    {
        /* do nothing */
    }

    internal unsafe static void OnUndoExecuted(MQStationPlugin* @this, MQCDocument* doc)
    {
        /* do nothing */
    }

    internal unsafe static void OnRedoExecuted(MQStationPlugin* @this, MQCDocument* doc)
    {
        /* do nothing */
    }

    internal unsafe static void OnDocumentChanged(MQStationPlugin* @this, MQCDocument* doc)
    {
        /* do nothing */
    }

    internal unsafe static void OnSelectionChanged(MQStationPlugin* @this, MQCDocument* doc)
    {
        /* do nothing */
    }

    internal unsafe static void OnDocumentOpened(MQStationPlugin* @this, MQCDocument* doc)
    {
        /* do nothing */
    }

    internal unsafe static void OnSceneChanged(MQStationPlugin* @this, MQCDocument* doc, MQCScene* scene)
    {
        /* do nothing */
    }

    internal unsafe static void InitCommandPlugin(MQCommandPlugin* @this)
    {
        InitStationPlugin((MQStationPlugin*)@this);
    }

    internal unsafe static Int32 GetCommandFlags(
        MQCommandPlugin* @this, MQCDocument* doc)
    {
        return 1;
    }

    internal unsafe static bool IsCommandEnabled(
        MQCommandPlugin* @this, MQCDocument* doc, void* option)
    {
        return true;
    }


    /// <summary>
    /// Among the default command handlers, mouse down, up and move return 1, while the other mouse
    /// and key handlers return 0.
    /// </summary>
    internal unsafe static Int32 OnMouseDown(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 1;
    }

    internal unsafe static Int32 OnMouseUp(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 1;
    }

    internal unsafe static Int32 OnMouseMove(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 1;
    }

    internal unsafe static Int32 OnMouseDrag(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnMouseEnter(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }


    internal unsafe static Int32 OnMouseLeave(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnMouseDoubleClick(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnMouseHover(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnMouseCancel(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnMouseCapture(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnMouseRelease(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnKeyDown(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        Int32 key, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    internal unsafe static Int32 OnKeyUp(
        MQCommandPlugin* @this, MQCDocument* doc, MQCScene* scene,
        Int32 key, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 for any host version below the threshold and a fixed value otherwise.
    /// </summary>
    internal static UInt32 MQCheckVersion(UInt32 exe_version)
    {
        if (exe_version < 12545u)
        {
            return 0;
        }
        else
        {
            return (785u);
        }
    }

    internal unsafe static UInt32 WideLength(char* _First)
    {
        return wcslen(_First);
    }

    internal unsafe static UInt32 NarrowLength(sbyte* _First)
    {
        return strlen(_First);
    }

    /// <summary>
    /// Narrow chars are one byte each, so _Count goes to memcpy unchanged, with no doubling as in
    /// wmemcpy.
    /// </summary>
    internal unsafe static sbyte* CopyNarrowChars(sbyte* _First1, sbyte* _First2,
        UInt32 _Count)
    {   // copy [_First2, _First2 + _Count) to [_First1, ...)
        return (sbyte*)memcpy(_First1, _First2, _Count);
    }

    internal unsafe static sbyte* MoveNarrowChars(sbyte* _First1, sbyte* _First2,
        UInt32 _Count)
    {   // copy [_First2, _First2 + _Count) to [_First1, ...)
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    internal unsafe static void CopyNarrowChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Reaches move assignment through the AsContainerRef wrapper, like AssignWide does through
    /// AsStringRef.
    /// </summary>
    internal unsafe static std.StringBuffer* AssignNarrow(std.StringBuffer* @this, std.StringBuffer* _Right)
    {
        return MoveAssignNarrow(@this, AsContainerRef(_Right));
    }

    internal unsafe static sbyte* NarrowData(std.StringBuffer* @this)
    {
        return GetNarrowData(@this);
    }

    internal unsafe static std.WideString* AssignWide(std.WideString* @this, std.WideString* _Right)
    {
        return MoveAssignWide(@this, AsStringRef(_Right));
    }

    internal unsafe static UInt32 NarrowSize(std.StringBuffer* @this)
    {
        return @this->_Mysize;
    }

    /// <summary>
    /// Narrow version of ResizeWide: the inline capacity is 15 and the heap threshold 16. The chars
    /// are copied before the heap block is freed.
    /// </summary>
    internal unsafe static void ResizeNarrow(std.StringBuffer* @this, bool _Built, UInt32 _Newsize)
    {
        if (_Built && 16u <= @this->_Myres)
        {
            sbyte* _Ptr = @this->_Bx._Ptr;
            if (0u < _Newsize)
            {
                CopyNarrowChars(@this->_Bx._Buf, _Ptr, _Newsize);
            }
            DeallocNarrowBuffer(&@this->_Alval, _Ptr, @this->_Myres + 1);
        }
        @this->_Myres = 15;
        SetNarrowEos(@this, _Newsize);
    }

    /// <summary>
    /// Chooses the inline _Buf while _Myres is below 16 and the heap _Ptr from 16 up.
    /// GetNarrowDataPtr below applies the same rule.
    /// </summary>
    internal unsafe static sbyte* GetNarrowData(std.StringBuffer* @this)
    {
        sbyte* _Result = @this->_Bx._Buf;
        if (16u <= @this->_Myres)
        {
            _Result = @this->_Bx._Ptr;
        }
        return _Result;
    }

    internal unsafe static std.StringBuffer* CopyAssignNarrow(std.StringBuffer* @this, std.StringBuffer* _Right)
    {
        return CopyNarrow(@this, _Right);
    }

    internal unsafe static sbyte* GetNarrowDataPtr(std.StringBuffer* @this)
    {
        sbyte* _Result = @this->_Bx._Buf;
        if (16u <= @this->_Myres)
        {
            _Result = @this->_Bx._Ptr;
        }
        return _Result;
    }

    /// <summary>
    /// Copies this string's allocator into the caller's rProxy and returns it, so the result lives
    /// in caller storage.
    /// </summary>
    internal unsafe static std.IntAllocator* GetNarrowAllocator(std.StringBuffer* @this, std.IntAllocator* rProxy)
    {
        AssignNarrowBuffer(rProxy, &@this->_Alval);
        return rProxy;
    }

    internal unsafe static void DeallocNarrowBuffer(std.IntAllocator* @this, sbyte* _Ptr, UInt32 __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static std.WideString* CopyAssignWide(std.WideString* @this, std.WideString* _Right)
    {
        return AssignString(@this, _Right);
    }

    internal unsafe static std.WideBufferAllocator* GetWideAllocator(std.WideString* @this, std.WideBufferAllocator* rProxy)
    {
        AssignWideBuffer(rProxy, &@this->_Alval);
        return rProxy;
    }

    /// <summary>
    /// Offset 0 with NarrowNpos asks for the whole of _Right; AssignNarrowRange clamps the count to
    /// its size.
    /// </summary>
    internal unsafe static std.StringBuffer* CopyNarrow(std.StringBuffer* @this, std.StringBuffer* _Right)
    {
        return AssignNarrowRange(@this, _Right, 0u, NarrowNpos);
    }

    /// <summary>
    /// Follows AssignWideRange: an out-of-range offset throws and the count is clamped. For
    /// self-assignment the tail is erased before the head so _Roff stays valid. Otherwise the chars
    /// are copied only when ResizeContainer reports a nonzero size.
    /// </summary>
    internal unsafe static std.StringBuffer* AssignNarrowRange(std.StringBuffer* @this, std.StringBuffer* _Right, UInt32 _Roff, UInt32 _Count)
    {
        if (NarrowSize(_Right) < _Roff)
        {
            ThrowNarrowOutOfRange(@this);
        }
        UInt32 _Num = NarrowSize(_Right) - _Roff;
        if (_Count < _Num)
        {
            _Num = _Count;
        }
        if (@this == _Right)
        {
            EraseRange(@this, _Roff + _Num, NarrowNpos);
            EraseRange(@this, 0u, _Roff);
        }
        else if (ResizeContainer(@this, _Num, false))
        {
            CopyNarrowChars(GetNarrowDataPtr(@this), GetNarrowData(_Right) + _Roff, _Num);
            SetNarrowEos(@this, _Num);
        }
        return @this;
    }
}

/*
 * Small pointer-level helpers that other Module1 code calls: colour setters and an RGB-to-HSV
 * conversion, UV coordinate arithmetic, a 256-bit character bitmap and digit parsing for regex
 * work, and raw vector, list and tree storage routines that read fields at fixed byte offsets.
 * Document accessors forward to the Document* calls, and CollectRootObjectIds builds a
 * deduplicated id list on top of them. Many wrappers reinterpret their pointer and forward to
 * another Module1 member, returning the same pointer so calls can chain. The vector helpers share
 * one layout, with pointers at offsets 4, 8 and 12 and an allocator at offset 16, so the size,
 * capacity, growth and clear routines must agree on those offsets.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe MQ0x.h.prv_impl.h.ObjectHandle* CastToObjectHandle(std.tr1.ErasedPointer* e)
    {
        // The cast is unchecked, so the caller must already know that the erased pointer refers to
        // an ObjectHandle.
        MQ0x.h.prv_impl.h.ObjectHandle* pointer = (MQ0x.h.prv_impl.h.ObjectHandle*)e;
        return pointer;
    }
    internal static unsafe void ReleaseBuffer(std.ContainerTag* e, std.tr1.NodeHandle* _Ptr)
    {
        // The container argument is ignored; only _Ptr reaches dib.
        Module1.dib(_Ptr);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreBytesEqual(sbyte* _Left, sbyte* _Right)
    {
        // Only the single sbyte at each address is compared, not a run of characters.
        return *_Left == *_Right;
    }
    internal static unsafe sbyte ToSByte(int* _Meta)
    {
        // The narrowing keeps the low 8 bits, so 300 becomes 44 and 255 becomes -1.
        return (sbyte)(*_Meta);
    }
    internal static unsafe int ReadByteUnsigned(sbyte* _Ch)
    {
        // Casting through byte removes the sign, so -1 becomes 255 and results stay in 0..255,
        // which keeps them apart from EofValue's -1.
        return (byte) (*_Ch);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIntsEqual(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }
    internal static unsafe int CompareWithEof(int* _Meta)
    {
        int result;
        // Values other than EofValue() pass through unchanged. EOF takes the else branch, and
        // because EofValue() is -1 the test below is false, so EOF maps to 0.
        if (*_Meta != Module1.EofValue())
        {
            result = *_Meta;
        }
        else
        {
            bool flag = Module1.EofValue() == 0;
            int num;
            if (flag)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            result = num;
        }
        return result;
    }
    internal static int EofValue()
    {
        return -1;
    }
    internal static float floorf(float _X)
    {
        // The work is done in double and narrowed back to float; values round toward negative
        // infinity, so -1.5 gives -2.
        return (float)Math.Floor((double) _X);
    }
    internal static float floor(float _X)
    {
        // The float overload delegates to floorf, so both names give the same result.
        return Module1.floorf(_X);
    }
    internal static unsafe void Discard(sbyte* e)
    {
    }
    internal static unsafe int CollateStrings(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        // Both ranges are half-open pointer pairs, and the collation vector is passed through
        // unchanged.
        return Module1._Strcoll(_First1, _Last1, _First2, _Last2, _Vector);
    }
    internal static unsafe uint TransformStringLength(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        return Module1._Strxfrm(_First1, _Last1, _First2, _Last2, _Vector);
    }
    internal static unsafe void ReleaseFacet(std.locale.facet* e)
    {
        Module1.elv(e);
    }
    internal static unsafe std.locale* InitLocale(std.locale* e)
    {
        *(int*)e = Module1.eop();
        Module1.emr((std.locale.facet*)Module1.eoq());
        return e;
    }
    internal static unsafe void DestroyLocale(std.locale* e)
    {
        // A locale whose first int is zero is left alone; only a nonzero stored value is handed
        // through enn to drn.
        bool flag = *(int*)e != 0;
        if (flag)
        {
            Module1.drn(Module1.enn((int) (*(int*)e)));
        }
    }
    internal static std.tr1.regex_constants.syntax_option_type IntersectSyntaxOptions(std.tr1.regex_constants.syntax_option_type _Left, std.tr1.regex_constants.syntax_option_type _Right)
    {
        return _Left & _Right;
    }
    internal static unsafe std.tr1.regex_constants.match_flag_type* AndAssignMatchFlags(std.tr1.regex_constants.match_flag_type* _Left, std.tr1.regex_constants.match_flag_type _Right)
    {
        *(int*)_Left &= (int)_Right;
        return _Left;
    }
    internal static unsafe std.tr1.regex_constants.match_flag_type* OrAssignMatchFlags(std.tr1.regex_constants.match_flag_type* _Left, std.tr1.regex_constants.match_flag_type _Right)
    {
        *(int*)_Left |= (int)_Right;
        return _Left;
    }
    internal static std.tr1.regex_constants.match_flag_type IntersectMatchFlags(std.tr1.regex_constants.match_flag_type _Left, std.tr1.regex_constants.match_flag_type _Right)
    {
        return _Left & _Right;
    }
    internal static std.tr1.regex_constants.match_flag_type UnionMatchFlags(std.tr1.regex_constants.match_flag_type _Left, std.tr1.regex_constants.match_flag_type _Right)
    {
        return _Left | _Right;
    }
    internal static std.tr1.regex_constants.match_flag_type ComplementMatchFlags(std.tr1.regex_constants.match_flag_type _Left)
    {
        return ~_Left;
    }
    internal static unsafe int ParseDigitInBase(std.tr1.DigitParser* e, sbyte ch, int @base)
    {
        int result;
        // For base 8 only '0'..'7' count as digits; for any other base, '0'..'9' are accepted here
        // and give ch - 48, for example '7' gives 7.
        bool flag = (@base != 8 && 48 <= (int) ch && (int) ch <= 57) || (@base == 8 && 48 <= (int) ch && (int) ch <= 55);
        if (flag)
        {
            result = (int) ch - 48;
        }
        else
        {
            bool flag2 = @base == 16;
            if (flag2)
            {
                // Only base 16 reaches the letter checks; 'c' (99) gives 99 - 97 + 10 = 12, and
                // 'C' (67) gives 67 - 65 + 10 = 12 as well.
                bool flag3 = 97 <= (int) ch && (int) ch <= 102;
                if (flag3)
                {
                    result = (int) ch - 97 + 10;
                    return result;
                }
                bool flag4 = 65 <= (int) ch && (int) ch <= 70;
                if (flag4)
                {
                    result = (int) ch - 65 + 10;
                    return result;
                }
            }
            // -1 marks a character that is not a digit in the given base, for example '9' in base
            // 8 or 'g' in base 16.
            result = -1;
        }
        return result;
    }
    internal static unsafe std.tr1._Node_flags OrAssignNodeFlags(std.tr1._Node_flags* _Left, std.tr1._Node_flags _Right)
    {
        *(int*)_Left |= (int)_Right;
        return (std.tr1._Node_flags) (*(int*)_Left);
    }
    internal static unsafe std.tr1._Node_flags XorAssignNodeFlags(std.tr1._Node_flags* _Left, std.tr1._Node_flags _Right)
    {
        *(int*)_Left ^= (int)_Right;
        return (std.tr1._Node_flags) (*(int*)_Left);
    }
    internal static unsafe std.tr1._Bitmap* ClearBitmap(std.tr1._Bitmap* e)
    {
        // Thirty-two bytes hold 256 bits, one bit for every byte value, all cleared to zero.
        Module1.memset(e, 0, 32U);
        return e;
    }
    internal static unsafe void SetBitmapBit(std.tr1._Bitmap* e, uint _Ch)
    {
        *(sbyte*) (((byte*)e) + (_Ch >> 3)) |= (sbyte)((int)1 << ((int)_Ch & 7));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TestBitmapBit(std.tr1._Bitmap* e, uint _Ch)
    {
        // The lookup uses the same byte and bit mapping as SetBitmapBit, so 65 tests bit 1 of byte
        // 8.
        return (*(byte*) (((byte*)e) + (_Ch >> 3)) & (int)(1 << (int)(_Ch & 7))) != 0;
    }
    internal static unsafe void DestroyRootNode(std.tr1._Root_node* e)
    {
        // Each node-specific destroy helper in this group casts to _Node_base and shares the same
        // djb teardown.
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe void DestroyEndGroupNode(std.tr1._Node_end_group* e)
    {
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe void DestroyCaptureNode(std.tr1._Node_capture* e)
    {
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe void DestroyBackNode(std.tr1._Node_back* e)
    {
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe void DestroyEndifNode(std.tr1._Node_endif* e)
    {
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe void DestroyEndRepNode(std.tr1._Node_end_rep* e)
    {
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe void DestroyRepNode(std.tr1._Node_rep* e)
    {
        Module1.djb((std.tr1._Node_base*)e);
    }
    internal static unsafe MQColor* SetColorUniform(MQColor* e, float value)
    {
        // Sets all three channels to one value, so 0.5 gives (0.5, 0.5, 0.5).
        Module1.SetColorRgb(e, value, value, value);
        return e;
    }
    internal static unsafe MQColor* SetColorRgb(MQColor* e, float nr, float ng, float nb)
    {
            *(float*)e = nr;
            *(float*)(((byte*)e) + 4) = ng;
            *(float*)(((byte*)e) + 8) = nb;

        return e;
    }
    internal static unsafe int GetObjectCount(MQ0x.k.prv_impl.k.DocumentObjectReader* e, MQCDocument* doc)
    {
        // The reader argument is unused; only doc is forwarded.
        return Module1.DocumentGetObjectCount(doc);
    }
    internal static unsafe MQCObject* GetObjectAt(MQ0x.k.prv_impl.k.DocumentObjectAccessor* e, MQCDocument* doc, int index)
    {
        return Module1.DocumentGetObject(doc, index);
    }
    internal static unsafe int GetMaterialCount(MQ0x.k.prv_impl.k.DocumentMaterialCounter* e, MQCDocument* doc)
    {
        return Module1.DocumentGetMaterialCount(doc);
    }
    internal static unsafe MQCMaterial* GetMaterialAt(MQ0x.k.prv_impl.k.DocumentMaterialAccessor* e, MQCDocument* doc, int index)
    {
        return Module1.DocumentGetMaterial(doc, index);
    }
    internal static unsafe void FillDocumentBuffer(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
    {
        Module1.cds(doc, buffer, buffer_size, base_name);
    }
    internal static unsafe void CopyDocumentBuffer(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
    {
        Module1.cdp(doc, buffer, buffer_size, base_name);
    }
    internal static unsafe int FindObjectIndexById(MQCDocument* doc, uint id)
    {
        // Forwards to drx with the document and id unchanged.
        return Module1.drx(doc, id);
    }
    internal static string FormatExceptionChain(Exception ex, string indentUnit)
    {
        // Depth starts at 0, so the outermost exception gets no indent.
        return Module1.FormatExceptionDetails(ex, indentUnit, 0);
    }
    internal static string FormatException(Exception ex)
    {
        // A single tab is used as the indent unit for each nesting level.
        return Module1.FormatExceptionChain(ex, "\t");
    }
    internal static unsafe System.Collections.Generic.List<uint> CollectRootObjectIds(MQCDocument* doc, [MarshalAs(UnmanagedType.U1)] bool isRecursiveRootOnly)
    {
        System.Collections.Generic.List<uint> list = new System.Collections.Generic.List<uint>();
        // A null document gives an empty list rather than an error.
        if (doc != null)
        {
            int num = Module1.DocumentGetObjectCount(doc);
            for (int num2 = 0; num2 < num; num2++)
            {
                MQCObject* ptr = Module1.DocumentGetObject(doc, num2);
                if (ptr == null)
                {
                    continue;
                }
                // Only objects for which dla returns 1 are candidates; null slots and other values
                // are skipped.
                if (Module1.dla(ptr) != 1)
                {
                    continue;
                }
                uint item = Module1.dky(ptr);
                // When several objects report the same dky id, only the first one is kept.
                if (list.Contains(item))
                {
                    continue;
                }
                bool dropped = false;
                if (isRecursiveRootOnly)
                {
                    // The chain from dkm is followed until it returns null; if any object along it
                    // also has dla equal to 1, the candidate is dropped. For example, when both A
                    // and an object reached from A report 1, only the reached object's id
                    // survives.
                    MQCObject* ptr2 = Module1.dkm(doc, ptr);
                    while (ptr2 != null)
                    {
                        if (Module1.dla(ptr2) == 1)
                        {
                            dropped = true;
                            break;
                        }
                        ptr2 = Module1.dkm(doc, ptr2);
                    }
                }
                // Without recursive mode, dropped stays false, so every unique candidate is added.
                if (!dropped)
                {
                    list.Add(item);
                }
            }
        }
        return list;
    }
    internal static unsafe UVTexIxveren.UVCoordinate* SetUVCoordinate(UVTexIxveren.UVCoordinate* e, double u_, double v_)
    {
        *(double*)e = u_;
        *(double*)(((byte*)e) + 8) = v_;
        return e;
    }
    internal static unsafe UVTexIxveren.UVCoordinate* SetUVFromCoordinate(UVTexIxveren.UVCoordinate* e, MQCoordinate* src)
    {
        // Both float components of the MQCoordinate are widened to double, so no precision is lost
        // on the way in.
        UVTexIxveren.UVCoordinate* ptr = Module1.SetUVCoordinate(e, (double) (*(float*)src), (double) (*(float*)(((byte*)src) + 4)));
        return ptr;
    }
    internal static unsafe void AddUVCoordinate(UVTexIxveren.UVCoordinate* e, UVTexIxveren.UVCoordinate* src)
    {
        *(double*)e += *(double*)src;
        *(double*)(((byte*)e) + 8) += *(double*)(((byte*)src) + 8);
    }
    internal static unsafe void CopyUVToCoordinate(UVTexIxveren.UVCoordinate* e, MQCoordinate* dest)
    {
        *(float*)dest = (float) (*(double*)e);
        *(float*)(((byte*)dest) + 4) = (float) (*(double*)(((byte*)e) + 8));
    }
    internal static unsafe void ScaleUVCoordinate(UVTexIxveren.UVCoordinate* e, double src)
    {
        *(double*)e *= src;
        *(double*)(((byte*)e) + 8) *= src;
    }
    internal static unsafe void MultiplyUVCoordinates(UVTexIxveren.UVCoordinate* e, UVTexIxveren.UVCoordinate* src)
    {
        *(double*)e *= *(double*)src;
        *(double*)(((byte*)e) + 8) *= *(double*)(((byte*)src) + 8);
    }
    internal static System.Drawing.Color ColorFromPackedRgb(uint vc)
    {
        // The top byte becomes alpha, the low byte red, the second byte green and the third byte
        // blue; 0x80332211 gives A=128, R=17, G=34, B=51.
        return System.Drawing.Color.FromArgb((int) ((vc & 4278190080U) >> 24), (int)vc & 255, ((int)vc & (int) ushort.MaxValue) >> 8, ((int)vc & 16711680) >> 16);
    }
    internal static unsafe void* DisposeContainer(std.TreeContainer* e, uint f)
    {
        // dmy always runs first; delete is called only when bit 0 of f is set, so f of 0 tears
        // down the contents without freeing e.
        Module1.dmy(e);
        bool flag = (f & 1U) != 0U;
        if (flag)
        {
            Module1.delete(e);
        }
        return e;
    }
    internal static unsafe void ReleaseIteratorView(std.IteratorChain* e)
    {
        // Each link in this chain only reinterprets the pointer one level down until bvd does the
        // actual release.
        Module1.ReleaseIteratorCore((std.NativeResource*)e);
    }
    internal static unsafe void ReleaseIteratorCore(std.NativeResource* e)
    {
        Module1.ReleaseIteratorState((std.IteratorState*)e);
    }
    internal static unsafe void ReleaseIteratorState(std.IteratorState* e)
    {
        Module1.ReleaseIteratorBase((std.IteratorBase*)e);
    }
    internal static unsafe void ReleaseIteratorBase(std.IteratorBase* e)
    {
        Module1.bvd((std._Iterator_base12*)e);
    }
    internal static unsafe int CompareStrings(std.StringBuffer* e, std.StringBuffer* _Right)
    {
        // The int at offset 20 is taken as the left string's length, so the whole left string is
        // compared from position 0 against _Right's data and length.
        return Module1.dfd(e, 0U, (uint) (*(int*)(((byte*)e) + 20)), Module1.cca(_Right), Module1.cby(_Right));
    }
    internal static unsafe uint GetBufferLength(std.IntVector* e)
    {
        // The difference is in bytes between the pointers at offsets 8 and 4, which matches the
        // element count here because the elements are sbyte.
        return (uint)((int) (*(int*)(((byte*)e) + 8)) - (int) (*(int*)(((byte*)e) + 4)));
    }
    internal static unsafe MQCMaterial** GetFirstNodeSlot(std.IteratorChain* e)
    {
        return Module1.dos((std.NativeResource*)e);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualIterator(std.NativeResource* e, std.NativeResource* _Right)
    {
        return !Module1.dot(e, _Right);
    }
    internal static unsafe MQ0x.HsvColor* ConvertRgbToHsv(MQ0x.HsvColor* e, MQColor* rgb)
    {
        float num = *(float*)rgb;
        float num2 = *(float*)(((byte*)rgb) + 4);
        float num3 = *(float*)(((byte*)rgb) + 8);
        Module1.SetHsv(e, 0f, 0f, 0f);
        // The nested calls fold the three channels pairwise. The code then uses num5 as the value
        // component and num5 - num4 as the spread.
        float num4 = *Module1.dsi(Module1.dsi(&num, &num2), &num3);
        float num5 = *Module1.dsj(Module1.dsj(&num, &num2), &num3);
        float num6 = num5 - num4;
        *(float*)(((byte*)e) + 8) = num5;
        // A zero spread, as for a grey, leaves hue and saturation at the zeros written by SetHsv.
        bool flag = num6 != 0f;
        if (flag)
        {
            *(float*)(((byte*)e) + 4) = num6 / num5;
            // The hue sector follows whichever channel equals num5; red is checked first, so ties
            // resolve to red, then green. For (1, 0.5, 0) with a spread of 1, hue is (0.5 - 0) / 1
            // = 0.5, and after division by 6 it is about 0.083.
            bool flag2 = num == num5;
            if (flag2)
            {
                *(float*)e = (num2 - num3) / num6;
            }
            else
            {
                bool flag3 = num2 == num5;
                if (flag3)
                {
                    *(float*)e = 2f + (num3 - num) / num6;
                }
                else
                {
                    *(float*)e = 4f + (num - num2) / num6;
                }
            }
            *(float*)e = *(float*)e / 6f;
            // Division by 6 maps sectors into -1/6..1, and negatives wrap up by 1; (1, 0, 0.5)
            // gives -0.5 / 6, about -0.083, which becomes about 0.917.
            bool flag4 = *(float*)e < 0f;
            if (flag4)
            {
                *(float*)e += 1f;
            }
        }
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAboveDefaultThreshold(MQ0x.HsvColor* e)
    {
        // Uses eni() as the threshold; the comparison is done in IsAboveThreshold on saturation.
        return Module1.IsAboveThreshold(e, Module1.eni());
    }
    internal static unsafe void DisposeStringStream(std.StringStream* e)
    {
        Module1.DestroyLt((std.StringStreamBuf*)e);
    }
    internal static unsafe void DisposeWstringBuffer(std.WstringBuffer* e)
    {
        Module1.DestroyNi((std.WstringStreamBuf*)e);
    }
    internal static unsafe std.NativeResource* AssignIterator(std.NativeResource* e, std.NativeResource* f)
    {
        // Both sides are reinterpreted as IteratorState and passed to dns, and e is returned so
        // the assignment can chain.
        Module1.dns((std.IteratorState*)e, (std.IteratorState*)f);
        return e;
    }
    internal static unsafe std.IteratorChain* AssignIteratorChain(std.IteratorChain* e, std.IteratorChain* f)
    {
        Module1.AssignIterator((std.NativeResource*)e, (std.NativeResource*)f);
        return e;
    }
    internal static unsafe void DisposeWstreamBuffer(std.WstreamBuffer* e)
    {
        Module1.DestroyNn((std.WstreamStreamBuf*)e);
    }
    internal static unsafe std.IteratorBase* AssignIteratorBase(std.IteratorBase* e, std.IteratorBase* f)
    {
        Module1.bvb((std._Iterator_base12*)e, (std._Iterator_base12*)f);
        return e;
    }
    internal static unsafe void ClearIntVectorStorage(std.IntVector* e)
    {
        // A zero start pointer means no storage is held, so release is skipped, but the three
        // pointers are still zeroed, which makes a repeated clear harmless.
        bool flag = *(int*)(((byte*)e) + 4) != 0;
        if (flag)
        {
            Module1.emq((std._Container_base12*)e);
            Module1.DeallocateRange(e, (sbyte*) (*(int*)(((byte*)e) + 4)), (sbyte*) (*(int*)(((byte*)e) + 8)));
            // The freed size is end-of-storage minus start, not the used range, so the whole
            // allocation goes back to the allocator at offset 16.
            Module1.ccg((std.IntAllocator*)(((byte*)e) + 16), (sbyte*) (*(int*)(((byte*)e) + 4)), (uint)((int) (*(int*)(((byte*)e) + 12)) - (int) (*(int*)(((byte*)e) + 4))));
        }
        *(int*)(((byte*)e) + 4) = 0;
        *(int*)(((byte*)e) + 8) = 0;
        *(int*)(((byte*)e) + 12) = 0;
    }
    internal static unsafe void ClearListStorage(std.ListContainer* e)
    {
        bool flag = *(int*)(((byte*)e) + 4) != 0;
        if (flag)
        {
            Module1.emq((std._Container_base12*)e);
            Module1.DestroyCoordinateRange(e, (MQCoordinate*) (*(int*)(((byte*)e) + 4)), (MQCoordinate*) (*(int*)(((byte*)e) + 8)));
            // Pointer differences are divided by 8 (>> 3), the size of one MQCoordinate, to turn
            // bytes into element counts.
            Module1.FreeCoordinates((std.ListAllocator*)(((byte*)e) + 16), (MQCoordinate*) (*(int*)(((byte*)e) + 4)), (uint)((int) (*(int*)(((byte*)e) + 12)) - (int) (*(int*)(((byte*)e) + 4)) >> 3));
        }
        *(int*)(((byte*)e) + 4) = 0;
        *(int*)(((byte*)e) + 8) = 0;
        *(int*)(((byte*)e) + 12) = 0;
    }
    internal static unsafe std.ListAllocator* GetAllocatorRef(std.ListAllocator* e)
    {
        return e;
    }
    internal static unsafe void ClearTree(std.TreeContainer* e)
    {
        Module1.ClearTreeNodes(e);
    }
    internal static unsafe std.abf._Node** ToNodePointerSlot(std.abf._Node* _Pnode)
    {
        return (std.abf._Node**) _Pnode;
    }
    internal static unsafe std.NativeAssignable* IdentityAllocator(std.NativeAssignable* e)
    {
        return e;
    }
    internal static unsafe std.NativeAssignable* AssignAllocator(std.NativeAssignable* e, std.NativeAssignable* f)
    {
        // f is ignored and nothing is copied; the allocator carries no state to assign.
        return e;
    }
    internal static unsafe std.IteratorChain* AssignIteratorWithList(std.IteratorChain* e, std.abf._Node* _Pnode, std.ListHeader* _Plist)
    {
        Module1.AssignIteratorWithNodes((std.NativeResource*)e, _Pnode, _Plist);
        return e;
    }
    internal static unsafe std.IteratorChain* ResetIterator(std.IteratorChain* e)
    {
        Module1.dqc((std.NativeResource*)e);
        return e;
    }
    internal static unsafe uint GetVectorCount(std.WordVector* e)
    {
        // Dividing the byte span by 4 (>> 2) gives the count of uint elements.
        return (uint)((int) (*(int*)(((byte*)e) + 8)) - (int) (*(int*)(((byte*)e) + 4)) >> 2);
    }
    internal static unsafe void ReserveVectorCount(std.WordVector* e, uint _Count)
    {
        uint num = Module1.GetVectorCount(e);
        // This guard checks whether adding _Count would pass the allocator's maximum; in that case
        // dqk is called instead of growing.
        bool flag = Module1.GetMaxVectorCount(e) - _Count < num;
        if (flag)
        {
            Module1.dqk(e);
        }
        else
        {
            // Size 10 plus _Count 5 needs 15; with capacity 12 that is too small, so growth asks
            // CalculateWordGrowth, which yields 18.
            num += _Count;
            bool flag2 = num > Module1.GetVectorCapacity(e);
            if (flag2)
            {
                Module1.dqe(e, Module1.CalculateWordGrowth(e, num));
            }
        }
    }
    internal static unsafe void ClearWordVector(std.WordVector* e)
    {
        // Follows the same order as ClearIntVectorStorage: emq, destroy the used range, free the
        // full capacity, then zero all three pointers.
        bool flag = *(int*)(((byte*)e) + 4) != 0;
        if (flag)
        {
            Module1.emq((std._Container_base12*)e);
            Module1.DeallocateWordRange(e, (uint*) (*(int*)(((byte*)e) + 4)), (uint*) (*(int*)(((byte*)e) + 8)));
            Module1.DeallocateWords((std.WordAllocator*)(((byte*)e) + 16), (uint*) (*(int*)(((byte*)e) + 4)), (uint)((int) (*(int*)(((byte*)e) + 12)) - (int) (*(int*)(((byte*)e) + 4)) >> 2));
        }
        *(int*)(((byte*)e) + 4) = 0;
        *(int*)(((byte*)e) + 8) = 0;
        *(int*)(((byte*)e) + 12) = 0;
    }
    internal static unsafe std.WordAllocator* GetSizeAllocatorRef(std.WordAllocator* e)
    {
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAboveThreshold(MQ0x.HsvColor* e, float threshold)
    {
        // The comparison is strict, so a saturation equal to the threshold returns false.
        return threshold < *(float*)(((byte*)e) + 4);
    }
    internal static unsafe MQ0x.HsvColor* NormalizeHsv(MQ0x.HsvColor* e, MQ0x.HsvColor* f)
    {
        // Only the fractional part of hue is kept: 1.25 becomes 0.25 and -0.25 becomes 0.75.
        float num = (float)((double) (*(float*)e) - Math.Floor((double) (*(float*)e)));
        // The result goes into f, and e is left unchanged unless both point to the same color;
        // saturation and value each go through dsu.
        Module1.SetHsv(f, num, Module1.dsu(*(float*)(((byte*)e) + 4)), Module1.dsu(*(float*)(((byte*)e) + 8)));
        return f;
    }
    internal static unsafe sbyte* GetStringData(std.StringHolder* e)
    {
        return Module1.dnw((std.StringIterator*)e);
    }
    internal static unsafe std.StreamPosition* InitStreamPosition(std.StreamPosition* e, long _Off)
    {
        *(long*)e = _Off;
        *(long*)(((byte*)e) + 8) = 0L;
        *(int*)(((byte*)e) + 16) = Module1.bsh;
        return e;
    }
    internal static unsafe std.StringBuffer* AssignRepeatedChar(std.StringBuffer* e, uint _Count, sbyte _Ch)
    {
        // A count equal to asj triggers cck before any resize is attempted.
        bool flag = _Count == Module1.asj;
        if (flag)
        {
            Module1.cck(e);
        }
        // The fill through dfi and the length update through cce happen only when ResizeContainer
        // returns true; otherwise e is returned without changes.
        bool flag2 = Module1.ResizeContainer(e, _Count, false);
        if (flag2)
        {
            Module1.dfi(e, 0U, _Count, _Ch);
            Module1.cce(e, _Count);
        }
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualString(std.StringIterator* e, std.StringIterator* _Right)
    {
        return !Module1.IsEqualStringPosition(e, _Right);
    }
    internal static unsafe uint GetCapacityUsed(std.IntVector* e)
    {
        // Capacity is measured in bytes, from the start pointer to the end-of-storage pointer.
        return (uint)((int) (*(int*)(((byte*)e) + 12)) - (int) (*(int*)(((byte*)e) + 4)));
    }
    internal static unsafe uint GetMaxAllocSize(std.IntVector* e)
    {
        return Module1.GetAllocatorMaxSize((std.IntAllocator*)(((byte*)e) + 16));
    }
    internal static unsafe void DeallocateRange(std.IntVector* e, sbyte* _First, sbyte* _Last)
    {
        Module1.dsv(_First, _Last, (std.IntAllocator*)(((byte*)e) + 16));
    }
    internal static unsafe uint CalculateGrowth(std.IntVector* e, uint _Count)
    {
        uint num = Module1.GetCapacityUsed(e);
        // Growth is 1.5 times the current capacity, so 8 becomes 12. If that would pass the
        // maximum it falls back to 0, and the clamp below raises any result to at least _Count, so
        // a request for 20 gets 20.
        uint num2 = (Module1.GetMaxAllocSize(e) - num / 2U < num) ? 0U : (num + num / 2U);
        num = num2;
        bool flag = num < _Count;
        if (flag)
        {
            num = _Count;
        }
        return num;
    }
    internal static unsafe sbyte* CopyAndAdvance(std.IntVector* e, sbyte* _Ptr, uint _Count, sbyte* _Pval)
    {
        Module1.dsw(_Ptr, _Count, _Pval, (std.IntAllocator*)(((byte*)e) + 16));
        // The returned pointer is one past the _Count values written, ready for the next copy.
        return _Ptr + _Count;
    }
    internal static unsafe void ClearTreeNodes(std.TreeContainer* e)
    {
        // dqz runs before the node list is unlinked. The head node's address is stored at offset 4
        // of the container.
        Module1.dqz(e, e, 0);
        // The first node is read before the head's links are reset; without this the chain would
        // be lost and its nodes never freed.
        std.abf._Node* ptr = *Module1.ToNodePointerSlot((std.abf._Node*)(*(int*)(((byte*)e) + 4)));
        *Module1.ToNodePointerSlot((std.abf._Node*)(*(int*)(((byte*)e) + 4))) = (std.abf._Node*)(*(int*)(((byte*)e) + 4));
        *Module1.GetNodeRightLink((std.abf._Node*)(*(int*)(((byte*)e) + 4))) = (std.abf._Node*)(*(int*)(((byte*)e) + 4));
        *(int*)(((byte*)e) + 8) = 0;
        // The loop stops on reaching the head again, so an empty tree frees nothing.
        while (ptr != (std.abf._Node*)(*(int*)(((byte*)e) + 4)))
        {
            // The next link is read before the node is freed, because after DeallocateNode the
            // node's memory can no longer be read.
            std.abf._Node* ptr2 = *Module1.ToNodePointerSlot(ptr);
            Module1.dsx((std.ListNodeAllocator*)(((byte*)e) + 12), ptr);
            Module1.DeallocateNode((std.ListNodeAllocator*)(((byte*)e) + 12), ptr, 1U);
            ptr = ptr2;
        }
    }
    internal static unsafe std.abf._Node** GetNodeRightLink(std.abf._Node* _Pnode)
    {
        // The second link of a node lives at offset 4, the first at offset 0 as read by
        // ToNodePointerSlot.
        return (std.abf._Node**) (((byte*)_Pnode) + 4);
    }
    internal static unsafe MQCMaterial** GetNodeValueSlot(std.abf._Node* _Pnode)
    {
        // The stored MQCMaterial pointer sits after the two links, at offset 8.
        return (MQCMaterial**) (((byte*)_Pnode) + 8);
    }
    internal static unsafe void DeallocateNode(std.ListNodeAllocator* e, std.abf._Node* _Ptr, uint unnamed_parameter_2)
    {
        // The count argument is ignored; the node is released with a single delete.
        Module1.delete(_Ptr);
    }
    internal static unsafe std.abf._Node* AllocateNodes(std.ListNodeAllocator* e, uint _Count)
    {
        // Forwards the count to dtc with a null second argument; the allocator pointer itself is
        // unused.
        return Module1.dtc(_Count, null);
    }
    internal static unsafe std.NativeResource* AssignIteratorWithNodes(std.NativeResource* e, std.abf._Node* _Pnode, std.ListHeader* _Plist)
    {
        Module1.dns((std.IteratorState*)e, _Pnode, _Plist);
        return e;
    }
    internal static unsafe std.abf._Node* GetHeadNode(std.IteratorState* e)
    {
        // Reads the node pointer stored at offset 8 of the iterator state.
        return (std.abf._Node*) (*(int*) (((byte*)e) + 8));
    }
    internal static unsafe uint GetVectorCapacity(std.WordVector* e)
    {
        // Capacity is counted in elements, by dividing the byte span from start to end-of-storage
        // by 4.
        return (uint)((int) (*(int*)(((byte*)e) + 12)) - (int) (*(int*)(((byte*)e) + 4)) >> 2);
    }
    internal static unsafe uint GetMaxVectorCount(std.WordVector* e)
    {
        return Module1.GetMaxWordCount((std.WordAllocator*)(((byte*)e) + 16));
    }
    internal static unsafe void DeallocateWordRange(std.WordVector* e, uint* _First, uint* _Last)
    {
        Module1.dte(_First, _Last, (std.WordAllocator*)(((byte*)e) + 16));
    }
    internal static unsafe uint CalculateWordGrowth(std.WordVector* e, uint _Count)
    {
        uint num = Module1.GetVectorCapacity(e);
        // Same 1.5x rule as CalculateGrowth, in elements: capacity 12 grows to 18 unless _Count
        // asks for more.
        uint num2 = (Module1.GetMaxVectorCount(e) - num / 2U < num) ? 0U : (num + num / 2U);
        num = num2;
        bool flag = num < _Count;
        if (flag)
        {
            num = _Count;
        }
        return num;
    }
    internal static unsafe void DeallocateWords(std.WordAllocator* e, uint* _Ptr, uint unnamed_parameter_2)
    {
        // The count argument is ignored; the buffer is freed with a single delete.
        Module1.delete(_Ptr);
    }
    internal static unsafe MQ0x.HsvColor* SetHsv(MQ0x.HsvColor* e, float h_, float s_, float v_)
    {
            *(float*)e = h_;
            *(float*)(((byte*)e) + 4) = s_;
            *(float*)(((byte*)e) + 8) = v_;

        return e;
    }
    internal static unsafe std.StringHolder* ConstructStringFromArg(std.StringHolder* e, sbyte* _Parg, std._Container_base12* _Pstring)
    {
        Module1.bxc((std.StringIterator*)e, _Parg, _Pstring);
        return e;
    }
    internal static unsafe std.StringStream* ConstructStreamFromArg(std.StringStream* e, sbyte* _Parg, std._Container_base12* _Pvector)
    {
        Module1.cew((std.StringStreamBuf*)e, _Parg, _Pvector);
        return e;
    }
    internal static unsafe std.StringStream* SeekStream(std.StringStream* e, int _Off)
    {
        Module1.drc((std.StringStreamBuf*)e, _Off);
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualStreamBuf(std.StringStreamBuf* e, std.StringStreamBuf* _Right)
    {
        return !Module1.IsEqualStreamBuf(e, _Right);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessStreamBuf(std.StringStreamBuf* e, std.StringStreamBuf* _Right)
    {
        Module1.dre(e, _Right);
        // After dre runs, the ints at offset 8 are compared as unsigned, so a value that is
        // negative when read as int ranks above every nonnegative one.
        return (uint)(*(uint*)(((byte*)e) + 8)) < (uint)(*(uint*)(((byte*)_Right) + 8));
    }
    internal static unsafe std.WstringBuffer* ConstructWstringFromCoordinate(std.WstringBuffer* e, MQCoordinate* _Parg, std._Container_base12* _Pvector)
    {
        Module1.chs((std.WstringStreamBuf*)e, _Parg, _Pvector);
        return e;
    }
    internal static unsafe std.WstringBuffer* SeekWstring(std.WstringBuffer* e, int _Off)
    {
        Module1.drf((std.WstringStreamBuf*)e, _Off);
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualWstring(std.WstringStreamBuf* e, std.WstringStreamBuf* _Right)
    {
        return !Module1.IsEqualWstringBuf(e, _Right);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessWstring(std.WstringStreamBuf* e, std.WstringStreamBuf* _Right)
    {
        Module1.drh(e, _Right);
        return (uint)(*(uint*)(((byte*)e) + 8)) < (uint)(*(uint*)(((byte*)_Right) + 8));
    }
    internal static unsafe std.WstreamBuffer* ConstructWstreamFromArg(std.WstreamBuffer* e, uint* _Parg, std._Container_base12* _Pvector)
    {
        Module1.chu((std.WstreamStreamBuf*)e, _Parg, _Pvector);
        return e;
    }
    internal static unsafe std.WstreamBuffer* SeekWstreamBuf(std.WstreamBuffer* e, int _Off)
    {
        Module1.dri((std.WstreamStreamBuf*)e, _Off);
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualWstreamBuf(std.WstreamStreamBuf* e, std.WstreamStreamBuf* _Right)
    {
        return !Module1.IsEqualWstreamBuf(e, _Right);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessWstreamBuf(std.WstreamStreamBuf* e, std.WstreamStreamBuf* _Right)
    {
        Module1.drk(e, _Right);
        return (uint)(*(uint*)(((byte*)e) + 8)) < (uint)(*(uint*)(((byte*)_Right) + 8));
    }
    internal static unsafe std.EeIterator* ResetEeIterator(std.EeIterator* e)
    {
        Module1.InitIteratorBase((std._Iterator_base12*)e);
        return e;
    }
    internal static unsafe int CompareStringPositions(std.StringIterator* e, std.StringIterator* _Right)
    {
        Module1.drl(e, _Right);
        // The sign of the difference gives the order: negative when e is earlier, zero when equal.
        return *(int*)(((byte*)e) + 8) - *(int*)(((byte*)_Right) + 8);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualStringPosition(std.StringIterator* e, std.StringIterator* _Right)
    {
        Module1.drl(e, _Right);
        return *(int*)(((byte*)e) + 8) == *(int*)(((byte*)_Right) + 8);
    }
    internal static unsafe uint GetTreeSize(std.TreeContainer* e)
    {
        // The allocator-like member is taken at offset 13 of the tree container and passed to drm.
        return Module1.drm((std.NativeAssignable*)(((byte*)e) + 13));
    }
    internal static unsafe uint* AllocateWords(std.WordAllocator* e, uint _Count)
    {
        // The allocator pointer is unused; the count goes to dtf with a null second argument.
        return Module1.dtf(_Count, null);
    }
    internal static unsafe uint GetMaxWordCount(std.WordAllocator* e)
    {
        // The limit is a fixed constant; because it is nonzero, the ternary returns it unchanged.
        uint num = 1073741823U;
        uint num2 = (0U < num) ? num : 1U;
        return num2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualStreamBuf(std.StringStreamBuf* e, std.StringStreamBuf* _Right)
    {
        Module1.dre(e, _Right);
        // After dre runs, equality is decided only by the ints at offset 8.
        return *(int*)(((byte*)e) + 8) == *(int*)(((byte*)_Right) + 8);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualWstringBuf(std.WstringStreamBuf* e, std.WstringStreamBuf* _Right)
    {
        Module1.drh(e, _Right);
        return *(int*)(((byte*)e) + 8) == *(int*)(((byte*)_Right) + 8);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualWstreamBuf(std.WstreamStreamBuf* e, std.WstreamStreamBuf* _Right)
    {
        Module1.drk(e, _Right);
        return *(int*)(((byte*)e) + 8) == *(int*)(((byte*)_Right) + 8);
    }
    internal static unsafe std.IteratorBase* ResetIteratorBase(std.IteratorBase* e)
    {
        Module1.InitIteratorBase((std._Iterator_base12*)e);
        return e;
    }
}

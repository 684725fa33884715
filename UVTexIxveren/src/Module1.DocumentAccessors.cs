internal partial class Module1
{
	/// <summary>
	/// The allocator argument is not read; the callable at pointer goes straight to
	/// DestroyCallableA. ReleaseTqBuffer, ReleaseTrBuffer and ReleaseTsBuffer below have the same
	/// shape for the B, C and D callables.
	/// </summary>
	internal static unsafe void ReleaseTpBuffer(std.CallableAllocatorA* allocator, std.tr1.CallableImplA* pointer)
	{
		DestroyCallableA(pointer);
	}

	/// <summary>
	/// Reinterprets the storage address as the callable view type without moving or copying
	/// anything, so the same pointer value comes back under the other type.
	/// </summary>
	internal static unsafe MisaNex.j.prv_impl.j.CallableA* AsRwView(std.tr1.CallableStorageA* storage)
	{
		return (MisaNex.j.prv_impl.j.CallableA*)storage;
	}

	internal static unsafe void ReleaseTqBuffer(std.CallableAllocatorB* allocator, std.tr1.CallableImplB* pointer)
	{
		DestroyCallableB(pointer);
	}

	/// <summary>
	/// Same cast as AsRwView, for the B storage and callable types.
	/// </summary>
	internal static unsafe MisaNex.j.prv_impl.j.CallableB* AsRzView(std.tr1.CallableStorageB* storage)
	{
		return (MisaNex.j.prv_impl.j.CallableB*)storage;
	}

	internal static unsafe void ReleaseTrBuffer(std.CallableAllocatorC* allocator, std.tr1.CallableImplC* pointer)
	{
		DestroyCallableC(pointer);
	}

	internal static unsafe MisaNex.j.prv_impl.j.CallableC* AsRyView(std.tr1.CallableStorageC* storage)
	{
		return (MisaNex.j.prv_impl.j.CallableC*)storage;
	}

	internal static unsafe void ReleaseTsBuffer(std.CallableAllocatorD* allocator, std.tr1.CallableImplD* pointer)
	{
		DestroyCallableD(pointer);
	}

	/// <summary>
	/// Returns its argument unchanged. Together with NoOpFillInfoRelease, which does nothing, a
	/// fill info passed through these two is neither copied nor freed here.
	/// </summary>
	internal static unsafe MQCLI.FillTriangleLineFillInfo* IdentityFillInfo(MQCLI.FillTriangleLineFillInfo* info)
	{
		return info;
	}

	internal static unsafe void NoOpFillInfoRelease(MQCLI.FillTriangleLineFillInfo* info)
	{
	}

	#region document accessors (d)
	/// <summary>
	/// The getter argument is not read; doc goes straight to DocumentGetObjectCount. The other
	/// accessors in this region, and the matching i and h regions, forward the same way to
	/// DocumentGetObject, DocumentGetMaterialCount, DocumentGetMaterial, DocumentFormatPath and
	/// DocumentFormatName.
	/// </summary>
	internal static unsafe int GetDocumentObjectCount(MisaNex.d.prv_impl.d.ObjectCountGetter* getter, MQCDocument* doc)
	{
		return DocumentGetObjectCount(doc);
	}

	/// <summary>
	/// index is passed on unchanged, with no range check at this level.
	/// </summary>
	internal static unsafe MQCObject* GetDocumentObjectAt(MisaNex.d.prv_impl.d.ObjectGetter* getter, MQCDocument* doc, int index)
	{
		return DocumentGetObject(doc, index);
	}

	internal static unsafe int GetDocumentMaterialCount(MisaNex.d.prv_impl.d.MaterialCountGetter* getter, MQCDocument* doc)
	{
		return DocumentGetMaterialCount(doc);
	}

	internal static unsafe MQCMaterial* GetDocumentMaterialAt(MisaNex.d.prv_impl.d.MaterialGetter* getter, MQCDocument* doc, int index)
	{
		return DocumentGetMaterial(doc, index);
	}

	/// <summary>
	/// buffer and buffer_size pass through untouched, so the only bound on the written path is the
	/// buffer_size the caller gives.
	/// </summary>
	internal static unsafe void FormatDocumentPath2(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
	{
		DocumentFormatPath(doc, buffer, buffer_size, base_name);
	}

	internal static unsafe void FormatDocumentName2(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
	{
		DocumentFormatName(doc, buffer, buffer_size, base_name);
	}
	#endregion

	#region COM helpers
	/// <summary>
	/// Negative HRESULTs are failures and go to _com_issue_error. Zero and positive codes, S_FALSE
	/// included, return without any action.
	/// </summary>
	internal static void ThrowIfComFailed(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// Assigns one _bstr_t to another by sharing the data block instead of duplicating the string.
	/// The target's old block loses one reference first; assigning a _bstr_t to itself changes
	/// nothing.
	/// </summary>
	internal static unsafe _bstr_t* AssignBstrString(_bstr_t* target, _bstr_t* source)
	{
		// Self-assignment is skipped because releasing first could drop the shared block's last
		// reference and free it before it is taken back.
		if (target != source)
		{
			// The steps run release, share, add reference. The old block is released while target
			// still points to it, then target takes source's block pointer, and ReleaseBstrString
			// adds the reference target now holds. Example: old block count 1 and source block
			// count 1 end with the old block freed and the source block at count 2.
			ReleaseBstrData(*(_bstr_t.Data_t**)target);
			*(_bstr_t.Data_t**)target = *(_bstr_t.Data_t**)source;
			ReleaseBstrString(target);
		}
		return target;
	}

	/// <summary>
	/// Drops one reference to a data block. The last reference frees both of its strings and the
	/// block itself.
	/// </summary>
	internal static unsafe void ReleaseBstrData(_bstr_t.Data_t* data)
	{
		// A null block is ignored. The count at byte offset 8 is decremented atomically, and only
		// the caller whose decrement reaches zero frees. The pointer at offset 0 goes to
		// SysFreeString and the one at offset 4 to delete before the block itself is deleted.
		if (data != null && InterlockedDecrement((int*)((byte*)data + 8)) == 0)
		{
			SysFreeString(*(char**)data);
			delete(*(void**)((byte*)data + 4));
			delete(data);
		}
	}

	/// <summary>
	/// Reads the block pointer stored at the start of value and, when it is non-null, calls
	/// AddRefBstrData on it. AssignBstrString relies on this to count target's new share of the
	/// source block.
	/// </summary>
	internal static unsafe void ReleaseBstrString(_bstr_t* value)
	{
		_bstr_t.Data_t* data = *(_bstr_t.Data_t**)value;

		if (data != null)
		{
			AddRefBstrData(data);
		}
	}

	internal static unsafe uint AddRefBstrData(_bstr_t.Data_t* data)
	{
		// Same counter that ReleaseBstrData decrements; the increment is atomic, and the returned
		// value is read back after it.
		int* refCount = (int*)((byte*)data + 8);     // 参照カウント

		InterlockedIncrement(refCount);
		return (uint)(*refCount);
	}

	internal static unsafe _variant_t* CopyVariant(_variant_t* target, _variant_t* source)
	{
		// VariantCopy clears its destination before copying, so target is first set to an empty
		// variant; otherwise whatever bytes target held would be treated as a variant to free. A
		// failing copy throws through ThrowIfComFailed.
		VariantInit((tagVARIANT*)target);
		ThrowIfComFailed(VariantCopy((tagVARIANT*)target, (tagVARIANT*)source));
		return target;
	}
	#endregion

	#region narrow char buffer
	/// <summary>
	/// The buffer's first field is the character pointer. It is overwritten with a new allocation
	/// of size bytes, so any block it held before is not freed here. Release it with
	/// FreeHandleBuffer unless DetachHandleBuffer has taken it.
	/// </summary>
	internal static unsafe msclr.interop.details.NarrowCharBuffer* AllocateHandleBuffer(msclr.interop.details.NarrowCharBuffer* buffer, uint size)
	{
		*(sbyte**)buffer = (sbyte*)AllocateMemory(size);
		return buffer;
	}

	internal static unsafe void FreeHandleBuffer(msclr.interop.details.NarrowCharBuffer* buffer)
	{
		FreeMemory(*(sbyte**)buffer);
	}

	internal static unsafe sbyte* GetHandleBuffer(msclr.interop.details.NarrowCharBuffer* buffer)
	{
		return *(sbyte**)buffer;
	}

	/// <summary>
	/// Hands the allocation to the caller and leaves null in the buffer, so a later
	/// FreeHandleBuffer on this buffer no longer reaches the detached block.
	/// </summary>
	internal static unsafe sbyte* DetachHandleBuffer(msclr.interop.details.NarrowCharBuffer* buffer)
	{
		sbyte* detached = *(sbyte**)buffer;

		*(sbyte**)buffer = null;
		return detached;
	}
	#endregion

	#region storage (d)
	/// <summary>
	/// The data area starts 4 bytes past impl, and that address is viewed through AsUkDocumentView
	/// as the object-count getter. GetVtData, GetVuData and GetVvData do the same for the object,
	/// material-count and material getters.
	/// </summary>
	internal static unsafe void* GetVsData(std.tr1.ObjectCountImplD* impl)
	{
		return (void*)AsUkDocumentView((std.tr1.ObjectCountStorageD*)((byte*)impl + 4));
	}

	internal static unsafe std.ObjectCountAllocatorD* IdentityAllocatorView(std.ObjectCountAllocatorD* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Nothing is read from other; allocator is returned as is, like every other Assign* allocator
	/// method in this class.
	/// </summary>
	internal static unsafe std.ObjectCountAllocatorD* AssignAllocator(std.ObjectCountAllocatorD* allocator, std.ObjectCountAllocatorD* other)
	{
		return allocator;
	}

	/// <summary>
	/// The allocator is not consulted; count goes to AllocateVsStorage with a null second argument.
	/// FreeVsBlock later releases the block with delete.
	/// </summary>
	internal static unsafe std.tr1.ObjectCountImplD* AllocateVsBlock(std.ObjectCountAllocatorD* allocator, uint count)
	{
		return AllocateVsStorage(count, null);
	}

	internal static unsafe void* GetVtData(std.tr1.ObjectImplD* impl)
	{
		return (void*)AsUjDocumentView((std.tr1.ObjectStorageD*)((byte*)impl + 4));
	}

	internal static unsafe std.ObjectAllocatorD* IdentityAllocatorVp(std.ObjectAllocatorD* allocator)
	{
		return allocator;
	}

	internal static unsafe std.ObjectAllocatorD* AssignAllocatorVp(std.ObjectAllocatorD* allocator, std.ObjectAllocatorD* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.ObjectImplD* AllocateVtBlock(std.ObjectAllocatorD* allocator, uint count)
	{
		return AllocateVtStorage(count, null);
	}

	internal static unsafe void* GetVuData(std.tr1.MaterialCountImplD* impl)
	{
		return (void*)AsUmDocumentView((std.tr1.MaterialCountStorageD*)((byte*)impl + 4));
	}

	internal static unsafe std.MaterialCountAllocatorD* IdentityAllocatorVq(std.MaterialCountAllocatorD* allocator)
	{
		return allocator;
	}

	internal static unsafe std.MaterialCountAllocatorD* AssignAllocatorVq(std.MaterialCountAllocatorD* allocator, std.MaterialCountAllocatorD* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.MaterialCountImplD* AllocateVuBlock(std.MaterialCountAllocatorD* allocator, uint count)
	{
		return AllocateVuStorage(count, null);
	}

	internal static unsafe void* GetVvData(std.tr1.MaterialImplD* impl)
	{
		return (void*)AsUlDocumentView((std.tr1.MaterialStorageD*)((byte*)impl + 4));
	}

	internal static unsafe std.MaterialAllocatorD* IdentityAllocatorVr(std.MaterialAllocatorD* allocator)
	{
		return allocator;
	}

	internal static unsafe std.MaterialAllocatorD* AssignAllocatorVr(std.MaterialAllocatorD* allocator, std.MaterialAllocatorD* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.MaterialImplD* AllocateVvBlock(std.MaterialAllocatorD* allocator, uint count)
	{
		return AllocateVvStorage(count, null);
	}

	internal static unsafe MisaNex.d.prv_impl.d.ObjectCountGetter* AsUkDocumentView(std.tr1.ObjectCountStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.ObjectCountGetter*)storage;
	}

	/// <summary>
	/// The block is freed with delete whatever count is passed, so count plays no part in the
	/// release.
	/// </summary>
	internal static unsafe void FreeVsBlock(std.ObjectCountAllocatorD* allocator, std.tr1.ObjectCountImplD* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.d.prv_impl.d.ObjectGetter* AsUjDocumentView(std.tr1.ObjectStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.ObjectGetter*)storage;
	}

	internal static unsafe void FreeVtBlock(std.ObjectAllocatorD* allocator, std.tr1.ObjectImplD* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.d.prv_impl.d.MaterialCountGetter* AsUmDocumentView(std.tr1.MaterialCountStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.MaterialCountGetter*)storage;
	}

	internal static unsafe void FreeVuBlock(std.MaterialCountAllocatorD* allocator, std.tr1.MaterialCountImplD* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.d.prv_impl.d.MaterialGetter* AsUlDocumentView(std.tr1.MaterialStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.MaterialGetter*)storage;
	}

	internal static unsafe void FreeVvBlock(std.MaterialAllocatorD* allocator, std.tr1.MaterialImplD* pointer, uint count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Treats the invoker address itself as the stored getter, gets the document by dereferencing
	/// documentRef through ReturnDocumentRef, and asks GetDocumentObjectCount for the count. The
	/// document pointer is read at call time, so a change to *documentRef before the call is seen.
	/// </summary>
	internal static unsafe int ReadUkDocumentCount(std.tr1.ObjectCountInvokerD* invoker, MQCDocument** documentRef)
	{
		return GetDocumentObjectCount(AsUkDocView((std.tr1.ObjectCountStorageD*)invoker), *ReturnDocumentRef(documentRef));
	}

	/// <summary>
	/// Forwards to ConstructVsValue, which ignores the allocator and runs InitializeVsObject on
	/// destination. ConstructVtAt, ConstructVuAt and ConstructVvAt follow the same two-step path.
	/// </summary>
	internal static unsafe void ConstructVsAt(std.ObjectCountAllocatorD* allocator, std.tr1.ObjectCountImplD* destination)
	{
		ConstructVsValue(allocator, destination);
	}

	/// <summary>
	/// Both the document and the index arrive by reference and are dereferenced here, through
	/// ReturnDocumentRef and ReturnIndexRef, before GetDocumentObjectAt hands them to
	/// DocumentGetObject.
	/// </summary>
	internal static unsafe MQCObject* ReadUjDocumentObject(std.tr1.ObjectInvokerD* invoker, MQCDocument** documentRef, int* indexRef)
	{
		return GetDocumentObjectAt(AsUjDocView((std.tr1.ObjectStorageD*)invoker), *ReturnDocumentRef(documentRef), *ReturnIndexRef(indexRef));
	}

	internal static unsafe void ConstructVtAt(std.ObjectAllocatorD* allocator, std.tr1.ObjectImplD* destination)
	{
		ConstructVtValue(allocator, destination);
	}

	internal static unsafe int ReadUmDocumentMaterialCount(std.tr1.MaterialCountInvokerD* invoker, MQCDocument** documentRef)
	{
		return GetDocumentMaterialCount(AsUmDocView((std.tr1.MaterialCountStorageD*)invoker), *ReturnDocumentRef(documentRef));
	}

	internal static unsafe void ConstructVuAt(std.MaterialCountAllocatorD* allocator, std.tr1.MaterialCountImplD* destination)
	{
		ConstructVuValue(allocator, destination);
	}

	/// <summary>
	/// Same pattern for materials: the document and index are dereferenced, then
	/// GetDocumentMaterialAt forwards them to DocumentGetMaterial.
	/// </summary>
	internal static unsafe MQCMaterial* ReadUlDocumentMaterial(std.tr1.MaterialInvokerD* invoker, MQCDocument** documentRef, int* indexRef)
	{
		return GetDocumentMaterialAt(AsUlDocView((std.tr1.MaterialStorageD*)invoker), *ReturnDocumentRef(documentRef), *ReturnIndexRef(indexRef));
	}

	internal static unsafe void ConstructVvAt(std.MaterialAllocatorD* allocator, std.tr1.MaterialImplD* destination)
	{
		ConstructVvValue(allocator, destination);
	}

	internal static unsafe MisaNex.d.prv_impl.d.ObjectCountGetter* AsUkDocView(std.tr1.ObjectCountStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.ObjectCountGetter*)storage;
	}

	internal static unsafe void ConstructVsValue(std.ObjectCountAllocatorD* allocator, std.tr1.ObjectCountImplD* pointer)
	{
		InitializeVsObject(pointer);
	}

	internal static unsafe MisaNex.d.prv_impl.d.ObjectGetter* AsUjDocView(std.tr1.ObjectStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.ObjectGetter*)storage;
	}

	internal static unsafe void ConstructVtValue(std.ObjectAllocatorD* allocator, std.tr1.ObjectImplD* pointer)
	{
		InitializeVtObject(pointer);
	}

	internal static unsafe MisaNex.d.prv_impl.d.MaterialCountGetter* AsUmDocView(std.tr1.MaterialCountStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.MaterialCountGetter*)storage;
	}

	internal static unsafe void ConstructVuValue(std.MaterialCountAllocatorD* allocator, std.tr1.MaterialCountImplD* pointer)
	{
		InitializeVuObject(pointer);
	}

	internal static unsafe MisaNex.d.prv_impl.d.MaterialGetter* AsUlDocView(std.tr1.MaterialStorageD* storage)
	{
		return (MisaNex.d.prv_impl.d.MaterialGetter*)storage;
	}

	internal static unsafe void ConstructVvValue(std.MaterialAllocatorD* allocator, std.tr1.MaterialImplD* pointer)
	{
		InitializeVvObject(pointer);
	}
	#endregion

	#region document accessors (i)
	/// <summary>
	/// Forwards exactly like the d accessors: the i-typed getter is not read and doc goes straight
	/// to DocumentGetObjectCount, so both groups report the same count for one document.
	/// </summary>
	internal static unsafe int GetIDocumentObjectCount(MisaNex.i.prv_impl.i.ObjectCountGetter* getter, MQCDocument* doc)
	{
		return DocumentGetObjectCount(doc);
	}

	internal static unsafe MQCObject* GetIDocumentObjectAt(MisaNex.i.prv_impl.i.ObjectGetter* getter, MQCDocument* doc, int index)
	{
		return DocumentGetObject(doc, index);
	}

	internal static unsafe int GetIDocumentMaterialCount(MisaNex.i.prv_impl.i.MaterialCountGetter* getter, MQCDocument* doc)
	{
		return DocumentGetMaterialCount(doc);
	}

	internal static unsafe MQCMaterial* GetIDocumentMaterialAt(MisaNex.i.prv_impl.i.MaterialGetter* getter, MQCDocument* doc, int index)
	{
		return DocumentGetMaterial(doc, index);
	}

	internal static unsafe void FormatIDocumentPath(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
	{
		DocumentFormatPath(doc, buffer, buffer_size, base_name);
	}

	internal static unsafe void FormatIDocumentName(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
	{
		DocumentFormatName(doc, buffer, buffer_size, base_name);
	}
	#endregion

	/// <summary>プラグインを登録する</summary>
	internal static void InitializePlugin()
	{
		// Each call builds a new Plugin from MainEditForm and stores the handle
		// RegisterCommandPlugin returns in commandPluginHandle, replacing any handle from an
		// earlier call.
		commandPluginHandle = RegisterCommandPlugin((MQCLI.Plugins.CommandPlugin)new UVTexIxveren.MainEditForm.Plugin());
	}

	#region storage (i)
	/// <summary>
	/// Same 4-byte offset layout as the d group, viewed as the i-namespace object-count getter;
	/// GetXmData, GetXnData and GetXoData do likewise for their getters.
	/// </summary>
	internal static unsafe void* GetXlData(std.tr1.ObjectCountImplI* impl)
	{
		return (void*)AsIwnDocumentView((std.tr1.ObjectCountStorageI*)((byte*)impl + 4));
	}

	internal static unsafe std.ObjectCountAllocatorI* IdentityXhAllocator(std.ObjectCountAllocatorI* allocator)
	{
		return allocator;
	}

	internal static unsafe std.ObjectCountAllocatorI* AssignXhAllocator(std.ObjectCountAllocatorI* allocator, std.ObjectCountAllocatorI* other)
	{
		return allocator;
	}

	/// <summary>
	/// The allocator is not read; count and a null second argument go to AllocateXlStorage, and
	/// FreeXlBlock releases the result with delete.
	/// </summary>
	internal static unsafe std.tr1.ObjectCountImplI* AllocateXlBlock(std.ObjectCountAllocatorI* allocator, uint count)
	{
		return AllocateXlStorage(count, null);
	}

	internal static unsafe void* GetXmData(std.tr1.ObjectImplI* impl)
	{
		return (void*)AsIwmDocumentView((std.tr1.ObjectStorageI*)((byte*)impl + 4));
	}

	internal static unsafe std.ObjectAllocatorI* IdentityXiAllocator(std.ObjectAllocatorI* allocator)
	{
		return allocator;
	}

	internal static unsafe std.ObjectAllocatorI* AssignXiAllocator(std.ObjectAllocatorI* allocator, std.ObjectAllocatorI* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.ObjectImplI* AllocateXmBlock(std.ObjectAllocatorI* allocator, uint count)
	{
		return AllocateXmStorage(count, null);
	}

	internal static unsafe void* GetXnData(std.tr1.MaterialCountImplI* impl)
	{
		return (void*)AsIwpDocumentView((std.tr1.MaterialCountStorageI*)((byte*)impl + 4));
	}

	internal static unsafe std.MaterialCountAllocatorI* IdentityXjAllocator(std.MaterialCountAllocatorI* allocator)
	{
		return allocator;
	}

	internal static unsafe std.MaterialCountAllocatorI* AssignXjAllocator(std.MaterialCountAllocatorI* allocator, std.MaterialCountAllocatorI* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.MaterialCountImplI* AllocateXnBlock(std.MaterialCountAllocatorI* allocator, uint count)
	{
		return AllocateXnStorage(count, null);
	}

	internal static unsafe void* GetXoData(std.tr1.MaterialImplI* impl)
	{
		return (void*)AsIwoDocumentView((std.tr1.MaterialStorageI*)((byte*)impl + 4));
	}

	internal static unsafe std.MaterialAllocatorI* IdentityXkAllocator(std.MaterialAllocatorI* allocator)
	{
		return allocator;
	}

	internal static unsafe std.MaterialAllocatorI* AssignXkAllocator(std.MaterialAllocatorI* allocator, std.MaterialAllocatorI* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.MaterialImplI* AllocateXoBlock(std.MaterialAllocatorI* allocator, uint count)
	{
		return AllocateXoStorage(count, null);
	}

	internal static unsafe MisaNex.i.prv_impl.i.ObjectCountGetter* AsIwnDocumentView(std.tr1.ObjectCountStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.ObjectCountGetter*)storage;
	}

	internal static unsafe void FreeXlBlock(std.ObjectCountAllocatorI* allocator, std.tr1.ObjectCountImplI* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.i.prv_impl.i.ObjectGetter* AsIwmDocumentView(std.tr1.ObjectStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.ObjectGetter*)storage;
	}

	internal static unsafe void FreeXmBlock(std.ObjectAllocatorI* allocator, std.tr1.ObjectImplI* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.i.prv_impl.i.MaterialCountGetter* AsIwpDocumentView(std.tr1.MaterialCountStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.MaterialCountGetter*)storage;
	}

	internal static unsafe void FreeXnBlock(std.MaterialCountAllocatorI* allocator, std.tr1.MaterialCountImplI* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.i.prv_impl.i.MaterialGetter* AsIwoDocumentView(std.tr1.MaterialStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.MaterialGetter*)storage;
	}

	internal static unsafe void FreeXoBlock(std.MaterialAllocatorI* allocator, std.tr1.MaterialImplI* pointer, uint count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Casts the invoker to its storage view, dereferences documentRef, and gets the count through
	/// GetIDocumentObjectCount, which ends in DocumentGetObjectCount.
	/// </summary>
	internal static unsafe int ReadJDocumentObjectCount(std.tr1.ObjectCountInvokerI* invoker, MQCDocument** documentRef)
	{
		return GetIDocumentObjectCount(AsIwnDocView((std.tr1.ObjectCountStorageI*)invoker), *ReturnDocumentRef(documentRef));
	}

	/// <summary>
	/// Passes destination on to DestroyXlValue and from there to DestroyXlObject; the allocator is
	/// not read. ConstructXmAt, ConstructXnAt and ConstructXoAt take the same path through their
	/// Destroy helpers.
	/// </summary>
	internal static unsafe void ConstructXlAt(std.ObjectCountAllocatorI* allocator, std.tr1.ObjectCountImplI* destination)
	{
		DestroyXlValue(allocator, destination);
	}

	/// <summary>
	/// The index is dereferenced from indexRef at call time, like the document, before going to
	/// DocumentGetObject.
	/// </summary>
	internal static unsafe MQCObject* ReadIDocumentObject(std.tr1.ObjectInvokerI* invoker, MQCDocument** documentRef, int* indexRef)
	{
		return GetIDocumentObjectAt(AsIwmDocView((std.tr1.ObjectStorageI*)invoker), *ReturnDocumentRef(documentRef), *ReturnIndexRef(indexRef));
	}

	internal static unsafe void ConstructXmAt(std.ObjectAllocatorI* allocator, std.tr1.ObjectImplI* destination)
	{
		DestroyXmValue(allocator, destination);
	}

	internal static unsafe int ReadIDocumentMaterialCount(std.tr1.MaterialCountInvokerI* invoker, MQCDocument** documentRef)
	{
		return GetIDocumentMaterialCount(AsIwpDocView((std.tr1.MaterialCountStorageI*)invoker), *ReturnDocumentRef(documentRef));
	}

	internal static unsafe void ConstructXnAt(std.MaterialCountAllocatorI* allocator, std.tr1.MaterialCountImplI* destination)
	{
		DestroyXnValue(allocator, destination);
	}

	internal static unsafe MQCMaterial* ReadIDocumentMaterial(std.tr1.MaterialInvokerI* invoker, MQCDocument** documentRef, int* indexRef)
	{
		return GetIDocumentMaterialAt(AsIwoDocView((std.tr1.MaterialStorageI*)invoker), *ReturnDocumentRef(documentRef), *ReturnIndexRef(indexRef));
	}

	internal static unsafe void ConstructXoAt(std.MaterialAllocatorI* allocator, std.tr1.MaterialImplI* destination)
	{
		DestroyXoValue(allocator, destination);
	}

	internal static unsafe MisaNex.i.prv_impl.i.ObjectCountGetter* AsIwnDocView(std.tr1.ObjectCountStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.ObjectCountGetter*)storage;
	}

	internal static unsafe void DestroyXlValue(std.ObjectCountAllocatorI* allocator, std.tr1.ObjectCountImplI* pointer)
	{
		DestroyXlObject(pointer);
	}

	internal static unsafe MisaNex.i.prv_impl.i.ObjectGetter* AsIwmDocView(std.tr1.ObjectStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.ObjectGetter*)storage;
	}

	internal static unsafe void DestroyXmValue(std.ObjectAllocatorI* allocator, std.tr1.ObjectImplI* pointer)
	{
		DestroyXmObject(pointer);
	}

	internal static unsafe MisaNex.i.prv_impl.i.MaterialCountGetter* AsIwpDocView(std.tr1.MaterialCountStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.MaterialCountGetter*)storage;
	}

	internal static unsafe void DestroyXnValue(std.MaterialCountAllocatorI* allocator, std.tr1.MaterialCountImplI* pointer)
	{
		DestroyXnObject(pointer);
	}

	internal static unsafe MisaNex.i.prv_impl.i.MaterialGetter* AsIwoDocView(std.tr1.MaterialStorageI* storage)
	{
		return (MisaNex.i.prv_impl.i.MaterialGetter*)storage;
	}

	internal static unsafe void DestroyXoValue(std.MaterialAllocatorI* allocator, std.tr1.MaterialImplI* pointer)
	{
		DestroyXoObject(pointer);
	}
	#endregion

	#region memory
	/// <summary>
	/// Returns memcmp's result, which is negative, zero or positive according to the first
	/// differing byte compared as unsigned char. A count of 0 gives 0.
	/// </summary>
	internal static unsafe int CompareBytes(sbyte* first1, sbyte* first2, uint count)
	{
		return memcmp(first1, first2, count);
	}

	/// <summary>
	/// memset writes ch into count bytes from first and returns first, which comes back typed as
	/// sbyte*.
	/// </summary>
	internal static unsafe sbyte* FillBytes(sbyte* first, uint count, sbyte ch)
	{
		return (sbyte*)memset(first, ch, count);
	}
	#endregion

	internal static unsafe MQColor* IdentityColor(MQColor* color)
	{
		return color;
	}

	#region document accessors (h)
	internal static unsafe int GetHDocumentObjectCount(MisaNex.h.prv_impl.h.ObjectCountGetter* getter, MQCDocument* doc)
	{
		return DocumentGetObjectCount(doc);
	}

	internal static unsafe MQCObject* GetHDocumentObjectAt(MisaNex.h.prv_impl.h.ObjectGetter* getter, MQCDocument* doc, int index)
	{
		return DocumentGetObject(doc, index);
	}

	internal static unsafe int GetHDocumentMaterialCount(MisaNex.h.prv_impl.h.MaterialCountGetter* getter, MQCDocument* doc)
	{
		return DocumentGetMaterialCount(doc);
	}

	/// <summary>
	/// The getter parameter is typed ObjectHandle here, matching what ReadGDocumentMaterial
	/// produces through CastToObjectHandle. Like the other getters it is not read.
	/// </summary>
	internal static unsafe MQCMaterial* GetHDocumentMaterialAt(ObjectHandle* getter, MQCDocument* doc, int index)
	{
		return DocumentGetMaterial(doc, index);
	}

	internal static unsafe void FormatHDocumentPath(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
	{
		DocumentFormatPath(doc, buffer, buffer_size, base_name);
	}

	internal static unsafe void FormatHDocumentName(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
	{
		DocumentFormatName(doc, buffer, buffer_size, base_name);
	}
	#endregion

	/// <summary>
	/// Hands proxy to DestroySettingProxy; nothing else is released here.
	/// </summary>
	internal static unsafe void ReleaseSettingProxy(MisaNex.SettingProxy* proxy)
	{
		DestroySettingProxy(proxy);
	}

	/// <summary>IDからマテリアルを得る（ドキュメントが無ければnull）</summary>
	internal static unsafe MQCMaterial* FindMaterialById(MQCDocument* doc, uint id)
	{
		// A null document gives null without any lookup. The id is reinterpreted as int, so values
		// of 0x80000000 and above arrive as negatives; for example 4294967295 becomes -1.
		if (doc != null)
		{
			return GetMaterialFromUniqueId(doc, (int)id);
		}
		return null;
	}

	#region string conversion
	internal static unsafe uint GetWideLengthFromMultiByte(sbyte* source, uint count)
	{
		// Rejects counts that do not fit the int parameter of MultiByteToWideChar, because the
		// cast below would turn 2147483648 into a negative length.
		if (count > (uint)int.MaxValue)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}

		// With a null output buffer and size 0, the call only returns the number of wide
		// characters needed and writes nothing.
		uint length = (uint)MultiByteToWideChar(3u, 0u, source, (int)count, null, 0);

		// Zero from non-empty input means the conversion failed. Empty input legitimately gives
		// zero, and the method then returns 1.
		if (length == 0u && count != 0u)
		{
			throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// Example: if the converter reports 5 characters, 6 is returned, which is the smallest
		// size ConvertMultiByteToWide accepts for the same input.
		return length + 1u;     // 終端文字の分
	}

	internal static unsafe void ConvertMultiByteToWide(char* destination, uint size, sbyte* source, uint count)
	{
		if (size > (uint)int.MaxValue || count > (uint)int.MaxValue)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}

		// Because count is given explicitly, the result counts only the converted characters; no
		// terminator is added unless the input contains one.
		uint written = (uint)MultiByteToWideChar(3u, 0u, source, (int)count, destination, (int)size);

		// The terminator goes at destination[written], so written must stay below size. With size
		// 6, up to 5 characters plus the terminator fit and written 6 is refused. Zero is accepted
		// only when size is 1, where an empty input leaves room for just the terminator.
		if (written >= size || (written == 0u && size != 1u))
		{
			throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		destination[written] = '\0';
	}

	/// <summary>
	/// Passes the stored length from GetStringLength along with the data pointer, so the conversion
	/// is bounded by that field.
	/// </summary>
	internal static unsafe string ToManagedString(StringBuffer* source)
	{
		return ConvertToManagedString(GetStringData(source), GetStringLength(source));
	}
	#endregion

	/// <summary>Tab/Shift+Tabでフォーカス可能な次のコントロールへ移動する</summary>
	internal static void HandleTabNavigation(System.Windows.Forms.KeyEventArgs args, System.Collections.Generic.IList<System.Windows.Forms.Control> controls)
	{
		// Only Tab, with or without Shift, is handled. Ctrl+Tab, other keys and null arguments
		// return without moving focus. The event is not marked handled here.
		if (args == null || controls == null || args.KeyCode != System.Windows.Forms.Keys.Tab || args.Control)
		{
			return;
		}

		// Finds the first control in the list that currently has focus. If none has focus, the
		// loop runs out and focus stays where it is.
		for (int start = 0; start < controls.Count; start++)
		{
			System.Windows.Forms.Control focused = controls[start];

			if (focused == null || !focused.Focused)
			{
				continue;
			}

			// The walk begins at the focused control's position. If it comes all the way round,
			// the focused control is the last candidate checked and gets selected again when it
			// can focus.
			int index = start;
			System.Windows.Forms.Control candidate;

			do
			{
				if (args.Shift)
				{
					// Shift steps backward with wraparound: with 4 controls, index 0 becomes 3.
					// Without Shift, index 3 of 4 wraps to 0.
					index = ((index <= 0) ? controls.Count : index) - 1;
				}
				else
				{
					index = (index < controls.Count - 1) ? index + 1 : 0;
				}

				candidate = controls[index];

				// The first non-null control that can take focus is selected. A null entry ends
				// the search through the loop condition, and focus does not move.
				if (candidate != null && candidate.CanFocus)
				{
					candidate.Select();
					break;
				}
			} while (candidate != null && index != start);

			// Leaves the outer loop after the first focused control, so a key press causes at most
			// one focus move.
			break;
		}
	}

	#region string buffer
	internal static unsafe uint GetStringLength(StringBuffer* value)
	{
		// Reads the int at byte offset 20 of the buffer as the current length. The append and
		// resize methods below take their positions and limits from this value.
		return (uint)(*(int*)((byte*)value + 20));
	}

	internal static unsafe void ResizeString(StringBuffer* value, uint newSize)
	{
		// Growing pads with zero bytes; shrinking drops the tail, as ResizeStringWithFill decides.
		ResizeStringWithFill(value, newSize, (sbyte)0);
	}

	internal static unsafe msclr.interop.details.WideCharBuffer* AllocateWideBuffer(msclr.interop.details.WideCharBuffer* buffer, uint size)
	{
		// Each wide character takes two bytes. Sizes above int.MaxValue saturate to uint.MaxValue
		// instead of doubling, because 0x80000000 doubled wraps to 0 in 32 bits and would request
		// a zero-byte block.
		uint byteCount = (size <= (uint)int.MaxValue) ? size * 2u : uint.MaxValue;

		*(char**)buffer = (char*)AllocateMemory(byteCount);
		return buffer;
	}

	internal static unsafe void FreeWideBuffer(msclr.interop.details.WideCharBuffer* buffer)
	{
		FreeMemory(*(char**)buffer);
	}

	internal static unsafe char* GetWideBuffer(msclr.interop.details.WideCharBuffer* buffer)
	{
		return *(char**)buffer;
	}

	internal static unsafe StringBuffer* AppendFillChars(StringBuffer* value, uint count, sbyte ch)
	{
		// Written as StringNpos minus length so that the check itself cannot overflow. It refuses
		// any count that would bring length plus count up to StringNpos; with length 10, the
		// largest accepted count is StringNpos - 11.
		if (StringNpos - GetStringLength(value) <= count)
		{
			ThrowLengthError(value);
		}

		// A zero count skips the resize and returns the string unchanged.
		if (0u < count)
		{
			uint newSize = GetStringLength(value) + count;

			// Characters are written only when ResizeContainer reports success. FillChars starts
			// at the old length, so SetStringLength has to run after it; reversing them would
			// start the fill at newSize, past the new characters.
			if (ResizeContainer(value, newSize, false))
			{
				FillChars(value, GetStringLength(value), count, ch);
				SetStringLength(value, newSize);
			}
		}
		return value;
	}

	internal static unsafe void ResizeStringWithFill(StringBuffer* value, uint newSize, sbyte ch)
	{
		// A newSize at or below the current length erases from newSize onward, with StringNpos
		// passed as the count, and an equal size also takes this branch. Otherwise the difference
		// is appended: length 3 and newSize 7 append 4 copies of ch.
		if (newSize <= GetStringLength(value))
		{
			EraseRange(value, newSize, StringNpos);
		}
		else
		{
			AppendFillChars(value, newSize - GetStringLength(value), ch);
		}
	}

	internal static unsafe bool IsStringNotEqual(StringBuffer* left, sbyte* right)
	{
		return !IsStringEqual(left, right);
	}

	internal static unsafe bool IsStringEqual(StringBuffer* left, sbyte* right)
	{
		// Equality means CompareStrings returned zero; a non-zero result of either sign counts as
		// unequal, and IsStringNotEqual is its exact negation.
		return CompareStrings(left, right) == 0;
	}
	#endregion

	#region storage (h)
	/// <summary>
	/// Same 4-byte offset layout as the d and i groups, viewed as the h-namespace object-count
	/// getter.
	/// </summary>
	internal static unsafe void* GetZeData(std.tr1.ObjectCountImplH* impl)
	{
		return (void*)AsYgDocumentView((std.tr1.ObjectCountStorageH*)((byte*)impl + 4));
	}

	internal static unsafe std.ObjectCountAllocatorH* IdentityZaAllocator(std.ObjectCountAllocatorH* allocator)
	{
		return allocator;
	}

	internal static unsafe std.ObjectCountAllocatorH* AssignZaAllocator(std.ObjectCountAllocatorH* allocator, std.ObjectCountAllocatorH* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.ObjectCountImplH* AllocateZeBlock(std.ObjectCountAllocatorH* allocator, uint count)
	{
		return AllocateZeStorage(count, null);
	}

	internal static unsafe void* GetZfData(std.tr1.ObjectImplH* impl)
	{
		return (void*)AsYfDocumentView((std.tr1.ObjectStorageH*)((byte*)impl + 4));
	}

	internal static unsafe std.ObjectAllocatorH* IdentityZbAllocator(std.ObjectAllocatorH* allocator)
	{
		return allocator;
	}

	internal static unsafe std.ObjectAllocatorH* AssignZbAllocator(std.ObjectAllocatorH* allocator, std.ObjectAllocatorH* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.ObjectImplH* AllocateZfBlock(std.ObjectAllocatorH* allocator, uint count)
	{
		return AllocateZfStorage(count, null);
	}

	internal static unsafe void* GetZgData(std.tr1.MaterialCountImplH* impl)
	{
		return (void*)AsYiDocumentView((std.tr1.MaterialCountStorageH*)((byte*)impl + 4));
	}

	internal static unsafe std.MaterialCountAllocatorH* IdentityZcAllocator(std.MaterialCountAllocatorH* allocator)
	{
		return allocator;
	}

	internal static unsafe std.MaterialCountAllocatorH* AssignZcAllocator(std.MaterialCountAllocatorH* allocator, std.MaterialCountAllocatorH* other)
	{
		return allocator;
	}

	internal static unsafe std.tr1.MaterialCountImplH* AllocateZgBlock(std.MaterialCountAllocatorH* allocator, uint count)
	{
		return AllocateZgStorage(count, null);
	}

	/// <summary>
	/// The h material slot uses NodeHandle and ErasedPointer types instead of std.tr1 ones, but the
	/// layout matches: data 4 bytes in, viewed as an ObjectHandle through AsYhDocumentView.
	/// </summary>
	internal static unsafe void* GetZhData(NodeHandle* impl)
	{
		return (void*)AsYhDocumentView((ErasedPointer*)((byte*)impl + 4));
	}

	internal static unsafe ContainerTag* IdentityZdAllocator(ContainerTag* allocator)
	{
		return allocator;
	}

	internal static unsafe ContainerTag* AssignZdAllocator(ContainerTag* allocator, ContainerTag* other)
	{
		return allocator;
	}

	internal static unsafe NodeHandle* AllocateZhBlock(ContainerTag* allocator, uint count)
	{
		// The allocator is not read; count and a null second argument go to AllocateZhStorage, and
		// FreeZhBlock releases the result with delete.
		return AllocateZhStorage(count, null);
	}

	internal static unsafe MisaNex.h.prv_impl.h.ObjectCountGetter* AsYgDocumentView(std.tr1.ObjectCountStorageH* storage)
	{
		return (MisaNex.h.prv_impl.h.ObjectCountGetter*)storage;
	}

	internal static unsafe void FreeZeBlock(std.ObjectCountAllocatorH* allocator, std.tr1.ObjectCountImplH* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.h.prv_impl.h.ObjectGetter* AsYfDocumentView(std.tr1.ObjectStorageH* storage)
	{
		return (MisaNex.h.prv_impl.h.ObjectGetter*)storage;
	}

	internal static unsafe void FreeZfBlock(std.ObjectAllocatorH* allocator, std.tr1.ObjectImplH* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe MisaNex.h.prv_impl.h.MaterialCountGetter* AsYiDocumentView(std.tr1.MaterialCountStorageH* storage)
	{
		return (MisaNex.h.prv_impl.h.MaterialCountGetter*)storage;
	}

	internal static unsafe void FreeZgBlock(std.MaterialCountAllocatorH* allocator, std.tr1.MaterialCountImplH* pointer, uint count)
	{
		delete((void*)pointer);
	}

	internal static unsafe ObjectHandle* AsYhDocumentView(ErasedPointer* storage)
	{
		return (ObjectHandle*)storage;
	}

	internal static unsafe void FreeZhBlock(ContainerTag* allocator, NodeHandle* pointer, uint count)
	{
		delete((void*)pointer);
	}

	/// <summary>
	/// Casts the invoker to its storage view, dereferences documentRef, and ends in
	/// DocumentGetObjectCount through GetHDocumentObjectCount.
	/// </summary>
	internal static unsafe int ReadGDocumentObjectCount(std.tr1.ObjectCountInvokerH* invoker, MQCDocument** documentRef)
	{
		return GetHDocumentObjectCount(AsYgDocView((std.tr1.ObjectCountStorageH*)invoker), *ReturnDocumentRef(documentRef));
	}

	/// <summary>
	/// Passes destination to DestroyZeValue, which ignores the allocator and calls DestroyZeObject.
	/// ConstructZfAt and ConstructZgAt follow the same route.
	/// </summary>
	internal static unsafe void ConstructZeAt(std.ObjectCountAllocatorH* allocator, std.tr1.ObjectCountImplH* destination)
	{
		DestroyZeValue(allocator, destination);
	}

	internal static unsafe MQCObject* ReadGDocumentObject(std.tr1.ObjectInvokerH* invoker, MQCDocument** documentRef, int* indexRef)
	{
		return GetHDocumentObjectAt(AsYfDocView((std.tr1.ObjectStorageH*)invoker), *ReturnDocumentRef(documentRef), *ReturnIndexRef(indexRef));
	}

	internal static unsafe void ConstructZfAt(std.ObjectAllocatorH* allocator, std.tr1.ObjectImplH* destination)
	{
		DestroyZfValue(allocator, destination);
	}

	internal static unsafe int ReadGDocumentMaterialCount(std.tr1.MaterialCountInvokerH* invoker, MQCDocument** documentRef)
	{
		return GetHDocumentMaterialCount(AsYiDocView((std.tr1.MaterialCountStorageH*)invoker), *ReturnDocumentRef(documentRef));
	}

	internal static unsafe void ConstructZgAt(std.MaterialCountAllocatorH* allocator, std.tr1.MaterialCountImplH* destination)
	{
		DestroyZgValue(allocator, destination);
	}

	internal static unsafe MQCMaterial* ReadGDocumentMaterial(std.tr1.MaterialInvokerH* invoker, MQCDocument** documentRef, int* indexRef)
	{
		// Uses CastToObjectHandle on the invoker address to get the ObjectHandle that
		// GetHDocumentMaterialAt takes, whereas the other three h readers use the As*DocView
		// casts.
		return GetHDocumentMaterialAt(CastToObjectHandle((ErasedPointer*)invoker), *ReturnDocumentRef(documentRef), *ReturnIndexRef(indexRef));
	}

	internal static unsafe void ConstructZhAt(ContainerTag* allocator, NodeHandle* destination)
	{
		// Hands both allocator and destination to ReleaseBuffer, unlike the other h Construct*At
		// methods, which go through a Destroy*Value helper.
		ReleaseBuffer(allocator, destination);
	}

	internal static unsafe MisaNex.h.prv_impl.h.ObjectCountGetter* AsYgDocView(std.tr1.ObjectCountStorageH* storage)
	{
		return (MisaNex.h.prv_impl.h.ObjectCountGetter*)storage;
	}

	/// <summary>
	/// The allocator is not read; pointer goes straight to DestroyZeObject.
	/// </summary>
	internal static unsafe void DestroyZeValue(std.ObjectCountAllocatorH* allocator, std.tr1.ObjectCountImplH* pointer)
	{
		DestroyZeObject(pointer);
	}

	internal static unsafe MisaNex.h.prv_impl.h.ObjectGetter* AsYfDocView(std.tr1.ObjectStorageH* storage)
	{
		return (MisaNex.h.prv_impl.h.ObjectGetter*)storage;
	}

	internal static unsafe void DestroyZfValue(std.ObjectAllocatorH* allocator, std.tr1.ObjectImplH* pointer)
	{
		DestroyZfObject(pointer);
	}

	internal static unsafe MisaNex.h.prv_impl.h.MaterialCountGetter* AsYiDocView(std.tr1.MaterialCountStorageH* storage)
	{
		return (MisaNex.h.prv_impl.h.MaterialCountGetter*)storage;
	}

	/// <summary>
	/// The allocator is not read; pointer goes straight to DestroyZgObject.
	/// </summary>
	internal static unsafe void DestroyZgValue(std.MaterialCountAllocatorH* allocator, std.tr1.MaterialCountImplH* pointer)
	{
		DestroyZgObject(pointer);
	}
	#endregion
}

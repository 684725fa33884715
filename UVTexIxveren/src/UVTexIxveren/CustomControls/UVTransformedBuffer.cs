namespace UVTexIxveren.CustomControls
{
	/// <summary>
	/// UV変換バッファ: the current object's faces of the edited materials, corner after corner in
	/// native memory, with their UVs as they are and where the materials' settings put them.
	/// Built by Module1.RebuildUVTransformedBuffer.
	/// </summary>
	internal unsafe struct UVTransformedBuffer
	{
		public struct Point
		{
			public float U, V;
			public float TransU, TransV;
			/// <summary>Vertex colour as the host packs it: red in bits 0-7, alpha in 24-31.</summary>
			public uint Color;
		}

		public Point* Points;
		public int PointCount, PointCapacity;

		/// <summary>Per face: its number of corners and the index of its material in the edited items.</summary>
		public int* FacePointCounts;
		public int* FaceItemIndices;
		public int FaceCount, FaceCapacity;
	}

	/// <summary>
	/// The faces of the custom bake window in native memory: per corner the UV, the vertex colour
	/// and the vertex normal, per face its normal. Built by Module1.RebuildUVNormalTransformedBuffer.
	/// </summary>
	internal unsafe struct UVNormalTransformedBuffer
	{
		public struct Point
		{
			public float U, V;
			public uint Color;
			public float NX, NY, NZ;
		}

		public Point* Points;
		public int PointCount, PointCapacity;

		/// <summary>Per face: its number of corners, and its normal as three floats.</summary>
		public int* FacePointCounts;
		public float* FaceNormals;
		public int FaceCount, FaceCapacity;
	}
}

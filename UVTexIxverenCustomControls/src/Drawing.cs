/*
 * Turns script faces into drawing data. FaceBuffer copies each face with three or more points into
 * a Face and walks its outline, covering every edge between neighbouring points plus the closing
 * edge. A new edge is added to a shared Edge list. When an edge already stored matches it within
 * Epsilon, in either direction, that edge only has its owner count raised. An edge reached by two
 * faces therefore ends with count 2, while its centre point and colours stay those of the first
 * face that added it. Each stored Edge keeps the point with the larger X first.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using OpenTK;
#endregion using Directives

namespace UVTexIxveren.CustomControls
{
    //座標Pointによる描画を保持＆処理するクラスを定義
    //
    public static class Drawing
    {
        //同値な線分がリストに含まれているかを判定し、含まれていた場合はそのIndexを取得する
        //  (Check whether the list includes the same line segment.)
        //
        private static int GetRegistedEdgeIndex(this List<Edge> src, ref Vector2 beginPoint, ref Vector2 endPoint, float epsilon)
        {
            // A null list is treated as empty and yields -1.
            if (src != null)
            {
                // A linear scan returns the first match, so the cost grows with the number of
                // edges already stored; matching uses Edge.Equals with the given tolerance.
                for (int i = 0; i < src.Count; i++) if (src[i].Equals(ref beginPoint, ref endPoint, epsilon)) return i;
            }
            //なかった場合
            return -1;
        }

        //
        //  Face
        //

        /// <summary>
        /// Faceの描画用の点列を保持するクラス。
        /// </summary>
        public class Face
        {
            /// <summary>
            /// Holds one entry per source point, in source order, and is empty when the source has
            /// no point array.
            /// </summary>
            public readonly Face.Point[] Points;
            public Face(UVTexIxveren.Scripting.ScriptMain.Face src)
            {
                this.Points = Face.Point.Clone(src.Points);
            }

            public struct Point
            {
                public readonly Vector2 Coordinate;
                public readonly System.Drawing.Color Color;
                public Point(UVTexIxveren.Scripting.ScriptMain.Face.Point src)
                {
                    this.Coordinate = src.Coordinate;
                    this.Color = src.Color;
                }
                public static Face.Point[] Clone(UVTexIxveren.Scripting.ScriptMain.Face.Point[] src)
                {
                    // A null source gives an empty array rather than null, so callers can iterate
                    // Points without a check.
                    if (src == null) return new Face.Point[0];
                    else
                    {
                        // The result has exactly as many entries as the source, indexed with long
                        // to match LongLength.
                        Face.Point[] ret = new Face.Point[src.LongLength];
                        for (long i = 0; i < src.LongLength; i++)
                        {
                            // Writing through a ref to the array slot stores the new Point
                            // directly in place.
                            ref Face.Point p = ref ret[i];
                            p = new Point(src[i]);
                        }
                        return ret;
                    }
                }
            }
        }

        //
        //  Edge
        //

        /// <summary>
        /// Edgeの描画用の線分を保持する構造体。
        /// </summary>
        public struct Edge
        {
            //座標値(Begin.X >= End.X となるように格納)
            private Vector2 m_beginPt, m_endPt;

            //辺の中心地点(この辺が所属しているPolygonまたは、この所属検出を行うFaceの重心)
            private Vector2 m_ownerGravity;

            //色(対の点における色を順番通りに二つ)
            private System.Drawing.Color m_beginPtC, m_endPtC;

            //登録カウンタ
            private int m_ownerCt;

            public Vector2 BeginPoint { get { return m_beginPt; } }
            public System.Drawing.Color BeginPointColor { get { return m_beginPtC; } }
            public Vector2 EndPoint { get { return m_endPt; } }
            public System.Drawing.Color EndPointColor { get { return m_endPtC; } }
            public Vector2 OwnerGravity { get { return m_ownerGravity; } }
            /// <summary>
            /// Starts at 1 for the face that created the edge and rises by one for each later face
            /// that registers the same segment.
            /// </summary>
            public int OwnerCount { get { return m_ownerCt; } }

            /// <summary>
            /// The points are stored and then reordered, so the caller's begin point may come back
            /// as EndPoint; g becomes OwnerGravity unchanged.
            /// </summary>
            public Edge(ref Vector2 beginPt, System.Drawing.Color beginPtColor, ref Vector2 endPt, System.Drawing.Color endPtColor, ref Vector2 g)
            {
                this.m_beginPt = beginPt;
                this.m_beginPtC = beginPtColor;
                this.m_endPt = endPt;
                this.m_endPtC = endPtColor;
                this.m_ownerGravity = g;
                this.m_ownerCt = 1;

                //降順整列
                this.OrderSort();
            }

            //点の座標値と比較し、同値かどうかを判定する
            public bool Equals(ref Vector2 beginPoint, ref Vector2 endPoint, float epsilon)
            {
                // The same segment matches in either direction, so the edge shared by two faces
                // (walked one way by each) is found.
                return (Math.Abs(m_beginPt.X - beginPoint.X) <= epsilon && Math.Abs(m_beginPt.Y - beginPoint.Y) <= epsilon
                    && Math.Abs(m_endPt.X - endPoint.X) <= epsilon && Math.Abs(m_endPt.Y - endPoint.Y) <= epsilon)
                    || (Math.Abs(m_endPt.X - beginPoint.X) <= epsilon && Math.Abs(m_endPt.Y - beginPoint.Y) <= epsilon
                        && Math.Abs(m_beginPt.X - endPoint.X) <= epsilon && Math.Abs(m_beginPt.Y - endPoint.Y) <= epsilon);
            }

            //所有Polygonにくわえることの宣言　を想定した カウンタのインクリメント
            public int OwnerInc() { return this.m_ownerCt = this.m_ownerCt + 1; }

            //X値の降順に整列する
            private void OrderSort()
            {
                // The swap happens only when begin X is strictly smaller, so equal-X pairs keep
                // their given order. For example, begin (0,0) and end (1,0) become begin (1,0) and
                // end (0,0), and each colour moves with its point.
                if (this.m_beginPt.X < this.m_endPt.X)
                {
                    //交換(中身が複雑でないので構造体の変数を用いる)
                    Vector2 p = this.m_beginPt;
                    System.Drawing.Color pC = this.m_beginPtC;
                    this.m_beginPt = this.m_endPt;
                    this.m_beginPtC = this.m_endPtC;
                    this.m_endPt = p;
                    this.m_endPtC = pC;
                }
            }
            private static void OrderSort(ref Vector2 pt1, ref Vector2 pt2)
            {
                if (pt1.X < pt2.X)
                {
                    //交換(中身が複雑でないので構造体の変数を用いる)
                    Vector2 p = pt1;
                    pt1 = pt2;
                    pt2 = p;
                }
            }
        }

        //
        /// <summary>
        /// Facesに与えた値を解析し、必要描画分のみを格納する。
        /// </summary>
        public class FaceBuffer
        {
            //座標値等を登録する場合における、判定の誤り幅
            public float Epsilon;

            private List<Face> m_faces;
            /// <summary>
            /// AsReadOnly wraps the live list, so callers see later additions but cannot modify it
            /// through this property.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<Face> Faces { get { return m_faces.AsReadOnly(); } }

            private List<Edge> m_edges;
            public System.Collections.ObjectModel.ReadOnlyCollection<Edge> Edges { get { return m_edges.AsReadOnly(); } }

            public FaceBuffer()
            {
                // With float.Epsilon as the tolerance, two coordinates match only when equal or
                // apart by the smallest positive float. The array constructor adds its faces
                // before this field can be changed, so it always uses this value.
                this.Epsilon = float.Epsilon;
                this.m_faces = new List<Face>();
                this.m_edges = new List<Edge>();
            }

            /// <summary>
            /// src must not be null. Elements go through AddFace in array order, so for a shared
            /// edge the earlier face decides gravity and colours.
            /// </summary>
            public FaceBuffer(UVTexIxveren.Scripting.ScriptMain.Face[] src) : this() { foreach (var f in src) this.AddFace(f); }

            private void AddFace(UVTexIxveren.Scripting.ScriptMain.Face src)
            {
                // Faces with fewer than three points are dropped entirely, adding neither a Face
                // nor any edges.
                if (src == null || src.Points == null || src.Points.Length < 3) return;
                Face face = new Face(src);
                this.m_faces.Add(face);

                //各構成Edge/Triangleの登録
                Vector2 gravity;
                // A triangle uses its own centroid for all three edges; for example, (0,0), (3,0),
                // (0,3) gives (1,1).
                if (src.Points.Length == 3)
                {
                    gravity = src.Points[0].Coordinate;
                    gravity += src.Points[1].Coordinate;
                    gravity += src.Points[2].Coordinate;
                    gravity /= 3f;

                    //level0
                    for (int k = 0; k < 3; k++)
                    {
                        //k+1 % 3 と等価、分岐予測ミスを阻止する
                        int k1 = k < 2 ? k + 1 : 0;

                        //登録されているかを判定する
                        int same = GetRegistedEdgeIndex(this.m_edges, ref src.Points[k].Coordinate, ref src.Points[k1].Coordinate, this.Epsilon);
                        // A matching edge only has its count raised; its stored gravity and
                        // colours stay those of the face that first added it.
                        if (0 <= same)
                        {
                            //登録されていた場合
                            Edge regested = this.m_edges[same];//structの値書き換えをコードで記さないと、コンパイラが気づかない
                            // Indexing the list returns a copy of the struct, so the raised count
                            // exists only in this local until it is written back.
                            regested.OwnerInc();
                            // Writing the copy back makes the new count visible in the list;
                            // without it the increment would be lost.
                            this.m_edges[same] = regested;
                        }
                        else
                        {
                            //登録されていない場合
                            this.m_edges.Add(new Drawing.Edge(
                                ref src.Points[k].Coordinate, src.Points[k].Color,
                                ref src.Points[k1].Coordinate, src.Points[k1].Color, ref gravity));
                        }
                    }
                }
                else
                {
                    //level0 - first
                    int same = GetRegistedEdgeIndex(this.m_edges, ref src.Points[0].Coordinate, ref src.Points[1].Coordinate, this.Epsilon);
                    // For larger faces each edge is handled on its own, and the gravity is
                    // computed only when a new edge is actually added.
                    if (0 <= same)
                    {
                        //登録されていた場合
                        Edge regested = this.m_edges[same];
                        regested.OwnerInc();
                        this.m_edges[same] = regested;
                    }
                    else
                    {
                        // Larger faces are treated as a fan from point 0, and each edge gets the
                        // centroid of the fan triangle that contains it, here triangle 0, 1, 2.
                        gravity = src.Points[0].Coordinate;
                        gravity += src.Points[1].Coordinate;
                        gravity += src.Points[2].Coordinate;
                        gravity /= 3f;

                        //登録されていない場合
                        this.m_edges.Add(new Drawing.Edge(
                            ref src.Points[0].Coordinate, src.Points[0].Color,
                            ref src.Points[1].Coordinate, src.Points[1].Color, ref gravity));
                    }

                    //level1 - mid
                    for (int k = 1; k + 1 < src.Points.Length; k++)
                    {
                        // Edge k to k+1 belongs to fan triangle 0, k, k+1. For the square (0,0),
                        // (1,0), (1,1), (0,1), k=1 gives (2/3,1/3) and k=2 gives (1/3,2/3).
                        same = GetRegistedEdgeIndex(this.m_edges, ref src.Points[k].Coordinate, ref src.Points[k + 1].Coordinate, this.Epsilon);
                        if (0 <= same)
                        {
                            //登録されていた場合
                            Edge regested = this.m_edges[same];
                            regested.OwnerInc();
                            this.m_edges[same] = regested;
                        }
                        else
                        {
                            gravity = src.Points[0].Coordinate;
                            gravity += src.Points[k].Coordinate;
                            gravity += src.Points[k + 1].Coordinate;
                            gravity /= 3f;

                            //登録されていない場合
                            this.m_edges.Add(new Drawing.Edge(
                                ref src.Points[k].Coordinate, src.Points[k].Color,
                                ref src.Points[k + 1].Coordinate, src.Points[k + 1].Color, ref gravity));
                        }
                    }

                    //level2 - end
                    int kend = src.Points.Length - 1;
                    // The closing edge runs from the last point back to point 0 and belongs to fan
                    // triangle 0, n-2, n-1; for the square that is again (1/3,2/3).
                    int kstart = 0;

                    //登録されているかを判定する
                    same = GetRegistedEdgeIndex(this.m_edges, ref src.Points[kend].Coordinate, ref src.Points[kstart].Coordinate, this.Epsilon);
                    // The branches are in the opposite order to the edges above, but the effect is
                    // the same: add when new, otherwise raise the count.
                    if (same < 0)
                    {
                        gravity = src.Points[0].Coordinate;
                        gravity += src.Points[kend - 1].Coordinate;
                        gravity += src.Points[kend].Coordinate;
                        gravity /= 3f;

                        //登録されていなかった場合
                        this.m_edges.Add(new Drawing.Edge(
                             ref src.Points[kend].Coordinate, src.Points[kend].Color,
                             ref src.Points[kstart].Coordinate, src.Points[kstart].Color, ref gravity));
                    }
                    else
                    {
                        //登録されていた場合
                        Edge regested = this.m_edges[same];
                        regested.OwnerInc();
                        this.m_edges[same] = regested;
                    }
                }
            }
        }
    }
}

/*
 * A struct that pairs a Mesh with a centroid point.
 */
using UnityEngine;

namespace Exploder.Core
{
	public struct CutterMesh
	{
		public Mesh mesh;
		public Vector3 centroid;
	}
}

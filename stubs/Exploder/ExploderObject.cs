// Stand-in for Exploder (the mesh-exploding plug-in): Explode prints where it happens; cutting the mesh apart is a renderer's work, not rebuilt.
using System;
using UnityEngine;

namespace Exploder
{
    public class ExploderObject : MonoBehaviour
    {
        public void Explode()
        {
            Vector3 p = transform.position;
            Console.WriteLine("explode " + p.x + " " + p.y + " " + p.z);
        }
    }
}

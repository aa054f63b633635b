/*
 * Four target kinds; DestroyableObject comes first, so it is the zero default.
 */
using UnityEngine;


namespace Exploder.Demo
{
	public enum TargetType
	{
		DestroyableObject,
		UseObject,
		Default,
		None
	}
}

/*
 * Fade-out choices with explicit values; None, zero, is the default.
 */
namespace Exploder
{
	public enum FadeoutOptions
	{
		None = 0,
		FadeoutAlpha = 1,
		ScaleDown = 2
	}
}

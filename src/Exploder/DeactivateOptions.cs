/*
 * Three deactivation choices; Never comes first, so it is the zero default.
 */
namespace Exploder
{
	public enum DeactivateOptions
	{
		Never,
		OutsideOfCamera,
		Timeout
	}
}

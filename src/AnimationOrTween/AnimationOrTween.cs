using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Way to activate animation triggers.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Values come from position, OnClick being 0 and the default; inserting a member renumbers
		/// every later one, including serialized ones.
		/// </summary>
		OnClick,					// OnClick event (the default)
		OnHover,					// OnHover(true), OnHover(false)
		OnPress,					// OnPress(true), OnPress(false)
		OnHoverTrue,				// OnHover(true)
		OnHoverFalse,				// OnHover(false)
		OnPressTrue,				// OnPress(true)
		OnPressFalse,				// OnPress(false)
		OnActivate,					// OnActivate(true), OnActivate(false)
		OnActivateTrue,				// OnActivate(true)
		OnActivateFalse,			// OnActivate(false)
		OnDoubleClick,				// OnDoubleClick event
		OnSelect,					// OnSelect(true), OnSelect(false)
		OnSelectTrue,				// OnSelect(true)
		OnSelectFalse,				// OnSelect(false)
	}

	/// <summary>
	/// Direction that determines whether an animation should play forward or backward.
	/// </summary>

	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }
}

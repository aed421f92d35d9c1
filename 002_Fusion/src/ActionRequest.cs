namespace Fusion
{
	/// <summary>
	/// Actions that the IDE may request a document to perform.
	/// </summary>
	public enum ActionRequest
	{
		/// <summary>
		/// Action request to perform the Cut action in the current document.
		/// </summary>
		Cut = 0,

		/// <summary>
		/// Action request to perform the Copy action in the current document.
		/// </summary>
		Copy,

		/// <summary>
		/// Action request to perform the Paste action in the current document.
		/// </summary>
		Paste,

		/// <summary>
		/// Action request to perform the LayoutAlignToGrid action in the current document.
		/// </summary>
		LayoutAlignToGrid,

		/// <summary>
		/// Action request to perform the LayoutAlignLefts action in the current document.
		/// </summary>
		LayoutAlignLefts,

		/// <summary>
		/// Action request to perform the LayoutAlignCenters action in the current document.
		/// </summary>
		LayoutAlignCenters,

		/// <summary>
		/// Action request to perform the LayoutAlignRights action in the current document.
		/// </summary>
		LayoutAlignRights,

		/// <summary>
		/// Action request to perform the LayoutAlignTops action in the current document.
		/// </summary>
		LayoutAlignTops,

		/// <summary>
		/// Action request to perform the LayoutAlignMiddles action in the current document.
		/// </summary>
		LayoutAlignMiddles,

		/// <summary>
		/// Action request to perform the LayoutAlignBottoms action in the current document.
		/// </summary>
		LayoutAlignBottoms,

		/// <summary>
		/// Action request to perform the LayoutMakeSameWidth action in the current document.
		/// </summary>
		LayoutMakeSameWidth,

		/// <summary>
		/// Action request to perform the LayoutMakeSameHeight action in the current document.
		/// </summary>
		LayoutMakeSameHeight,

		/// <summary>
		/// Action request to perform the LayoutMakeSameSize action in the current document.
		/// </summary>
		LayoutMakeSameSize,

		/// <summary>
		/// Action request to perform the LayoutSizeToGrid action in the current document.
		/// </summary>
		LayoutSizeToGrid,

		/// <summary>
		/// Action request to perform the LayoutMakeHorizontalSpacingEqual action in the current document.
		/// </summary>
		LayoutMakeHorizontalSpacingEqual,

		/// <summary>
		/// Action request to perform the LayoutIncreaseHorizontalSpacing action in the current document.
		/// </summary>
		LayoutIncreaseHorizontalSpacing,

		/// <summary>
		/// Action request to perform the LayoutDecreaseHorizontalSpacing action in the current document.
		/// </summary>
		LayoutDecreaseHorizontalSpacing,

		/// <summary>
		/// Action request to perform the LayoutRemoveHorizontalSpacing action in the current document.
		/// </summary>
		LayoutRemoveHorizontalSpacing,

		/// <summary>
		/// Action request to perform the LayoutMakeVerticalSpacingEqual action in the current document.
		/// </summary>
		LayoutMakeVerticalSpacingEqual,

		/// <summary>
		/// Action request to perform the LayoutIncreaseVerticalSpacing action in the current document.
		/// </summary>
		LayoutIncreaseVerticalSpacing,

		/// <summary>
		/// Action request to perform the LayoutDecreaseVerticalSpacing action in the current document.
		/// </summary>
		LayoutDecreaseVerticalSpacing,

		/// <summary>
		/// Action request to perform the LayoutRemoveVerticalSpacing action in the current document.
		/// </summary>
		LayoutRemoveVerticalSpacing,

		/// <summary>
		/// Action request to perform the LayoutCenterHorizontally action in the current document.
		/// </summary>
		LayoutCenterHorizontally,

		/// <summary>
		/// Action request to perform the LayoutCenterVertically action in the current document.
		/// </summary>
		LayoutCenterVertically,

		/// <summary>
		/// Action request to perform the LayoutBringToFront action in the current document.
		/// </summary>
		LayoutBringToFront,


		/// <summary>
		/// Action request to perform the LayoutSendToBack action in the current document.
		/// </summary>
		LayoutSendToBack,

		/// <summary>
		/// Action request to perform the GamePlay action in the current document.
		/// </summary>
		GamePlay,

		/// <summary>
		/// Action request to perform the GameStop action in the current document.
		/// </summary>
		GameStop,
	}
}

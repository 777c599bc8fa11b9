/*
 * Declares four named options, None through PermaLocked, as a plain enum.
 */
using UnityEngine;

public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}

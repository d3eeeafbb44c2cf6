/*
 * Three modes for how an effect action runs.
 */
using UnityEngine;

public enum Sui_FX_ActionType{
	/// <summary>
	/// Value zero, so an unset field defaults to none.
	/// </summary>
	none,
	once,
	repeat
}

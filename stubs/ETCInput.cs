// Stand-in for the touch-joystick asset's ETCInput: the on-screen joystick's axes come in as Unity's
// input axes.
using UnityEngine;

public static class ETCInput {
	public static float GetAxis (string axisName) {
		return Input.GetAxis (axisName);
	}
}

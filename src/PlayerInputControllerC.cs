/*
 * Holds one public flag, alwJump, which the example's jump command toggles.
 */
using UnityEngine;

public class PlayerInputControllerC : MonoBehaviour {
	public bool alwJump;
}

// Stand-in for the EasyTouch joystick: only what JoystickEvent and the example call.
using System;
using UnityEngine;

public class MovingJoystick {
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour {
	public static event Action<MovingJoystick> On_JoystickMove;
	public static event Action<MovingJoystick> On_JoystickMoveEnd;
	public Vector2 speed;

	public void Move(Vector2 axis) {
		On_JoystickMove?.Invoke(new MovingJoystick { joystickName = name, joystickAxis = axis });
	}

	public void Lift() {
		On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = name });
	}
}

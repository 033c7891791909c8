using System;
using UnityEngine;
using UnityEngine.Events;

namespace MoreMountains.Tools
{	
	/// <summary>
	/// A UnityEvent for Vector2 parameters ( we use this mostly when calculating the joystick position )
	/// </summary>
	[Serializable]
	public class JoystickEvent : UnityEvent<Vector2> {}
}

/*
 * Defines seven serializable named states, ordered from WaitingForFirstTouch to
 * WaitingForNoFingers.
 */
using System;

[Serializable]
public enum ControlState {
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}

/*
 * Defines two numbered control choices: simple is 1 and touch is 2.
 */
using UnityEngine;

public enum ControlMode
{
	simple = 1,
	touch = 2,
}

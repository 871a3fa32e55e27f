// Stand-in for the engine's standard first-person script CharacterMotor: only what the game reads and sets.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public bool canControl = true;
	public CharacterMotorMovement movement = new CharacterMotorMovement();
}

public class CharacterMotorMovement
{
	public float maxForwardSpeed = 10;
}

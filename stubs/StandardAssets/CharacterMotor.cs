// Stand-in for Unity's Standard Assets script CharacterMotor: moves its transform by the input axes
// at the movement speeds. Only what the game reads and sets is here: canControl, movement's speeds
// and jumping.enabled.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public class CharacterMotorMovement
	{
		public float maxForwardSpeed = 10f;
		public float maxSidewaysSpeed = 10f;
		public float maxBackwardsSpeed = 10f;
	}

	public class CharacterMotorJumping
	{
		public bool enabled = true;
	}

	public bool canControl = true;
	public CharacterMotorMovement movement = new CharacterMotorMovement();
	public CharacterMotorJumping jumping = new CharacterMotorJumping();

	void Update()
	{
		if (!canControl) return;
		float forward = Input.GetAxis("Vertical"), sideways = Input.GetAxis("Horizontal");
		var step = new Vector3(sideways * movement.maxSidewaysSpeed,
			0, forward * (forward >= 0 ? movement.maxForwardSpeed : movement.maxBackwardsSpeed));
		transform.Translate(step * Time.deltaTime);
	}
}

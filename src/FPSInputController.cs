using UnityEngine;

//Require a character controller to be attached to the same game object
[RequireComponent (typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]

public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;
	public bool checkAutoWalk;
	public float x;
	public float y;
	void  Awake (){
		checkAutoWalk = false;
		motor = GetComponent<CharacterMotor>();
	}
		
	void  Update (){

		// The footstep AudioSource must be on this object; it plays only while auto walking.
		AudioSource footsteps = GetComponent<AudioSource>();
		// Get the input vector from kayboard or analog stick
		Vector3 directionVector;
		if(!checkAutoWalk)
		{
			directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		}
		else
		{
			// Length 5 is clamped to 1 below, so auto walk always moves forward at full speed.
			directionVector = new Vector3(0,0,5);
		}
				
		if(checkAutoWalk)
		{
			footsteps.enabled = true;
		}
		else
		{
			footsteps.enabled = false;
		}
				
		// For example, a stick pushed halfway gives length 0.5, squared to 0.25, so quarter speed.
		if (directionVector != Vector3.zero) {
				// Get the length of the directon vector and then normalize it
				// Dividing by the length is cheaper than normalizing when we already have the length anyway
			float directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
				
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
				
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength = directionLength * directionLength;
				
			// Multiply the normalized direction vector by the modified length
			directionVector = directionVector * directionLength;
		}
			
		// Apply the direction to the CharacterMotor
		motor.inputMoveDirection = transform.rotation * directionVector;

			  		
	}
}

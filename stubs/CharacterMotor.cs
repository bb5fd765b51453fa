// Stand-in for the standard character motor: walks its object along the ground at 3 units a second.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;

	void Update()
	{
		transform.position += new Vector3(inputMoveDirection.x, 0, inputMoveDirection.z) * 3 * Time.deltaTime;
	}
}

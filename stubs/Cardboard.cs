// Stand-in for the Cardboard VR kit: the head's gaze and a trigger that no headset pulls here.
using UnityEngine;

public class CardboardHead : MonoBehaviour
{
	public Ray Gaze => new(transform.position, transform.forward);
}

public class StereoController : MonoBehaviour
{
	public CardboardHead Head => GetComponent<CardboardHead>();
}

public class Cardboard
{
	public static Cardboard SDK = new();
	public bool CardboardTriggered;
}

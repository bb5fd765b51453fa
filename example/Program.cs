// Plays the engine's part: builds the scene and plays typed commands in frames of 0.02 s.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Set by Build and read by Run and Status, so those two throw a null reference until Build has
	/// run.
	/// </summary>
	static GameObject head, gun;

	public static void Build()
	{
		// Clearing the scene and axes keeps objects and axis values from an earlier Build out of
		// this one.
		GameObject.scene.Clear();
		Input.axes.Clear();
		head = new GameObject("Head", typeof(Camera), typeof(CardboardHead), typeof(StereoController), typeof(CharacterMotor), typeof(AudioSource), typeof(FPSInputController));
		var marker = new GameObject("Marker", typeof(Collider), typeof(Renderer), typeof(Autowalk));
		marker.transform.position = new Vector3(0, -1.5f, 0);
		marker.GetComponent<Autowalk>().Player = head;
		var wall = new GameObject("Wall", typeof(Collider));
		wall.transform.position = new Vector3(0, 0, 20);
		wall.GetComponent<Collider>().radius = 5;
		var bullet = new GameObject("Bullet");
		var bulletHole = new GameObject("Bullet hole");
		new GameObject("Bullet hole face", typeof(Renderer), typeof(Disappear)).transform.parent = bulletHole.transform;
		// Destroy takes the bullet, the hole and the hole's face child out of the scene, so they
		// are neither stepped nor counted by Status, yet GunScript still holds references to them.
		GameObject.Destroy(bullet);
		GameObject.Destroy(bulletHole);
		gun = new GameObject("Gun", typeof(AudioSource), typeof(Animation), typeof(ParticleEmitter), typeof(Light), typeof(GunScript));
		gun.light.enabled = false;
		var gunScript = gun.GetComponent<GunScript>();
		gunScript.BulletSpawn = head.transform;
		gunScript.holdpoint = head;
		gunScript.muzzleFlash = gun.GetComponent<ParticleEmitter>();
		gunScript.lightOne = gunScript.lightTwo = gunScript.lightThree = gun;
		gunScript.Bullet = bullet;
		gunScript.bulletHole = bulletHole;
	}

	public static void Run(string command)
	{
		var words = command.Split();
		float Number(int index) => float.Parse(words[index]);
		int frames = 1;
		switch (words[0])
		{
			case "look": head.transform.rotation = Quaternion.FromToRotation(Vector3.forward, new Vector3(Number(1), Number(2), Number(3))); break;
			case "move": (Input.axes["Horizontal"], Input.axes["Vertical"]) = (Number(1), Number(2)); break;
			// Step clears pressed after the frame, so this press lasts exactly one frame.
			case "fire": Input.pressed.Add("Fire1"); break;
			// Seconds become frames at 50 a second, so wait 0.9 gives 45 frames; every other
			// command runs one frame.
			case "wait": frames = (int)MathF.Round(Number(1) * 50); break;
		}
		for (int frame = 0; frame < frames; frame++)
			MonoBehaviour.Step(0.02f);
	}

	/// <summary>
	/// The destroyed hole object is no longer in the scene, so holes counts only other objects
	/// named Bullet hole that are in it.
	/// </summary>
	public static string Status() =>
		$"at {head.transform.position}, walking {head.GetComponent<FPSInputController>().checkAutoWalk}, footsteps {head.GetComponent<AudioSource>().enabled}, " +
		$"bullets {gun.GetComponent<GunScript>().numberofbullet}, holes {GameObject.scene.Count(g => g.name == "Bullet hole")}, flash {gun.light.enabled}";

	public static void Main()
	{
		Build();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Run(line);
			Console.WriteLine(Status());
		}
	}
}

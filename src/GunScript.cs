using UnityEngine;

public class GunScript : MonoBehaviour
{
    public Transform BulletSpawn;
    public GameObject Bullet;
		private CardboardHead head;
		public ParticleEmitter muzzleFlash; // reference to muzzleflash particle emitter
		public GameObject lightOne;// reference to the muzzleflash light fx object
		public GameObject lightTwo;// reference to the muzzleflash light fx object
		public GameObject lightThree;// reference to the muzzleflash light fx object
		public int numberofbullet = 30; // number of bullet per shoot
		public float muzzleCooler = 0.1f; // timer for the muzzle flash	
		public float delayTime = 0.5f;
		public float muzzleTimer = 0; // timer for the muzzle flash
		public GameObject bulletHole; // holder of the bulletwhole object
		public GameObject holdpoint;

		void Start()
		{
			muzzleFlash.emit = false;
		}
    void Update() {

			if(muzzleTimer <= 0 && muzzleFlash)
			{
			   
				muzzleFlash.emit = false;
				lightOne.light.enabled = false;
				lightTwo.light.enabled = false;
				lightThree.light.enabled = false;
			}
			muzzleTimer-=Time.deltaTime;
			
        // Each shot spends one bullet; at zero, presses are ignored.
        if(numberofbullet > 0)
        {
        if (Cardboard.SDK.CardboardTriggered || Input.GetButtonDown("Fire1"))
		{
          Instantiate(Bullet, BulletSpawn.transform.position, BulletSpawn.transform.rotation);
				numberofbullet--;
				
				audio.Play();
				
				animation.Play("shootanim");
				animation.Play("shootanim", PlayMode.StopAll);
	            muzzleTimer = muzzleCooler; // set the timer for how long the muzzle flash should stay active
				muzzleFlash.Emit(); // emit a bunch of particles
				// The lights are toggled, not set, so they come on only if they were off before
				// this shot.
				lightOne.light.enabled = !lightOne.light.enabled;// set lights on or off
				lightTwo.light.enabled = !lightTwo.light.enabled;// set lights on or off
				lightThree.light.enabled = !lightThree.light.enabled;// set lights on or off
				RaycastHit hit;
				// The ray starts at holdpoint, not BulletSpawn, and reaches 1000 units; no hole is
				// made when nothing is hit.
				Ray envRay = new Ray(holdpoint.transform.position,holdpoint.transform.forward);
			if(Physics.Raycast(envRay, out hit, 1000))  
			{  
				// Turns the hole's up axis onto the surface normal so it lies flat on the surface.
				Instantiate(bulletHole, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
			}
		
	        }
        }
    }

}

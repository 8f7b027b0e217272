/*
 * Spawns a copy of projectile at this object's pose every fireRate seconds, the first after ten.
 */
using System;
using UnityEngine;
public class SpawnAd : MonoBehaviour
{
	public GameObject projectile;
	public int fireRate = 10;
	private float nextFire = 10f;
	public virtual void Update()
	{
		if (!(Time.time <= nextFire))
		{
			nextFire = Time.time + fireRate;
			UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
		}
	}
}

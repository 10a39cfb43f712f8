/*
 * Destroys whatever enters its 2D trigger and creates a new copy of the Player prefab at
 * spawnPoint. It then points the main camera's SmoothFollow2 target at the new copy so the camera
 * keeps tracking it.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerRespawn1 : MonoBehaviour
{
    public GameObject Player;
    public Transform spawnPoint;

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(other.gameObject);
        GameObject newPlayer = (GameObject) Instantiate(Player, this.spawnPoint.position, UnityEngine.Quaternion.identity);
        SmoothFollow2 cameraFollow = (SmoothFollow2) Camera.main.GetComponent(typeof(SmoothFollow2));
        cameraFollow.target = newPlayer.transform;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}

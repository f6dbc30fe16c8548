/*
 * Once touched by a Player-tagged object, the cube waits timer seconds, then sinks at speed units
 * per second and destroys itself at y -10 or lower.
 */
using UnityEngine;
using System.Collections;

public class CubeFalling : MonoBehaviour
{
    public float speed = 1;
    public bool isFalling;
    public Texture[] textures;
    public float timer = 1;
    void Start()
    {
        if (textures.Length == 0)
            return;
        renderer.material.mainTexture = textures[Random.Range(0, textures.Length)];
    }

    void Update()
    {
        if (isFalling)
        {
            // Moved through the transform each frame; with speed 1 at 60 fps that is about 0.0167
            // units per frame.
            transform.position = new Vector3(
                transform.position.x,
                transform.position.y - speed * Time.deltaTime,
                transform.position.z);
        }
        if (transform.position.y <= -10)
            Destroy(gameObject);
    }


    void OnCollisionEnter(Collision Col)
    {
        if (Col.gameObject.tag == "Player")
            StartCoroutine(Fall());
    }

    IEnumerator Fall()
    {
        yield return new WaitForSeconds(timer);
        isFalling = true; 
    }

}

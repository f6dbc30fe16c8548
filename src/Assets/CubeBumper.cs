/*
 * Picks a random texture at start and launches colliding Player-tagged objects upward.
 */
using UnityEngine;

public class CubeBumper : MonoBehaviour
{
    public float force = 10f;
    public Texture[] textures;
    public float timer = 1;
    void Start()
    {
        if(textures.Length == 0)
         return;       
        renderer.material.mainTexture = textures[Random.Range(0, textures.Length)];
    }
    void OnCollisionEnter(Collision Col)
    {
        // Velocity is replaced, not added to, so horizontal motion is zeroed.
        if (Col.gameObject.tag == "Player")
            Col.rigidbody.velocity = new Vector3(0, force, 0);
    }
}

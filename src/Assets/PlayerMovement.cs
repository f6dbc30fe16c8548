/*
 * Moves the player through its transform from the Vertical and Horizontal axes, turns it to face
 * the input, and jumps by setting rigidbody velocity. isJumping halves movement in the air and is
 * cleared by any collision.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{

    public float speed = 0.1f;
    public bool isJumping;
    public float jumpHeight = 5f;
    void Update()
    {
        // Thrust applies once per frame without Time.deltaTime, so distance covered per second
        // grows with frame rate.
        float thrustZ = Input.GetAxis("Vertical") * speed;
        float thrustX = Input.GetAxis("Horizontal") * speed;

        // Forward input of 0.1 or more turns the player in proportion (axis 0.5 gives 90 degrees,
        // 1 gives 180); otherwise facing resets to 0.
        if (Input.GetAxis("Vertical") >= 0.1f)
            transform.eulerAngles = new Vector3(0, Input.GetAxis("Vertical") * 180, 0);
        else
            transform.eulerAngles = new Vector3(0, 0, 0);

        if (Input.GetAxis("Vertical") != 0)
        {
            if (!isJumping)
                transform.position = new Vector3(
                 transform.position.x,
                 transform.position.y,
                 transform.position.z + thrustZ);
            else
                transform.position = new Vector3(
                transform.position.x,
                transform.position.y,
                transform.position.z + thrustZ / 2);
        }

        if (Input.GetAxis("Horizontal") != 0)
        {
            if (!isJumping)
            {
                transform.position = new Vector3(
                  transform.position.x + thrustX,
                  transform.position.y,
                   transform.position.z
                   );
                // Runs after the Vertical facing and overrides it; axis 1 gives -90 degrees and -1
                // gives 90.
                transform.eulerAngles = new Vector3(0, Input.GetAxis("Horizontal") * -90, 0);
            }
            else
            {
                transform.position = new Vector3(
                transform.position.x + thrustX / 2,
                transform.position.y,
                transform.position.z);
                transform.eulerAngles = new Vector3(0, Input.GetAxis("Horizontal") * -90, 0);
            }
        }

        if (Input.GetButtonDown("Jump") && !isJumping)
        {
            rigidbody.velocity = Vector3.up * jumpHeight;
            isJumping = true;
        }
        
        
    }

    void OnCollisionEnter(Collision col)
    {
        isJumping = false;
    }
}

/*
 * Sets the rigidbody's velocity each frame from the horizontal and vertical input axes, both
 * scaled by speed.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    private Rigidbody2D body;
    [SerializeField] private int speed;
    private Vector2 bodyVelocity;
    // Start is called before the first frame update
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        bodyVelocity = body.velocity;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetAxis("Horizontal") != 0){
            bodyVelocity.x = Input.GetAxis("Horizontal") * speed;
            body.velocity = bodyVelocity;
        }
        // Horizontal velocity is overwritten every frame, so letting go of the key stops sideways
        // motion at once.
        bodyVelocity.x = Input.GetAxis("Horizontal") * speed;
        body.velocity = bodyVelocity;

        // Vertical velocity changes only on nonzero input, so it keeps its last value after
        // release.
        if(Input.GetAxis("Vertical") != 0){
            bodyVelocity.y = Input.GetAxis("Vertical") * speed;
        }
        body.velocity = bodyVelocity;

    }
}

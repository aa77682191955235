/*
 * Reads the left and right keys each frame in Update and pushes with a constant force in
 * FixedUpdate, so the physics step, not the frame rate, sets how often force is applied.
 */
using UnityEngine;

public class PaddleMovement : MonoBehaviour
{
    public new Rigidbody2D rigidbody { get; private set; }
    
    private float speed = 10f;
    public Vector2 direction { get; private set; }

    private void Awake() {
        rigidbody = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        // Left keys take precedence when both sides are held.
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            direction = Vector2.left;  
        } 
        else if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            direction = Vector2.right;
        }
        else
        {
            direction = Vector2.zero;
        }
    }
    
    private void FixedUpdate()     
    {
        if (direction != Vector2.zero) {
            rigidbody.AddForce(direction * speed);
        }
    }


}

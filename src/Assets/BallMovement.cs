/*
 * Launches the ball downward one second after it is placed at its starting position. On touching a
 * Reset-tagged object it reports a lost life and starts over.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour
{
    public float speed = 3f;
    
    private Rigidbody2D rb;
    private Vector2 direction;
    private Vector2 startingPosition;

    private void Start()
    {
        startingPosition = transform.position;
        rb = GetComponent<Rigidbody2D>();
        ResetBall();
    }

    private void LaunchBall()
    {
        float xDirection = Random.Range(-1f, 1f);
        // Normalizing keeps the speed constant for any x: x = 1 gives (0.71, -0.71) times 3.
        direction = new Vector2(xDirection, -1).normalized;
        rb.velocity = direction * speed;
    }

    public void ResetBall()
    {
        rb.velocity = Vector2.zero;
        transform.position = startingPosition;
        Invoke(nameof(LaunchBall), 1f);
    }

    void OnCollisionEnter2D(Collision2D collision) {
        if (collision.gameObject.CompareTag("Reset")) {
            FindObjectOfType<GameManager>().LiveLost();
            ResetBall();
        }
    }
}

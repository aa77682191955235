/*
 * Tracks a brick's durability and score. Start takes the points and the extra hits from the
 * brick's tag. A ball hit destroys the brick or replaces it with the next weaker prefab, which
 * reads its own tag afresh. Every collision then adds the brick's points to the GameManager score.
 */
using UnityEngine;

public class BrickController : MonoBehaviour
{   
    private int hits;
    public int points;
    public GameObject brickPrefabOneHit;

    public GameObject brickPrefabTwoHit;


    public GameObject brickPrefabThreeHit;

    public GameObject[] preFabs;

    private Vector2 startingPosition;

   
    private void Start()
    {
        
        preFabs = new GameObject[] { brickPrefabOneHit, brickPrefabTwoHit, brickPrefabThreeHit };
      
        startingPosition = transform.position;

        if (gameObject.CompareTag("Hits1")) {
            points = 100;
            hits = 0;
        } else if (gameObject.CompareTag("Hits2")) {
            points = 200;
            hits = 1;
        } else if (gameObject.CompareTag("Hits3")) {
            points = 300;
            hits = 2;
        }
        
    }
    
     void OnCollisionEnter2D(Collision2D collision) {
        
        if (collision.gameObject.CompareTag("Ball")) {
            hits--;
            if (hits < 0) {
                Destroy(gameObject);
                
            } else {
                Destroy(gameObject);
                // For a Hits3 brick, hits goes from 2 to 1, so preFabs[1], the two-hit prefab,
                // spawns at this spot.
                Instantiate(preFabs[hits], startingPosition, Quaternion.identity);
               
            }
        }
        FindObjectOfType<GameManager>().Hit(this);
    }
}

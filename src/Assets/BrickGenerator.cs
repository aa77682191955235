/*
 * Fills a grid of bricks at Start. Rows go downward and columns rightward from this object's
 * position, spaced by the offsets. Each clone is parented to this object.
 */
using UnityEngine;

public class BrickGenerator : MonoBehaviour
{   
    public GameObject brickPrefabFirstRow;

    public GameObject brickPrefabSecondRow;


    public GameObject brickPrefabThirdRow;

    public GameObject[] preFabs;
    public int rows = 4;
    public int columns = 10;
    public float xOffset = 1.5f;
    public float yOffset = 1f;

    void Start()
    {
        preFabs = new GameObject[] { brickPrefabFirstRow, brickPrefabSecondRow, brickPrefabThirdRow };
        GenerateBricks();
    }

    private void GenerateBricks()
    {
        
        Vector2 startPosition = transform.position;

        for (int r = 0; r < rows; r++)
        {
            for (int c = 0; c < columns; c++)
            {
                Vector2 spawnPosition = startPosition + new Vector2(xOffset * c, -yOffset * r);
                // r/2 picks one prefab per pair of rows: rows 0 and 1 use the first prefab, rows 2
                // and 3 the second.
                GameObject clone = Instantiate(preFabs[r/2], spawnPosition, Quaternion.identity);
                clone.transform.parent = transform;
            }
        }
    }
}

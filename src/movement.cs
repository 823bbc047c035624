using UnityEngine;

/// <summary>
/// Scrolls left at moveSpeed; tagged obstacles are destroyed at endPosition, anything else wraps
/// back to startPosition to loop.
/// </summary>
public class movement : MonoBehaviour
{
    public float moveSpeed;
    public float startPosition;
    public float endPosition;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(transform.position.x - moveSpeed * Time.deltaTime, transform.position.y);

        // Uses <= so a large frame step past endPosition still triggers the reset.
        if (transform.position.x <= endPosition)
        {
            if(transform.gameObject.tag == "catcus")
            {
                Destroy(transform.gameObject);
            }
            else
            {
                transform.position = new Vector2(startPosition, transform.position.y);
            }
            
        }

    }
}
